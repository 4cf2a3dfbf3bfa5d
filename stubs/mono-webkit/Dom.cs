// The document tree of the stand-in engine (see Engine.cs): wrappers over HtmlAgilityPack nodes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    internal class Node : INode
    {
        protected Document _owner;
        private readonly HtmlNode _html;

        public Node(Document owner, HtmlNode html)
        {
            _owner = owner;
            _html = html;
        }

        internal virtual HtmlNode Html => _html;

        internal IElement Wrap(HtmlNode node)
        {
            return node == null || node.NodeType != HtmlNodeType.Element ? null : new Element(_owner, node);
        }

        /// <summary>
        /// Parent is null when the parent is the document node or any other non-element, where a
        /// DOM gives the document.
        /// </summary>
        public INode Parent => Wrap(Html.ParentNode);
        public IDocument Owner => _owner;
        public override bool Equals(object obj) => obj is Node other && other.Html == Html;
        public override int GetHashCode() => Html.GetHashCode();
        public string LocalName => Html.Name;
        public NodeType Type => Html.NodeType == HtmlNodeType.Document ? NodeType.Document : NodeType.Element;
        public string Value { get => Html.InnerText; set => throw new NotSupportedException(); }
        /// <summary>
        /// Only element children count, so text before the first element is skipped, unlike a DOM's
        /// firstChild, which returns that text node.
        /// </summary>
        public INode FirstChild => Wrap(Html.ChildNodes.FirstOrDefault(n => n.NodeType == HtmlNodeType.Element));
        public INode LastChild => Wrap(Html.ChildNodes.LastOrDefault(n => n.NodeType == HtmlNodeType.Element));
        /// <summary>
        /// A text or comment sibling gives null here, even when an element follows it, where a DOM
        /// returns that sibling node.
        /// </summary>
        public INode Next => Wrap(Html.NextSibling);
        public INode Previous => Wrap(Html.PreviousSibling);

        public event NodeEventHandler Click
        {
            add { _owner.AddClick(Html, value); }
            remove { _owner.RemoveClick(Html, value); }
        }
        /// <summary>
        /// Only Click is ever raised; handlers for these events are dropped, unlike a browser
        /// engine, which raises them.
        /// </summary>
        public event NodeEventHandler DoubleClick { add { } remove { } }
        public event NodeEventHandler KeyDown { add { } remove { } }
        public event NodeEventHandler KeyPress { add { } remove { } }
        public event NodeEventHandler KeyUp { add { } remove { } }
        public event NodeEventHandler MouseDown { add { } remove { } }
        public event NodeEventHandler MouseEnter { add { } remove { } }
        public event NodeEventHandler MouseLeave { add { } remove { } }
        public event NodeEventHandler MouseMove { add { } remove { } }
        public event NodeEventHandler MouseOver { add { } remove { } }
        public event NodeEventHandler MouseUp { add { } remove { } }
        public event NodeEventHandler OnFocus { add { } remove { } }
        public event NodeEventHandler OnBlur { add { } remove { } }

        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public void AttachEventHandler(string eventName, Delegate handler) { }
        public void DetachEventHandler(string eventName, Delegate handler) { }
        /// <summary>
        /// Raises a click as the mouse does (HtmlElement.RaiseEvent("onclick")).
        /// </summary>
        public void FireEvent(string eventName)
        {
            if (eventName != "onclick" && eventName != "click")
                throw new NotSupportedException();
            _owner.Browser.Click(Html);
        }
        public INode InsertBefore(INode newChild, INode refChild) => throw new NotSupportedException();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NotSupportedException();
        public INode RemoveChild(INode child) => throw new NotSupportedException();
        public INode AppendChild(INode child) => throw new NotSupportedException();
        public IAttributeCollection Attributes => throw new NotSupportedException();
        public INodeList ChildNodes => throw new NotSupportedException();
        public IntPtr AccessibleObject => throw new NotSupportedException();
    }

    internal class Element : Node, IElement
    {
        public Element(Document owner, HtmlNode html) : base(owner, html) { }

        private static string AttributeName(string name)
        {
            name = name.ToLowerInvariant();
            return name == "classname" ? "class" : name == "htmlfor" ? "for" : name;
        }

        public string GetAttribute(string name) => HtmlEntity.DeEntitize(Html.GetAttributeValue(AttributeName(name), ""));
        public bool HasAttribute(string name) => Html.Attributes[AttributeName(name)] != null;

        public void SetAttribute(string name, string value)
        {
            Html.SetAttributeValue(AttributeName(name), value);
            _owner.Changed();
        }

        public string TagName => Html.Name.ToUpperInvariant();

        public string InnerHTML
        {
            get => Html.InnerHtml;
            set { Html.InnerHtml = value; _owner.Changed(); }
        }

        public string OuterHTML { get => Html.OuterHtml; set => throw new NotSupportedException(); }

        public string InnerText
        {
            get => HtmlEntity.DeEntitize(Html.InnerText);
            set { Html.InnerHtml = HtmlEntity.Entitize(value); _owner.Changed(); }
        }

        public string OuterText { get => InnerText; set => throw new NotSupportedException(); }

        /// <summary>
        /// The body scrolls the painted page; other elements do not scroll.
        /// </summary>
        public int ScrollTop
        {
            get => Html.Name == "body" && _owner.View != null ? _owner.View.ScrollTop : 0;
            set { if (Html.Name == "body" && _owner.View != null) _owner.View.ScrollTop = value; }
        }

        public void ScrollIntoView(bool alignWithTop) => _owner.View?.ScrollIntoView(Html);

        public IElementCollection All => new ElementCollection(_owner, Html.Descendants().Where(n => n.NodeType == HtmlNodeType.Element));
        public IElementCollection Children => new ElementCollection(_owner, Html.ChildNodes.Where(n => n.NodeType == HtmlNodeType.Element));
        public IElementCollection GetElementsByTagName(string id) => _owner.ByTagName(Html, id);
        public IElement AppendChild(IElement child) => throw new NotSupportedException();
        public void Blur() { }
        public void Focus() { }
        /// <summary>
        /// Layout sizes and offsets always read 0, since the View does no layout; a browser engine
        /// reports the rendered sizes.
        /// </summary>
        public int ClientWidth => 0;
        public int ClientHeight => 0;
        public int ScrollHeight => 0;
        public int ScrollWidth => 0;
        public int ScrollLeft { get => 0; set { } }
        public int OffsetHeight => 0;
        public int OffsetWidth => 0;
        public int OffsetLeft => 0;
        public int OffsetTop => 0;
        public IElement OffsetParent => null;
        public string Style { get => GetAttribute("style"); set => SetAttribute("style", value); }
        public int TabIndex { get => 0; set => throw new NotSupportedException(); }
        /// <summary>
        /// Disabled always reads false, even for an element that carries a disabled attribute.
        /// </summary>
        public bool Disabled { get => false; set => throw new NotSupportedException(); }
        public Stream ContentStream => throw new NotSupportedException();
    }

    internal class Document : Node, IDocument
    {
        private readonly WebBrowser _browser;
        private readonly HtmlDocument _html = new HtmlDocument();
        private readonly Dictionary<HtmlNode, NodeEventHandler> _clickHandlers = new Dictionary<HtmlNode, NodeEventHandler>();
        private string _source;
        private bool _written;
        internal HtmlNode Clicked;

        public Document(WebBrowser browser, string url, string html) : base(null, null)
        {
            _owner = this;
            _browser = browser;
            Url = url;
            _source = html;
            _html.LoadHtml(html);
        }

        internal override HtmlNode Html => _html.DocumentNode;

        internal View View => _browser.View;
        internal WebBrowser Browser => _browser;
        internal void Changed() => _browser.Changed();

        /// <summary>
        /// The first write replaces the loaded page; later writes add to it.
        /// </summary>
        public void Write(string text)
        {
            _source = _written ? _source + text : text;
            _written = true;
            _html.LoadHtml(_source);
            Changed();
        }

        private static readonly HtmlNode _documentKey = new HtmlDocument().DocumentNode;

        /// <summary>
        /// The document's own handlers stay when a write replaces its tree.
        /// </summary>
        private static HtmlNode Key(HtmlNode node) => node.NodeType == HtmlNodeType.Document ? _documentKey : node;

        internal void AddClick(HtmlNode node, NodeEventHandler handler)
        {
            NodeEventHandler handlers;
            _clickHandlers.TryGetValue(Key(node), out handlers);
            _clickHandlers[Key(node)] = handlers + handler;
        }

        internal void RemoveClick(HtmlNode node, NodeEventHandler handler)
        {
            NodeEventHandler handlers;
            if (_clickHandlers.TryGetValue(Key(node), out handlers))
                _clickHandlers[Key(node)] = handlers - handler;
        }

        internal void RaiseClick(HtmlNode node)
        {
            NodeEventHandler handlers;
            if (!_clickHandlers.TryGetValue(Key(node), out handlers) || handlers == null)
                return;
            INode sender = node == Html ? (INode)this : Wrap(node);
            // Mono's WebBrowser adds its own handler again for every subscription, so each
            // distinct handler is called once.
            foreach (NodeEventHandler handler in handlers.GetInvocationList().Distinct())
                handler(sender, new NodeEventArgs(sender));
        }

        /// <summary>
        /// Each call builds a new list of new wrappers that does not follow later changes to the
        /// tree, unlike the live collection a DOM returns.
        /// </summary>
        internal IElementCollection ByTagName(HtmlNode root, string tagName)
        {
            return new ElementCollection(this, root.Descendants().Where(n => n.NodeType == HtmlNodeType.Element && string.Equals(n.Name, tagName, StringComparison.OrdinalIgnoreCase)));
        }

        public IElement Body => Wrap(Html.SelectSingleNode("//body"));
        public IElement DocumentElement => Wrap(Html.SelectSingleNode("/html") ?? Html.ChildNodes.FirstOrDefault(n => n.NodeType == HtmlNodeType.Element));
        public IElement GetElementById(string id) => Wrap(Html.Descendants().FirstOrDefault(n => n.Id == id));

        /// <summary>
        /// During a click, the clicked element, whatever the point: Mono gives the program no
        /// mouse position.
        /// </summary>
        public IElement GetElement(int x, int y) => Wrap(Clicked ?? View?.ElementAt(x, y));

        public IElementCollection GetElementsByTagName(string id) => ByTagName(Html, id);
        public string InvokeScript(string script) => null;
        public IElement Active => Wrap(Clicked) ?? Body;
        public string Title { get => Html.SelectSingleNode("//title")?.InnerText ?? ""; set => throw new NotSupportedException(); }
        public string Url { get; }
        public IWindow Window => new Window(this);
        public IElementCollection Anchors => ByTagName(Html, "a");
        public IElementCollection Images => ByTagName(Html, "img");
        public IElementCollection Links => ByTagName(Html, "a");
        public IElementCollection Forms => ByTagName(Html, "form");
        public IElementCollection Applets => ByTagName(Html, "applet");
        public IDocumentType DocType => null;
        public string Domain => "";
        public string ActiveLinkColor { get => ""; set { } }
        public string Background { get => ""; set { } }
        public string BackColor { get => ""; set { } }
        public string ForeColor { get => ""; set { } }
        public string LinkColor { get => ""; set { } }
        public string VisitedLinkColor { get => ""; set { } }
        /// <summary>
        /// Charset is fixed and a set value is ignored, whatever the page declares.
        /// </summary>
        public string Charset { get => "utf-8"; set { } }
        public string Cookie { get => ""; set { } }
        public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
        public IElement CreateElement(string tagName) => throw new NotSupportedException();
        public IDOMImplementation Implementation => throw new NotSupportedException();
        public IStylesheetList Stylesheets => throw new NotSupportedException();
        public event EventHandler LoadStopped { add { } remove { } }
    }

    internal class ElementCollection : ArrayList, IElementCollection
    {
        public ElementCollection(Document owner, IEnumerable<HtmlNode> nodes)
        {
            foreach (HtmlNode node in nodes)
                Add(new Element(owner, node));
        }

        IElement IElementCollection.this[int index] { get => (IElement)this[index]; set => this[index] = value; }
        INode INodeList.this[int index] { get => (INode)this[index]; set => this[index] = value; }
    }
}
