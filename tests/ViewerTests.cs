/*
 * Drives the viewer inside the example's HostForm without real input. Protected On* methods are
 * invoked by reflection to raise clicks, navigation and deactivation, and private fields of the
 * viewer are read by name. Application.DoEvents runs the queued window messages after each step.
 * Parallel tests are turned off for the assembly because both test classes change process-wide
 * state: the working folder and an environment variable.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Example;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The viewer as the example joins it, shown in a window, with the system folder set to a
    /// folder of the test's.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        private readonly string _SystemFolder = Path.Combine(Path.GetTempPath(), "xps-system");
        private readonly HostForm _Host;
        private readonly XPSKnowledgeViewer.XPSKnowledgeViewer _Viewer;

        public ViewerTests()
        {
            // Set before the host is built, so any read of AvantageSystemPath while the viewer is
            // constructed sees the test folder.
            Environment.SetEnvironmentVariable("XPS_SYSTEM_PATH", _SystemFolder);
            _Host = new HostForm();
            _Viewer = _Host.Viewer;
            _Host.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _Host.Dispose();
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private Control Find(string name)
        {
            // Searches all nested controls, and Single throws unless exactly one control has that
            // name.
            return _Viewer.Controls.Find(name, true).Single();
        }

        private void Press(Control button)
        {
            // OnClick raises Click as a user click would. On a CheckBox it also flips Checked,
            // which is how the document bar's find toggle changes state.
            Call(button, "OnClick", EventArgs.Empty);
            Application.DoEvents();
        }

        private WebBrowserNavigatingEventArgs Navigating(string url)
        {
            var e = new WebBrowserNavigatingEventArgs(new Uri(url), null);
            // The handlers may set Cancel, so the args are returned for the caller to inspect.
            Call(Field(_Viewer, "webBrowser"), "OnNavigating", e);
            return e;
        }

        private string TitleOfLoadedPage(string url)
        {
            Call(Field(_Viewer, "webBrowser"), "OnDocumentCompleted", new WebBrowserDocumentCompletedEventArgs(new Uri(url)));
            return Find("TitleLabel").Text;
        }

        [Fact]
        public void EmbeddedViewerShowsDocumentBarWithFindBarCollapsed()
        {
            var layout = (TableLayoutPanel)Find("LayoutContainer");
            Assert.True(Find("DocumentBar").Visible);
            Assert.False(Find("FindBar").Visible);
            // Row 1 of the layout holds the find bar, and a height of 0 collapses it.
            Assert.Equal(0, layout.RowStyles[1].Height);
        }

        [Fact]
        public void FindButtonTogglesFindBarAndFindWithoutPageThrowsNothing()
        {
            var layout = (TableLayoutPanel)Find("LayoutContainer");
            var findButton = Find("DocumentBar").Controls["FindButton"];

            Press(findButton);
            Assert.True(Find("FindBar").Visible);
            Assert.Equal(38, layout.RowStyles[1].Height);
            Find("FindTextBox").Text = "iron";
            // No page is loaded, so this press must return without throwing.
            Press(Find("FindBar").Controls["FindButton"]);

            Press(findButton);
            Assert.False(Find("FindBar").Visible);
            Assert.Equal(0, layout.RowStyles[1].Height);
        }

        [Fact]
        public void PeriodicTableClickOpensElementPageAndLeavingHidesTable()
        {
            var form = (Form)Field(_Viewer, "PeriodicTableForm");
            var table = (PeriodicTableUserCtrl.PeriodicTableControl)Field(form, "periodicTableControl1");

            Press(Find("PeriodicTableButton"));
            Assert.True(form.Visible);
            // Cells are named by their symbol, and the click only needs to use the left button.
            Call(table.Controls["Fe"], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

            Assert.False(form.Visible);
            string symbol = null;
            int atomicNumber = 0, nucleonNumber = 0;
            bool stable = false;
            table.GetLastLeftClickedElementState(ref symbol, ref atomicNumber, ref nucleonNumber, ref stable);
            // Fe is atomic number 26, its nucleon number 56 comes from the table data, and 26 is
            // at most 82 and neither 43 nor 61, so it counts as stable.
            Assert.Equal(("Fe", 26, 56, true), (symbol, atomicNumber, nucleonNumber, stable));
            Assert.Equal(new Uri("ms-its:" + _SystemFolder + @"\Knowledge\KB.chm::Fe.htm"), Field(_Viewer, "_CurrentUri"));
            var contents = new Uri("ms-its:" + _SystemFolder + @"\Knowledge\KB.chm::Contents.htm");
            // A finished navigation to another page must replace the current URI.
            Call(Field(_Viewer, "webBrowser"), "OnNavigated", new WebBrowserNavigatedEventArgs(contents));
            Assert.Equal(contents, Field(_Viewer, "_CurrentUri"));

            Press(Find("PeriodicTableButton"));
            Call(form, "OnDeactivate", EventArgs.Empty);
            Assert.False(form.Visible);
        }

        [Fact]
        public void SingleSelectionKeepsOnlyTheLastClickedElement()
        {
            var form = (Form)Field(_Viewer, "PeriodicTableForm");
            var table = (Control)Field(form, "periodicTableControl1");
            Press(Find("PeriodicTableButton"));
            foreach (var symbol in new[] { "Fe", "Cu" })
                Call(table.Controls[symbol], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

            var selected = table.Controls.Cast<Control>().Where(cell => cell.BackColor == System.Drawing.SystemColors.Highlight);
            // The table allows multiple selection by default, so Cu being the only selected cell
            // shows that the viewer turns that setting off.
            Assert.Equal(new[] { "Cu" }, selected.Select(cell => cell.Name));
        }

        [Fact]
        public void LoadedElementPageShowsItsNameAndOtherPagesNoTitle()
        {
            Assert.Equal("Iron", TitleOfLoadedPage("ms-its:" + _SystemFolder + @"\Knowledge\KB.chm::Fe.htm"));
            // Pages other than an element page leave the title empty.
            Assert.Equal("", TitleOfLoadedPage("ms-its:" + _SystemFolder + @"\Knowledge\KB.chm::Contents.htm"));
        }

        [Fact]
        public void DataFileLinkGoesToHostAndOtherFileLinksAsTheirTypeSays()
        {
            string[] files = null;
            _Viewer.OpenDataFilesEvent += (sender, e) => _Viewer.GetDataFilesToOpen(ref files);

            // The %20 is decoded to a space, the URL becomes a Windows path that is handed to the
            // host, and the browser's own navigation is cancelled.
            Assert.True(Navigating("file://localhost/C:/Data/My%20Run.vgd").Cancel);
            Assert.Equal(new[] { @"C:\Data\My Run.vgd" }, files);
            Navigating("file://localhost/C:/Data/Run%231.vgd");
            // %23 decodes to #, and the second link replaces the array rather than adding to it.
            Assert.Equal(new[] { @"C:\Data\Run#1.vgd" }, files);

            files = null;
            // An .htm link is left to the browser and never reaches the host, while the .docx link
            // below is cancelled.
            Assert.False(Navigating("file:///C:/Docs/avgdepth.htm").Cancel);
            Assert.Null(files);
            Assert.True(Navigating("file:///C:/Docs/Report.docx").Cancel);
        }
    }
}
