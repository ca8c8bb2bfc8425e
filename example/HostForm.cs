// The host's part, no more: a window holding the viewer. The real host opens the data files that
// the viewer hands on; this one prints them on standard output.
using System;
using System.Windows.Forms;

namespace Example
{
    public class HostForm : Form
    {
        public readonly XPSKnowledgeViewer.XPSKnowledgeViewer Viewer = new XPSKnowledgeViewer.XPSKnowledgeViewer();

        public HostForm()
        {
            Text = "XPS Knowledge Viewer";
            ClientSize = new System.Drawing.Size(1024, 700);
            Viewer.Dock = DockStyle.Fill;
            Viewer.OpenDataFilesEvent += new EventHandler(Viewer_OpenDataFilesEvent);
            Controls.Add(Viewer);
        }

        private void Viewer_OpenDataFilesEvent(object sender, EventArgs e)
        {
            string[] files = null;
            Viewer.GetDataFilesToOpen(ref files);
            foreach (string file in files)
                Console.WriteLine(file);
        }

        [STAThread]
        static void Main(string[] args)
        {
            HostForm form = new HostForm();
            if (args.Length > 0)
                form.Viewer.SetTopic(args[0]);
            Application.Run(form);
        }
    }
}
