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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageKanaele = new System.Windows.Forms.TabPage();
            this.panelSenden = new System.Windows.Forms.Panel();
            this.labelNote = new System.Windows.Forms.Label();
            this.tbnote = new System.Windows.Forms.TextBox();
            this.cbsendenSE = new System.Windows.Forms.CheckBox();
            this.labelKanal = new System.Windows.Forms.Label();
            this.cb_Kanal = new System.Windows.Forms.ComboBox();
            this.buttonSenden = new System.Windows.Forms.Button();
            this.buttonEeprom = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.panelSenden.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageKanaele);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1000, 600);
            this.tabControl1.TabIndex = 0;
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
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelSenden);
            this.Name = "Form1";
            this.Text = "Patch-Editor";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.panelSenden.ResumeLayout(false);
            this.panelSenden.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageKanaele;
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
