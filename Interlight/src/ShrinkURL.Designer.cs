namespace Interlight {
    partial class ShrinkURL {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.shortLabel = new System.Windows.Forms.Label();
            this.shortBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // shortLabel
            // 
            this.shortLabel.AutoSize = true;
            this.shortLabel.Location = new System.Drawing.Point(12, 9);
            this.shortLabel.Name = "shortLabel";
            this.shortLabel.Text = "Short link:";
            // 
            // shortBox
            // 
            this.shortBox.Location = new System.Drawing.Point(15, 28);
            this.shortBox.Name = "shortBox";
            this.shortBox.ReadOnly = true;
            this.shortBox.Size = new System.Drawing.Size(377, 20);
            this.shortBox.TabIndex = 0;
            this.shortBox.Text = "Shrinking...";
            // 
            // ShrinkURL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 62);
            this.Controls.Add(this.shortLabel);
            this.Controls.Add(this.shortBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ShrinkURL";
            this.Text = "Interlight - Shrink URL";
            this.Load += new System.EventHandler(this.ShrinkURL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label shortLabel;
        private System.Windows.Forms.TextBox shortBox;
    }
}
