/*
 * Checks Card against small in-memory areas built by area(), without a card file. fixedArea and
 * varArea supply the nine fixed slots and the ten variable slots, and license() returns a licence
 * that matches them. The facts cover four things: reading slots into fields, rewriting changed
 * slots, comparing the identity, and turning codes into labels.
 */
using ParagonFFPJPLib.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace elneZa.Tests
{
    public class CardTests
    {
        /// <summary>
        /// Tags start at 1, as in Program's file reading.
        /// </summary>
        private static List<SimpleTLVObject> area(params string[] values)
        {
            return values.Select((value, i) => new SimpleTLVObject((byte)(i + 1), value)).ToList();
        }

        private static List<SimpleTLVObject> fixedArea()
        {
            return area("Dupont", "Marie", "01/02/2005", "F", "F", "13", "131", "123456", "1301");
        }

        private static List<SimpleTLVObject> varArea()
        {
            return area("1 rue Haute", "", "13001", "Marseille", "France", "2026", "2025", "H", "2", "0");
        }

        private static License license()
        {
            // medicalCertifcate is left null, yet the card's "2026" survives an update.
            return new License { lastName = "Dupont", firstName = "Marie", birthDate = "01/02/2005", nationality = "F", gender = "F", comiteNumber = "131", clubNumber = "1301",
                address = "1 rue Haute", address2 = "", postalCode = "13001", city = "Marseille", recoveryYear = "2025", classification = "H", category = "2", position = "0" };
        }

        [Fact]
        public void readingACardPutsEachSlotIntoItsField()
        {
            Card card = new Card(fixedArea(), varArea());

            // The sixth slot, "13", lands in leageuNumber, and the eighth, "123456", lands in
            // number.
            Assert.Equal(new[] { "Dupont", "Marie", "01/02/2005", "F", "F", "13", "131", "123456", "1301" },
                new[] { card.lastName, card.firstName, card.birthDate, card.nationality, card.gender, card.leageuNumber, card.comiteNumber, card.number, card.clubNumber });
            Assert.Equal(new[] { "1 rue Haute", "", "13001", "Marseille", "France", "2026", "2025", "H", "2", "0" },
                new[] { card.address, card.address2, card.postalCode, card.city, card.country, card.medicalCertifcate, card.recoveryYear, card.classification, card.category, card.position });
            // Nine variable slots instead of ten make the constructor throw.
            Assert.Throws<ArgumentOutOfRangeException>(() => new Card(fixedArea(), varArea().Take(9).ToList()));
        }

        [Fact]
        public void updateCardRewritesOnlyTheChangedSlots()
        {
            List<SimpleTLVObject> slots = varArea();
            License changed = license();
            changed.city = "Aix";
            changed.address = "2 rue Basse";
            changed.position = "3";

            (List<string> checks, List<SimpleTLVObject> written) = Card.updateCard(changed, slots);

            // updateCard rewrites the list it was given and returns that same list.
            Assert.Same(slots, written);
            // Check names follow slot order rather than assignment order: address is slot 1, city
            // slot 4 and position slot 10.
            Assert.Equal(new[] { "checkaddress", "checkcity", "checkposition" }, checks);
            // Unchanged slots keep their values, including "2026" in the slot the null
            // medicalCertifcate would fill.
            Assert.Equal(new[] { "2 rue Basse", "", "13001", "Aix", "France", "2026", "2025", "H", "2", "3" }, written.Select(slot => slot.ToString()));
        }

        [Fact]
        public void compareLicenseMatchesTheIdentityCaseSensitively()
        {
            Card card = new Card(fixedArea(), varArea());
            License other = license();
            // Only the letter case differs, and that is enough to reject the licence.
            other.lastName = "DUPONT";

            Assert.True(card.compareLicense(license()));
            Assert.False(card.compareLicense(other));
        }

        [Fact]
        public void labelsTurnCodesIntoLabels()
        {
            Card card = new Card(fixedArea(), varArea());

            // The codes map as follows: category "2" gives Junior, position "0" Normal,
            // classification "H" Honneur, gender "F" Féminin and nationality "F" Française.
            Assert.Equal(new[] { "Junior", "Normal", "Honneur", "Féminin", "Française" },
                new[] { card.categoryLabel(), card.positionLabel(), card.classificationLabel(), card.genderLabel(), card.nationalityLabel() });
            card.position = "4";
            // An unknown code throws rather than falling back to a default label.
            Assert.Throws<KeyNotFoundException>(() => card.positionLabel());
        }
    }
}
