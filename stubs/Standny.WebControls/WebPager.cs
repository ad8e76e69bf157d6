// Stand-in for the third-party library Standny.WebControls (its pager control WebPager),
// written for this project: only the members the site uses, with its own code.
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Standny.WebControls
{
    /// <summary>
    /// Pager control. Page numbers are 1-based. It renders "first / previous / numbers / next /
    /// last" links that post back to this control and raise PageChanged with the chosen page.
    /// It renders nothing while Enabled is false.
    /// </summary>
    [DefaultEvent("PageChanged")]
    [ToolboxData("<{0}:WebPager runat=\"server\"></{0}:WebPager>")]
    public class WebPager : WebControl, IPostBackEventHandler
    {
        public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

        public class PageChangedEventArgs : EventArgs
        {
            private readonly int newPageIndex;
            public PageChangedEventArgs(int newPageIndex)
            {
                this.newPageIndex = newPageIndex;
            }
            public int NewPageIndex
            {
                get { return newPageIndex; }
            }
        }

        private static readonly object EventPageChanged = new object();

        public event PageChangedEventHandler PageChanged
        {
            add { Events.AddHandler(EventPageChanged, value); }
            remove { Events.RemoveHandler(EventPageChanged, value); }
        }

        public WebPager() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>Total number of records.</summary>
        public int RecordCount
        {
            get { object o = ViewState["RecordCount"]; return o == null ? 0 : (int)o; }
            set { ViewState["RecordCount"] = value; }
        }

        /// <summary>Records per page (10 by default).</summary>
        public int PageSize
        {
            get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
            set { ViewState["PageSize"] = value; }
        }

        /// <summary>The current page, from 1.</summary>
        public int CurrentPageIndex
        {
            get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        /// <summary>Number of pages for RecordCount and PageSize (at least 1).</summary>
        public int PageCount
        {
            get
            {
                int size = PageSize > 0 ? PageSize : 10;
                return Math.Max(1, (RecordCount + size - 1) / size);
            }
        }

        protected virtual void OnPageChanged(PageChangedEventArgs e)
        {
            PageChangedEventHandler handler = (PageChangedEventHandler)Events[EventPageChanged];
            if (handler != null)
                handler(this, e);
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int page;
            if (!int.TryParse(eventArgument, out page))
                return;
            page = Math.Min(Math.Max(page, 1), PageCount);
            OnPageChanged(new PageChangedEventArgs(page));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!Enabled)
                return;
            base.Render(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int current = Math.Min(Math.Max(CurrentPageIndex, 1), PageCount);
            int last = PageCount;
            writer.Write("共" + RecordCount + "条记录 第" + current + "/" + last + "页 ");
            RenderLink(writer, "首页", 1, current > 1);
            RenderLink(writer, "上一页", current - 1, current > 1);
            int from = Math.Max(1, current - 4);
            int to = Math.Min(last, from + 9);
            for (int i = from; i <= to; i++)
                RenderLink(writer, "[" + i + "]", i, i != current);
            RenderLink(writer, "下一页", current + 1, current < last);
            RenderLink(writer, "尾页", last, current < last);
        }

        private void RenderLink(HtmlTextWriter writer, string text, int page, bool active)
        {
            if (active && Page != null)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Href,
                    Page.ClientScript.GetPostBackClientHyperlink(this, page.ToString(), true));
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(text);
                writer.RenderEndTag();
            }
            else
            {
                writer.Write(text);
            }
            writer.Write(" ");
        }
    }
}
