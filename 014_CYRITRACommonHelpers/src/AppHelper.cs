/*
 * Collects static helpers for three jobs: finding the application folder from the running
 * assembly's location, loading XML files and applying XSLT stylesheets to them, and converting
 * between strings, numbers, booleans and delimited lists. It also cleans up Unicode text and does
 * small grid operations on two-dimensional int arrays. Files are read through GetXmlReader, then
 * GetXPathDocument, and the resulting document goes to the last GetTransformedXML overload; every
 * other overload delegates to that one. GetNumeric and the numeric filter of
 * FromDelimitedStringToList rely on IsNumeric, and the string ParseBool falls back to the int
 * overload. No state is shared; every member is static.
 */
namespace CYRITRA.Common.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl;

    public class AppHelper
    {
        public static string GetDefaultPath()
        {
            // CodeBase is a URI; its local path is the assembly's file.
            string executablePath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            // Cuts at the first occurrence of "bin" anywhere in the directory string and keeps the
            // separator before it, so C:\app\bin\Debug gives index 7 and returns C:\app\. A match
            // at position 0, or no match, leaves the full directory.
            int index = executablePath.IndexOf("bin");
            if (index > 0)
            {
                executablePath = executablePath.Substring(0, index);
            }
            return executablePath;
        }

        public static string GetFolderPath(string path, bool useDefaultPath)
        {
            if (!useDefaultPath)
            {
                return path;
            }
            // Relative paths are resolved under the folder from GetDefaultPath; when
            // useDefaultPath is false the path comes back unchanged, even if it is relative.
            return Path.Combine(GetDefaultPath(), path);
        }

        /// <summary>
        /// Returns null when the file does not exist; otherwise the caller owns the returned
        /// reader, which holds the file stream open until it is closed, as the using block in
        /// GetXPathDocument does.
        /// </summary>
        public static XmlTextReader GetXmlReader(string filePath)
        {
            XmlTextReader xmlReader = null;

            try
            {
                if (File.Exists(filePath))
                {
                    var streamReader = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read), Encoding.UTF8);
                    xmlReader = new XmlTextReader(streamReader);
                    // With XmlResolver set to null, the reader does not fetch external DTDs or
                    // entities that the file references.
                    xmlReader.XmlResolver = null;
                }
            }
            finally { }

            return xmlReader;
        }

        /// <summary>
        /// Reads the file into a document and closes it; null when the file does not exist.
        /// </summary>
        private static XPathDocument GetXPathDocument(string filePath)
        {
            using (XmlTextReader xmlReader = GetXmlReader(filePath))
            {
                return xmlReader == null ? null : new XPathDocument(xmlReader);
            }
        }

        public static string GetTransformedXML(string xmlString, string xslFile)
        {
            return GetTransformedXML(xmlString, xslFile, null);
        }

        public static string GetTransformedXML(string xmlString, string xslFile, XsltArgumentList xslArg)
        {
            // The XML string is parsed directly; a missing XSL file gives a null stylesheet, so
            // the result is an empty string.
            return GetTransformedXML(new XPathDocument(new StringReader(xmlString)), GetXPathDocument(xslFile), xslArg);
        }

        public static string GetTransformedXML(XmlDocument xmlDocument, string xslFile, XsltArgumentList xslArg)
        {
            // The DOM is serialized through OuterXml and parsed again into a read-only
            // XPathDocument before the transform.
            return GetTransformedXML(new XPathDocument(new StringReader(xmlDocument.OuterXml)), GetXPathDocument(xslFile), xslArg);
        }

        public static string GetTransformedXML(IXPathNavigable xmlDocument, string xslFile, XsltArgumentList xslArg)
        {
            return GetTransformedXML(xmlDocument, GetXPathDocument(xslFile), xslArg);
        }

        public static string GetTransformedXML(IXPathNavigable xmlDoc, IXPathNavigable xslDoc, XsltArgumentList xslArg)
        {
            string result = string.Empty;
            StringWriter sw = new StringWriter();

            try
            {
                // A null input on either side, typically because an XSL file was not found, skips
                // the transform and returns string.Empty; errors from Load or Transform propagate
                // to the caller.
                if (xmlDoc != null && xslDoc != null)
                {
                    // The stylesheet is compiled again on every call; output goes to the in-memory
                    // writer and is returned as text.
                    XslCompiledTransform xslt = new XslCompiledTransform();
                    xslt.Load(xslDoc);
                    xslt.Transform(xmlDoc, xslArg, sw);
                    result = sw.ToString();
                }
            }
            finally
            {
                sw = null;
                xmlDoc = null;
                xslDoc = null;
                xslArg = null;
            }

            return result;
        }

        public static XmlDocument GetXmlDocument(string xmlFileFullName)
        {
            XmlDocument xmlDoc = null;
            
            // Null, empty or nonexistent paths return null; parse errors from Load propagate.
            if (!string.IsNullOrEmpty(xmlFileFullName))
            {
                if (File.Exists(xmlFileFullName))
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(xmlFileFullName);
                }
            }
            return xmlDoc;
        }

        /// <summary>
        /// int.Parse accepts optional surrounding whitespace and a sign, so " -7 " is numeric,
        /// while "12.5", "", null and "2147483648" (too large for int) all throw and give false.
        /// </summary>
        public static bool IsNumeric (string s)
          {
            bool result = true;
            try
            {
                int.Parse(s);
            }
            catch
            {
                result = false;
            }
            return result;
          }

        public static int GetNumeric (string s)
          {
            // Non-numeric input maps to 0, so "abc" and "0" both return 0.
            if (!IsNumeric(s))
              return 0;

            return int.Parse(s);
          }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any case; failing that, an integer string is
        /// true when nonzero, so "5" is true, "0" false, and "yes" false.
        /// </summary>
        public static bool ParseBool(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            bool result;
            if (bool.TryParse(value, out result))
                return result; 

            int int_value;
            if (int.TryParse(value, out int_value))
                return ParseBool(int_value);
            return false;
        }

        public static bool ParseBool(int value)
        {
            return value != 0;
        }

        public static string Get2DigitNumber(int number)
        {
            string result = number.ToString();

            // Only 0 through 9 get a leading zero: 7 gives "07", while 12 stays "12" and -3 stays
            // "-3".
            if (number > -1 && number < 10)
                result = "0" + result;

            return result;
        }

        public static List<string> FromDelimitedStringToList(
          string delimitedString,
          char delimiter)
        {
            return FromDelimitedStringToList(delimitedString, delimiter, false);
        }

        public static List<string> FromDelimitedStringToList(
          string delimitedString,
          char delimiter,
          bool checkNumeric)
        {
            List<string> result = new List<string>();
            // An empty string gives an empty list rather than one empty entry; null passes this
            // test and Split then throws NullReferenceException.
            if (delimitedString != string.Empty)
            {
                string[] substrings = delimitedString.Split(delimiter);
                foreach (string substring in substrings)
                {
                    // Empty segments are kept as "" unless checkNumeric is on, because IsNumeric
                    // rejects them: "1,,x,3" gives ["1","","x","3"], or ["1","3"] when filtered.
                    if (checkNumeric)
                    {
                        if (IsNumeric(substring))
                            result.Add(substring);
                    }
                    else
                        result.Add(substring);
                }
            }
            return result;
        }

        public static List<string> FromDelimitedStringToList(
          string delimitedString,
          char delimiter,
          bool checkNumeric,
          string delimitedDefaultValues)
        {
            List<string> list = FromDelimitedStringToList(delimitedString, delimiter, checkNumeric);
            // Defaults apply both when the input is empty and when the numeric filter removed
            // every entry, as with "a,b" and checkNumeric; the defaults themselves are not
            // filtered.
            if (list.Count == 0)
            {
                foreach (string substring in delimitedDefaultValues.Split(delimiter))
                    list.Add(substring);
            }
            return list;
        }

        public static List<int> FromDelimitedStringToIntegerList(
          string delimitedString,
          char delimiter)
        {
            List<int> list = new List<int>();
            if (delimitedString != string.Empty)
            {
                string[] strArray = delimitedString.Split(delimiter);
                foreach (string s in strArray)
                {
                    int result;
                    // Segments that do not parse are dropped without error: "1,a,,3" gives [1, 3].
                    if (int.TryParse(s, out result))
                        list.Add(result);
                }
            }
            return list;
        }

        public static string FromListToDelimitedString(List<string> list, string delimiter)
        {
            string result = string.Empty;

            foreach (string item in list)
                result += item + delimiter;

            // TrimEnd removes any trailing characters found in the delimiter, not the delimiter as
            // a unit, so trailing empty items and delimiter characters at the end of the last item
            // also go: ["a", "b,"] with "," gives "a,b", and an empty list gives "".
            return result.TrimEnd(delimiter.ToCharArray());
        }

        public static string RemoveDiacritics(
          string text,
          bool KeepHamzaOnAlef)
        {
            // FormC composition merges marks into precomposed letters where Unicode defines one,
            // so the category test below removes only marks that are still standalone afterwards.
            string normalizedString = text.Normalize(NormalizationForm.FormC);
            StringBuilder stringBuilder = new StringBuilder();
            for (int index = 0; index < normalizedString.Length; ++index)
            {
                char c = normalizedString[index];
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    if (c == '\u0623' || c == '\u0625')
                    {
                        if (!KeepHamzaOnAlef)
                        {
                            stringBuilder.Append('\u0627');
                            continue;
                        }
                    }
                    stringBuilder.Append(c);
                }
            }
            return stringBuilder.ToString();
        }
        
        public static string RemoveDiacritics(string text)
        {
            return RemoveDiacritics(text, false);
        }

        public static string ConvertToArabicNumerals(string input)
        {
            System.Text.Decoder utf8Decoder = new UTF8Encoding().GetDecoder();
            StringBuilder stringBuilder = new StringBuilder();
            char[] destChars = new char[1];
            // Each digit becomes a two-byte UTF-8 sequence whose first byte stays fixed and whose
            // second byte is 160 plus the digit's value; that sequence is then decoded to a single
            // character.
            byte[] numArabic2 = new byte[2] { 217, 160 };
            foreach (char numCharacter in input.ToCharArray())
            {
                // char.IsDigit accepts any Unicode decimal digit, and GetNumericValue returns its
                // 0 to 9 value, so the second byte stays within 160 to 169.
                if (char.IsDigit(numCharacter))
                {
                    numArabic2[1] = Convert.ToByte(160 + char.GetNumericValue(numCharacter));
                    utf8Decoder.GetChars(numArabic2, 0, 2, destChars, 0);
                    stringBuilder.Append(destChars[0]);
                }
                else
                {
                    stringBuilder.Append(numCharacter);
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Fills the grid row by row with 1, 2, 3 and so on, and stops right after the cell that
        /// receives the value items; later cells keep their previous values. A 2x3 array with items
        /// 4 gets 1,2,3 in row 0 and 4 in the first cell of row 1. If items is below 1 or above the
        /// cell count, every cell is filled.
        /// </summary>
        public static void PopulateArray(int items, int[,] itemArray)
        {
            int count = itemArray.GetLength(1);

            for (int row = 0; row < itemArray.GetLength(0); row++)
            {
                for (int cell = 0; cell < itemArray.GetLength(1); cell++)
                {
                    itemArray[row, cell] = (count * row) + cell + 1;

                    if (itemArray[row, cell] == items)
                        return;
                }
            }
        }

        /// <summary>
        /// Reverses each row in place by swapping cell with count - (cell + 1) across the first
        /// half of the columns; with an odd width the middle cell stays put, so [1,2,3] becomes
        /// [3,2,1].
        /// </summary>
        public static void FlipHorizontally(int[,] itemArray)
        {
            int temp;
            int count = itemArray.GetLength(1);

            for (int row = 0; row < itemArray.GetLength(0); row++)
            {
                for (int cell = 0; cell < itemArray.GetLength(1) / 2; cell++)
                {
                    temp = itemArray[row, cell];
                    itemArray[row, cell] = itemArray[row, count - (cell + 1)];
                    itemArray[row, count - (cell + 1)] = temp;
                }
            }
        }
    }
}
