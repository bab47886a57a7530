/*
 * On every request, including postbacks, reads all rows of the icerikler table from the Access
 * database under ~/veriler into a DataTable, keeps it in session state, and hands its default view
 * to the Sayfalama pager, which feeds only the current page of rows to the ds repeater.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;

public partial class _Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
            OleDbConnection baglanti = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source=" + Server.MapPath("~/veriler/veritabani.mdb;"));
            baglanti.Open();
            OleDbCommand sorgu = new OleDbCommand("SELECT * From icerikler", baglanti);
            OleDbDataAdapter da = new OleDbDataAdapter(sorgu);
            DataTable dt = new DataTable();
            da.Fill(dt);
            baglanti.Close();
            // The full table is stored under the session key "table", so it is replaced on each
            // load.
            Session["table"] = dt;

            //////////////////////////////COLLETİONPAGER///////////////////////////////////////////////
            Sayfalama.DataSource = dt.DefaultView;
            //COLLECTIONPAGER ve Repeater Bağlantısı Gerçekleşiyor.
            Sayfalama.BindToControl = ds;

            // The repeater is given the pager's paged slice of dt.DefaultView rather than the
            // whole table, so only the rows of the selected page are rendered.
            ds.DataSource = Sayfalama.DataSourcePaged;
            ds.DataBind();

            //////////////////////////////COLLETİONPAGER///////////////////////////////////////////////
    }
}
