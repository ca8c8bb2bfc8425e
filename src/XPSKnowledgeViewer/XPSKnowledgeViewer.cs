/*
 * Hosts a WebBrowser that shows pages from the KB.chm help file, together with a document bar, a
 * find bar and a drop-down periodic table. Links are intercepted in webBrowser_Navigating:
 * programs are launched, .docx links are rewritten to the matching .htm inside the help file
 * through Utils.MakeUriToChm, and .vgd/.vgp links are decoded into a file list. That list is
 * announced through OpenDataFilesEvent and read back with GetDataFilesToOpen. An element click in
 * the periodic table form arrives as OpenUrl and becomes a navigation, and each loaded page's file
 * name is looked up in the symbol dictionary to set the document title. The constructor must store
 * the help file path in KnowledgeBaseConfiguration before any URI is built, and Load fills the
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Linq;
using System.Xml.Linq;
using UnmanagedImports;
using LanguageServer;
using KnowledgeBaseControls;
using System.Diagnostics;

namespace XPSKnowledgeViewer
{
    public partial class XPSKnowledgeViewer : ThemedUserControl
    {
        #region Global variable used between functions
        /// <summary>
        /// Row index of the find bar in LayoutContainer. The designer places DocumentBar in row 0,
        /// FindBar in row 1 and the browser in row 2.
        /// </summary>
        private const int _FindBarRow = 1;
        /// <summary>
        /// Set by webBrowser_Navigated and by OnOpenUrlEvent. It is compared against requested URIs
        /// so that the page already on screen is not opened again.
        /// </summary>
        private Uri _CurrentUri;
        /// <summary>
        /// Filled by OpenVGD_VGP and read through GetDataFilesToOpen. It stays null until the first
        /// data link is followed.
        /// </summary>
        private List<string> m_listDataFilesToOpen;
        /// <summary>
        /// Every file that MakePage writes is added here. Dispose tries to delete each one and
        /// ignores any failure.
        /// </summary>
        private List<string> _TempFiles = new List<string>();
        
        #region Properties to locate directory associated with data
        string _Directory;
        string _DataFolder;
        string _HelpFile;
        string _Prompt;
        /// <summary>
        /// The designed height of the find bar row is kept here so that ShowFindBar can restore it
        /// after collapsing the row to zero.
        /// </summary>
        private int _FindBarHeight;
        #endregion
        /// <summary>
        /// Holds the dictionary lookup for the last loaded page, or an empty string when the page
        /// name is not a known symbol.
        /// </summary>
        private string _DocTitle = "";
        /// <summary>
        /// Created once with the viewer and then only shown and hidden, so its OpenUrl subscription
        /// stays in place for the viewer's lifetime.
        /// </summary>
        private PeriodicTableHostForm PeriodicTableForm;

        #endregion
        #region Controls Creation and Initialisation
        public XPSKnowledgeViewer()
        {

            this.InitializeComponent();

            webBrowser.CanGoBackChanged += new EventHandler(webBrowser_CanGoBackwardChanged);
            webBrowser.CanGoForwardChanged += new EventHandler(webBrowser_CanGoForwardChanged);

            this.Text = Application.ProductName;


            // Subscribing here routes every element click in the table to OnOpenUrlEvent as a
            // topic.
            PeriodicTableForm = new PeriodicTableHostForm();
            PeriodicTableForm.OpenUrl += new EventHandler<OpenUrlEventArgs>(OnOpenUrlEvent);

            // Handle some housekeeping of the findbar
            _FindBarHeight = (int)this.LayoutContainer.RowStyles[_FindBarRow].Height;
            // The find bar searches inside this browser's document.
            this.FindBar.Browser = this.webBrowser;
            this.FindBar.CloseButtonVisible = false; 
            this.FindBar.Closing += new EventHandler(FindBar_Closing);
            // This runs after _FindBarHeight has been read from the row style, which is 38 in the
            // designer. If the order were swapped, the saved height would be 0 and the bar could
            // never be shown again.
            ShowFindBar(false);

            // Hook up events in the document bar
            _Prompt = LanguageTranslation.XL("Search XPS Knowledge Viewer");

            this.DocumentBar.PeriodicTableButtonClick += new EventHandler(DocumentBar_PeriodicTableButtonClick);
            this.DocumentBar.FindButtonClick += new EventHandler(DocumentBar_FindButtonClick);

            _DataFolder = UnmanagedImports.UnmanagedCode.AvantageSystemPath + LanguageTranslation.NXL(@"\Knowledge");
            // The help file is KB.chm inside the Knowledge data folder. Its path is written to
            // KnowledgeBaseConfiguration because Utils.MakeUriToChm reads it from there for every
            // URI it builds.
            _HelpFile = _DataFolder + LanguageTranslation.NXL(@"\KB.chm");
            _Directory = _DataFolder;

            //  ensure help button has the correct URL
            KnowledgeBaseConfiguration.Configuration.HelpFile = _HelpFile;

        }

        private void SearchBar_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            string content = null;
            if (content != null)
                this.webBrowser.Navigate(MakePage(content));
        }

        private void SearchBar_SearchButtonClick(object sender, SearchButtonClickEventArgs e)
        {
            string content = null;
            if (content != null)
                this.webBrowser.Navigate(MakePage(content));
        }

        /// <summary>
        /// The dictionary is built here, not in the constructor. Until Load runs, SearchTitle meets
        /// a null dictionary, its catch absorbs the error, and the title stays empty.
        /// </summary>
        private void XPSKnowledgeViewer_Load(object sender, EventArgs e)
        {
            LanguageTranslation.TranslateUserControl(this);
            InitialiseDictionary();
        }
        #endregion

        #region Functions Dealing with Browser Events
        // Events dealing with opening pages, following links and new windows.
        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {


            // Local file links are sorted by extension. Each matched branch cancels the browser's
            // own navigation and handles the file itself.
            if (e.Url.IsFile)
            {
                // Create string from URL
                string path = e.Url.LocalPath; // *** Local path not URL
                // This lowercased copy is used only for the .vgd, .vgp and .vgl tests, so those
                // match in any letter case. The .exe, .msc and .docx tests on path compare
                // case-sensitively.
                string absolutePath = e.Url.AbsolutePath.ToLower();
                // Run applications outside the browser
                if (path.EndsWith(".exe") || path.EndsWith(".msc"))
                {
                    // Cancelling keeps the browser on the current page. The program runs as a
                    // separate process, and disposing the Process object does not stop it.
                    e.Cancel = true;
                    if (System.IO.File.Exists(path))
                    {
                        using (var process = new Process { StartInfo = { FileName = path } })
                        {
                            process.Start();
                        }
                    }
                    else
                    {
                        // A missing program only produces a warning, and the browser stays where
                        // it was.
                        MessageBox.Show(String.Format(@"The application '{0}' was not found", path),
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (path.EndsWith(".docx"))
                {
                    e.Cancel = true;
                    Uri uri = Utils.MakeUriToChm(Path.GetFileName(path));
                    this.webBrowser.Navigate(uri);
                }
                else if (absolutePath.Contains(LanguageTranslation.NXL(".vgd")) || absolutePath.Contains(LanguageTranslation.NXL(".vgp")))
                {

                    // This passes AbsolutePath, which is still percent-encoded. OpenVGD_VGP
                    // decodes it.
                    OpenVGD_VGP(e.Url.AbsolutePath);
                    // Cancelled after the hand-off so that the browser does not try to load the
                    // data file itself.
                    e.Cancel = true;


                }else if (absolutePath.Contains(LanguageTranslation.NXL(".vgl")))
                {
                    OpenVGL(e.Url.AbsolutePath);
                    e.Cancel = true;

                }
            }
            else
            { 
            
                // Non-file URLs, such as ms-its pages inside the help file, that end in .docx are
                // redirected to the .htm of the same name in the same way.
                if(e.Url.LocalPath.EndsWith(".docx"))
                {
                    //When redirecting to a .docx file, the file must be converted to a .htm,
                    //otherwise the navigate function will not work
                    
                    string path = e.Url.LocalPath;
                    e.Cancel = true;
                    Uri uri = Utils.MakeUriToChm(Path.GetFileName(path));
                    this.webBrowser.Navigate(uri);
                    
                }
                else if (e.Url.ToString().StartsWith("tags:"))
                {
                    // This a tag search event - do the search here.
                    e.Cancel = true;
                    string title_search = e.Url.ToString();

                    string content = null;
                    if (content != null)
                    {
                        this.webBrowser.Navigate(MakePage(content));
                    }
                }

            }
        }

        private void SearchBar_ForwardButtonClick(object sender, EventArgs e)
        {

            this.webBrowser.GoForward();
        }

        private void SearchBar_BackButtonClick(object sender, EventArgs e)
        {
            this.webBrowser.GoBack();
        }

        private void webBrowser_CanGoForwardChanged(object sender, EventArgs e)
        {
        }

        private void webBrowser_CanGoBackwardChanged(object sender, EventArgs e)
        {
        }

        private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // This also records links followed inside a page, so OnOpenUrlEvent compares against
            // what is actually displayed.
            _CurrentUri = e.Url;
        }

        private void GeneralBar_ContentsButtonClick(object sender, EventArgs e)
        {
            Uri uri = Utils.MakeUriToChm(@"Contents.htm");
            this.webBrowser.Navigate(uri);
        }

        private void XPSKnowledgeViewer_KeyDown(object sender, KeyEventArgs e)
        {
            // Leaving Handled false means ProcessKeyPreview always passes keys on to the base
            // preview when this is the only handler.
            e.Handled = false;

        }

        #endregion

        #region Creation of temporary files

        private string MakePage(string HtmlString)
        {
            // The HTML is written as UTF-8 bytes to a uniquely named file from GetTempFileName.
            // Its path is recorded for deletion on Dispose and returned for Navigate to open.
            var buffer = Encoding.UTF8.GetBytes(HtmlString);
            var filename = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(filename, buffer);
            _TempFiles.Add(filename);
            return filename;
        }
        #endregion

        #region DocumentBar

        private void DocumentBar_PeriodicTableButtonClick(object sender, EventArgs e)
        {
            // Function called when the Periodic Table Button is pushed
            // Get the location of the Documentbar from its parent control

            Point DocumentLocationFromParent = new Point(this.DocumentBar.Location.X, this.DocumentBar.Location.Y);

            // DocumentBar.Location is relative to its parent, so the parent's PointToScreen
            // converts it to screen coordinates. The form uses StartPosition Manual, so this
            // Location is honoured and the table drops over the document bar's top-left corner.
            this.PeriodicTableForm.Location = this.DocumentBar.Parent.PointToScreen(DocumentLocationFromParent);
            
            this.PeriodicTableForm.Show();
        }

        /// <summary>
        /// UriToOpen takes precedence over Topic. A topic such as "Fe" becomes
        /// MakeUriToChm("Fe.htm"), that is ms-its:&lt;help file&gt;::Fe.htm.
        /// </summary>
        private void OnOpenUrlEvent(object sender, OpenUrlEventArgs e)
        {
            // Hide the periodic table
            this.PeriodicTableForm.Hide();

            if (e.UriToOpen != null)
            {
                // Uri's != compares by value. Opening the page that is shown does nothing.
                if (_CurrentUri != e.UriToOpen)
                {
                    this.webBrowser.Navigate(e.UriToOpen);
                    // Stored at once rather than waiting for Navigated, so a second click on the
                    // same element before the page loads is also skipped.
                    _CurrentUri = e.UriToOpen;
                }
            }
            else if (e.Topic != null)
            {
                Uri NewUri = Utils.MakeUriToChm(e.Topic + ".htm");
                if (_CurrentUri != NewUri)
                {
                    this.webBrowser.Navigate(NewUri);
                    _CurrentUri = NewUri;
                }
            }
        }
        /// <summary>
        /// Keys are uppercase symbols from H to CF and values are English element names. Add throws
        /// on a duplicate key, so each symbol must appear once. Each call builds a new dictionary,
        /// so a repeated Load does not clash.
        /// </summary>
        private void InitialiseDictionary()
        {
            dictionary = new Dictionary<string, string>();
            dictionary.Add("H"	,"Hydrogen");
            dictionary.Add("HE"	,"Helium");
            dictionary.Add("LI"	,"Lithium");
            dictionary.Add("BE"	,"Beryllium");
            dictionary.Add("B"	,"Boron");
            dictionary.Add("C"	,"Carbon");
            dictionary.Add("N"	,"Nitrogen");
            dictionary.Add("O"	,"Oxygen");
            dictionary.Add("F"	,"Fluorine");
            dictionary.Add("NE"	,"Neon");
            dictionary.Add("NA"	,"Sodium");
            dictionary.Add("MG"	,"Magnesium");
            dictionary.Add("AL"	,"Aluminum");
            dictionary.Add("SI"	,"Silicon");
            dictionary.Add("P"	,"Phosphorus");
            dictionary.Add("S"	,"Sulfur");
            dictionary.Add("CL"	,"Chlorine");
            dictionary.Add("AR"	,"Argon");
            dictionary.Add("K"	,"Potassium");
            dictionary.Add("CA"	,"Calcium");
            dictionary.Add("SC"	,"Scandium");
            dictionary.Add("TI"	,"Titanium");
            dictionary.Add("V"	,"Vanadium");
            dictionary.Add("CR"	,"Chromium");
            dictionary.Add("MN"	,"Manganese");
            dictionary.Add("FE"	,"Iron");
            dictionary.Add("CO"	,"Cobalt");
            dictionary.Add("CU"	,"Copper");
            dictionary.Add("NI"	,"Nickel");
            dictionary.Add("ZN"	,"Zinc");
            dictionary.Add("GA"	,"Gallium");
            dictionary.Add("GE"	,"Germanium");
            dictionary.Add("AS"	,"Arsenic");
            dictionary.Add("SE"	,"Selenium");
            dictionary.Add("BR"	,"Bromine");
            dictionary.Add("KR"	,"Krypton");
            dictionary.Add("RB"	,"Rubidium");
            dictionary.Add("SR"	,"Strontium");
            dictionary.Add("Y" ,	"Yttrium");
            dictionary.Add("ZR"	,"Zirconium");
            dictionary.Add("NB"	,"Niobium");
            dictionary.Add("MO"	,"Molybdenum");
            dictionary.Add("TC"	,"Technetium");
            dictionary.Add("RU"	,"Ruthenium");
            dictionary.Add("RH"	,"Rhodium");
            dictionary.Add("PD"	,"Palladium");
            dictionary.Add("AG"	,"Silver");
            dictionary.Add("CD"	,"Cadmium");
            dictionary.Add("IN"	,"Indium");
            dictionary.Add("SN"	,"Tin");
            dictionary.Add("SB"	,"Antimony");
            dictionary.Add("TE"	,"Tellurium");
            dictionary.Add("I"	,"Iodine");
            dictionary.Add("XE"	,"Xenon");
            dictionary.Add("CS"	,"Caesium");
            dictionary.Add("BA"	,"Barium");
            dictionary.Add("LA"	,"Lanthanum");
            dictionary.Add("CE"	,"Cerium");
            dictionary.Add("PR"	,"Praseodymium");
            dictionary.Add("ND"	,"Neodymium");
            dictionary.Add("PM"	,"Promethium");
            dictionary.Add("SM"	,"Samarium");
            dictionary.Add("EU"	,"Europium");
            dictionary.Add("GD"	,"Gadolinium");
            dictionary.Add("TB"	,"Terbium");
            dictionary.Add("DY"	,"Dysprosium");
            dictionary.Add("HO"	,"Holmium");
            dictionary.Add("ER"	,"Erbium");
            dictionary.Add("TM"	,"Thulium");
            dictionary.Add("YB"	,"Ytterbium");
            dictionary.Add("LU"	,"Lutetium");
            dictionary.Add("HF"	,"Hafnium");
            dictionary.Add("TA"	,"Tantalum");
            dictionary.Add("W"	,"Tungsten");
            dictionary.Add("RE"	,"Rhenium");
            dictionary.Add("OS"	,"Osmium");
            dictionary.Add("IR"	,"Iridium");
            dictionary.Add("PT"	,"Platinum");
            dictionary.Add("AU"	,"Gold");
            dictionary.Add("HG"	,"Mercury");
            dictionary.Add("TL"	,"Thallium");
            dictionary.Add("PB"	,"Lead");
            dictionary.Add("BI"	,"Bismuth");
            dictionary.Add("PO"	,"Polonium");
            dictionary.Add("AT"	,"Astatine");
            dictionary.Add("RN"	,"Radon");
            dictionary.Add("FR"	,"Francium");
            dictionary.Add("RA"	,"Radium");
            dictionary.Add("AC"	,"Actinium");
            dictionary.Add("TH"	,"Thorium");
            dictionary.Add("PA"	,"Protactinium");
            dictionary.Add("U"	,"Uranium");
            dictionary.Add("NP"	,"Neptunium");
            dictionary.Add("PU"	,"Plutonium");
            dictionary.Add("AM"	,"Americium");
            dictionary.Add("CM"	,"Curium");
            dictionary.Add("BK"	,"Berkelium");
            dictionary.Add("CF"	,"Californium");
 
        }
        /// <summary>
        /// The key is uppercased, so "Fe" and "FE" both give "Iron". An unknown symbol gives "". A
        /// null key, or a dictionary not yet built, throws inside the try, and the catch also
        /// leaves "".
        /// </summary>
        private string SearchTitle(string key)
        {
            string title = "";
            try
            {
                if (dictionary.ContainsKey(key.ToUpper()))
                {
                    title = dictionary[key.ToUpper()];
                }
            }
            catch (System.Exception)
            { 
                
            }
            
            return title;
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string docTitle = e.Url.ToString();

            // Only a URL with the prefix that MakeUriToChm makes for the help file is reduced to a
            // bare symbol. Any other URL finds no entry, so the title is left empty.
            docTitle = docTitle.Replace(Utils.MakeUriToChm("").ToString(), "");

            // Traced: ms-its:<help file>::Fe.htm loses the prefix to become Fe.htm, then loses
            // .htm to become Fe, and SearchTitle returns Iron.
            docTitle = docTitle.Replace(".htm", "");
            _DocTitle = SearchTitle(docTitle);
            if (_DocTitle == null)
            {
                DocumentBar.DocumentTitle = "";
                return;
            }

            // A value containing '|' shows only its second part. None of the dictionary names
            // contain '|', so the whole name is shown.
            var words = _DocTitle.Split('|');
            if (words.Length > 1)
            {
                DocumentBar.DocumentTitle = words[1];
            }
            else
            {
                DocumentBar.DocumentTitle = _DocTitle;
            }
        }
        #endregion

        #region FindBar
        private void FindBar_Closing(object sender, EventArgs e)
        {
            // The find bar's own close action raises Closing, and the row is collapsed just as if
            // the Find button had been unchecked.
            ShowFindBar(false);
        }

        private void DocumentBar_FindButtonClick(object sender, EventArgs e)
        {
            // The bar follows the checked state of the document bar's Find toggle, so a second
            // click hides it again.
            ShowFindBar(DocumentBar.FindButtonChecked);
        }

        /// <summary>
        /// The row height is zeroed as well as the bar hidden, so the browser's percentage row
        /// takes the freed space. Any exception is swallowed, which leaves the bar as it was.
        /// </summary>
        private void ShowFindBar(bool Show)
        {
            try
            {
                if (Show)
                {
                    this.LayoutContainer.RowStyles[_FindBarRow].Height = _FindBarHeight;
                    this.FindBar.Visible = true;
                }
                else
                {
                    this.LayoutContainer.RowStyles[_FindBarRow].Height = 0;
                    this.FindBar.Visible = false;
                }
            }
            catch (Exception)
            {

            }   
        }
        #endregion
        #region Dealing with linking to external data
        // New set of add-ons which enable us to open a data file associated with this knowledge base
        void OpenVGD_VGP(string filename)
        {
            // Set data file to the filename to open
            filename = filename.Replace('/', '\\').TrimStart('\\');
            // Escapes are decoded. Example: "/C:/Data/My%20Run.vgd" becomes "C:\Data\My Run.vgd".
            filename = Uri.UnescapeDataString(filename);
            // After decoding, any "ms-its:" text still in the path is removed, leaving a plain
            // file path.
            filename = filename.Replace(LanguageTranslation.NXL("ms-its:"), "");

            // A new list is made for each link, so it always holds exactly one path. The event
            // raised next tells the host to read it.
            m_listDataFilesToOpen = new List<string>();
            m_listDataFilesToOpen.Add(filename);

            OpenDataFilesInAvantage();
        }
        void OpenDataFilesInAvantage()
        {
            // With no subscriber nothing happens, and the path simply stays in the list.
            if (OpenDataFilesEvent != null)
                OpenDataFilesEvent(this, EventArgs.Empty);
        }

        void OpenVGL(string vglPath)
        { 
        
        }
        
        /// <summary>
        /// The caller's array is replaced by a new one sized to the list and filled in order. The
        /// list exists only after OpenVGD_VGP has run, and OpenVGD_VGP is also what raises
        /// OpenDataFilesEvent.
        /// </summary>
        public void GetDataFilesToOpen(ref string[] arrStrFiles)
        {
            int count = m_listDataFilesToOpen.Count();
            arrStrFiles = new string[count];
            for (int i = 0; i < count; i++)
            {
                arrStrFiles[i] = m_listDataFilesToOpen[i];
            }
        }
        #endregion


        #region External Call
        public void SetTopic(string Topic)
        {
            // For example, "Iron" opens ms-its:<help file>::Iron.htm. Navigation is unconditional
            // here, and _CurrentUri is updated later by webBrowser_Navigated.
            System.Uri NewUri = Utils.MakeUriToChm(Topic + LanguageTranslation.NXL(".htm"));
            this.webBrowser.Navigate(NewUri);
        }
        #endregion

        #region KeyPreview
        protected override bool ProcessKeyPreview(ref Message msg)
        {
            KeyEventArgs evt = null;
            // Three message codes are excluded, and every other previewed message becomes a
            // KeyEventArgs built from WParam combined with the modifier keys currently held.
            if ((msg.Msg != 0x102) && (msg.Msg != 0x106) && (msg.Msg != 0x286))
            {
                evt = new KeyEventArgs((Keys)(int)(long)msg.WParam | Control.ModifierKeys);
                if ((msg.Msg == 0x100) || (msg.Msg == 0x104))
                {
                    // Only two message codes raise KeyDown. If a handler sets Handled, the message
                    // is consumed and the base preview is skipped.
                    this.OnKeyDown(evt);
                }
                if (evt.Handled)
                {
                    return evt.Handled;
                }
            }
            return base.ProcessKeyPreview(ref msg);
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised once for each .vgd/.vgp link clicked. Handlers then fetch the path with
        /// GetDataFilesToOpen.
        /// </summary>
        public event EventHandler OpenDataFilesEvent;

        #endregion


        #region Element titles
        
        /// <summary>
        /// Maps an uppercase element symbol to its name for the document title. It is null until
        /// InitialiseDictionary runs on Load.
        /// </summary>
        private Dictionary<string, string> dictionary;

        #endregion
    }
}
