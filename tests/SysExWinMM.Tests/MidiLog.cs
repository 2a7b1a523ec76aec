using System;
using System.IO;

namespace SysExWinMM.Tests
{
    /// <summary>
    /// Points the winmm stand-in at a fresh log file and reads back the lines it wrote.
    /// </summary>
    internal static class MidiLog
    {
        private static readonly string Pfad = Path.Combine(Path.GetTempPath(), "sysexwinmm-tests-midi.log");

        public static void Leeren()
        {
            Environment.SetEnvironmentVariable("MIDIOUT_LOG", Pfad);
            File.WriteAllText(Pfad, "");
        }

        public static string[] Zeilen()
        {
            return File.ReadAllLines(Pfad);
        }
    }
}
