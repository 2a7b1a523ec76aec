/*
 * Checks three start-up pieces: that ValidateSerial rejects malformed serials, that the activation
 * dialog reports a bad serial and stays open, and that MidiSender writes raw SysEx text and short
 * messages to the device. The MIDI test clears the log before opening the device and closes the
 * handle last.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static SysExWinMM.Tests.Fenster;

namespace SysExWinMM.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Each case differs from an accepted serial in one way, and the empty string must also
        /// come back false.
        /// </summary>
        [Theory]
        [InlineData("SEV3-ABCD-EFGH")]         // drei Teile
        [InlineData("SEV3-ABCD-EFGH-0214-00")] // fünf Teile
        [InlineData("SEV4-ABCD-EFGH-0214")]    // falsches Präfix
        [InlineData("SEV3-ABCD-EFGH-0215")]    // falscher Prüfteil
        [InlineData("")]
        public void ValidateSerial_lehnt_falsche_Seriennummern_ab(string serial)
        {
            Assert.False(Program.ValidateSerial(serial));
        }

        [Fact]
        public void Aktivierung_mit_falscher_Seriennummer_meldet_den_Fehler_und_bleibt_offen()
        {
            using (var dlg = new ActivationForm())
            {
                dlg.Show();
                Eingeben(dlg, "textBoxSerial", "SEV3-ABCD-EFGH-0000");

                // The click runs inside Meldungen, and its result is compared with the single
                // expected message.
                var meldungen = Meldungen(() => Klicken(dlg, "buttonOK"));

                Assert.Equal(new[] { "Ungültige Seriennummer." }, meldungen);
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                Assert.True(dlg.Visible);
                dlg.Close();
            }
        }

        [Fact]
        public void MidiSender_schreibt_SysEx_und_kurze_Nachrichten_in_das_Geraet()
        {
            MidiLog.Leeren();
            IntPtr handle = MidiSender.OpenMidiOut(0);
            Assert.NotEqual(IntPtr.Zero, handle);
            try
            {
                // The runs of extra spaces in this text must not appear in the logged bytes.
                MidiSender.SendSysexString(handle, "F0 57  30 01   00 00 F7");
                MidiSender.SendMidiMessage(handle, 0xB2, 7, 100);
                MidiSender.SendProgramChange(handle, 2, 56);
            }
            finally
            {
                MidiSender.CloseMidiOut(handle);
            }

            // Worked values: 100 is logged as 64 and 56 as 38, and channel 2 ends up in the low
            // nibble of B2 and C2.
            Assert.Equal(new[] { "F0 57 30 01 00 00 F7", "B2 07 64", "C2 38" }, MidiLog.Zeilen());
        }
    }
}
