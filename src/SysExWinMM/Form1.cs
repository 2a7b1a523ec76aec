using System;
using System.Linq;
using System.Windows.Forms;

namespace SysExWinMM
{
    /// <summary>
    /// The main window: edits the patch and sends it to the device.
    /// </summary>
    public partial class Form1 : Form
    {
        private readonly PatchData patch = new PatchData();
        private IntPtr midiOutHandle = IntPtr.Zero;

        public Form1()
        {
            InitializeComponent();
            if (Program._isDemo)
                Text += " (Demo)";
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
            return Controls.Find(name, true).FirstOrDefault() is TextBox tb && int.TryParse(tb.Text, out int wert) ? wert : 0;
        }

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
            public int Anschlagdynamik;
            public int Balgdynamik;
            public int ExpressionStart;
            public int ExpressionEnd = 127;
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
            public PatchChannel[] Channels = new PatchChannel[16];

            // Masken: Bit b-1 steht für Kanal b.
            public uint AktiveInstrumente1, AktiveInstrumente2, AktiveInstrumente3, AktiveInstrumente4;
            public uint AktiveRhytmusInstrumente1, AktiveRhytmusInstrumente2, AktiveRhytmusInstrumente3, AktiveRhytmusInstrumente4;

            // Rhythmus-Slots 1-8 je Gruppe
            public byte[] Akk1Instrument = new byte[8], Akk1Velocity = new byte[8], Akk1Bank = new byte[8];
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
