using System;
using System.Windows.Forms;

namespace KnowledgeBaseControls
{
    /// <summary>
    /// Base class of the knowledge base's user controls.
    /// </summary>
    public class ThemedUserControl : UserControl
    {
    }

    public class SearchTextChangedEventArgs : EventArgs
    {
    }

    public class SearchButtonClickEventArgs : EventArgs
    {
    }
}
