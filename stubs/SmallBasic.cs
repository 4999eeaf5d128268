// Stand-in for Microsoft.SmallBasic.Library, Small Basic's runtime, which no registry serves:
// only the members that the two programs call, each doing its work on the console.
using System;
using System.Globalization;
using System.Text;
using System.Threading;

#pragma warning disable 660, 661

namespace Microsoft.SmallBasic.Library {
    /// <summary>A Small Basic value, kept as text.</summary>
    public struct Primitive {
        private readonly string text;

        public Primitive(string text) { this.text = text ?? ""; }

        public static implicit operator Primitive(string text) => new Primitive(text);
        public static implicit operator Primitive(double number) => new Primitive(number.ToString(CultureInfo.InvariantCulture));

        internal double Number => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : 0;

        private bool IsNumber => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

        private static Primitive Truth(bool value) => value ? "True" : "False";

        public static Primitive operator ==(Primitive a, Primitive b) =>
            Truth(a.IsNumber && b.IsNumber ? a.Number == b.Number : string.Equals(a.text, b.text, StringComparison.OrdinalIgnoreCase));
        public static Primitive operator !=(Primitive a, Primitive b) => Truth(!ConvertToBoolean(a == b));
        public static Primitive operator <(Primitive a, Primitive b) => Truth(a.Number < b.Number);
        public static Primitive operator >(Primitive a, Primitive b) => Truth(a.Number > b.Number);

        public static bool ConvertToBoolean(Primitive value) => string.Equals(value.text, "True", StringComparison.OrdinalIgnoreCase);

        public override string ToString() => text ?? "";
    }

    public static class TextWindow {
        private static bool shown;

        public static void WriteLine(Primitive data) {
            shown = true;
            Console.WriteLine(data.ToString());
        }

        /// <summary>Waits for a key, but only once the text window has shown something.</summary>
        public static void PauseIfVisible() {
            if (shown) {
                Console.ReadKey(true);
            }
        }
    }

    public static class Program {
        public static void Delay(Primitive milliSeconds) => Thread.Sleep((int)milliSeconds.Number);

        public static void End() => Environment.Exit(0);
    }
}

namespace Microsoft.SmallBasic.Library.Internal {
    public static class SmallBasicApplication {
        public static void BeginProgram() => Console.OutputEncoding = Encoding.UTF8;

        public static void EndProgram() => Library.Program.End();
    }
}
