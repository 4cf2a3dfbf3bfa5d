// The painted page of the stand-in engine (see Engine.cs): the body's text flowed word by word,
// right to left where the nearest dir attribute is "rtl", each table cell on lines of its own;
// images as small boxes, links in blue. A click is raised on the element under the mouse. No CSS:
// hidden elements are painted too.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace Mono.WebKit
{
    /// <summary>
    /// Rebuilds its boxes through Layout before every paint, hit test and ScrollIntoView, and keeps
    /// them in page coordinates: ScrollTop is added to the mouse point when hit testing and
    /// subtracted when painting. ScrollTop is clamped between zero and the laid-out height less the
    /// visible height.
    /// </summary>
    internal class View : Control
    {
        private static readonly HashSet<string> _blocks = new HashSet<string> { "p", "div", "br", "tr", "td", "table", "li", "ul", "ol", "h1", "h2", "h3", "h4", "hr", "blockquote" };
        private readonly WebBrowser _browser;
        private readonly List<Tuple<Rectangle, HtmlNode, string>> _boxes = new List<Tuple<Rectangle, HtmlNode, string>>();
        private int _scrollTop;
        private int _height;

        public View(WebBrowser browser)
        {
            _browser = browser;
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public int ScrollTop
        {
            get { return _scrollTop; }
            set { _scrollTop = Math.Max(0, Math.Min(value, _height - ClientSize.Height)); Invalidate(); }
        }

        public HtmlNode ElementAt(int x, int y)
        {
            Layout();
            Point point = new Point(x, y + _scrollTop);
            return _boxes.Where(box => box.Item1.Contains(point)).Select(box => box.Item2).FirstOrDefault();
        }

        public void ScrollIntoView(HtmlNode node)
        {
            Layout();
            foreach (Tuple<Rectangle, HtmlNode, string> box in _boxes)
            {
                if (box.Item2 == node || box.Item2.Ancestors().Contains(node))
                {
                    ScrollTop = box.Item1.Top;
                    return;
                }
            }
        }

        /// <summary>
        /// Lays out the body's words: each box holds a word (or an image) and its element.
        /// </summary>
        private new void Layout()
        {
            _boxes.Clear();
            _height = 0;
            HtmlNode body = _browser.CurrentDocument?.Html.SelectSingleNode("//body");
            if (body == null)
                return;
            int x = 4, y = 4, lineHeight = Font.Height + 4, width = Math.Max(ClientSize.Width - 8, 50);
            foreach (HtmlNode node in body.Descendants())
            {
                if (node.Ancestors().Any(n => n.Name == "script" || n.Name == "style"))
                    continue;
                if (node.NodeType == HtmlNodeType.Element && _blocks.Contains(node.Name) && x > 4)
                {
                    x = 4;
                    y += lineHeight;
                }
                // The nearest dir attribute decides the direction of each word.
                HtmlNode directed = node.AncestorsAndSelf().FirstOrDefault(n => n.GetAttributeValue("dir", "") != "");
                bool rtl = directed != null && directed.GetAttributeValue("dir", "") == "rtl";
                if (node.Name == "img")
                    Place(node, new Size(14, 14), ref x, ref y, width, lineHeight, rtl);
                if (node.NodeType != HtmlNodeType.Text)
                    continue;
                foreach (string word in HtmlEntity.DeEntitize(node.InnerText).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    Place(node.ParentNode, TextRenderer.MeasureText(word + " ", Font), ref x, ref y, width, lineHeight, rtl, word);
            }
            _height = y + lineHeight;
        }

        private void Place(HtmlNode element, Size size, ref int x, ref int y, int width, int lineHeight, bool rtl, string word = null)
        {
            if (x + size.Width > width && x > 4)
            {
                x = 4;
                y += lineHeight;
            }
            Rectangle box = new Rectangle(rtl ? width - x - size.Width + 8 : x, y, size.Width, size.Height);
            _boxes.Add(Tuple.Create(box, element, word));
            x += size.Width;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Layout();
            foreach (Tuple<Rectangle, HtmlNode, string> box in _boxes)
            {
                Rectangle bounds = box.Item1;
                bounds.Offset(0, -_scrollTop);
                if (box.Item3 == null)
                    e.Graphics.DrawRectangle(Pens.Gray, bounds);
                else
                    TextRenderer.DrawText(e.Graphics, box.Item3, Font, bounds.Location, box.Item2.AncestorsAndSelf().Any(n => n.Name == "a") ? Color.Blue : ForeColor);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            ScrollTop -= e.Delta / 2;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            HtmlNode element = ElementAt(e.X, e.Y) ?? _browser.CurrentDocument?.Html.SelectSingleNode("//body");
            if (element != null)
                _browser.Click(element);
        }
    }
}
