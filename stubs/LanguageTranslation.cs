// Stand-in for the host's LanguageServer library: it holds only the language the code is written
// in, so a translation gives the text itself.
using System.Windows.Forms;

namespace LanguageServer
{
    public static class LanguageTranslation
    {
        /// <summary>The text in the current language.</summary>
        public static string XL(string text)
        {
            return text;
        }

        /// <summary>The text untouched: it marks text that is not to be translated.</summary>
        public static string NXL(string text)
        {
            return text;
        }

        /// <summary>
        /// Translates the Text of the control and of every control inside it. A text that stays the
        /// same is not set again: some controls, such as WebBrowser, refuse any Text.
        /// </summary>
        public static void TranslateUserControl(Control control)
        {
            string text = XL(control.Text);
            if (text != control.Text)
                control.Text = text;
            foreach (Control child in control.Controls)
            {
                TranslateUserControl(child);
            }
        }
    }
}
