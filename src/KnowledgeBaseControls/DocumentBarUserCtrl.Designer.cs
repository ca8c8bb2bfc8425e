namespace KnowledgeBaseControls
{
    partial class DocumentBarUserCtrl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TitleLabel = new System.Windows.Forms.Label();
            this.FindButton = new System.Windows.Forms.CheckBox();
            this.PeriodicTableButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitleLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Text = "<Document Title>";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FindButton
            // 
            this.FindButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.FindButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.FindButton.Name = "FindButton";
            this.FindButton.Size = new System.Drawing.Size(70, 34);
            this.FindButton.TabIndex = 1;
            this.FindButton.Text = "Find";
            this.FindButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
            // 
            // PeriodicTableButton
            // 
            this.PeriodicTableButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.PeriodicTableButton.Name = "PeriodicTableButton";
            this.PeriodicTableButton.Size = new System.Drawing.Size(110, 34);
            this.PeriodicTableButton.TabIndex = 0;
            this.PeriodicTableButton.Text = "Periodic Table";
            this.PeriodicTableButton.Click += new System.EventHandler(this.PeriodicTableButton_Click);
            // 
            // DocumentBarUserCtrl
            // 
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.FindButton);
            this.Controls.Add(this.PeriodicTableButton);
            this.Name = "DocumentBarUserCtrl";
            this.Size = new System.Drawing.Size(600, 34);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.CheckBox FindButton;
        private System.Windows.Forms.Button PeriodicTableButton;
    }
}
