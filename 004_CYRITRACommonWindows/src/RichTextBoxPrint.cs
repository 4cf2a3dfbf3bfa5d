using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CYRITRA.Common.Windows
{
    /// <summary>
    /// A RichTextBox that prints its text page by page.
    /// </summary>
    public class RichTextBoxPrint : RichTextBox
    {
        /// <summary>
        /// Draws the text from charFrom onto the page's margins, as much of it up to charTo as
        /// fits, and returns the index of the first character that did not fit.
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            string text = this.Text.Substring(charFrom, charTo - charFrom);
            RectangleF bounds = e.MarginBounds;
            using (StringFormat format = new StringFormat())
            {
                if (this.RightToLeft == RightToLeft.Yes)
                    format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                format.Trimming = StringTrimming.Word;
                int charsFitted, linesFilled;
                e.Graphics.MeasureString(text, this.Font, bounds.Size, format, out charsFitted, out linesFilled);
                e.Graphics.DrawString(text.Substring(0, charsFitted), this.Font, Brushes.Black, bounds, format);
                return charFrom + charsFitted;
            }
        }
    }
}
