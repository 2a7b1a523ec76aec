/*
 * Serializes a range of patch channels into one SysEx message for the device's EEPROM.
 * BuildEepromSysEx collects 35 bytes per channel from BuildChannelBytes and adds a mono/poly table
 * when only channel 16 is requested. It then wraps the result in a fixed header that carries the
 * payload length and a read/write byte, and closes it with F7.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static SysExWinMM.Form1;

public static class EepromSysExBuilder
{
    /// <summary>
    /// a and b are 1-based, inclusive channel numbers; a greater than b yields an empty payload and
    /// a length byte of 0. lesenSchreiben is copied unchanged into the header.
    /// </summary>
    public static byte[] BuildEepromSysEx(PatchData data, int a, int b, int lesenSchreiben)
    {
        List<byte> channelBytes = new List<byte>();

        for (int i = a; i <= b; i++)
        {
            PatchChannel ch = data.Channels[i - 1];
            channelBytes.AddRange(BuildChannelBytes(ch));
        }

        // Mono/Poly-Block nur beim Block für Kanal 16
        if (a == 16 && b == 16)
        {
            // The channel-16 block adds a 0 separator and one byte per channel, 1 for mono and 2
            // otherwise, so a = b = 16 gives 35 + 1 + 16 = 52 payload bytes.
            channelBytes.Add(0);
            for (int i = 0; i < 16; i++)
                channelBytes.Add(data.Channels[i].Mono ? (byte)1 : (byte)2);
        }

        int len = channelBytes.Count;

        // Sysex-Header
        List<byte> bytearray = new List<byte>();
        bytearray.Add(0xF0);
        bytearray.Add(0x7F);
        bytearray.Add(0x00);
        bytearray.Add(0x57);
        bytearray.Add(0x7E);
        // The length counts only the channel payload, not the header or F7; channels 1 to 3 give
        // 105.
        bytearray.Add((byte)len);
        bytearray.Add((byte)lesenSchreiben);
        bytearray.AddRange(channelBytes);
        bytearray.Add(0xF7);

        return bytearray.ToArray();
    }
    public static List<byte> BuildChannelBytes(PatchChannel ch)
    {
        List<byte> s = new List<byte>();

        s.Add(ToByte(ch.Channel));            // 1
        s.Add(ToByte(ch.Bank));               // 2
        s.Add(ToByte(ch.Program));            // 3
        s.Add(ToByte(ch.Pan));                // 4
        s.Add(ToByte(ch.Volume));             // 5
        s.Add(ToByte(ch.Reverb));             // 6
        s.Add(ToByte(ch.Chorus));             // 7
        s.Add(ToByte(ch.EnvRelease));         // 8
        s.Add(ToByte(ch.EnvAttack));          // 9
        s.Add(ToByte(ch.EnvDecay));           // 10
        s.Add(ToByte(ch.AudioOut));           // 11
        s.Add(ToByte(ch.KanalZuweisung));     // 12
        s.Add(ToByte(ch.Anschlagdynamik));    // 13
        s.Add(ToByte(ch.Balgdynamik));        // 14
        s.Add(ToByte(ch.ExpressionStart));    // 15
        s.Add(ToByte(ch.ExpressionEnd));      // 16
        s.Add(ToByte(ch.Oktave));             // 17
        s.Add(ToByte(ch.Velocity));           // 18
        s.Add(ToByte(ch.NoteLow));            // 19
        s.Add(ToByte(ch.NoteHigh));           // 20
        s.Add(ToByte(ch.PitchBend));          // 21
        s.Add(ch.ChordMode ? (byte)1 : (byte)0); // 22
        // Voicing is split into a high flag and a low 7-bit part, so 200 becomes MSB 1 and LSB 72;
        // values up to 127 pass with MSB 0.
        int MSB1 = 0;
        int LSB1 = ch.Voicing;
        if (LSB1 > 127)
        {
            LSB1 -= 128;  // Wandelt 128-255 in 0-127 um
            MSB1 = 1;     // Merkt sich: Wir hatten die 128 gedrückt
        }

        s.Add(ToByte(MSB1)); // 23 = MSB (0 oder 1) byte
        s.Add(ToByte(LSB1)); // 24 = LSB (0-127)
        s.Add(ToByte(ch.NoteFixed));          // 25
        s.Add(ToByte(ch.VelocityPlugin));     // 26
        s.Add(ToByte(ch.AutoTranspLow));      // 27
        s.Add(ToByte(ch.AutoTranspHigh));     // 28
        // Channel minus one is written both here and again at position 33.
        s.Add(ToByte(ch.Channel - 1));        // 29
        // A stored 0 for a vibrato value or for fine tune is sent as 64.
        s.Add(ToByte(ch.Vibrato1 == 0 ? 64 : ch.Vibrato1)); // 30
        s.Add(ToByte(ch.Vibrato2 == 0 ? 64 : ch.Vibrato2)); // 31
        s.Add(ToByte(ch.Vibrato3 == 0 ? 64 : ch.Vibrato3)); // 32
        s.Add(ToByte(ch.Channel - 1));        // 33
        s.Add(ToByte(ch.FineTune == 0 ? 64 : ch.FineTune)); // 34
        s.Add(ToByte(ch.VelocityBegin));      // 35

        return s;
    }

    /// <summary>
    /// Clamps rather than wraps: -5 gives 0 and 300 gives 255.
    /// </summary>
    private static byte ToByte(int v)
    {
        if (v < 0) v = 0;
        if (v > 255) v = 255;
        return (byte)v;
    }
    
}
