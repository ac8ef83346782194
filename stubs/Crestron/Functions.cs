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

        public static int BoolToInt(bool value) { return value ? 1 : 0; }

        public static int Not(int value) { return value == 0 ? 1 : 0; }

        public static int Length(CrestronString text) { return text.ToString().Length; }

        public static int GetLastModifiedArrayIndex(SignalEventArgs args) { return args.ArrayIndex; }

        public static string ItoA(int value) { return value.ToString(); }

        public static void Delay(int hundredths) { Thread.Sleep(hundredths * 10); }
    }
}
