/*
 * Static helpers for the Windows front end build folder and file paths from configuration entries
 * under the main path, and assemble and cache the default HTML page. They also write HTML into a
 * browser body, format chapter:verse references and book titles, open child forms, and write a
 * form's window position as XML attributes. GetDefaultHtml reads the page named by the
 * defaultHtmlPage entry and fills it with the .css and .js files from the same folder. It keeps
 * the result in a static field for later calls.
 */
using System;
using System.IO;
using System.Windows.Forms;

using LORVOTRO.ArabicBible.Core;
using LORVOTRO.ArabicBible.Patterns;

using CYRITRA.Common;
using CYRITRA.Common.Interfaces;
using CYRITRA.Common.Helpers;
using CYRITRA.Common.Helpers.Windows;

namespace LORVOTRO.ArabicBible.Windows
{
    public class ApplicationHelper : WinAppHelper
    {
        /// <summary>
        /// Cache for GetDefaultHtml, shared by all callers. It stays null until the first call and
        /// is refilled only while null or empty.
        /// </summary>
        static string _html = null;

        #region - File system helpers -

        public static string GetHtmlFilesPath(IConfigurationAdapter configAdapter)
        {
            // If the configured entry is itself rooted, Path.Combine returns the entry alone and
            // ignores the main path.
            return Path.Combine(GetMainPath(), configAdapter.GetConfigEntry("Global", "Paths", "defaultHtmlFolder"));
        }

        public static string GetDefaultHtmlFile(IConfigurationAdapter configAdapter)
        {
            return Path.Combine(GetHtmlFilesPath(configAdapter), configAdapter.GetConfigEntry("Global", "FileNames", "defaultHtmlPage"));
        }

        public static string GetImagesFilesPath(IConfigurationAdapter configAdapter)
        {
            return Path.Combine(GetMainPath(), configAdapter.GetConfigEntry("Global", "Paths", "imagesFolder"));
        }
        #endregion

        #region - Browser Element Helpers -
        public static void WriteToBrowser(HtmlDocument document, string htmlText)
        {
            HtmlElement element = document.Body;
            if (element != null)
            {
                element.InnerHtml = htmlText;
            }
        }

        public static string GetChapterVerseCombo(IVerse verse, ILanguage language)
        {
            return GetChapterVerseCombo(verse, language, true);
        }

        public static string GetChapterVerseCombo(IVerse verse, ILanguage language, bool convertArabicNumerals)
        {
            // Numerals are converted only when requested and the language name, lower-cased,
            // equals "arabic". Any other language keeps ASCII digits.
            return GetChapterVerseCombo(verse.Chapter.Number, verse.Number, language,
                (convertArabicNumerals && (language.Name.ToLower() == "arabic")));
        }

        public static string GetChapterVerseCombo(int chapter, int verse, ILanguage language, bool convertArabicNumerals)
        {
            string _chapter = chapter.ToString();
            string _verse = verse.ToString();

            if (convertArabicNumerals)
            {
                _chapter = convertArabicNumerals ? AppHelper.ConvertToArabicNumerals(_chapter) : _chapter;
                _verse = convertArabicNumerals ? AppHelper.ConvertToArabicNumerals(_verse) : _verse;
            }

            // Left-to-right puts the chapter first, so chapter 3 verse 16 yields "3:16". A
            // right-to-left language gets the string built verse first: "16:3".
            if (!language.Direction.RightToLeft)
            {
                return _chapter + ":" + _verse;
            }

            return _verse + ":" + _chapter;
        }

        #endregion

        #region - Form Open Method Helpers -
        public static void OpenForm(Form childForm, Form parentForm)
        {
            // Setting MdiParent requires parentForm to be an MDI container. Show returns at once,
            // leaving the child modeless.
            childForm.MdiParent = parentForm;
            childForm.Show();
        }

        public static void OpenDialog(Form childForm, Form parentForm)
        {
            // A modal dialog cannot be an MDI child, so the parent owns it instead.
            childForm.ShowDialog(parentForm);
        }

        #endregion

        #region - Formmting Methods -
        public static string GetFormattedBookName(string bookDisplayName, string separator)
        {
            // The display name is split on hyphens: bookId[0] is the number part and bookId[1] the
            // name. A name without a hyphen throws on bookId[1], and an empty number part throws
            // in Substring.
            string[] bookId = bookDisplayName.Split('-');
            int _test;
            string number = bookId[0].Trim();
            // Inner spaces are removed only when the number part begins with a digit, so "1 2"
            // becomes "12".
            if (int.TryParse(number.Substring(0, 1), out _test))
            {
                number = number.Replace(" ", "");
            }
            // An integer separator goes after the number, any other separator before it. "1 2 -
            // Book" with "[5]" returns "Book [5] 12", and with "5" returns "Book 12 5".
            if (int.TryParse(separator, out _test))
            {
                return string.Format("{0} {1} {2}", bookId[1].Trim(), number, separator);
            }

            return string.Format("{0} {1} {2}", bookId[1].Trim(), separator, number);
        }

        public static void WriteFormPosition(System.Xml.XmlTextWriter writer, Form form)
        {
            // Attributes go onto whatever element the writer has open, so the caller must start
            // that element first and end it afterwards.
            writer.WriteAttributeString("state", form.WindowState.ToString());
            writer.WriteAttributeString("left", form.Left.ToString());
            writer.WriteAttributeString("top", form.Top.ToString());
            writer.WriteAttributeString("width", form.Width.ToString());
            writer.WriteAttributeString("height", form.Height.ToString());
        }
        #endregion

        public static string GetDefaultHtml(IConfigurationAdapter configAdapter)
        {
            // An empty page leaves the cache empty, so the file is read again on the next call.
            if (string.IsNullOrEmpty(_html))
            {
                string folder = GetHtmlFilesPath(configAdapter);
                using (StreamReader defaulthtm = new StreamReader(Path.Combine(folder,
                    configAdapter.GetConfigEntry("Global", "FileNames", "defaultHtmlPage"))))
                {
                    _html = defaulthtm.ReadToEnd();
                }
                if (_html != string.Empty)
                {
                    string js = string.Empty;
                    string css = string.Empty;
                    // Files are appended in the order GetFiles returns them. The extension match
                    // is exact and case-sensitive, so a file ending ".CSS" is skipped.
                    foreach (FileInfo file in new DirectoryInfo(folder).GetFiles())
                    {
                        if (file.Extension == ".css")
                        {
                            css += GetFileContent(file.FullName);
                        }
                        if (file.Extension == ".js")
                        {
                            js += GetFileContent(file.FullName);
                        }
                    }
                    // The page is a format string: {0} receives the CSS and {1} the script. Any
                    // other literal brace in the page must be doubled, or Format throws.
                    _html = string.Format(_html, css, js);
                }
            }
            return _html;
        }

        private static string GetFileContent(string fileName)
        {
            string fileContent = "";
            using (StreamReader sr = new StreamReader(fileName))
            {
                fileContent = sr.ReadToEnd();
            }
            return fileContent;
        }
    }
}
