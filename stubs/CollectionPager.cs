// Stand-in for the CollectionPager control: ten rows a page, ?Page= picks one, a link to each.
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SiteUtils
{
    public class CollectionPager : Control
    {
        public DataView DataSource { get; set; }
        public Control BindToControl { get; set; }

        public PagedDataSource DataSourcePaged
        {
            get
            {
                int sayfa;
                int.TryParse(Page.Request.QueryString["Page"], out sayfa);
                PagedDataSource sayfali = new PagedDataSource();
                sayfali.DataSource = DataSource;
                sayfali.AllowPaging = true;
                sayfali.PageSize = 10;
                sayfali.CurrentPageIndex = sayfa > 1 ? sayfa - 1 : 0;
                return sayfali;
            }
        }
        protected override void Render(HtmlTextWriter yazici)
        {
            for (int i = 1, son = DataSourcePaged.PageCount; i <= son; i++)
            {
                yazici.Write("<a href=\"?Page={0}\">{0}</a> ", i);
            }
        }
    }
}
