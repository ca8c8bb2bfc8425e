using System;
using System.Windows.Forms;

namespace KnowledgeBaseControls
{
    /// <summary>
    /// The bar at the top of the viewer: the title of the page shown, a button that drops the
    /// periodic table down and a toggle that shows the find bar.
    /// </summary>
    public partial class DocumentBarUserCtrl : UserControl
    {
        public event EventHandler PeriodicTableButtonClick;
        public event EventHandler FindButtonClick;

        public DocumentBarUserCtrl()
        {
            InitializeComponent();
        }

        public string DocumentTitle
        {
            get { return TitleLabel.Text; }
            set { TitleLabel.Text = value; }
        }

        /// <summary>
        /// True while the find button is pressed: it stays pressed until it is pressed again.
        /// </summary>
        public bool FindButtonChecked
        {
            get { return FindButton.Checked; }
        }

        private void PeriodicTableButton_Click(object sender, EventArgs e)
        {
            if (PeriodicTableButtonClick != null)
                PeriodicTableButtonClick(this, e);
        }

        private void FindButton_Click(object sender, EventArgs e)
        {
            if (FindButtonClick != null)
                FindButtonClick(this, e);
        }
    }
}
