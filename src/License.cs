namespace elneZa
{
    /// <summary>
    /// The player's licence record, as Card compares it and writes it onto the card.
    /// </summary>
    public class License
    {
        public string lastName;
        public string firstName;
        public string birthDate;
        public string nationality;
        public string gender;
        public string comiteNumber;
        public string clubNumber;
        public string address;
        public string address2;
        public string postalCode;
        public string city;
        public string medicalCertifcate;
        public string recoveryYear;
        public string classification;
        public string category;
        public string position;
    }
}
