/*
 * Shows a fixed-size dialog with one text box. Enter triggers OK, which hands the trimmed entry to
 * Program to check and store. Escape triggers Abbrechen through CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SysExWinMM
{
    /// <summary>
    /// Asks for the serial. OK saves a valid serial; Abbrechen leaves the program in demo mode.
    /// </summary>
    public class ActivationForm : Form
    {
        private Label labelSerial;
        private TextBox textBoxSerial;
        private Button buttonOK;
        private Button buttonAbbrechen;

        public ActivationForm()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string serial = textBoxSerial.Text.Trim();
            if (Program.ValidateSerial(serial))
            {
                Program.SaveActivation(serial);
                // Setting DialogResult closes the modal dialog; after a rejected serial it stays
                // open for another try.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Ungültige Seriennummer.");
            }
        }

        private void InitializeComponent()
        {
            this.labelSerial = new Label();
            this.textBoxSerial = new TextBox();
            this.buttonOK = new Button();
            this.buttonAbbrechen = new Button();
            this.SuspendLayout();
            // 
            // labelSerial
            // 
            this.labelSerial.AutoSize = true;
            this.labelSerial.Location = new Point(12, 15);
            this.labelSerial.Name = "labelSerial";
            this.labelSerial.Size = new Size(75, 13);
            this.labelSerial.TabIndex = 0;
            this.labelSerial.Text = "Seriennummer:";
            // 
            // textBoxSerial
            // 
            this.textBoxSerial.Location = new Point(100, 12);
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.Size = new Size(200, 20);
            this.textBoxSerial.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(144, 45);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 24);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.DialogResult = DialogResult.Cancel;
            this.buttonAbbrechen.Location = new Point(225, 45);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new Size(75, 24);
            this.buttonAbbrechen.TabIndex = 3;
            this.buttonAbbrechen.Text = "Abbrechen";
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            // 
            // ActivationForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonAbbrechen;
            this.ClientSize = new Size(314, 81);
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxSerial);
            this.Controls.Add(this.labelSerial);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Aktivierung";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
