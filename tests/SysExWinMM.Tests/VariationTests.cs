/*
 * Drives the main form's variation tab and checks the exact SysEx lines that the send buttons
 * write to the MIDI log. It also checks the pixels that ShapeControl draws. Each test sets its
 * controls first and clears the log just before the click, so only the lines from that click are
 * compared. VariationsReiter switches to the second tab before any variation control is touched.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static SysExWinMM.Tests.Fenster;

namespace SysExWinMM.Tests
{
    public class VariationTests
    {
        private static void VariationsReiter(Form1 form)
        {
            Element<TabControl>(form, "tabControlSeiten").SelectedIndex = 1;
        }

        [Fact]
        public void Instrumente_senden_schickt_Maske_Transponierung_und_Effekte_der_gewaehlten_Variation()
        {
            MitHauptfenster(form =>
            {
                VariationsReiter(form);
                Element<RadioButton>(form, "OptionButton2").Checked = true;
                Element<CheckBox>(form, "CheckBox_AktiveInstrumente2_1").Checked = true;
                Element<CheckBox>(form, "CheckBox_AktiveInstrumente2_9").Checked = true;
                // Ticks a box that belongs to another variation while variation 2 stays selected,
                // so the expected lines also cover that mixed state.
                Element<CheckBox>(form, "CheckBox_AktiveInstrumente1_5").Checked = true;
                Eingeben(form, "TextBox_Transpose_Var2", "-3");
                Eingeben(form, "TextBox_Transpose_Var4", "12");
                Element<ComboBox>(form, "cb_Schedder").SelectedIndex = 1;
                Element<ComboBox>(form, "cb_Halltyp").SelectedIndex = 3;
                Eingeben(form, "TextBox_Hall_level", "50");
                MidiLog.Leeren();

                Klicken(form, "buttonInstrumenteSenden");

                // The first and last lines differ only in the byte after 30 (01, then 00) and
                // enclose the block. In the hall line, 03 matches hall-type index 3 and 32 is
                // level 50 in hex.
                Assert.Equal(new[]
                {
                    "F0 57 30 01 00 00 F7", "F0 57 35 01 02 00 01 02 F7", "F0 57 31 00 03 00 01 F7",
                    "F0 57 32 00 0C 00 00 01 F7", "F0 57 37 01 00 00 00 F7", "F0 57 38 03 32 00 40 F7",
                    "F0 57 30 00 00 00 F7",
                }, MidiLog.Zeilen());
            });
        }

        [Fact]
        public void Transponierung_ausserhalb_minus12_bis_12_wird_abgelehnt_und_nichts_gesendet()
        {
            MitHauptfenster(form =>
            {
                VariationsReiter(form);
                Eingeben(form, "TextBox_Transpose_Var3", "20");
                MidiLog.Leeren();

                // 20 lies outside -12..12, so one message naming the field is expected. The empty
                // log shows that the check runs before anything is sent.
                var meldungen = Meldungen(() => Klicken(form, "buttonInstrumenteSenden"));

                Assert.Contains("TextBox_Transpose_Var3", Assert.Single(meldungen));
                Assert.Empty(MidiLog.Zeilen());
            });
        }

        [Fact]
        public void Rhythmus_senden_schickt_Rhythmusmaske_und_die_Slot_Bloecke()
        {
            MitHauptfenster(form =>
            {
                VariationsReiter(form);
                Element<RadioButton>(form, "OptionButton3").Checked = true;
                Element<CheckBox>(form, "CheckBox_AktiveRhytmusInstrumente3_16").Checked = true;
                Eingeben(form, "TextBox_Akk1Instrument_1", "36");
                Eingeben(form, "TextBox_Bass2Velocity_8", "100");
                MidiLog.Leeren();

                Klicken(form, "buttonRhythmusSenden");

                string[] log = MidiLog.Zeilen();
                // Eleven lines are expected, but only three are spot-checked. 36 entered for the
                // first accompaniment instrument shows up as 24 in log[2], and velocity 100 shows
                // up as 64 at the end of log[9].
                Assert.Equal(11, log.Length);
                Assert.Equal("F0 57 40 00 00 02 01 F7", log[1]);
                Assert.Equal("F0 57 41 24 00 00 00 00 00 00 00 F7", log[2]);
                Assert.Equal("F0 57 48 00 00 00 00 00 00 00 64 F7", log[9]);
            });
        }

        [Fact]
        public void ShapeControl_zeichnet_Linie_gefuelltes_Rechteck_und_Ellipse()
        {
            MitHauptfenster(form =>
            {
                var linie = Element<ShapeControl>(form, "shapeLinie");
                using (var bild = new Bitmap(linie.Width, linie.Height))
                {
                    linie.DrawToBitmap(bild, new Rectangle(Point.Empty, linie.Size));
                    // The line runs through the middle of the control, while the midpoint of the
                    // top edge keeps the Control background colour.
                    Assert.Equal(Color.Black.ToArgb(), bild.GetPixel(linie.Width / 2, linie.Height / 2).ToArgb());
                    Assert.Equal(SystemColors.Control.ToArgb(), bild.GetPixel(linie.Width / 2, 0).ToArgb());
                }
            });

            // These controls are built without a form, so their default size decides which pixels
            // are probed. (50,25) lies in the fill, (50,2) on the red border, and the corner (0,0)
            // outside the shape on a white background.
            foreach (ShapeType form in new[] { ShapeType.Rectangle, ShapeType.Ellipse })
                using (var shape = new ShapeControl { Shape = form, LineColor = Color.Red, FillColor = Color.Blue })
                using (var bild = new Bitmap(shape.Width, shape.Height))
                {
                    shape.DrawToBitmap(bild, new Rectangle(Point.Empty, shape.Size));
                    Assert.Equal(Color.Blue.ToArgb(), bild.GetPixel(50, 25).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), bild.GetPixel(50, 2).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bild.GetPixel(0, 0).ToArgb());
                    // Die Ecke innerhalb des Rahmens füllt nur das Rechteck.
                    Assert.Equal(form == ShapeType.Rectangle ? Color.Blue.ToArgb() : Color.White.ToArgb(), bild.GetPixel(6, 6).ToArgb());
                }
        }
    }
}
