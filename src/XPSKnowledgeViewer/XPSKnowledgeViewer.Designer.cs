namespace XPSKnowledgeViewer
{
    partial class XPSKnowledgeViewer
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
            System.Console.WriteLine("Cleaning up...");
            foreach (var file in _TempFiles)
            {
                try
                {
                    System.IO.File.Delete(file);
                }
                catch { }
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.LayoutContainer = new System.Windows.Forms.TableLayoutPanel();
            this.FindBar = new KnowledgeBaseControls.FindBarUserCtrl();
            this.DocumentBar = new KnowledgeBaseControls.DocumentBarUserCtrl();
            this.LayoutContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new System.Drawing.Point(3, 79);
            this.webBrowser.MinimumSize = new System.Drawing.Size(18, 21);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(1374, 830);
            this.webBrowser.TabIndex = 1;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            this.webBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser_Navigated);
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            // 
            // LayoutContainer
            // 
            this.LayoutContainer.AutoSize = true;
            this.LayoutContainer.BackColor = System.Drawing.Color.Transparent;
            this.LayoutContainer.ColumnCount = 1;
            this.LayoutContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.LayoutContainer.Controls.Add(this.FindBar, 0, 1);
            this.LayoutContainer.Controls.Add(this.webBrowser, 0, 2);
            this.LayoutContainer.Controls.Add(this.DocumentBar, 0, 0);
            this.LayoutContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutContainer.Location = new System.Drawing.Point(0, 0);
            this.LayoutContainer.Name = "LayoutContainer";
            this.LayoutContainer.RowCount = 3;
            this.LayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.LayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.LayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.LayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.LayoutContainer.Size = new System.Drawing.Size(1380, 912);
            this.LayoutContainer.TabIndex = 2;
            // 
            // FindBar
            // 
            this.FindBar.BackColor = System.Drawing.SystemColors.Control;
            this.FindBar.CloseButtonVisible = true;
            this.FindBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FindBar.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FindBar.Location = new System.Drawing.Point(2, 39);
            this.FindBar.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.FindBar.Name = "FindBar";
            this.FindBar.Size = new System.Drawing.Size(1376, 36);
            this.FindBar.TabIndex = 3;
            // 
            // DocumentBar
            // 
            this.DocumentBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DocumentBar.DocumentTitle = "<Document Title>";
            this.DocumentBar.Location = new System.Drawing.Point(2, 2);
            this.DocumentBar.Margin = new System.Windows.Forms.Padding(2);
            this.DocumentBar.Name = "DocumentBar";
            this.DocumentBar.Size = new System.Drawing.Size(1376, 34);
            this.DocumentBar.TabIndex = 4;
            // 
            // XPSKnowledgeViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.LayoutContainer);
            this.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "XPSKnowledgeViewer";
            this.Size = new System.Drawing.Size(1380, 912);
            this.Load += new System.EventHandler(this.XPSKnowledgeViewer_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XPSKnowledgeViewer_KeyDown);
            this.LayoutContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.TableLayoutPanel LayoutContainer;
        private KnowledgeBaseControls.FindBarUserCtrl FindBar;
        private KnowledgeBaseControls.DocumentBarUserCtrl DocumentBar;

    }
}
