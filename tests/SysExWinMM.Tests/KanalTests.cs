/*
 * Drives the main window's Send and EEPROM buttons and checks the resulting MIDI traffic through
 * MidiLog. Each test fills fields of one channel row, picks the target in cb_Kanal, and clears the
 * log just before the click so that setup traffic is not counted. It then compares the lines
 * Zeilen returns, each one a message in space-separated hex. Short messages follow the MIDI
 * standard, where the status low nibble is the channel minus one: index 2 for channel 3 shows up
 * as B2, C2 and 92.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SysExWinMM.Tests.Fenster;

namespace SysExWinMM.Tests
{
    public class KanalTests
    {
        [Fact]
        public void Senden_schickt_Kanal_3_mit_Testton_um_eine_Oktave_tiefer()
        {
            MitHauptfenster(form =>
            {
                Eingeben(form, "TextBox_Programmnr_K3", "56");
                Eingeben(form, "TextBox_Volume_K3", "90");
                Eingeben(form, "TextBox_Oktave_K3", "-1");
                form.cbsendenSE.Checked = true;
                Element<ComboBox>(form, "cb_Kanal").SelectedIndex = 2;
                MidiLog.Leeren();

                Klicken(form, "buttonSenden");

                // Worked values: program 56 appears as C2 38 and volume 90 as B2 07 5A. The test
                // tone is note 0x30 = 48, twelve below 60 (0x3C) for octave -1, sent as note-on 92
                // 30 64 and then note-off 82 30 00.
                Assert.Equal(new[]
                {
                    "F0 57 30 01 00 00 F7", "F0 41 00 42 12 40 10 15 00 00 F7", "F0 41 00 42 12 40 1E 15 00 00 F7",
                    "F0 41 00 42 12 40 1F 15 00 00 F7", "B2 7B 00", "B2 00 00", "C2 38", "B2 0A 40", "B2 07 5A",
                    "B2 5B 00", "B2 5D 00", "B2 48 40", "B2 49 40", "B2 4B 40", "B2 7F 00", "B0 63 38", "B0 62 02",
                    "B0 06 00", "F0 57 33 02 00 7F 01 01 00 00 F7", "F0 57 34 02 00 7F 00 F7",
                    "F0 57 36 02 00 00 00 00 00 00 F7", "B2 0B 7F", "92 30 64", "82 30 00", "F0 57 30 00 00 00 F7",
                }, MidiLog.Zeilen());
            });
        }

        [Fact]
        public void Akkord_Zuweisung_mit_ChordMode_spielt_einen_Dreiklang()
        {
            MitHauptfenster(form =>
            {
                // The assignment value 18 shows up as 0x12 in the expected SysEx for this channel.
                Element<ComboBox>(form, "cb_Kanalzuweisung4").SelectedValue = 18;
                Element<CheckBox>(form, "CheckBox_ChordMode_K4").Checked = true;
                form.cbsendenSE.Checked = true;
                Element<ComboBox>(form, "cb_Kanal").SelectedIndex = 3;
                MidiLog.Leeren();

                Klicken(form, "buttonSenden");

                string[] log = MidiLog.Zeilen();
                Assert.Contains("F0 57 34 03 00 7F 12 F7", log);
                Assert.Contains("F0 57 36 03 01 00 00 00 00 00 F7", log);
                // Notes 0x3C, 0x40 and 0x43 are 60, 64 and 67, so three notes sound on channel 4
                // instead of a single test tone.
                Assert.Equal(new[] { "93 3C 64", "93 40 64", "93 43 64" }, log.Where(z => z.StartsWith("93")));
            });
        }

        [Fact]
        public void Rhythmus_Slot_Akk1_3_spielt_auf_Kanal_15()
        {
            MitHauptfenster(form =>
            {
                Element<ComboBox>(form, "cb_Kanalzuweisung15").SelectedValue = 20;
                Eingeben(form, "TextBox_Akk1Instrument_3", "40");
                Eingeben(form, "TextBox_Akk1Velocity_3", "90");
                form.cbsendenSE.Checked = true;
                // Index 26 selects a slot whose messages go out on channel 15, status nibble E, as
                // in BE, CE and 9E.
                Element<ComboBox>(form, "cb_Kanal").SelectedIndex = 26;
                MidiLog.Leeren();

                Klicken(form, "buttonSenden");

                string[] log = MidiLog.Zeilen();
                Assert.Equal("F0 41 00 42 12 40 1E 15 01 00 F7", log[2]);
                Assert.Contains("BE 7B 00", log);
                Assert.Contains("CE 00", log);
                Assert.Contains("BE 07 5A", log);
                // The 40 typed as the slot's instrument appears as note 0x28.
                Assert.Contains("9E 28 64", log);
                Assert.Contains("F0 57 33 0E 00 7F 00 00 00 00 F7", log);
                // No channel-3 messages may appear, so only the chosen slot is sent.
                Assert.DoesNotContain(log, z => z.StartsWith("B2") || z.StartsWith("C2"));
            });
        }

        [Fact]
        public void Oktave_ausserhalb_minus3_bis_3_wird_abgelehnt_und_nichts_gesendet()
        {
            MitHauptfenster(form =>
            {
                Eingeben(form, "TextBox_Oktave_K3", "9");
                Element<ComboBox>(form, "cb_Kanal").SelectedIndex = 2;
                MidiLog.Leeren();

                // Meldungen closes the message box so that the click can return. Exactly one box
                // must name the rejected field, and the empty log shows that validation runs
                // before anything is sent.
                var meldungen = Meldungen(() => Klicken(form, "buttonSenden"));

                Assert.Contains("TextBox_Oktave_K3", Assert.Single(meldungen));
                Assert.Empty(MidiLog.Zeilen());
            });
        }

        [Fact]
        public void EEPROM_schreiben_sendet_16_Bloecke_und_ist_im_Demo_Modus_gesperrt()
        {
            // Program._isDemo is static and shared, so it is set before the window is created. The
            // finally sets it back, so a failed assertion cannot leave it false for later tests.
            Program._isDemo = true;
            MitHauptfenster(form =>
            {
                MidiLog.Leeren();
                // In demo mode the click sends nothing, the title ends in "(Demo)" and the button
                // is disabled.
                Klicken(form, "buttonEeprom");
                Assert.EndsWith("(Demo)", form.Text);
                Assert.False(Element<Button>(form, "buttonEeprom").Enabled);
                Assert.Empty(MidiLog.Zeilen());
            });

            Program._isDemo = false;
            try
            {
                MitHauptfenster(form =>
                {
                    Eingeben(form, "TextBox_Programmnr_K1", "56");
                    Element<CheckBox>(form, "CheckBox_Mono_K2").Checked = true;
                    MidiLog.Leeren();

                    Klicken(form, "buttonEeprom");

                    string[] log = MidiLog.Zeilen();
                    Assert.Equal(16, log.Length);
                    // Each block is one SysEx line; program 56 typed for K1 shows as 0x38 in the
                    // first block.
                    Assert.StartsWith("F0 7F 00 57 7E 23 01 01 00 38 40 64", log[0]);
                    Assert.StartsWith("F0 7F 00 57 7E 23 01 02 ", log[1]);
                    Assert.StartsWith("F0 7F 00 57 7E 34 01 10 ", log[15]);
                    Assert.EndsWith(" 00 02 01 02 02 02 02 02 02 02 02 02 02 02 02 02 02 F7", log[15]);
                });
            }
            finally
            {
                Program._isDemo = true;
            }
        }
    }
}
