//  Periodic Table parent form to allow drop down from Knowledge Base control bar.

using System;
using System.Windows.Forms;
using UnmanagedImports;
using LanguageServer;

namespace XPSKnowledgeViewer
{
    /// <summary>
    /// Carries exactly one of two payloads, a ready Uri or a bare topic. Each constructor sets the
    /// other field to null. The viewer's OnOpenUrlEvent checks UriToOpen first and falls back to
    /// Topic.
    /// </summary>
    internal class OpenUrlEventArgs : EventArgs
    {
        public Uri UriToOpen
        {
            get
            {
                return m_UriToOpen;
            }
        }
        public string Topic
        {
            get
            {
                return m_Topic;
            }
        }

        public OpenUrlEventArgs(Uri UriToOpen)
        {
            this.m_UriToOpen = UriToOpen;
            m_Topic = null;
        }
        public OpenUrlEventArgs(string Topic)
        {
            this.m_Topic = Topic;
            m_UriToOpen = null;
        }

        private Uri m_UriToOpen;
        private string m_Topic;

    }

    internal partial class PeriodicTableHostForm : Form
    {
        public event EventHandler<OpenUrlEventArgs> OpenUrl;

        public PeriodicTableHostForm()
        {
            InitializeComponent();
            // Turned off so that each click picks a single element, and that element is what
            // GetLastLeftClickedElementState reports back.
            periodicTableControl1.m_bAllowMultipleSelection = false;
        }

        /// <summary>
        /// Of the clicked element's state, only the symbol is used. It is sent as a topic, so "Fe"
        /// reaches the viewer, which opens Fe.htm in the help file.
        /// </summary>
        private void periodicTableControl1_ElementLeftClickedEvent(object sender, EventArgs e)
        {
            string sSymbol = null;
            int iAtomicNumber = 0;
            int iNucleonNumber = 0;
            bool bIsStable = false;
            periodicTableControl1.GetLastLeftClickedElementState(ref sSymbol, ref iAtomicNumber, ref iNucleonNumber, ref bIsStable);

            OnSendOpenUrlEvent(new OpenUrlEventArgs(sSymbol));

        }


        /// <summary>
        /// Builds a ms-its URI to a .mht page inside KB.chm in the system path's Knowledge folder.
        /// For example, topic "Iron" gives ms-its:&lt;system path&gt;\Knowledge\KB.chm::/Iron.mht,
        /// which is then raised through OpenUrl.
        /// </summary>
        public void SetTopic(string Topic)
        {
            System.Uri NewUri = new System.Uri(LanguageTranslation.NXL("ms-its:") + UnmanagedCode.AvantageSystemPath + LanguageTranslation.NXL("\\Knowledge\\KB.chm::/") + Topic + LanguageTranslation.NXL(".mht"));
            OnSendOpenUrlEvent(new OpenUrlEventArgs(NewUri));
        }

        protected virtual void OnSendOpenUrlEvent(OpenUrlEventArgs e)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // test and the call cannot cause a null call.
            EventHandler<OpenUrlEventArgs> handler = OpenUrl;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Hiding on loss of activation makes a click anywhere else close the drop-down. The viewer
        /// also hides the form whenever OpenUrl fires.
        /// </summary>
        private void PeriodicTableHostForm_Deactivate(object sender, EventArgs e)
        {
            Visible = false;
        }
    }
}
