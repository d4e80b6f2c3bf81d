// Stand-in for Microsoft Small Basic's library (SmallBasicLibrary.dll), which no registry serves:
// the value that every Small Basic variable holds, kept as text, with the operators that Trader uses.
using System.Globalization;

#pragma warning disable 660, 661 // == compares as Small Basic does; Equals is not called

namespace Microsoft.SmallBasic.Library
{
    public delegate void SmallBasicCallback();

    /// <summary>
    /// Unlike Small Basic's Primitive, which has an indexer so a variable can hold an array, this
    /// one holds only text, and it parses a number from that text on each use.
    /// </summary>
    public struct Primitive
    {
        private readonly string text;

        private Primitive(string text)
        {
            this.text = text;
        }

        internal bool IsNumber => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

        internal double Number
        {
            get
            {
                double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number);
                return number;
            }
        }

        public static implicit operator Primitive(string text) => new Primitive(text);

        // 15 digits drop binary noise: 36 * (1 - 5 / 100) prints 34.2
        public static implicit operator Primitive(double number) => new Primitive(number.ToString("G15", CultureInfo.InvariantCulture));

        public static Primitive operator +(Primitive a, Primitive b) => a.IsNumber && b.IsNumber ? (Primitive)(a.Number + b.Number) : a.ToString() + b.ToString();

        public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;

        public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;

        public static Primitive operator /(Primitive a, Primitive b) => a.Number / b.Number;

        public static bool operator ==(Primitive a, Primitive b) => a.IsNumber && b.IsNumber ? a.Number == b.Number : a.ToString() == b.ToString();

        public static bool operator !=(Primitive a, Primitive b) => !(a == b);

        public static bool operator <(Primitive a, Primitive b) => a.Number < b.Number;

        public static bool operator >(Primitive a, Primitive b) => a.Number > b.Number;

        public static bool operator <=(Primitive a, Primitive b) => a.Number <= b.Number;

        public static bool operator >=(Primitive a, Primitive b) => a.Number >= b.Number;

        public override string ToString() => text ?? "";
    }
}
