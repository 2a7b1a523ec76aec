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
            this.cbsendenSE = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbsendenSE
            // 
            this.cbsendenSE.AutoSize = true;
            this.cbsendenSE.Location = new System.Drawing.Point(12, 12);
            this.cbsendenSE.Name = "cbsendenSE";
            this.cbsendenSE.Size = new System.Drawing.Size(66, 17);
            this.cbsendenSE.TabIndex = 0;
            this.cbsendenSE.Text = "Testton";
            this.cbsendenSE.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.cbsendenSE);
            this.Name = "Form1";
            this.Text = "Patch-Editor";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.CheckBox cbsendenSE;
    }
}
