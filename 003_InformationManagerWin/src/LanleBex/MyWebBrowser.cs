using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanleBex.Web
{
    /// <summary>
    /// A web browser that tells the page what it may download (DLCTL flags), and scrolls to anchors.
    /// </summary>
    public class MyWebBrowser : WebBrowser
    {
        /// <summary>
        /// The DLCTL flags the browser downloads with (images, scripts, ActiveX...).
        /// </summary>
        public int DownloadControlFlags { get; set; }

        protected override WebBrowserSiteBase CreateWebBrowserSiteBase()
        {
            return new DownloadControlSite(this);
        }

        /// <summary>
        /// Scrolls the page to the anchor named with the number and returns whether there was one.
        /// </summary>
        public bool WebbrowserScrollToAnchor(int anchor)
        {
            if (Document == null)
            {
                return false;
            }
            foreach (HtmlElement element in Document.GetElementsByTagName("a"))
            {
                if (element.Name == anchor.ToString() || element.GetAttribute("name") == anchor.ToString())
                {
                    element.ScrollIntoView(true);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The site answers the page's ambient DLCONTROL question with the browser's flags.
        /// </summary>
        [ComVisible(true)]
        protected class DownloadControlSite : WebBrowserSite
        {
            private readonly MyWebBrowser _browser;

            public DownloadControlSite(MyWebBrowser browser) : base(browser)
            {
                _browser = browser;
            }

            [DispId(-5512)]
            public int AmbientDownloadControl
            {
                get { return _browser.DownloadControlFlags; }
            }
        }
    }
}
