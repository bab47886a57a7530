using System.Web.UI.WebControls;

public partial class _Default
{
    protected Repeater ds;
    protected SiteUtils.CollectionPager Sayfalama;
}
