namespace SysExWinMM
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControlSeiten = new System.Windows.Forms.TabControl();
            this.tabPageKanaele = new System.Windows.Forms.TabPage();
            this.tabPageVariation = new System.Windows.Forms.TabPage();
            this.OptionButton1 = new System.Windows.Forms.RadioButton();
            this.OptionButton2 = new System.Windows.Forms.RadioButton();
            this.OptionButton3 = new System.Windows.Forms.RadioButton();
            this.OptionButton4 = new System.Windows.Forms.RadioButton();
            this.labelTranspose = new System.Windows.Forms.Label();
            this.TextBox_Transpose_Var1 = new System.Windows.Forms.TextBox();
            this.TextBox_Transpose_Var2 = new System.Windows.Forms.TextBox();
            this.TextBox_Transpose_Var3 = new System.Windows.Forms.TextBox();
            this.TextBox_Transpose_Var4 = new System.Windows.Forms.TextBox();
            this.labelSchedder = new System.Windows.Forms.Label();
            this.cb_Schedder = new System.Windows.Forms.ComboBox();
            this.labelSiMPLgit = new System.Windows.Forms.Label();
            this.cb_SiMPLgit = new System.Windows.Forms.ComboBox();
            this.labelGitBass = new System.Windows.Forms.Label();
            this.cb_Git_bass = new System.Windows.Forms.ComboBox();
            this.labelSchedderBass = new System.Windows.Forms.Label();
            this.cb_Schedder_bass = new System.Windows.Forms.ComboBox();
            this.labelHall = new System.Windows.Forms.Label();
            this.cb_Halltyp = new System.Windows.Forms.ComboBox();
            this.TextBox_Hall_level = new System.Windows.Forms.TextBox();
            this.labelChorus = new System.Windows.Forms.Label();
            this.cb_Chorustyp = new System.Windows.Forms.ComboBox();
            this.TextBox_Chorus_level = new System.Windows.Forms.TextBox();
            this.buttonInstrumenteSenden = new System.Windows.Forms.Button();
            this.buttonRhythmusSenden = new System.Windows.Forms.Button();
            this.shapeRahmen = new SysExWinMM.ShapeControl();
            this.shapeLinie = new SysExWinMM.ShapeControl();
            this.panelSenden = new System.Windows.Forms.Panel();
            this.labelNote = new System.Windows.Forms.Label();
            this.tbnote = new System.Windows.Forms.TextBox();
            this.cbsendenSE = new System.Windows.Forms.CheckBox();
            this.labelKanal = new System.Windows.Forms.Label();
            this.cb_Kanal = new System.Windows.Forms.ComboBox();
            this.buttonSenden = new System.Windows.Forms.Button();
            this.buttonEeprom = new System.Windows.Forms.Button();
            this.tabControlSeiten.SuspendLayout();
            this.tabPageVariation.SuspendLayout();
            this.panelSenden.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSeiten
            // 
            this.tabControlSeiten.Controls.Add(this.tabPageKanaele);
            this.tabControlSeiten.Controls.Add(this.tabPageVariation);
            this.tabControlSeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSeiten.Location = new System.Drawing.Point(0, 0);
            this.tabControlSeiten.Name = "tabControlSeiten";
            this.tabControlSeiten.SelectedIndex = 0;
            this.tabControlSeiten.Size = new System.Drawing.Size(1000, 600);
            this.tabControlSeiten.TabIndex = 0;
            // 
            // tabPageKanaele
            // 
            this.tabPageKanaele.AutoScroll = true;
            this.tabPageKanaele.Location = new System.Drawing.Point(4, 22);
            this.tabPageKanaele.Name = "tabPageKanaele";
            this.tabPageKanaele.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageKanaele.Size = new System.Drawing.Size(992, 574);
            this.tabPageKanaele.TabIndex = 0;
            this.tabPageKanaele.Text = "Kanäle";
            this.tabPageKanaele.UseVisualStyleBackColor = true;
            // 
            // tabPageVariation
            // 
            this.tabPageVariation.AutoScroll = true;
            this.tabPageVariation.Controls.Add(this.OptionButton1);
            this.tabPageVariation.Controls.Add(this.OptionButton2);
            this.tabPageVariation.Controls.Add(this.OptionButton3);
            this.tabPageVariation.Controls.Add(this.OptionButton4);
            this.tabPageVariation.Controls.Add(this.labelTranspose);
            this.tabPageVariation.Controls.Add(this.TextBox_Transpose_Var1);
            this.tabPageVariation.Controls.Add(this.TextBox_Transpose_Var2);
            this.tabPageVariation.Controls.Add(this.TextBox_Transpose_Var3);
            this.tabPageVariation.Controls.Add(this.TextBox_Transpose_Var4);
            this.tabPageVariation.Controls.Add(this.labelSchedder);
            this.tabPageVariation.Controls.Add(this.cb_Schedder);
            this.tabPageVariation.Controls.Add(this.labelSiMPLgit);
            this.tabPageVariation.Controls.Add(this.cb_SiMPLgit);
            this.tabPageVariation.Controls.Add(this.labelGitBass);
            this.tabPageVariation.Controls.Add(this.cb_Git_bass);
            this.tabPageVariation.Controls.Add(this.labelSchedderBass);
            this.tabPageVariation.Controls.Add(this.cb_Schedder_bass);
            this.tabPageVariation.Controls.Add(this.labelHall);
            this.tabPageVariation.Controls.Add(this.cb_Halltyp);
            this.tabPageVariation.Controls.Add(this.TextBox_Hall_level);
            this.tabPageVariation.Controls.Add(this.labelChorus);
            this.tabPageVariation.Controls.Add(this.cb_Chorustyp);
            this.tabPageVariation.Controls.Add(this.TextBox_Chorus_level);
            this.tabPageVariation.Controls.Add(this.buttonInstrumenteSenden);
            this.tabPageVariation.Controls.Add(this.buttonRhythmusSenden);
            this.tabPageVariation.Controls.Add(this.shapeLinie);
            this.tabPageVariation.Controls.Add(this.shapeRahmen);
            this.tabPageVariation.Location = new System.Drawing.Point(4, 22);
            this.tabPageVariation.Name = "tabPageVariation";
            this.tabPageVariation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVariation.Size = new System.Drawing.Size(992, 574);
            this.tabPageVariation.TabIndex = 1;
            this.tabPageVariation.Text = "Variationen und Rhythmus";
            this.tabPageVariation.UseVisualStyleBackColor = true;
            // 
            // OptionButton1
            // 
            this.OptionButton1.AutoSize = true;
            this.OptionButton1.Checked = true;
            this.OptionButton1.Location = new System.Drawing.Point(20, 36);
            this.OptionButton1.Name = "OptionButton1";
            this.OptionButton1.Size = new System.Drawing.Size(80, 17);
            this.OptionButton1.TabIndex = 0;
            this.OptionButton1.TabStop = true;
            this.OptionButton1.Text = "Variation 1";
            this.OptionButton1.UseVisualStyleBackColor = true;
            // 
            // OptionButton2
            // 
            this.OptionButton2.AutoSize = true;
            this.OptionButton2.Location = new System.Drawing.Point(20, 61);
            this.OptionButton2.Name = "OptionButton2";
            this.OptionButton2.Size = new System.Drawing.Size(80, 17);
            this.OptionButton2.TabIndex = 1;
            this.OptionButton2.Text = "Variation 2";
            this.OptionButton2.UseVisualStyleBackColor = true;
            // 
            // OptionButton3
            // 
            this.OptionButton3.AutoSize = true;
            this.OptionButton3.Location = new System.Drawing.Point(20, 86);
            this.OptionButton3.Name = "OptionButton3";
            this.OptionButton3.Size = new System.Drawing.Size(80, 17);
            this.OptionButton3.TabIndex = 2;
            this.OptionButton3.Text = "Variation 3";
            this.OptionButton3.UseVisualStyleBackColor = true;
            // 
            // OptionButton4
            // 
            this.OptionButton4.AutoSize = true;
            this.OptionButton4.Location = new System.Drawing.Point(20, 111);
            this.OptionButton4.Name = "OptionButton4";
            this.OptionButton4.Size = new System.Drawing.Size(80, 17);
            this.OptionButton4.TabIndex = 3;
            this.OptionButton4.Text = "Variation 4";
            this.OptionButton4.UseVisualStyleBackColor = true;
            // 
            // labelTranspose
            // 
            this.labelTranspose.AutoSize = true;
            this.labelTranspose.Location = new System.Drawing.Point(110, 16);
            this.labelTranspose.Name = "labelTranspose";
            this.labelTranspose.Size = new System.Drawing.Size(84, 13);
            this.labelTranspose.TabIndex = 4;
            this.labelTranspose.Text = "Transponierung";
            // 
            // TextBox_Transpose_Var1
            // 
            this.TextBox_Transpose_Var1.Location = new System.Drawing.Point(120, 34);
            this.TextBox_Transpose_Var1.Name = "TextBox_Transpose_Var1";
            this.TextBox_Transpose_Var1.Size = new System.Drawing.Size(40, 20);
            this.TextBox_Transpose_Var1.TabIndex = 5;
            this.TextBox_Transpose_Var1.Text = "0";
            // 
            // TextBox_Transpose_Var2
            // 
            this.TextBox_Transpose_Var2.Location = new System.Drawing.Point(120, 59);
            this.TextBox_Transpose_Var2.Name = "TextBox_Transpose_Var2";
            this.TextBox_Transpose_Var2.Size = new System.Drawing.Size(40, 20);
            this.TextBox_Transpose_Var2.TabIndex = 6;
            this.TextBox_Transpose_Var2.Text = "0";
            // 
            // TextBox_Transpose_Var3
            // 
            this.TextBox_Transpose_Var3.Location = new System.Drawing.Point(120, 84);
            this.TextBox_Transpose_Var3.Name = "TextBox_Transpose_Var3";
            this.TextBox_Transpose_Var3.Size = new System.Drawing.Size(40, 20);
            this.TextBox_Transpose_Var3.TabIndex = 7;
            this.TextBox_Transpose_Var3.Text = "0";
            // 
            // TextBox_Transpose_Var4
            // 
            this.TextBox_Transpose_Var4.Location = new System.Drawing.Point(120, 109);
            this.TextBox_Transpose_Var4.Name = "TextBox_Transpose_Var4";
            this.TextBox_Transpose_Var4.Size = new System.Drawing.Size(40, 20);
            this.TextBox_Transpose_Var4.TabIndex = 8;
            this.TextBox_Transpose_Var4.Text = "0";
            // 
            // labelSchedder
            // 
            this.labelSchedder.AutoSize = true;
            this.labelSchedder.Location = new System.Drawing.Point(220, 37);
            this.labelSchedder.Name = "labelSchedder";
            this.labelSchedder.Size = new System.Drawing.Size(54, 13);
            this.labelSchedder.TabIndex = 9;
            this.labelSchedder.Text = "Schedder:";
            // 
            // cb_Schedder
            // 
            this.cb_Schedder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Schedder.FormattingEnabled = true;
            this.cb_Schedder.Items.AddRange(new object[] { "Aus", "Ein" });
            this.cb_Schedder.Location = new System.Drawing.Point(320, 34);
            this.cb_Schedder.Name = "cb_Schedder";
            this.cb_Schedder.Size = new System.Drawing.Size(60, 21);
            this.cb_Schedder.TabIndex = 10;
            // 
            // labelSiMPLgit
            // 
            this.labelSiMPLgit.AutoSize = true;
            this.labelSiMPLgit.Location = new System.Drawing.Point(220, 62);
            this.labelSiMPLgit.Name = "labelSiMPLgit";
            this.labelSiMPLgit.Size = new System.Drawing.Size(60, 13);
            this.labelSiMPLgit.TabIndex = 11;
            this.labelSiMPLgit.Text = "SiMPL-Git:";
            // 
            // cb_SiMPLgit
            // 
            this.cb_SiMPLgit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SiMPLgit.FormattingEnabled = true;
            this.cb_SiMPLgit.Items.AddRange(new object[] { "Aus", "Ein" });
            this.cb_SiMPLgit.Location = new System.Drawing.Point(320, 59);
            this.cb_SiMPLgit.Name = "cb_SiMPLgit";
            this.cb_SiMPLgit.Size = new System.Drawing.Size(60, 21);
            this.cb_SiMPLgit.TabIndex = 12;
            // 
            // labelGitBass
            // 
            this.labelGitBass.AutoSize = true;
            this.labelGitBass.Location = new System.Drawing.Point(220, 87);
            this.labelGitBass.Name = "labelGitBass";
            this.labelGitBass.Size = new System.Drawing.Size(54, 13);
            this.labelGitBass.TabIndex = 13;
            this.labelGitBass.Text = "Git Bass:";
            // 
            // cb_Git_bass
            // 
            this.cb_Git_bass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Git_bass.FormattingEnabled = true;
            this.cb_Git_bass.Items.AddRange(new object[] { "Aus", "Ein" });
            this.cb_Git_bass.Location = new System.Drawing.Point(320, 84);
            this.cb_Git_bass.Name = "cb_Git_bass";
            this.cb_Git_bass.Size = new System.Drawing.Size(60, 21);
            this.cb_Git_bass.TabIndex = 14;
            // 
            // labelSchedderBass
            // 
            this.labelSchedderBass.AutoSize = true;
            this.labelSchedderBass.Location = new System.Drawing.Point(220, 112);
            this.labelSchedderBass.Name = "labelSchedderBass";
            this.labelSchedderBass.Size = new System.Drawing.Size(84, 13);
            this.labelSchedderBass.TabIndex = 15;
            this.labelSchedderBass.Text = "Schedder Bass:";
            // 
            // cb_Schedder_bass
            // 
            this.cb_Schedder_bass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Schedder_bass.FormattingEnabled = true;
            this.cb_Schedder_bass.Items.AddRange(new object[] { "Aus", "Ein" });
            this.cb_Schedder_bass.Location = new System.Drawing.Point(320, 109);
            this.cb_Schedder_bass.Name = "cb_Schedder_bass";
            this.cb_Schedder_bass.Size = new System.Drawing.Size(60, 21);
            this.cb_Schedder_bass.TabIndex = 16;
            // 
            // labelHall
            // 
            this.labelHall.AutoSize = true;
            this.labelHall.Location = new System.Drawing.Point(420, 37);
            this.labelHall.Name = "labelHall";
            this.labelHall.Size = new System.Drawing.Size(78, 13);
            this.labelHall.TabIndex = 17;
            this.labelHall.Text = "Hall / Level:";
            // 
            // cb_Halltyp
            // 
            this.cb_Halltyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Halltyp.FormattingEnabled = true;
            this.cb_Halltyp.Items.AddRange(new object[] { "Room 1", "Room 2", "Room 3", "Hall 1", "Hall 2", "Plate", "Delay", "Panning Delay" });
            this.cb_Halltyp.Location = new System.Drawing.Point(510, 34);
            this.cb_Halltyp.Name = "cb_Halltyp";
            this.cb_Halltyp.Size = new System.Drawing.Size(120, 21);
            this.cb_Halltyp.TabIndex = 18;
            // 
            // TextBox_Hall_level
            // 
            this.TextBox_Hall_level.Location = new System.Drawing.Point(640, 34);
            this.TextBox_Hall_level.Name = "TextBox_Hall_level";
            this.TextBox_Hall_level.Size = new System.Drawing.Size(40, 20);
            this.TextBox_Hall_level.TabIndex = 19;
            this.TextBox_Hall_level.Text = "64";
            // 
            // labelChorus
            // 
            this.labelChorus.AutoSize = true;
            this.labelChorus.Location = new System.Drawing.Point(420, 62);
            this.labelChorus.Name = "labelChorus";
            this.labelChorus.Size = new System.Drawing.Size(90, 13);
            this.labelChorus.TabIndex = 20;
            this.labelChorus.Text = "Chorus / Level:";
            // 
            // cb_Chorustyp
            // 
            this.cb_Chorustyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chorustyp.FormattingEnabled = true;
            this.cb_Chorustyp.Items.AddRange(new object[] { "Chorus 1", "Chorus 2", "Chorus 3", "Chorus 4", "Feedback Chorus", "Flanger", "Short Delay", "Short Delay (FB)" });
            this.cb_Chorustyp.Location = new System.Drawing.Point(510, 59);
            this.cb_Chorustyp.Name = "cb_Chorustyp";
            this.cb_Chorustyp.Size = new System.Drawing.Size(120, 21);
            this.cb_Chorustyp.TabIndex = 21;
            // 
            // TextBox_Chorus_level
            // 
            this.TextBox_Chorus_level.Location = new System.Drawing.Point(640, 59);
            this.TextBox_Chorus_level.Name = "TextBox_Chorus_level";
            this.TextBox_Chorus_level.Size = new System.Drawing.Size(40, 20);
            this.TextBox_Chorus_level.TabIndex = 22;
            this.TextBox_Chorus_level.Text = "64";
            // 
            // buttonInstrumenteSenden
            // 
            this.buttonInstrumenteSenden.Location = new System.Drawing.Point(420, 104);
            this.buttonInstrumenteSenden.Name = "buttonInstrumenteSenden";
            this.buttonInstrumenteSenden.Size = new System.Drawing.Size(130, 24);
            this.buttonInstrumenteSenden.TabIndex = 23;
            this.buttonInstrumenteSenden.Text = "Instrumente senden";
            this.buttonInstrumenteSenden.UseVisualStyleBackColor = true;
            this.buttonInstrumenteSenden.Click += new System.EventHandler(this.buttonInstrumenteSenden_Click);
            // 
            // buttonRhythmusSenden
            // 
            this.buttonRhythmusSenden.Location = new System.Drawing.Point(560, 104);
            this.buttonRhythmusSenden.Name = "buttonRhythmusSenden";
            this.buttonRhythmusSenden.Size = new System.Drawing.Size(130, 24);
            this.buttonRhythmusSenden.TabIndex = 24;
            this.buttonRhythmusSenden.Text = "Rhythmus senden";
            this.buttonRhythmusSenden.UseVisualStyleBackColor = true;
            this.buttonRhythmusSenden.Click += new System.EventHandler(this.buttonRhythmusSenden_Click);
            // 
            // shapeLinie
            // 
            this.shapeLinie.BackColor = System.Drawing.SystemColors.Control;
            this.shapeLinie.Location = new System.Drawing.Point(8, 162);
            this.shapeLinie.Name = "shapeLinie";
            this.shapeLinie.Shape = SysExWinMM.ShapeType.Line;
            this.shapeLinie.Size = new System.Drawing.Size(900, 8);
            this.shapeLinie.TabIndex = 25;
            // 
            // shapeRahmen
            // 
            this.shapeRahmen.Location = new System.Drawing.Point(8, 8);
            this.shapeRahmen.Name = "shapeRahmen";
            this.shapeRahmen.Size = new System.Drawing.Size(700, 146);
            this.shapeRahmen.TabIndex = 26;
            // 
            // panelSenden
            // 
            this.panelSenden.Controls.Add(this.labelNote);
            this.panelSenden.Controls.Add(this.tbnote);
            this.panelSenden.Controls.Add(this.cbsendenSE);
            this.panelSenden.Controls.Add(this.labelKanal);
            this.panelSenden.Controls.Add(this.cb_Kanal);
            this.panelSenden.Controls.Add(this.buttonSenden);
            this.panelSenden.Controls.Add(this.buttonEeprom);
            this.panelSenden.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSenden.Location = new System.Drawing.Point(0, 600);
            this.panelSenden.Name = "panelSenden";
            this.panelSenden.Size = new System.Drawing.Size(1000, 40);
            this.panelSenden.TabIndex = 1;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(8, 13);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(54, 13);
            this.labelNote.TabIndex = 0;
            this.labelNote.Text = "Testnote:";
            // 
            // tbnote
            // 
            this.tbnote.Location = new System.Drawing.Point(66, 10);
            this.tbnote.Name = "tbnote";
            this.tbnote.Size = new System.Drawing.Size(40, 20);
            this.tbnote.TabIndex = 1;
            this.tbnote.Text = "60";
            // 
            // cbsendenSE
            // 
            this.cbsendenSE.AutoSize = true;
            this.cbsendenSE.Location = new System.Drawing.Point(116, 12);
            this.cbsendenSE.Name = "cbsendenSE";
            this.cbsendenSE.Size = new System.Drawing.Size(66, 17);
            this.cbsendenSE.TabIndex = 2;
            this.cbsendenSE.Text = "Testton";
            this.cbsendenSE.UseVisualStyleBackColor = true;
            // 
            // labelKanal
            // 
            this.labelKanal.AutoSize = true;
            this.labelKanal.Location = new System.Drawing.Point(200, 13);
            this.labelKanal.Name = "labelKanal";
            this.labelKanal.Size = new System.Drawing.Size(37, 13);
            this.labelKanal.TabIndex = 3;
            this.labelKanal.Text = "Kanal:";
            // 
            // cb_Kanal
            // 
            this.cb_Kanal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Kanal.FormattingEnabled = true;
            this.cb_Kanal.Location = new System.Drawing.Point(242, 10);
            this.cb_Kanal.Name = "cb_Kanal";
            this.cb_Kanal.Size = new System.Drawing.Size(90, 21);
            this.cb_Kanal.TabIndex = 4;
            // 
            // buttonSenden
            // 
            this.buttonSenden.Location = new System.Drawing.Point(342, 8);
            this.buttonSenden.Name = "buttonSenden";
            this.buttonSenden.Size = new System.Drawing.Size(90, 24);
            this.buttonSenden.TabIndex = 5;
            this.buttonSenden.Text = "Senden";
            this.buttonSenden.UseVisualStyleBackColor = true;
            this.buttonSenden.Click += new System.EventHandler(this.buttonSenden_Click);
            // 
            // buttonEeprom
            // 
            this.buttonEeprom.Location = new System.Drawing.Point(442, 8);
            this.buttonEeprom.Name = "buttonEeprom";
            this.buttonEeprom.Size = new System.Drawing.Size(120, 24);
            this.buttonEeprom.TabIndex = 6;
            this.buttonEeprom.Text = "EEPROM schreiben";
            this.buttonEeprom.UseVisualStyleBackColor = true;
            this.buttonEeprom.Click += new System.EventHandler(this.buttonEeprom_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.tabControlSeiten);
            this.Controls.Add(this.panelSenden);
            this.Name = "Form1";
            this.Text = "Patch-Editor";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.tabControlSeiten.ResumeLayout(false);
            this.tabPageVariation.ResumeLayout(false);
            this.tabPageVariation.PerformLayout();
            this.panelSenden.ResumeLayout(false);
            this.panelSenden.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlSeiten;
        private System.Windows.Forms.TabPage tabPageKanaele;
        private System.Windows.Forms.TabPage tabPageVariation;
        private System.Windows.Forms.RadioButton OptionButton1;
        private System.Windows.Forms.RadioButton OptionButton2;
        private System.Windows.Forms.RadioButton OptionButton3;
        private System.Windows.Forms.RadioButton OptionButton4;
        private System.Windows.Forms.Label labelTranspose;
        private System.Windows.Forms.TextBox TextBox_Transpose_Var1;
        private System.Windows.Forms.TextBox TextBox_Transpose_Var2;
        private System.Windows.Forms.TextBox TextBox_Transpose_Var3;
        private System.Windows.Forms.TextBox TextBox_Transpose_Var4;
        private System.Windows.Forms.Label labelSchedder;
        private System.Windows.Forms.ComboBox cb_Schedder;
        private System.Windows.Forms.Label labelSiMPLgit;
        private System.Windows.Forms.ComboBox cb_SiMPLgit;
        private System.Windows.Forms.Label labelGitBass;
        private System.Windows.Forms.ComboBox cb_Git_bass;
        private System.Windows.Forms.Label labelSchedderBass;
        private System.Windows.Forms.ComboBox cb_Schedder_bass;
        private System.Windows.Forms.Label labelHall;
        private System.Windows.Forms.ComboBox cb_Halltyp;
        private System.Windows.Forms.TextBox TextBox_Hall_level;
        private System.Windows.Forms.Label labelChorus;
        private System.Windows.Forms.ComboBox cb_Chorustyp;
        private System.Windows.Forms.TextBox TextBox_Chorus_level;
        private System.Windows.Forms.Button buttonInstrumenteSenden;
        private System.Windows.Forms.Button buttonRhythmusSenden;
        private SysExWinMM.ShapeControl shapeRahmen;
        private SysExWinMM.ShapeControl shapeLinie;
        private System.Windows.Forms.Panel panelSenden;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox tbnote;
        public System.Windows.Forms.CheckBox cbsendenSE;
        private System.Windows.Forms.Label labelKanal;
        private System.Windows.Forms.ComboBox cb_Kanal;
        private System.Windows.Forms.Button buttonSenden;
        private System.Windows.Forms.Button buttonEeprom;
    }
}
