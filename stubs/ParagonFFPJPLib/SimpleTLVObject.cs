// Stand-in for the card maker's library ParagonFFPJPLib, which no registry serves: only the
// members that elneZa calls, written from its callers. It reads no card.
using System.Text;

namespace ParagonFFPJPLib.Tools
{
    /// <summary>
    /// One TLV field of a card area: its tag and its value as bytes.
    /// </summary>
    public class SimpleTLVObject
    {
        public byte Tag { get; }
        private byte[] value;

        public SimpleTLVObject(byte tag, string value)
        {
            this.Tag = tag;
            this.fromString(value);
        }

        public override string ToString()
        {
            return Encoding.UTF8.GetString(this.value);
        }

        /// <summary>
        /// Replaces the value with the text's bytes; null gives an empty value.
        /// </summary>
        public void fromString(string text)
        {
            this.value = Encoding.UTF8.GetBytes(text ?? "");
        }
    }
}
