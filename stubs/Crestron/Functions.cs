// Stand-in for the SIMPL+ runtime: the SIMPL+ system functions, with their SIMPL+ meaning
// (1-based positions, delays in hundredths of a second).
using System;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) { return value != 0; }
        public static bool TestForTrue(uint value) { return value != 0; }

        public static int BoolToInt(bool value) { return value ? 1 : 0; }
        public static int BoolToInt(int value) { return value != 0 ? 1 : 0; }

        public static int Not(int value) { return value == 0 ? 1 : 0; }
        public static int Not(uint value) { return value == 0 ? 1 : 0; }

        public static int Length(CrestronString text) { return text.ToString().Length; }

        /// <summary>The first run of digits after any other characters: "IN_10" gives 10, none gives 0.</summary>
        public static int Atoi(CrestronString text)
        {
            string s = text.ToString();
            int i = 0;
            while (i < s.Length && !char.IsDigit(s[i]))
                i++;
            long value = 0;
            for (; i < s.Length && char.IsDigit(s[i]) && value <= int.MaxValue; i++)
                value = value * 10 + (s[i] - '0');
            return (int)Math.Min(value, int.MaxValue);
        }

        /// <summary>The 1-based position of needle in text, 0 when absent or when needle is empty.</summary>
        public static int Find(CrestronString needle, CrestronString text) { return Position(needle, text, StringComparison.Ordinal); }

        /// <summary>As Find, ignoring case.</summary>
        public static int FindNoCase(CrestronString needle, CrestronString text) { return Position(needle, text, StringComparison.OrdinalIgnoreCase); }

        static int Position(CrestronString needle, CrestronString text, StringComparison comparison)
        {
            string n = needle.ToString();
            return n.Length == 0 ? 0 : text.ToString().IndexOf(n, comparison) + 1;
        }

        /// <summary>length characters from the 1-based start.</summary>
        public static string Mid(CrestronString text, int start, int length)
        {
            string s = text.ToString();
            if (start < 1 || start > s.Length || length <= 0)
                return "";
            return s.Substring(start - 1, Math.Min(length, s.Length - start + 1));
        }

        public static int Min(int a, int b) { return Math.Min(a, b); }

        /// <summary>Cuts text through the first delimiter and returns that part; "" when there is none.</summary>
        public static string Remove(CrestronString delimiter, CrestronString text)
        {
            string s = text.ToString();
            int end = s.IndexOf(delimiter.ToString(), StringComparison.Ordinal);
            if (end < 0)
                return "";
            end += delimiter.ToString().Length;
            text.UpdateValue(s.Substring(end));
            return s.Substring(0, end);
        }

        public static ushort LowWord(uint value) { return (ushort)(value & 0xFFFF); }

        public static void ClearBuffer(CrestronString text) { text.UpdateValue(""); }

        static readonly Random random = new Random();

        public static int Random(ushort low, ushort high)
        {
            lock (random)
                return random.Next(low, high + 1);
        }

        public static int GetLastModifiedArrayIndex(SignalEventArgs args) { return args.ArrayIndex; }

        public static string ItoA(int value) { return value.ToString(); }

        public static string ToString(string value) { return value; }

        public static void Delay(int hundredths) { Thread.Sleep(hundredths * 10); }
    }
}
