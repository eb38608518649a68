/*
 * Runs Main end to end on temporary card and licence files, then reads back the card file to see
 * what was written.
 */
using System.IO;
using Xunit;

namespace elneZa.Tests
{
    public class ProgramTests
    {
        private static readonly string[] card = { "Dupont", "Marie", "01/02/2005", "F", "F", "13", "131", "123456", "1301", "1 rue Haute", "", "13001", "Marseille", "France", "2026", "2025", "H", "2", "0" };

        /// <summary>
        /// The licence differs from the card in address, recoveryYear and classification, and in
        /// firstName unless "Marie" is passed.
        /// </summary>
        private static string[] run(string firstName)
        {
            string cardPath = Path.GetTempFileName(), licencePath = Path.GetTempFileName();
            File.WriteAllLines(cardPath, card);
            File.WriteAllLines(licencePath, new[] { "lastName=Dupont", "firstName=" + firstName, "birthDate=01/02/2005", "nationality=F", "gender=F", "comiteNumber=131", "clubNumber=1301",
                "address=2 rue Basse", "address2=", "postalCode=13001", "city=Marseille", "recoveryYear=2026", "classification=E", "category=2", "position=0" });
            Program.Main(new[] { cardPath, licencePath });
            return File.ReadAllLines(cardPath);
        }

        [Fact]
        public void mainWritesTheLicenceOntoItsCardOnly()
        {
            string[] expected = (string[])card.Clone();
            expected[9] = "2 rue Basse";
            expected[15] = "2026";
            expected[16] = "E";

            Assert.Equal(expected, run("Marie"));
            // Each run starts from fresh files, so "Paul" fails the identity check and the card
            // stays unchanged.
            Assert.Equal(card, run("Paul"));
        }
    }
}
