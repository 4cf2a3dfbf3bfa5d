// Stand-in engine for Mono's System.Windows.Forms.WebBrowser, which has no engine under Debian's
// Mono. Mono loads it by name when MONO_BROWSER_ENGINE=webkit. It keeps a document tree of the
// HTML written to it (HtmlAgilityPack), paints the body's text (View.cs) and raises a click on the
// clicked element and up to the document. It runs no script and applies no CSS: InvokeScript
// returns null. Members that the program never reaches throw NotSupportedException.
using System;
using System.IO;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        private Document _document;
        private readonly Navigation _navigation;
        internal View View;

        public WebBrowser()
        {
            _navigation = new Navigation(this);
        }

        public bool Load(IntPtr handle, int width, int height)
        {
            View = new View(this) { Dock = DockStyle.Fill };
            Control.FromHandle(handle).Controls.Add(View);
            return true;
        }

        internal void Go(string url)
        {
            // Only local files load, read by path; a network address is not fetched, unlike a
            // browser engine.
            string uri = url == "about:blank" ? url : new Uri(Path.GetFullPath(url)).AbsoluteUri;
            string html = url == "about:blank" ? "<html><head></head><body></body></html>" : File.ReadAllText(url);
            Load(uri, () => _document = new Document(this, uri, html));
        }

        /// <summary>
        /// Mono's WebBrowser reloads when its Enabled changes (a modal dialog disables its owner)
        /// and waits for the load events again: the page the program wrote stays as it is.
        /// </summary>
        internal void Reload()
        {
            if (_document != null)
                Load(_document.Url, () => { });
        }

        /// <summary>
        /// All load events fire before Go or Reload returns, unlike a browser engine, which loads
        /// asynchronously and raises them later.
        /// </summary>
        private void Load(string uri, Action load)
        {
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(uri, null));
            load();
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(uri));
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(1, 1));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(uri));
            Changed();
        }

        internal void Changed()
        {
            View?.Invalidate();
        }

        /// <summary>
        /// Raises a click on the element, then on each of its parents up to the document.
        /// </summary>
        internal void Click(HtmlAgilityPack.HtmlNode node)
        {
            Focus?.Invoke(this, EventArgs.Empty);
            _document.Clicked = node;
            try
            {
                for (; node != null; node = node.ParentNode)
                    _document.RaiseClick(node);
            }
            finally
            {
                _document.Clicked = null;
            }
        }

        internal Document CurrentDocument => _document;

        public IDocument Document => _document;
        public IWindow Window => _document == null ? null : new Window(_document);
        public INavigation Navigation => _navigation;
        public bool Initialized => true;
        public bool Offline { get; set; }

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        /// <summary>
        /// Resize is ignored; the View is docked to fill its parent instead.
        /// </summary>
        public void Resize(int width, int height) { }
        public void Render(byte[] data) => throw new NotSupportedException();
        public void Render(string html) => throw new NotSupportedException();
        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();
        public void ExecuteScript(string script) => throw new NotSupportedException();

        /// <summary>
        /// Events of this class other than Focus and the four load events are never raised.
        /// </summary>
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
    }

    internal class Navigation : INavigation
    {
        private readonly WebBrowser _browser;

        public Navigation(WebBrowser browser) { _browser = browser; }

        public void Go(string url) => _browser.Go(url);
        public void Go(string url, LoadFlags flags) => _browser.Go(url);
        /// <summary>
        /// No history is kept: Back and Forward throw, and the history count is always 0.
        /// </summary>
        public bool Back() => throw new NotSupportedException();
        public bool Forward() => throw new NotSupportedException();
        public void Home() => throw new NotSupportedException();
        public void Reload() => _browser.Reload();
        public void Reload(ReloadOption option) => _browser.Reload();
        public void Stop() { }
        public void Go(int index) => throw new NotSupportedException();
        public void Go(int index, bool relative) => throw new NotSupportedException();
        public bool CanGoBack => false;
        public bool CanGoForward => false;
        public int HistoryCount => 0;
    }

    internal class Window : IWindow
    {
        private readonly Document _document;

        public Window(Document document) { _document = document; }

        public IDocument Document => _document;
        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public void Focus() { }
        public override bool Equals(object obj) => obj is Window other && other._document == _document;
        public override int GetHashCode() => _document.GetHashCode();
        public void Open(string url) => throw new NotSupportedException();
        public void ScrollTo(int x, int y) => throw new NotSupportedException();
        public IWindowCollection Frames => throw new NotSupportedException();
        public string Name { get => ""; set => throw new NotSupportedException(); }
        public IWindow Parent => null;
        public string StatusText => "";
        public IWindow Top => this;
        public IHistory History => throw new NotSupportedException();
        public event EventHandler Load { add { } remove { } }
        public event EventHandler Unload { add { } remove { } }
        public event EventHandler OnFocus { add { } remove { } }
        public event EventHandler OnBlur { add { } remove { } }
        public event EventHandler Error { add { } remove { } }
        public event EventHandler Scroll { add { } remove { } }
    }
}
