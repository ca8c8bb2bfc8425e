namespace XPSKnowledgeViewer
{
    partial class PeriodicTableHostForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.periodicTableControl1 = new PeriodicTableUserCtrl.PeriodicTableControl();
            this.SuspendLayout();
            // 
            // periodicTableControl1
            // 
            this.periodicTableControl1.AutoSize = true;
            this.periodicTableControl1.BackColor = System.Drawing.SystemColors.Control;
            this.periodicTableControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.periodicTableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.periodicTableControl1.Location = new System.Drawing.Point(0, 0);
            this.periodicTableControl1.Margin = new System.Windows.Forms.Padding(5);
            this.periodicTableControl1.Name = "periodicTableControl1";
            this.periodicTableControl1.Size = new System.Drawing.Size(546, 335);
            this.periodicTableControl1.TabIndex = 16;
            this.periodicTableControl1.ElementLeftClickedEvent += new System.EventHandler(periodicTableControl1_ElementLeftClickedEvent);
            // 
            // PeriodicTableHostForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 335);
            this.ControlBox = false;
            this.Controls.Add(this.periodicTableControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PeriodicTableHostForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.PeriodicTableHostForm_Deactivate);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PeriodicTableUserCtrl.PeriodicTableControl periodicTableControl1;

    }
}
