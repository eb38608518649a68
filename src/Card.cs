/*
 * Builds a license card model from two positional lists of TLV objects, a fixed area and a
 * variable area, each read with ToString. updateCard goes the other way: it writes a License's
 * values into the variable-area objects and reports which fields changed. compareLicense checks
 * whether a License matches the card's identity fields. The label methods turn stored
 * single-character codes into French display labels through private lookup dictionaries.
 */
using ParagonFFPJPLib.Tools;
using System;
using System.Collections.Generic;

namespace elneZa
{
    public class Card
    {
        public string lastName = "";
        public string firstName = "";
        public string birthDate = "";
        public string nationality = "";
        public string gender = "";
        public string leageuNumber = "";
        public string comiteNumber = "";
        public string number = "";
        public string clubName = "";
        public string comiteName = "";
        public string leagueName = "";
        public string clubNumber = "";
        public string address = null;
        public string address2 = "";
        public string postalCode = "";
        public string city = "";
        public string country;
        public string medicalCertifcate;
        public string recoveryYear;
        public string classification;
        public string category;
        public string position;
        public string firstYear;

        /// <summary>
        /// Keys are code strings as read from the card. Codes 4 and 7 have no entry, so
        /// positionLabel throws KeyNotFoundException for them.
        /// </summary>
        private Dictionary<string, string> positions = new Dictionary<string, string>() { { "0", "Normal" }, { "1", "Mutation Externe" }, { "2", "Mutation Interne" }, { "3", "Duplicata" }, { "5", "Mutation Externe Duplicata" }, { "6", "Mutation Interne Duplicata" }, { "8", "Mutation Inter Comites" } };
        private Dictionary<string, string> classifications = new Dictionary<string, string>() { { "H", "Honneur" }, { "E", "Elite" }, { "P", "Promotion" }, { "N", "Non classé" } };
        private Dictionary<string, string> categories = new Dictionary<string, string>() { { "1", "Senior" }, { "2", "Junior" }, { "3", "Cadet" }, { "4", "Minime" }, { "5", "Vétéran" }, { "6", "Benjamin" } };
        private Dictionary<string, string> genders = new Dictionary<string, string>() { { "F", "Féminin" }, { "M", "Masculin" } };
        private Dictionary<string, string> nationalities = new Dictionary<string, string>() { { "F", "Française" }, { "E", "Etrangère" }, { "U", "Union Européenne" }, { "M", "Monégasque" } };

        /// <summary>
        /// Fields are mapped by list position alone. The fixed list needs at least 9 entries and
        /// the variable list at least 10, or indexing throws ArgumentOutOfRangeException. clubName,
        /// comiteName, leagueName and firstYear are not set here.
        /// </summary>
        public Card(List<SimpleTLVObject> FixedAreaTLVList, List<SimpleTLVObject> VarAreaTLVList)
        {
            this.lastName = FixedAreaTLVList[0].ToString();
            this.firstName = FixedAreaTLVList[1].ToString();
            this.birthDate = FixedAreaTLVList[2].ToString();
            this.nationality = FixedAreaTLVList[3].ToString();
            this.gender = FixedAreaTLVList[4].ToString();
            this.leageuNumber = FixedAreaTLVList[5].ToString();
            this.comiteNumber = FixedAreaTLVList[6].ToString();
            this.number = FixedAreaTLVList[7].ToString();
            this.clubNumber = FixedAreaTLVList[8].ToString();
            this.address = VarAreaTLVList[0].ToString();
            this.address2 = VarAreaTLVList[1].ToString();
            this.postalCode = VarAreaTLVList[2].ToString();
            this.city = VarAreaTLVList[3].ToString();
            this.country = VarAreaTLVList[4].ToString();
            this.medicalCertifcate = VarAreaTLVList[5].ToString();
            this.recoveryYear = VarAreaTLVList[6].ToString();
            this.classification = VarAreaTLVList[7].ToString();
            this.category = VarAreaTLVList[8].ToString();
            this.position = VarAreaTLVList[9].ToString();
        }

