// Stand-in for the HTML engine of Mono's WebBrowser control; it draws nothing.
// It keeps what is written to a page as text, so Document, DocumentText and Url can be read.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    /// <summary>Created by Mono.WebBrowser.Manager when MONO_BROWSER_ENGINE=webkit.</summary>
    public class WebBrowser : IWebBrowser, INavigation
    {
        readonly Document page = new Document();

        /// <summary>
        /// Returns true without creating a native view for the handle, whereas a real engine builds
        /// one in that window; width and height are ignored.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height) => true;
        public IDocument Document => page;
        public INavigation Navigation => this;

        /// <summary>Nothing is fetched: the page is emptied and the load finishes at once.</summary>
        public void Go(string url)
        {
            // No request is made: the url is recorded, the text cleared, and LoadFinished raised
            // before Go returns. A real engine loads asynchronously and raises LoadStarted and
            // progress events first.
            page.Open(url);
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
        }

        public void Go(string url, LoadFlags flags) => Go(url);

        /// <summary>Windows Forms reloads a browser when it is shown or enabled again; a loaded page stays and the load finishes at once.</summary>
        public void Reload()
        {
            // With no page loaded this raises nothing; otherwise the written text is kept rather
            // than fetched again.
            if (page.Url != null) LoadFinished?.Invoke(this, new LoadFinishedEventArgs(page.Url));
        }

        public void Reload(ReloadOption option) => Reload();

        public event LoadFinishedEventHandler LoadFinished;

        // Other life-cycle calls and subscriptions Windows Forms makes; there is nothing to do or raise.
        public void Shutdown() { }
        /// <summary>
        /// Resize, focus, activation and Stop do nothing here; a real engine acts on its native
        /// view.
        /// </summary>
        public void Resize(int width, int height) { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Stop() { }
        /// <summary>
        /// Handlers added to these events are dropped and never called, unlike a real engine that
        /// raises them.
        /// </summary>
        public event NodeEventHandler MouseClick { add { } remove { } }
        public event EventHandler Focus { add { } remove { } }
        public event CreateNewWindowEventHandler CreateNewWindow { add { } remove { } }
        public event LoadStartedEventHandler LoadStarted { add { } remove { } }
        public event LoadCommitedEventHandler LoadCommited { add { } remove { } }
        public event ProgressChangedEventHandler ProgressChanged { add { } remove { } }
        public event AlertEventHandler Alert { add { } remove { } }
        public event StatusChangedEventHandler StatusChanged { add { } remove { } }
        public event SecurityChangedEventHandler SecurityChanged { add { } remove { } }
        public event ContextMenuEventHandler ContextMenuShown { add { } remove { } }

        // Not used.
        public bool Initialized => throw new NotImplementedException();
        public bool Offline { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IWindow Window => throw new NotImplementedException();
        public void ExecuteScript(string script) => throw new NotImplementedException();
        public void Render(byte[] data) => throw new NotImplementedException();
        public void Render(string html) => throw new NotImplementedException();
        public void Render(string html, string uri, string contentType) => throw new NotImplementedException();
        public bool Back() => throw new NotImplementedException();
        public bool Forward() => throw new NotImplementedException();
        public void Go(int index) => throw new NotImplementedException();
        public void Go(int index, bool relative) => throw new NotImplementedException();
        public void Home() => throw new NotImplementedException();
        public bool CanGoBack => throw new NotImplementedException();
        public bool CanGoForward => throw new NotImplementedException();
        public int HistoryCount => throw new NotImplementedException();
        public event NodeEventHandler KeyDown { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler KeyPress { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler KeyUp { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseDoubleClick { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseDown { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseEnter { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseLeave { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseMove { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseUp { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NavigationRequestedEventHandler NavigationRequested { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }

    /// <summary>The page: the last url and the text written since.</summary>
    class Document : Node, IDocument
    {
        internal readonly StringBuilder Html = new StringBuilder();

        public string Url { get; private set; }

        internal void Open(string url)
        {
            Url = url;
            Html.Clear();
        }

        /// <summary>
        /// Text is appended as is, not parsed into elements as a real document does; only the raw
        /// text can be read back.
        /// </summary>
        public void Write(string text) => Html.Append(text);
        /// <summary>
        /// A new wrapper on each call. Its OuterHTML is the text written since the last Open, not a
        /// serialization of a parsed tree.
        /// </summary>
        public IElement DocumentElement => new Element(this);

        /// <summary>An element when the page has an attribute id="..." (any quotes or none) with this value.</summary>
        public IElement GetElementById(string id) =>
            Regex.IsMatch(Html.ToString(), @"\b(?i:id)\s*=\s*([""']?)" + Regex.Escape(id) + @"\1(?=[\s/>]|$)") ? new Element(null) : null;

        // Not used.
        public IAttribute CreateAttribute(string name) => throw new NotImplementedException();
        public IElement CreateElement(string tagName) => throw new NotImplementedException();
        public IElement GetElement(int x, int y) => throw new NotImplementedException();
        public IElementCollection GetElementsByTagName(string id) => throw new NotImplementedException();
        public string InvokeScript(string script) => throw new NotImplementedException();
        public IElement Active => throw new NotImplementedException();
        public string ActiveLinkColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IElementCollection Anchors => throw new NotImplementedException();
        public IElementCollection Applets => throw new NotImplementedException();
        public string BackColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string Background { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IElement Body => throw new NotImplementedException();
        public string Charset { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string Cookie { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IDocumentType DocType => throw new NotImplementedException();
        public string Domain => throw new NotImplementedException();
        public string ForeColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IElementCollection Forms => throw new NotImplementedException();
        public IElementCollection Images => throw new NotImplementedException();
        public IDOMImplementation Implementation => throw new NotImplementedException();
        public string LinkColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IElementCollection Links => throw new NotImplementedException();
        public IStylesheetList Stylesheets => throw new NotImplementedException();
        public string Title { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string VisitedLinkColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IWindow Window => throw new NotImplementedException();
        public event EventHandler LoadStopped { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }

    /// <summary>The document element of a page (OuterHTML is the whole page), or, without a page, an element found by id.</summary>
    class Element : Node, IElement
    {
        readonly Document page;

        internal Element(Document page) { this.page = page; }

        public string OuterHTML
        {
            // An element returned by GetElementById has no page, so reading its OuterHTML throws.
            get => page != null ? page.Html.ToString() : throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        /// <summary>
        /// Does nothing, since no page is drawn to scroll.
        /// </summary>
        public void ScrollIntoView(bool alignWithTop) { }

        // Not used.
        public IElement AppendChild(IElement child) => throw new NotImplementedException();
        public void Blur() => throw new NotImplementedException();
        public void Focus() => throw new NotImplementedException();
        public string GetAttribute(string name) => throw new NotImplementedException();
        public IElementCollection GetElementsByTagName(string id) => throw new NotImplementedException();
        public bool HasAttribute(string name) => throw new NotImplementedException();
        public void SetAttribute(string name, string value) => throw new NotImplementedException();
        public IElementCollection All => throw new NotImplementedException();
        public IElementCollection Children => throw new NotImplementedException();
        public int ClientHeight => throw new NotImplementedException();
        public int ClientWidth => throw new NotImplementedException();
        public Stream ContentStream => throw new NotImplementedException();
        public bool Disabled { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string InnerHTML { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string InnerText { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int OffsetHeight => throw new NotImplementedException();
        public int OffsetLeft => throw new NotImplementedException();
        public IElement OffsetParent => throw new NotImplementedException();
        public int OffsetTop => throw new NotImplementedException();
        public int OffsetWidth => throw new NotImplementedException();
        public string OuterText { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int ScrollHeight => throw new NotImplementedException();
        public int ScrollLeft { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int ScrollTop { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int ScrollWidth => throw new NotImplementedException();
        public string Style { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int TabIndex { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string TagName => throw new NotImplementedException();
    }

    /// <summary>The INode members of Document and Element; none is used.</summary>
    abstract class Node : INode
    {
        public INode AppendChild(INode child) => throw new NotImplementedException();
        public void AttachEventHandler(string eventName, Delegate handler) => throw new NotImplementedException();
        public void AttachEventHandler(string eventName, EventHandler handler) => throw new NotImplementedException();
        public void DetachEventHandler(string eventName, Delegate handler) => throw new NotImplementedException();
        public void DetachEventHandler(string eventName, EventHandler handler) => throw new NotImplementedException();
        public void FireEvent(string eventName) => throw new NotImplementedException();
        public INode InsertBefore(INode newChild, INode refChild) => throw new NotImplementedException();
        public INode RemoveChild(INode child) => throw new NotImplementedException();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NotImplementedException();
        public IntPtr AccessibleObject => throw new NotImplementedException();
        public IAttributeCollection Attributes => throw new NotImplementedException();
        public INodeList ChildNodes => throw new NotImplementedException();
        public INode FirstChild => throw new NotImplementedException();
        public INode LastChild => throw new NotImplementedException();
        public string LocalName => throw new NotImplementedException();
        public INode Next => throw new NotImplementedException();
        public IDocument Owner => throw new NotImplementedException();
        public INode Parent => throw new NotImplementedException();
        public INode Previous => throw new NotImplementedException();
        public NodeType Type => throw new NotImplementedException();
        public string Value { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public event NodeEventHandler Click { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler DoubleClick { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler KeyDown { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler KeyPress { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler KeyUp { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseDown { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseEnter { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseLeave { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseMove { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseOver { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler MouseUp { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler OnBlur { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event NodeEventHandler OnFocus { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }
}
