// The two files stand in for the card reader and the licence record: CARD holds one TLV field a
// line (fixed area on lines 1 to 9, variable area on lines 10 to 19), LICENCE one field=value a line.
using ParagonFFPJPLib.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace elneZa
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string[] lines = File.ReadAllLines(args[0]);
            List<SimpleTLVObject> fields = lines.Select((line, i) => new SimpleTLVObject((byte)(i + 1), line)).ToList();
            List<SimpleTLVObject> varArea = fields.GetRange(9, 10);
            Card card = new Card(fields.GetRange(0, 9), varArea);

            // Maps a field name to the method that turns its code into a label, so the label is
            // printed in parentheses after the code.
            Dictionary<string, Func<string>> labels = new Dictionary<string, Func<string>>() { { "gender", card.genderLabel }, { "nationality", card.nationalityLabel }, { "category", card.categoryLabel }, { "classification", card.classificationLabel }, { "position", card.positionLabel } };
            foreach (FieldInfo field in typeof(Card).GetFields())
            {
                Console.WriteLine(field.Name + ": " + field.GetValue(card) + (labels.ContainsKey(field.Name) ? " (" + labels[field.Name]() + ")" : ""));
            }
            // When only the card path is given, Main stops after printing the card.
            if (args.Length < 2)
            {
                return;
            }

            License license = new License();
            foreach (string line in File.ReadAllLines(args[1]))
            {
                // The split happens at the first '=' only, so a value may itself contain '=', and
                // "address2=" gives an empty value.
                string[] pair = line.Split('=', 2);
                typeof(License).GetField(pair[0]).SetValue(license, pair[1]);
            }
            // A licence whose identity differs from the card leaves the file untouched.
            if (!card.compareLicense(license))
            {
                Console.WriteLine("This licence is not this card's: nothing changed.");
                return;
            }
            (List<string> checks, List<SimpleTLVObject> written) = Card.updateCard(license, varArea);
            // The rewritten file keeps the nine fixed lines as read, then writes the variable
            // slots that updateCard changed in place.
            File.WriteAllLines(args[0], lines.Take(9).Concat(written.Select(slot => slot.ToString())));
            // Prints one check name for each slot that changed.
            Console.WriteLine(checks.Count == 0 ? "Nothing changed." : string.Join(Environment.NewLine, checks));
        }
    }
}
