using System;
using System.Windows.Forms;

namespace KnowledgeBaseControls
{
    /// <summary>
    /// The bar that finds text in the page shown in Browser.
    /// </summary>
    public partial class FindBarUserCtrl : UserControl
    {
        public event EventHandler Closing;

        /// <summary>The page body and the text range of the last match found in it.</summary>
        private object _MatchBody;
        private dynamic _Match;

        public FindBarUserCtrl()
        {
            InitializeComponent();
        }

        /// <summary>The browser whose page is searched.</summary>
        public WebBrowser Browser { get; set; }

        public bool CloseButtonVisible
        {
            get { return CloseButton.Visible; }
            set { CloseButton.Visible = value; }
        }

        /// <summary>
        /// Selects the next occurrence of the box's text in the page shown in Browser, going on
        /// from the last match and starting again at the top after the last one. With an empty
        /// box or no page it does nothing.
        /// </summary>
        private void FindNext()
        {
            HtmlDocument page = Browser == null ? null : Browser.Document;
            if (page == null || FindTextBox.Text.Length == 0)
                return;

            // The page's own text ranges, reached late-bound through its DOM.
            dynamic body = ((dynamic)page.DomDocument).body;
            dynamic range = body.createTextRange();
            if (ReferenceEquals(_MatchBody, body))
            {
                // Search from the end of the last match to the end of the page.
                range.setEndPoint("StartToEnd", _Match);
            }
            if (!range.findText(FindTextBox.Text))
            {
                // Past the last match: start again at the top.
                range = body.createTextRange();
                if (!range.findText(FindTextBox.Text))
                    return;
            }
            range.select();
            range.scrollIntoView();
            _Match = range;
            _MatchBody = body;
        }

        private void FindButton_Click(object sender, EventArgs e)
        {
            FindNext();
        }

        private void FindTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                FindNext();
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, e);
        }
    }
}
