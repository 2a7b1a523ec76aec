/*
 * Pushes the editor's settings to a connected MIDI device through MidiSender. BuildGlobalSender
 * mixes PatchData with values read live from named controls on the open Form1. From these it sends
 * one channel's setup as control changes, a program change and device SysEx, optionally followed
 * by a test note. SendInstrumentVariation and SendRhythmusVariation send the global variation
 * masks, transpositions, effect types and rhythm blocks. When the three public senders send
 * anything, they open with "F0 57 30 01 00 00 F7" and end with "F0 57 30 00 00 00 F7", which the
 * code labels sysex on and off. Control lookups use names built from numbers, so a renamed control
 * falls back to a default value or, where First() is used, throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SysExWinMM;
using static SysExWinMM.Form1;

public static class GlobalSE_sender
{


    /// <summary>
    /// kanal selects the target. Values 1 to 16 are the normal channels. Values 17–24 and 25–32 are
    /// Bass1 and Akk1 slots played on channel 15, and 33–40 and 41–48 are Bass2 and Akk2 slots
    /// played on channel 16. Nothing is sent when no form named Form1 is open.
    /// </summary>
    public static void BuildGlobalSender(PatchData data, IntPtr midiOutHandle, byte kanal)
    {
        var form = Application.OpenForms["Form1"] as Form1;
        if (form == null) return;
        MidiSender.SendSysexString(midiOutHandle, "F0 57 30 01 00 00 F7");
        MidiSender.SendSysexString(midiOutHandle, "F0 41 00 42 12 40 10 15 00 00 F7");
        // && binds tighter than ||, so this is true for kanal 15, or for a slot 17–32 when channel
        // 15's KanalZuweisung is 20. The two messages differ only in the byte before the trailing
        // 00.
        if (kanal == 15 || kanal > 16 && kanal < 33 && data.Channels[14].KanalZuweisung == 20)
        {
            MidiSender.SendSysexString(midiOutHandle, "F0 41 00 42 12 40 1E 15 01 00 F7");
        }
        else
        {
            MidiSender.SendSysexString(midiOutHandle, "F0 41 00 42 12 40 1E 15 00 00 F7");
        }
        // Same test for channel 16 and the slots 33–48, using channel 16's KanalZuweisung.
        if (kanal == 16 || kanal > 32 && kanal < 49 && data.Channels[15].KanalZuweisung == 20)
        {
            MidiSender.SendSysexString(midiOutHandle, "F0 41 00 42 12 40 1F 15 01 00 F7");
        }
        else
        {
            MidiSender.SendSysexString(midiOutHandle, "F0 41 00 42 12 40 1F 15 00 00 F7");
        }
        byte pan = 0;
        byte volume = 0;
        sbyte oktave = 0;
        // Kanalwahl
        byte i = 0;  // Kanalwahl 0-15
        // Defaults to channel 1; for kanal 49 or above no branch matches and channel 1's data is
        // used.
        PatchChannel ch = data.Channels[0];
        // Each slot range is folded onto channel index 0–7. For example, kanal 27 gives i = 2, so
        // pan, reverb, envelope, audio out, note range and voicing below come from Channels[2],
        // even though the messages go to channel 15.
        if (kanal > 40 && kanal < 49)
        {
            i = (byte)(kanal - 41);
            ch = data.Channels[i];
        }
        else if (kanal > 32 && kanal < 41)
        {
            i = (byte)(kanal - 33);
            ch = data.Channels[i];
        }
        else if (kanal > 24 && kanal < 33)
        {
            i = (byte)(kanal - 25);
            ch = data.Channels[i];
        }
        else if (kanal > 16 && kanal < 25)
        {
            i = (byte)(kanal - 17);
            ch = data.Channels[i];
        }
        else if (kanal < 17)
        {
            i = (byte)(kanal - 1);
            ch = data.Channels[i];
        }

        byte bank = (byte)ch.Bank;
        // Programmnummer
        string cname = "TextBox_Programmnr_K" + kanal;
        // Controls.Find with true also searches nested containers. The program number comes from
        // this text box, not from PatchData, and stays 0 when the box is missing or its text is
        // not 0–255. The name uses the original kanal, before slots are remapped below.
        Control cprog = form.Controls.Find(cname, true).FirstOrDefault();

        byte programmnummer = 0;
        if (cprog is TextBox tbPrognr && byte.TryParse(tbPrognr.Text, out byte prognrVal))
            programmnummer = prognrVal;

        pan = (byte)ch.Pan; volume = (byte)ch.Volume;

        byte reverb = (byte)ch.Reverb;
        byte chorus = (byte)ch.Chorus;
        byte envrelease = (byte)ch.EnvRelease;
        byte envattack = (byte)ch.EnvAttack;
        byte envdecay = (byte)ch.EnvDecay;

        // ---------- Oktave ----------
        string name = "TextBox_Oktave_K" + kanal;
        Control con = form.Controls.Find(name, true).FirstOrDefault();
        if (con is TextBox textBox)
        {
            // Versuche, aus dem Text eine sbyte-Zahl zu machen:
            if (sbyte.TryParse(textBox.Text, out sbyte wert))
            {
                oktave = wert;
            }
        }

        // Octave is sent as a magnitude plus a sign flag: -2 gives 2 and 1, and +3 gives 3 and 0.
        byte oktaveabs = (byte)Math.Abs(oktave);
        byte oktaveflag = (byte)(oktave < 0 ? 1 : 0);

        // ---------- Stimme ----------
        Control controlstimme = form.Controls.Find("tbnote", true).FirstOrDefault();
        int stimme = 0;
        // The test note is tbnote shifted by whole octaves, so 60 with octave -1 gives 48. If
        // tbnote is missing or unparsable, stimme stays 0 and the octave is not applied.
        if (controlstimme is TextBox stimmebox && int.TryParse(stimmebox.Text, out int wertstimme))
        {
            stimme = wertstimme + oktave * 12;
        }

        // ---------- Velocity ----------
        byte velocity = 100; // Defaultwert
        // This value is used only as the note-on velocity of the test note; it stays 100 when the
        // box is missing or its text is not 0–255.
        string vname = "TextBox_Velocity_K" + kanal;
        Control vcon = form.Controls.Find(vname, true).FirstOrDefault();

        if (vcon is TextBox vtb && byte.TryParse(vtb.Text, out byte vel))
            velocity = vel;

        // Slots replace note, volume and bank with their per-slot arrays, with volume taken from
        // the slot's Velocity entry. They then rewrite kanal, so every later message and control
        // name refers to channel 15 or 16. For example, kanal 20 reads Bass1 index 3 and is sent
        // on channel 15. Pan and attack are forced to 64.
        if (kanal > 16 && kanal < 33)
        {
            if (kanal > 24 && kanal < 33)
            {
                stimme = data.Akk1Instrument[kanal - 25];
                volume = data.Akk1Velocity[kanal - 25];
                bank = data.Akk1Bank[kanal - 25];
            }
            else if (kanal > 16 && kanal < 25)
            {
                stimme = data.Bass1Instrument[kanal - 17];
                volume = data.Bass1Velocity[kanal - 17];
                bank = data.Bass1Bank[kanal - 17];
            }
            kanal = 15;
            pan = 64;
            envattack = 64;
        }

        // This runs after the block above; a kanal already rewritten to 15 fails this test, so at
        // most one slot block applies.
        if (kanal > 32 && kanal < 49)
        {
            if (kanal > 40 && kanal < 49)
            {
                stimme = data.Akk2Instrument[kanal - 41];
                volume = data.Akk2Velocity[kanal - 41];
                bank = data.Akk2Bank[kanal - 41];
            }
            else if (kanal > 32 && kanal < 41)
            {
                stimme = data.Bass2Instrument[kanal - 33];
                volume = data.Bass2Velocity[kanal - 33];
                bank = data.Bass2Bank[kanal - 33];
            }
            kanal = 16;
            pan = 64;
            envattack = 64;
        }

        // Status 0xB0 + kanal - 1 is a control change on that channel, so kanal 15 gives 0xBE.
        // Controller 123 silences notes first. Bank select (controller 0) and the program change
        // follow, then pan, volume, reverb, chorus and the three envelope controllers.
        MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 123, 0); // stop notes
        MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0, bank);
        MidiSender.SendProgramChange(midiOutHandle, (byte)(kanal - 1), programmnummer);
        MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0xA, pan);
        MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0x7, volume);
        MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0x5B, reverb);
        MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0x5D, chorus);
        MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0x48, envrelease);
        MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0x49, envattack);
        MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0x4B, envdecay);
        string checkboxName = $"CheckBox_Mono_K{kanal}";
        Control c = form.Controls.Find(checkboxName, true).FirstOrDefault();

        // Controllers 126 and 127 switch mono and poly; a missing checkbox counts as unchecked, so
        // poly is sent.
        if (c is CheckBox checkbox && checkbox.Checked)
        {
            // Mono-Modus EIN
            MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0x7E, 0);  // Mono ON
        }
        else
        {
            // Poly-Modus EIN
            MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0x7F, 0);           // Poly ON

        }
        // This NRPN sequence goes to MIDI channel 1 (status 0xB0) whatever kanal is. It sends
        // parameter MSB 56, then the target channel index as parameter LSB, then the value through
        // data entry (controller 6).
        MidiSender.SendMidiMessage(midiOutHandle, 0xB0,  99, 56);
        MidiSender.SendMidiMessage(midiOutHandle, 0xB0,  98, (byte)(kanal - 1));
        byte usbout = 0;
        // ch is still the channel picked from the original kanal, so for a slot this reads the
        // mapped Channels[i], not channel 15. Only AudioOut 1 gives 127; every other value gives
        // 0.
        byte audioval= (byte)ch.AudioOut;
        if (audioval == 1)
            usbout =127;
        else
            usbout=0;

        MidiSender.SendMidiMessage(midiOutHandle, 0xB0, 6, usbout);   // USB oder Audioausgang (Helligkeit des Audioausgang-LEDs bestimmt Lautstärke am Audioausgang)
        string exprStart = GetTextBoxText(form, $"TextBox_Expression_beginn_K{kanal}");
        string exprEnd = GetTextBoxText(form, $"TextBox_Expression_end_K{kanal}");

        // GetTextBoxText falls back to "0" and ParseByte to 0, so missing or non-numeric
        // expression boxes send 0.
        byte balgStart = ParseByte(exprStart);
        byte balgEnd = ParseByte(exprEnd);
        byte balgDyn = 0;

        // The combo index is cast straight to a byte; an empty selection (-1) leaves the byte at 0.
        Control ctrl = form.Controls.Find($"cb_BalgDyn{kanal}", true).FirstOrDefault();
        if (ctrl is ComboBox cbBalg && cbBalg.SelectedIndex >= 0)
            balgDyn = (byte)cbBalg.SelectedIndex; // Index kann hier wie gewünscht sein

        byte anschlagDyn = 0;
        ctrl = form.Controls.Find($"cb_AnschDyn{kanal}", true).FirstOrDefault();
        if (ctrl is ComboBox cbAnsch && cbAnsch.SelectedIndex >= 0)
            anschlagDyn = (byte)cbAnsch.SelectedIndex;

        // Umwandlung int -> byte
        byte noteLow = (byte)ch.NoteLow;
        byte noteHigh = (byte)ch.NoteHigh;
        byte KanalZuweisung = (byte)ch.KanalZuweisung;

        // X2 writes each value as two upper-case hex digits. For example, kanal 15 with expression
        // 10 and 120, octave -1 and both combos at index 2 yields the bytes 0E 0A 78 01 01 02 02
        // after the 33.
        string data1 = $"F0 57 33 {kanal - 1:X2} {balgStart:X2} {balgEnd:X2} {oktaveabs:X2} {oktaveflag:X2} {balgDyn:X2} {anschlagDyn:X2}  F7";
         MidiSender.SendSysexString(midiOutHandle, data1);
        // Note range and channel assignment come from PatchData, unlike the expression and
        // dynamics values above, which come from the form.
        string data2 = $"F0 57 34 {kanal - 1:X2} {noteLow:X2} {noteHigh:X2} {KanalZuweisung:X2} F7";
        MidiSender.SendSysexString(midiOutHandle, data2);
        byte MSBchord = ch.ChordMode ? (byte)1 : (byte)0;
        byte notefixed = (byte)ch.NoteFixed;
        byte autotranspLow = (byte)ch.AutoTranspLow;
        byte autotranspHigh = (byte)ch.AutoTranspHigh;

        // Same split as the EEPROM channel block (200 gives LSB 72, MSB 1), but this message
        // carries the LSB before the MSB.
        int voicing = ch.Voicing;
        byte MSBVoicing = 0;

        // Wenn der Wert zu groß für 1 Byte ist, müssen wir ihn "aufteilen"
        if (voicing > 127)
        {
            voicing -= 128;  // Wandelt 128-255 in 0-127 um
            MSBVoicing = 1;  // Merkt sich: Wir hatten die 128 gedrückt
        }

        byte LSBVoicing = (byte)voicing; // Jetzt ist der Wert sicher zwischen 0 und 127

        string data3 = $"F0 57 36 {kanal - 1:X2} {MSBchord:X2} {notefixed:X2} {autotranspLow:X2} {autotranspHigh:X2} {LSBVoicing:X2} {MSBVoicing:X2} F7";
        MidiSender.SendSysexString(midiOutHandle, data3);

        // With cbsendenSE checked, a test note is played after the settings. SelectedValue is
        // compared as a string, so the result depends on the combo's bound values; a missing combo
        // skips the test note.
        if (form.cbsendenSE.Checked)
        {
            string kzname = "cb_Kanalzuweisung" + kanal;
            Control kzcon = form.Controls.Find(kzname, true).FirstOrDefault();
            if (kzcon is ComboBox cbkz)
            {
                // Achtung: Index und Wert im ComboBox.ValueMember
                string Kanalzuweisung = cbkz.SelectedValue?.ToString();

                // Assignment 19 lowers the test note by two octaves, so 60 becomes 36.
                if (Kanalzuweisung == "19")
                    stimme -= 24;

                // Assignment 18 with chord mode plays the note plus the notes 4 and 7 semitones
                // above it. Both branches first set controller 11 to 127.
                if (Kanalzuweisung == "18" && MSBchord == 1)
                {
                    MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0xB, 127);
                    MidiSender.SendMidiMessage(midiOutHandle, (byte)(0x90 + kanal - 1), (byte)stimme, velocity);     // note on --Standardton 
                    MidiSender.SendMidiMessage(midiOutHandle, (byte)(0x90 + kanal - 1), (byte)(stimme + 4), velocity);     // note on --
                    MidiSender.SendMidiMessage(midiOutHandle, (byte)(0x90 + kanal - 1), (byte)(stimme + 7), velocity);     // note on --
                    // Sleep blocks the calling thread for 500 ms while the notes sound; the
                    // note-offs use status 0x80 with velocity 0.
                    System.Threading.Thread.Sleep(500);
                    MidiSender.SendMidiMessage(midiOutHandle, (byte)(0x80 + kanal - 1), (byte)stimme, 0);        // note off 
                    MidiSender.SendMidiMessage(midiOutHandle, (byte)(0x80 + kanal - 1), (byte)(stimme + 4), 0);        // note off 
                    MidiSender.SendMidiMessage(midiOutHandle, (byte)(0x80 + kanal - 1), (byte)(stimme + 7), 0);        // note off 


                }
                else
                {
                    MidiSender.SendMidiMessage(midiOutHandle, (byte)(0xB0 + kanal - 1), 0xB, 127);
                    MidiSender.SendMidiMessage(midiOutHandle, (byte)(0x90 + kanal - 1), (byte)stimme, velocity);     // note on --Standardton 
                    System.Threading.Thread.Sleep(500);
                    MidiSender.SendMidiMessage(midiOutHandle, (byte)(0x80 + kanal - 1), (byte)stimme, 0);        // note off 
                }
            }
        }

        // Sent whether or not a test note was played.
        MidiSender.SendSysexString(midiOutHandle, "F0 57 30 00 00 00 F7"); // Sysex off

    }


    /// <summary>
    /// Sends the global instrument variation in order: the selected variation's active-instrument
    /// mask, four transpositions, the four cb_Schedder, cb_SiMPLgit, cb_Git_bass and
    /// cb_Schedder_bass indices, and then reverb and chorus type and level.
    /// </summary>
    public static void SendInstrumentVariation(IntPtr midiOutHandle, Form1 form, PatchData data)
    {
        MidiSender.SendSysexString(midiOutHandle, "F0 57 30 01 00 00 F7"); // Sysex on

        // Maske aus PatchData holen
        uint instruments1 = data.AktiveInstrumente1;
        uint instruments2 = data.AktiveInstrumente2;
        uint instruments3 = data.AktiveInstrumente3;
        uint instruments4 = data.AktiveInstrumente4;
        uint selectedMask = 0;
        uint selection = 0;
        // Welcher Radiobutton aktiv ist
        if (form.Controls.Find("OptionButton1", true).FirstOrDefault() is RadioButton srb1 && srb1.Checked)
        {
            selectedMask = instruments1;
            selection = 1;
        }
        else if (form.Controls.Find("OptionButton2", true).FirstOrDefault() is RadioButton srb2 && srb2.Checked)
        {
            selectedMask = instruments2;
            selection = 2;
        }
        else if (form.Controls.Find("OptionButton3", true).FirstOrDefault() is RadioButton srb3 && srb3.Checked)
        {
            selectedMask = instruments3;
            selection = 3;
        }

        else if (form.Controls.Find("OptionButton4", true).FirstOrDefault() is RadioButton srb4 && srb4.Checked)
        {
            selectedMask = instruments4;
            selection = 4;
        }


        // ----- Bitmaske --> 4 Byte -----
        // Instrumente/ Rhytmen grobe Aufteilung
        byte b0 = 0, b1 = 0, b2 = 0;

        // Bits 0–6 (Instrument 1)
        for (int i = 0; i <= 6; i++)
            if ((selectedMask & (1u << i)) != 0)
                b0 |= (byte)(1 << i);

        // Bits 7–13 (Instrument 2)
        for (int i = 7; i <= 13; i++)
            if ((selectedMask & (1u << i)) != 0)
                b1 |= (byte)(1 << (i - 7));

        // Byte 3: nur Bits 14–15 enthalten
        if ((selectedMask & (1u << 14)) != 0) b2 |= 1 << 0;  // Bit 14 -> Bit 0
        if ((selectedMask & (1u << 15)) != 0) b2 |= 1 << 1;  // Bit 15 -> Bit 1

        // Byte 4: Auswahl 1–4
        byte b3 = (byte)selection;

        // ----- SysEx senden -----
        string dataInstmask = $"F0 57 35 {b0:X2} {b1:X2} {b2:X2} 01 {b3:X2} F7";
        MidiSender.SendSysexString(midiOutHandle, dataInstmask);

        // ---------------- 2. Transpositionen Instr (2 Byte)----------------
        byte dir1 = 0, dir2 = 0, dir3 = 0, dir4 = 0;
        byte abs1 = 0, abs2 = 0, abs3 = 0, abs4 = 0;

        int t1 = form.GetInt("TextBox_Transpose_Var1");
        int t2 = form.GetInt("TextBox_Transpose_Var2");
        int t3 = form.GetInt("TextBox_Transpose_Var3");
        int t4 = form.GetInt("TextBox_Transpose_Var4");


        // Instr 1
        if (t1 < 0) { dir1 = 1; abs1 = (byte)(-t1); }
        else { abs1 = (byte)t1; }

        // Instr 2
        if (t2 < 0) { dir2 = 1; abs2 = (byte)(-t2); }
        else { abs2 = (byte)t2; }

        // Instr 3
        if (t3 < 0) { dir3 = 1; abs3 = (byte)(-t3); }
        else { abs3 = (byte)t3; }

        // Instr 4
        if (t4 < 0) { dir4 = 1; abs4 = (byte)(-t4); }
        else { abs4 = (byte)t4; }

        // Variations 1 and 2 share one message and variations 3 and 4 share another, which carries
        // an extra 01 before F7.
        string data1 = $"F0 57 31 {abs1:X2} {abs2:X2} {dir1:X2} {dir2:X2} F7";
        MidiSender.SendSysexString(midiOutHandle, data1);
        string data2 = $"F0 57 32 {abs3:X2} {abs4:X2} {dir3:X2} {dir4:X2} 01 F7";
        MidiSender.SendSysexString(midiOutHandle, data2);

        // ---------- 3. Schedder / Git (4 Byte) ----------
        byte schedder = (byte)((ComboBox)form.Controls.Find("cb_Schedder", true).First()).SelectedIndex;
        byte git = (byte)((ComboBox)form.Controls.Find("cb_SiMPLgit", true).First()).SelectedIndex;
        byte gitBass = (byte)((ComboBox)form.Controls.Find("cb_Git_bass", true).First()).SelectedIndex;
        byte schedderBass = (byte)((ComboBox)form.Controls.Find("cb_Schedder_bass", true).First()).SelectedIndex;

        string dataSchedder = $"F0 57 37 {schedder:X2} {git:X2} {gitBass:X2} {schedderBass:X2} F7";
        MidiSender.SendSysexString(midiOutHandle, dataSchedder);

        // ---------- 4. Hall / Chorus (4 Byte) ----------
        byte hallTyp = (byte)((ComboBox)form.Controls.Find("cb_Halltyp", true).First()).SelectedIndex;
        byte hallLevel = form.GetByte("TextBox_Hall_level");

        byte chorusTyp = (byte)((ComboBox)form.Controls.Find("cb_Chorustyp", true).First()).SelectedIndex;
        byte chorusLevel = form.GetByte("TextBox_Chorus_level");

        string data3 = $"F0 57 38 {hallTyp:X2} {hallLevel:X2} {chorusTyp:X2} {chorusLevel:X2} F7";
        MidiSender.SendSysexString(midiOutHandle, data3);
        MidiSender.SendSysexString(midiOutHandle, "F0 57 30 00 00 00 F7"); // Sysex off
    }


    /// <summary>
    /// Sends the rhythm variation: the selected rhythm-instrument mask, then eight 8-byte blocks of
    /// per-slot instrument and velocity values for Akk1, Bass1, Akk2 and Bass2.
    /// </summary>
    public static void SendRhythmusVariation(IntPtr midiOutHandle, Form1 form, PatchData data)
    {
        MidiSender.SendSysexString(midiOutHandle, "F0 57 30 01 00 00 F7"); // Sysex on

        // Maske aus PatchData holen
        uint rhinstruments1 = data.AktiveRhytmusInstrumente1;
        uint rhinstruments2 = data.AktiveRhytmusInstrumente2;
        uint rhinstruments3 = data.AktiveRhytmusInstrumente3;
        uint rhinstruments4 = data.AktiveRhytmusInstrumente4;
        uint rhythmusMask = 0;

        // Welcher Radiobutton aktiv ist
        if (form.Controls.Find("OptionButton1", true).FirstOrDefault() is RadioButton rrb1 && rrb1.Checked)
        {
            rhythmusMask = rhinstruments1;
        }
        else if (form.Controls.Find("OptionButton2", true).FirstOrDefault() is RadioButton rrb2 && rrb2.Checked)
        {
            rhythmusMask = rhinstruments2;
        }
        else if (form.Controls.Find("OptionButton3", true).FirstOrDefault() is RadioButton rrb3 && rrb3.Checked)
        {
            rhythmusMask = rhinstruments3;
        }

        else if (form.Controls.Find("OptionButton4", true).FirstOrDefault() is RadioButton rrb4 && rrb4.Checked)
        {
            rhythmusMask = rhinstruments4;
        }

        // ----- Bitmaske --> 3 Byte -----
        // Instrumente/ Rhytmen grobe Aufteilung
        byte b0 = 0, b1 = 0, b2 = 0;

        // Bits 0–6 (Instrument 1)
        for (int i = 0; i <= 6; i++)
            if ((rhythmusMask & (1 << i)) != 0)
                b0 |= (byte)(1 << i);

        // Bits 7–13 (Instrument 2)
        for (int i = 7; i <= 13; i++)
            if ((rhythmusMask & (1 << i)) != 0)
                b1 |= (byte)(1 << (i - 7));

        // Byte 3: nur Bits 14–15 enthalten
        if ((rhythmusMask & (1 << 14)) != 0) b2 |= 1 << 0;  // Bit 14 -> Bit 0
        if ((rhythmusMask & (1 << 15)) != 0) b2 |= 1 << 1;  // Bit 15 -> Bit 1

        // ----- SysEx senden -----
        string dataRhythmusmask = $"F0 57 40 {b0:X2} {b1:X2} {b2:X2} 01 F7";
        MidiSender.SendSysexString(midiOutHandle, dataRhythmusmask);
        // ---------- Rhythmus Blocks (8 Byte) Instrumente-------------
        SendRhythmusBlock(midiOutHandle, 0x41, data.Akk1Instrument);
        SendRhythmusBlock(midiOutHandle, 0x42, data.Akk1Velocity);
        SendRhythmusBlock(midiOutHandle, 0x43, data.Bass1Instrument);
        SendRhythmusBlock(midiOutHandle, 0x44, data.Bass1Velocity);
        SendRhythmusBlock(midiOutHandle, 0x45, data.Akk2Instrument);
        SendRhythmusBlock(midiOutHandle, 0x46, data.Akk2Velocity);
        SendRhythmusBlock(midiOutHandle, 0x47, data.Bass2Instrument);
        SendRhythmusBlock(midiOutHandle, 0x48, data.Bass2Velocity);

        MidiSender.SendSysexString(midiOutHandle, "F0 57 30 00 00 00 F7"); // Sysex off
    }

    /// <summary>
    /// Appends 64 bytes, the four rows of RhythmusZuordnung one after another with 16 entries each.
    /// Values above 127 are written as 0, and the array must be at least 4 by 16.
    /// </summary>
    private static void AddRhythmusZuordnung(PatchData data, List<byte> s)
    {
        for (int t = 0; t < 4; t++)
        {
            for (int i = 0; i < 16; i++)
            {
                byte b = data.RhythmusZuordnung[t, i];
                if (b > 127) b = 0;
                s.Add(b);
            }
        }
    }

    // ============================
    // Hilfsfunktionen für SysEx
    // ============================

    private static void BuildInstrumentMasks(PatchData data, List<byte> s)
    {
        // Each PackMask call appends three bytes, so the four masks add 12 bytes in order 1 to 4.
        PackMask(data.AktiveInstrumente1, s);
        PackMask(data.AktiveInstrumente2, s);
        PackMask(data.AktiveInstrumente3, s);
        PackMask(data.AktiveInstrumente4, s);
    }

    /// <summary>
    /// Same as the instrument masks but for the four rhythm-instrument masks, 12 bytes in total.
    /// </summary>
    private static void BuildRhytmusInstrumentMasks(PatchData data, List<byte> s)
    {
        PackMask(data.AktiveRhytmusInstrumente1, s);
        PackMask(data.AktiveRhytmusInstrumente2, s);
        PackMask(data.AktiveRhytmusInstrumente3, s);
        PackMask(data.AktiveRhytmusInstrumente4, s);
    }

    /// <summary>
    /// Appends a flag byte followed by the low and high bytes with their top bits cleared. Flag bit
    /// 0 carries bit 7 and flag bit 1 carries bit 15, so 0x80FF gives 03 7F 00.
    /// </summary>
    private static void PackMask(uint value, List<byte> s)
    {
        // Die Maske hat 16 Bit (0-15).
        // Wir teilen sie in zwei 8-Bit-Hälften auf:
        // h = High-Byte (oberen 8 Bits)
        // l = Low-Byte (unteren 8 Bits)

        uint h = value / 256;
        uint l = value & 0xFF;  // Das gleiche wie value MOD 256

        byte byte_h = (byte)h;  // Hole das High-Byte (Bits 8–15)
        byte byte_l = (byte)l;  // Hole das Low-Byte (Bits 0–7)
        // Jetzt bauen wir die MSB-Maske auf. Wir wollen, dass:
        // - Wenn Bit 7 gesetzt ist, dann MSB Bit 0 setzen
        // - Wenn Bit 15 gesetzt ist, dann MSB Bit 1 setzen
        int msb = 0;

        // Prüfnen und ggf. auf 7 Bit reduzieren
        if (byte_l > 127)
        {
            byte_l = (byte)(byte_l - 128); // Reduziert auf 0–127
            msb++;  // 0 -> 1
        }

        if (byte_h > 127)
        {
            byte_h = (byte)(byte_h - 128); // Reduziert auf 0–127
            msb += 2;   // Erhöht um 2, wenn das High-Byte über 127 war
        }

        s.Add((byte)msb);
        s.Add(byte_l);
        s.Add(byte_h);
    }

    /// <summary>
    /// Clamps rather than wraps: -1 gives 0 and 256 gives 255.
    /// </summary>
    private static byte ToByte(int v)
    {
        if (v < 0) v = 0;
        if (v > 255) v = 255;
        return (byte)v;
    }

    /// <summary>
    /// Produces the same 35-byte channel layout as EepromSysExBuilder.BuildChannelBytes.
    /// </summary>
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

        int MSB1 = 0;
        int LSB1 = ch.Voicing;
        // Wenn der Wert zu groß für 1 Byte ist, müssen wir ihn "aufteilen"
        if (LSB1 > 127)
        {
            LSB1 -= 128;  // Wandelt 128-255 in 0-127 um
            MSB1 = 1;     // Merkt sich: Wir hatten die 128 gedrückt
        }

        s.Add(ToByte(MSB1));            // 23 = MSB (0 oder 1)
        s.Add(ToByte(LSB1));            // 24 = LSB (0-127)
        s.Add(ToByte(ch.NoteFixed));          // 25
        s.Add(ToByte(ch.VelocityPlugin));     // 26
        s.Add(ToByte(ch.AutoTranspLow));      // 27
        s.Add(ToByte(ch.AutoTranspHigh));     // 28
        s.Add(ToByte(ch.Channel - 1));        // 29
        s.Add(ToByte(ch.Vibrato1 == 0 ? 64 : ch.Vibrato1)); // 30
        s.Add(ToByte(ch.Vibrato2 == 0 ? 64 : ch.Vibrato2)); // 31
        s.Add(ToByte(ch.Vibrato3 == 0 ? 64 : ch.Vibrato3)); // 32
        s.Add(ToByte(ch.Channel - 1));        // 33
        s.Add(ToByte(ch.FineTune == 0 ? 64 : ch.FineTune)); // 34
        s.Add(ToByte(ch.VelocityBegin));      // 35

        return s;
    }

    /// <summary>
    /// Sends the command byte and then the eight values as hex; it returns without sending when
    /// values is null or not exactly 8 long.
    /// </summary>
    private static void SendRhythmusBlock(IntPtr midiOutHandle, byte command, byte[] values)
    {
        if (values == null || values.Length != 8) return;

        string data = $"F0 57 {command:X2} " +
                      $"{values[0]:X2} {values[1]:X2} {values[2]:X2} {values[3]:X2} " +
                      $"{values[4]:X2} {values[5]:X2} {values[6]:X2} {values[7]:X2} F7";

        MidiSender.SendSysexString(midiOutHandle, data);
    }

    /// <summary>
    /// Returns "0" when the control is missing or not a TextBox, which ParseByte then turns into 0.
    /// </summary>
    private static string GetTextBoxText(Form1 form, string name)
    {
        Control c = form.Controls.Find(name, true).FirstOrDefault();
        return c is TextBox tb ? tb.Text : "0";
    }

    /// <summary>
    /// Accepts only whole numbers 0–255; "-1", "300" or empty text give 0.
    /// </summary>
    private static byte ParseByte(string s)
    {
        if (byte.TryParse(s, out byte r)) return r;
        return 0;
    }
}