        /// <summary>
        /// Mutates the passed TLV objects in place and returns the same list instance with the
        /// change names. Each change name is "check" followed by the field name, e.g. a new city
        /// adds "checkcity". Index 4 (country) is never compared or written.
        /// </summary>
        public static (List<string>, List<SimpleTLVObject>) updateCard(License license, List<SimpleTLVObject> VarAreaTLVList)
        {
            List<string> arguments = new List<string>();
            // string.Equals is case-sensitive and returns false for a null argument. A null value
            // on the license therefore counts as a change, and fromString receives null.
            if (!VarAreaTLVList[0].ToString().Equals(license.address))
            {
                VarAreaTLVList[0].fromString(license.address);
                arguments.Add("checkaddress");
            }
            if (!VarAreaTLVList[1].ToString().Equals(license.address2))
            {
                VarAreaTLVList[1].fromString(license.address2);
                arguments.Add("checkaddress2");
            }
            if (!VarAreaTLVList[2].ToString().Equals(license.postalCode))
            {
                VarAreaTLVList[2].fromString(license.postalCode);
                arguments.Add("checkpostalCode");
            }
            if (!VarAreaTLVList[3].ToString().Equals(license.city))
            {
                VarAreaTLVList[3].fromString(license.city);
                arguments.Add("checkcity");
            }
            // Only the medical certificate is skipped when the license value is null, so an absent
            // certificate leaves the card's existing value untouched.
            if (license.medicalCertifcate != null)
            {
                if (!VarAreaTLVList[5].ToString().Equals(license.medicalCertifcate))
                {
                    VarAreaTLVList[5].fromString(license.medicalCertifcate);
                    arguments.Add("checkmedicalCertifcate");
                }
            }
            if (!VarAreaTLVList[6].ToString().Equals(license.recoveryYear))
            {
                VarAreaTLVList[6].fromString(license.recoveryYear);
                arguments.Add("checkrecoveryYear");
            }
            if (!VarAreaTLVList[7].ToString().Equals(license.classification))
            {
                VarAreaTLVList[7].fromString(license.classification);
                arguments.Add("checkclassification");
            }
            if (!VarAreaTLVList[8].ToString().Equals(license.category))
            {
                VarAreaTLVList[8].fromString(license.category);
                arguments.Add("checkcategory");
            }
            if (!VarAreaTLVList[9].ToString().Equals(license.position))
            {
                VarAreaTLVList[9].fromString(license.position);
                arguments.Add("checkposition");
            }

            // An empty argument list means every compared field already matched and nothing was
            // written.
            return (arguments, VarAreaTLVList);
        }

        /// <summary>
        /// Compares seven fields with case-sensitive Equals: both names, birth date, nationality,
        /// gender, comite number and club number. The license number, league number and all
        /// variable-area fields are not part of the match.
        /// </summary>
        public bool compareLicense(License license)
        {
            if (
            this.firstName.Equals(license.firstName) &&
            this.lastName.Equals(license.lastName) &&
            this.birthDate.Equals(license.birthDate) &&
            this.nationality.Equals(license.nationality) &&
            this.gender.Equals(license.gender) &&
            this.comiteNumber.Equals(license.comiteNumber) &&
            this.clubNumber.Equals(license.clubNumber))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks the stored code up directly, e.g. category "3" gives "Cadet". An unknown code
        /// throws KeyNotFoundException, and a null code throws ArgumentNullException. The other
        /// label methods behave the same way with their own dictionaries.
        /// </summary>
        public string categoryLabel()
        {
            return this.categories[this.category];
        }

        public string positionLabel()
        {
            return this.positions[this.position];
        }

        public string classificationLabel()
        {
            return this.classifications[this.classification];
        }

        /// <summary>
        /// Gender codes are "F" and "M". Any other stored value, including lowercase, throws rather
        /// than returning a default.
        /// </summary>
        public string genderLabel()
        {
            return this.genders[this.gender];
        }

        /// <summary>
        /// Nationality reuses "F" and "M" with different meanings from genders, so each code is
        /// only meaningful against its own dictionary.
        /// </summary>
        public string nationalityLabel()
        {
            return this.nationalities[this.nationality];
        }
    }

    /// <summary>
    /// Holds only a club name and a comite name, both starting as empty strings; the class shown
    /// here sets neither.
    /// </summary>
    public class cardClub
    {
        public string clubName = "";
        public string comiteName = "";
    }
}
