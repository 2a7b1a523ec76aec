/*
 * Builds the channel table and the variation and rhythm grids at runtime, and fills them from the
 * patch defaults. Each control is named by a pattern that matches a field of PatchData or
 * PatchChannel. Each send button checks a few fields, then PatchUebernehmen reads every control
 * back into the same patch by reflection on those names. The patch then goes, with the MIDI handle
 * opened on Load and closed on FormClosed, to GlobalSE_sender or to EepromSysExBuilder and
 * MidiSender. Control names, the string tables and the field names must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SysExWinMM
{
    /// <summary>
    /// The main window: edits the patch and sends it to the device.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// This single patch is shared by the builders and PatchUebernehmen. The controls are
        /// filled from its initial values once and written back into it before every send.
        /// </summary>
        private readonly PatchData patch = new PatchData();
        /// <summary>
        /// Stays IntPtr.Zero until Form1_Load opens device 0, and is reset to zero after closing.
        /// </summary>
        private IntPtr midiOutHandle = IntPtr.Zero;

        // Textfelder einer Kanalzeile: Teil des Namens TextBox_{Teil}_K{n}, Feld in PatchChannel, Spaltentitel
        private static readonly string[,] KanalTextfelder =
        {
            { "Bank", "Bank", "Bank" },
            { "Programmnr", "Program", "Prog" },
            { "Pan", "Pan", "Pan" },
            { "Volume", "Volume", "Vol" },
            { "Reverb", "Reverb", "Hall" },
            { "Chorus", "Chorus", "Chorus" },
            { "EnvRelease", "EnvRelease", "Rel" },
            { "EnvAttack", "EnvAttack", "Att" },
            { "EnvDecay", "EnvDecay", "Dec" },
            { "AudioOut", "AudioOut", "Audio" },
            { "Expression_beginn", "ExpressionStart", "Expr A" },
            { "Expression_end", "ExpressionEnd", "Expr E" },
            { "Oktave", "Oktave", "Okt" },
            { "Velocity", "Velocity", "Vel" },
            { "NoteLow", "NoteLow", "Note u" },
            { "NoteHigh", "NoteHigh", "Note o" },
            { "PitchBend", "PitchBend", "Bend" },
            { "Voicing", "Voicing", "Voic" },
            { "NoteFixed", "NoteFixed", "Fix" },
            { "VelocityPlugin", "VelocityPlugin", "VelPl" },
            { "AutoTranspLow", "AutoTranspLow", "Tr u" },
            { "AutoTranspHigh", "AutoTranspHigh", "Tr o" },
            { "Vibrato1", "Vibrato1", "Vib1" },
            { "Vibrato2", "Vibrato2", "Vib2" },
            { "Vibrato3", "Vibrato3", "Vib3" },
            { "FineTune", "FineTune", "Fine" },
            { "VelocityBegin", "VelocityBegin", "VelB" },
        };

        /// <summary>
        /// Each name plus a variation number 1-4 is both a PatchData field and a checkbox prefix,
        /// so the spelling Rhytmus must match PatchData exactly.
        /// </summary>
        private static readonly string[] Masken = { "AktiveInstrumente", "AktiveRhytmusInstrumente" };
        /// <summary>
        /// Order matters: after K1-K16, cb_Kanal lists eight slots per group in this order, so
        /// Bass1 slot 1 is index 16 and Akk2 slot 8 is index 47.
        /// </summary>
        private static readonly string[] RhythmusGruppen = { "Bass1", "Akk1", "Bass2", "Akk2" };
        private static readonly string[] RhythmusTeile = { "Instrument", "Velocity", "Bank" };

        public Form1()
        {
            // InitializeComponent must run first, because the builders add to tabPageKanaele,
            // tabPageVariation and cb_Kanal, which it creates.
            InitializeComponent();
            KanalzeilenAnlegen();
            VariationAnlegen();
            // In demo mode only the EEPROM button is disabled; the other send buttons stay
            // available.
            if (Program._isDemo)
            {
                Text += " (Demo)";
                buttonEeprom.Enabled = false;
            }
        }

        private void KanalzeilenAnlegen()
        {
            tabPageKanaele.SuspendLayout();
            // With 27 text columns at x = 58 + f * 44, the last starts at 1202 and xRest is 1246,
            // wider than the page, so the page's AutoScroll is what makes the right-hand columns
            // reachable.
            int anzahl = KanalTextfelder.GetLength(0);
            for (int f = 0; f < anzahl; f++)
                Spaltentitel(KanalTextfelder[f, 2], 58 + f * 44);
            int xRest = 58 + anzahl * 44;
            Spaltentitel("Zuweisung", xRest);
            Spaltentitel("Anschl.", xRest + 84);
            Spaltentitel("Balg", xRest + 138);
            Spaltentitel("Akk.", xRest + 192);
            Spaltentitel("Mono", xRest + 226);

            var dynamik = new[] { "Aus", "Ein" };
            for (int n = 1; n <= 16; n++)
            {
                PatchChannel ch = patch.Channels[n - 1];
                int y = 24 + (n - 1) * 25;
                tabPageKanaele.Controls.Add(new Label { Text = "K" + n, Location = new Point(4, y + 3), AutoSize = true });
                var auswahl = new Button { Name = "button_Instrument_K" + n, Text = "…", Tag = n, Location = new Point(30, y - 1), Size = new Size(24, 22) };
                auswahl.Click += InstrumentAuswaehlen_Click;
                tabPageKanaele.Controls.Add(auswahl);

                for (int f = 0; f < anzahl; f++)
                {
                    // Column 1 of the table names the PatchChannel field; if no such field exists,
                    // GetField returns null and this call throws.
                    object wert = typeof(PatchChannel).GetField(KanalTextfelder[f, 1]).GetValue(ch);
                    tabPageKanaele.Controls.Add(new TextBox { Name = $"TextBox_{KanalTextfelder[f, 0]}_K{n}", Text = wert.ToString(), Location = new Point(58 + f * 44, y), Size = new Size(40, 20) });
                }

                // 0-17 als Zahl, 18 Akkord, 19 Bass, 20 Rhythmus (siehe GlobalSE_sender); eine eigene
                // Liste je Zeile, sonst teilen sich alle Zeilen dieselbe Auswahl.
                var zuweisungen = new List<KeyValuePair<int, string>>();
                for (int z = 0; z <= 17; z++)
                    zuweisungen.Add(new KeyValuePair<int, string>(z, z.ToString()));
                zuweisungen.Add(new KeyValuePair<int, string>(18, "Akkord"));
                zuweisungen.Add(new KeyValuePair<int, string>(19, "Bass"));
                zuweisungen.Add(new KeyValuePair<int, string>(20, "Rhythmus"));
                // Display text comes from Value and the selection from Key, so KanalZuweisung 18
                // selects Akkord and 7 selects the entry 7.
                var cbZuweisung = new ComboBox { Name = "cb_Kanalzuweisung" + n, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(xRest, y), Size = new Size(80, 21) };
                tabPageKanaele.Controls.Add(cbZuweisung);
                cbZuweisung.DisplayMember = "Value";
                cbZuweisung.ValueMember = "Key";
                cbZuweisung.DataSource = zuweisungen;
                cbZuweisung.SelectedValue = ch.KanalZuweisung;

                var cbAnsch = new ComboBox { Name = "cb_AnschDyn" + n, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(xRest + 84, y), Size = new Size(50, 21) };
                cbAnsch.Items.AddRange(dynamik);
                // Index 0 is Aus and 1 is Ein; a stored value outside 0-1 makes the SelectedIndex
                // setter throw.
                cbAnsch.SelectedIndex = ch.Anschlagdynamik;
                var cbBalg = new ComboBox { Name = "cb_BalgDyn" + n, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(xRest + 138, y), Size = new Size(50, 21) };
                cbBalg.Items.AddRange(dynamik);
                cbBalg.SelectedIndex = ch.Balgdynamik;
                tabPageKanaele.Controls.Add(cbAnsch);
                tabPageKanaele.Controls.Add(cbBalg);
                tabPageKanaele.Controls.Add(new CheckBox { Name = "CheckBox_ChordMode_K" + n, Checked = ch.ChordMode, Location = new Point(xRest + 196, y), Size = new Size(20, 20) });
                tabPageKanaele.Controls.Add(new CheckBox { Name = "CheckBox_Mono_K" + n, Checked = ch.Mono, Location = new Point(xRest + 230, y), Size = new Size(20, 20) });
            }

            // cb_Kanal gets 48 entries: index 0-15 for K1-K16, then 16-47 for the rhythm slots,
            // which buttonSenden_Click turns into 1-48.
            for (int n = 1; n <= 16; n++)
                cb_Kanal.Items.Add("K" + n);
            foreach (string gruppe in RhythmusGruppen)
                for (int s = 1; s <= 8; s++)
                    cb_Kanal.Items.Add($"{gruppe} {s}");
            cb_Kanal.SelectedIndex = 0;
            tabPageKanaele.ResumeLayout(false);
        }

        private void VariationAnlegen()
        {
            // A DropDownList shows nothing until an index is set; 0 picks Aus or the first effect
            // type.
            foreach (ComboBox cb in new[] { cb_Schedder, cb_SiMPLgit, cb_Git_bass, cb_Schedder_bass, cb_Halltyp, cb_Chorustyp })
                cb.SelectedIndex = 0;

            tabPageVariation.SuspendLayout();
            // Masken: Zeile je Variation, Spalte b = Kanal b (Bit b-1)
            for (int m = 0; m < Masken.Length; m++)
            {
                // The two mask blocks start at y = 180 and 300; row v lies at y0 + v * 22 and
                // checkbox b at x = 90 + (b - 1) * 24, so Kanal 16 sits at x = 450.
                int y0 = 180 + m * 120;
                tabPageVariation.Controls.Add(new Label { Text = m == 0 ? "Aktive Instrumente (Kanal 1-16)" : "Aktive Rhythmus-Instrumente (Kanal 1-16)", Location = new Point(10, y0), AutoSize = true });
                for (int v = 1; v <= 4; v++)
                {
                    int y = y0 + v * 22;
                    tabPageVariation.Controls.Add(new Label { Text = "Variation " + v, Location = new Point(10, y + 2), AutoSize = true });
                    for (int b = 1; b <= 16; b++)
                        tabPageVariation.Controls.Add(new CheckBox { Name = $"CheckBox_{Masken[m]}{v}_{b}", Location = new Point(90 + (b - 1) * 24, y), Size = new Size(20, 20) });
                }
            }

            // Rhythmus-Slots 1-8 je Gruppe, Zeilen Instrument/Velocity/Bank
            for (int g = 0; g < RhythmusGruppen.Length; g++)
            {
                int y0 = 180 + g * 95;
                tabPageVariation.Controls.Add(new Label { Text = RhythmusGruppen[g] + " Slot 1-8", Location = new Point(500, y0), AutoSize = true });
                for (int t = 0; t < RhythmusTeile.Length; t++)
                {
                    int y = y0 + 18 + t * 23;
                    // The boxes show the current contents of the PatchData array; PatchUebernehmen
                    // later writes into that same array object.
                    byte[] werte = (byte[])typeof(PatchData).GetField(RhythmusGruppen[g] + RhythmusTeile[t]).GetValue(patch);
                    tabPageVariation.Controls.Add(new Label { Text = RhythmusTeile[t], Location = new Point(500, y + 3), AutoSize = true });
                    for (int slot = 1; slot <= 8; slot++)
                        tabPageVariation.Controls.Add(new TextBox { Name = $"TextBox_{RhythmusGruppen[g]}{RhythmusTeile[t]}_{slot}", Text = werte[slot - 1].ToString(), Location = new Point(570 + (slot - 1) * 40, y), Size = new Size(36, 20) });
                }
            }
            tabPageVariation.ResumeLayout(false);
        }

        private void Spaltentitel(string text, int x)
        {
            tabPageKanaele.Controls.Add(new Label { Text = text, Location = new Point(x, 4), AutoSize = true });
        }

        private void InstrumentAuswaehlen_Click(object sender, EventArgs e)
        {
            int n = (int)((Control)sender).Tag;
            using (var dlg = new FormInstrumente())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // Only parts 0 and 1, Bank and Program, are copied into the row; the name part is
                // ignored.
                string[] auswahl = dlg.AuswahlErgebnis.Split(';'); // Bank;Program;Name
                // Controls.Find searches nested controls too, which is needed because the row
                // boxes live on tabPageKanaele, not directly on the form.
                Controls.Find("TextBox_Bank_K" + n, true)[0].Text = auswahl[0];
                Controls.Find("TextBox_Programmnr_K" + n, true)[0].Text = auswahl[1];
            }
        }

        /// <summary>
        /// Copies every control into the PatchData; called before each send.
        /// </summary>
        private void PatchUebernehmen()
        {
            for (int n = 1; n <= 16; n++)
            {
                PatchChannel ch = patch.Channels[n - 1];
                // GetInt turns empty or non-numeric text into 0, so such an entry is stored as 0
                // without any message.
                for (int f = 0; f < KanalTextfelder.GetLength(0); f++)
                    typeof(PatchChannel).GetField(KanalTextfelder[f, 1]).SetValue(ch, GetInt($"TextBox_{KanalTextfelder[f, 0]}_K{n}"));
                // SelectedValue is the boxed Key of the chosen pair, e.g. 19 for Bass, not the
                // list index.
                ch.KanalZuweisung = (int)((ComboBox)Controls.Find("cb_Kanalzuweisung" + n, true)[0]).SelectedValue;
                ch.Anschlagdynamik = ((ComboBox)Controls.Find("cb_AnschDyn" + n, true)[0]).SelectedIndex;
                ch.Balgdynamik = ((ComboBox)Controls.Find("cb_BalgDyn" + n, true)[0]).SelectedIndex;
                ch.ChordMode = ((CheckBox)Controls.Find("CheckBox_ChordMode_K" + n, true)[0]).Checked;
                ch.Mono = ((CheckBox)Controls.Find("CheckBox_Mono_K" + n, true)[0]).Checked;
            }

            foreach (string maske in Masken)
                for (int v = 1; v <= 4; v++)
                {
                    // Kanal b sets bit b - 1: with Kanal 1 and 3 checked the mask is 1 | 4 = 5.
                    uint bits = 0;
                    for (int b = 1; b <= 16; b++)
                        if (((CheckBox)Controls.Find($"CheckBox_{maske}{v}_{b}", true)[0]).Checked)
                            bits |= 1u << (b - 1);
                    typeof(PatchData).GetField(maske + v).SetValue(patch, bits);
                }

            foreach (string gruppe in RhythmusGruppen)
                foreach (string teil in RhythmusTeile)
                {
                    // The array is filled in place; GetByte stores 0 for text outside 0-255 such
                    // as 300 or -1.
                    byte[] werte = (byte[])typeof(PatchData).GetField(gruppe + teil).GetValue(patch);
                    for (int slot = 1; slot <= 8; slot++)
                        werte[slot - 1] = GetByte($"TextBox_{gruppe}{teil}_{slot}");
                }
        }

        /// <summary>
        /// Checks a typed value; on failure a message names the field and the caller sends nothing.
        /// </summary>
        private bool WertPruefen(string name, sbyte min, sbyte max, string bezeichnung)
        {
            // Only the range is checked here; the parsed value is discarded and PatchUebernehmen
            // reads the text again.
            if (Validation.TryGetSByteRange(this, name, min, max, out _))
                return true;
            MessageBox.Show($"Ungültiger Wert für {bezeichnung} ({name}): erlaubt sind {min} bis {max}.");
            return false;
        }

        private void buttonSenden_Click(object sender, EventArgs e)
        {
            // Index 0-15 gives parts 1-16 and index 16-47 gives 17-48 for the rhythm slots; Akk1
            // slot 1 at index 24 becomes 25.
            byte kanal = (byte)(cb_Kanal.SelectedIndex + 1);
            // Nur die Kanäle 1-16 haben ein Oktavfeld; die Rhythmus-Slots nicht.
            if (kanal <= 16 && !WertPruefen("TextBox_Oktave_K" + kanal, -3, 3, "Oktave K" + kanal))
                return;
            // Validation comes first so nothing is copied or sent when a value is rejected; the
            // copy must precede the send so the patch holds the current entries.
            PatchUebernehmen();
            GlobalSE_sender.BuildGlobalSender(patch, midiOutHandle, kanal);
        }

        private void buttonInstrumenteSenden_Click(object sender, EventArgs e)
        {
            // Each transposition must lie in -12..12; the first bad one shows its message and
            // stops the send.
            for (int v = 1; v <= 4; v++)
                if (!WertPruefen("TextBox_Transpose_Var" + v, -12, 12, "Transponierung Variation " + v))
                    return;
            PatchUebernehmen();
            // The form is passed as well as the patch; PatchUebernehmen does not copy the
            // transposition boxes into PatchData.
            GlobalSE_sender.SendInstrumentVariation(midiOutHandle, this, patch);
        }

        private void buttonRhythmusSenden_Click(object sender, EventArgs e)
        {
            // No field is range-checked here; rhythm entries outside 0-255 become 0 during the
            // copy.
            PatchUebernehmen();
            GlobalSE_sender.SendRhythmusVariation(midiOutHandle, this, patch);
        }

        private void buttonEeprom_Click(object sender, EventArgs e)
        {
            PatchUebernehmen();
            // Ein Block je Kanal, weil das Längenbyte nur 8 Bit hat; 1 = schreiben.
            for (int k = 1; k <= 16; k++)
            {
                // Each of the 16 calls passes k for both channel arguments.
                byte[] block = EepromSysExBuilder.BuildEepromSysEx(patch, k, k, 1);
                // BitConverter.ToString writes bytes as dash-separated hex, e.g. 01-2A; the
                // Replace turns that into 01 2A for SendSysexString.
                MidiSender.SendSysexString(midiOutHandle, BitConverter.ToString(block).Replace('-', ' '));
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            midiOutHandle = MidiSender.OpenMidiOut(0);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            MidiSender.CloseMidiOut(midiOutHandle);
            midiOutHandle = IntPtr.Zero;
        }

        /// <summary>
        /// The number in the named TextBox; 0 when it is missing or not a number.
        /// </summary>
        public int GetInt(string name)
        {
            // FirstOrDefault takes the first match anywhere in the control tree; a match that is
            // not a TextBox also yields 0.
            return Controls.Find(name, true).FirstOrDefault() is TextBox tb && int.TryParse(tb.Text, out int wert) ? wert : 0;
        }

        /// <summary>
        /// Same lookup as GetInt, but any text outside 0-255, including negatives, yields 0.
        /// </summary>
        public byte GetByte(string name)
        {
            return Controls.Find(name, true).FirstOrDefault() is TextBox tb && byte.TryParse(tb.Text, out byte wert) ? wert : (byte)0;
        }

        /// <summary>
        /// One of the 16 parts, with the values a GS part starts with.
        /// </summary>
        public class PatchChannel
        {
            public int Channel;
            public int Bank;
            public int Program;
            public int Pan = 64;
            public int Volume = 100;
            public int Reverb;
            public int Chorus;
            public int EnvRelease = 64;
            public int EnvAttack = 64;
            public int EnvDecay = 64;
            public int AudioOut;
            public int KanalZuweisung;
            /// <summary>
            /// Anschlagdynamik and Balgdynamik hold combo indexes: 0 Aus, 1 Ein.
            /// </summary>
            public int Anschlagdynamik;
            public int Balgdynamik;
            public int ExpressionStart;
            public int ExpressionEnd = 127;
            /// <summary>
            /// Checked against -3..3 only for the channel selected when Senden is pressed; other
            /// channels are copied unchecked.
            /// </summary>
            public int Oktave;
            public int Velocity = 100;
            public int NoteLow;
            public int NoteHigh = 127;
            public int PitchBend;
            public int Voicing;
            public int NoteFixed;
            public int VelocityPlugin;
            public int AutoTranspLow;
            public int AutoTranspHigh;
            public int Vibrato1;
            public int Vibrato2;
            public int Vibrato3;
            public int FineTune;
            public int VelocityBegin;
            public bool ChordMode;
            public bool Mono;
        }

        public class PatchData
        {
            /// <summary>
            /// The index is the channel minus one; the constructor creates every element, which the
            /// builders rely on.
            /// </summary>
            public PatchChannel[] Channels = new PatchChannel[16];

            // Masken: Bit b-1 steht für Kanal b.
            public uint AktiveInstrumente1, AktiveInstrumente2, AktiveInstrumente3, AktiveInstrumente4;
            /// <summary>
            /// Both mask field groups are found by name from Masken plus 1-4, so renaming one needs
            /// the same change there.
            /// </summary>
            public uint AktiveRhytmusInstrumente1, AktiveRhytmusInstrumente2, AktiveRhytmusInstrumente3, AktiveRhytmusInstrumente4;

            // Rhythmus-Slots 1-8 je Gruppe
            public byte[] Akk1Instrument = new byte[8], Akk1Velocity = new byte[8], Akk1Bank = new byte[8];
            /// <summary>
            /// Each array holds slots 1-8 at index 0-7; the form reads and writes them by
            /// reflection, using the RhythmusGruppen and RhythmusTeile names.
            /// </summary>
            public byte[] Bass1Instrument = new byte[8], Bass1Velocity = new byte[8], Bass1Bank = new byte[8];
            public byte[] Akk2Instrument = new byte[8], Akk2Velocity = new byte[8], Akk2Bank = new byte[8];
            public byte[] Bass2Instrument = new byte[8], Bass2Velocity = new byte[8], Bass2Bank = new byte[8];

            public byte[,] RhythmusZuordnung = new byte[4, 16];

            public PatchData()
            {
                for (int i = 0; i < 16; i++)
                    Channels[i] = new PatchChannel { Channel = i + 1 };
            }
        }
    }
}
