/*
 * Handles a message form that checks the entered user name and password against the kullanicilar
 * table, then adds the title and body as a new icerikler row, which Default.aspx lists. The
 * password is never compared as typed: its UTF-8 bytes are hashed with SHA-256 and Base64-encoded,
 * the same form yonetici.aspx writes when it adds a user. A match ends in a redirect to
 * Default.aspx, while a miss or an exception leaves a message in txtuyari. The two link handlers
 * only redirect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using System.Security.Cryptography;

public partial class Default2 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void AccessDataSource1_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
    {
    }
    protected void btnGonder_Click(object sender, EventArgs e)
    {
        
        try
        {
            
            OleDbConnection baglanti = new OleDbConnection();
            baglanti.ConnectionString = "Provider=Microsoft.Jet.OleDb.4.0; Data Source=" + Server.MapPath("~/veriler/veritabani.mdb;");
            baglanti.Open();
            // OleDb binds the ? placeholders by position, so the parameters must be added in the
            // same order as they appear in the query; their names are ignored.
            OleDbCommand sorgu2 = new OleDbCommand("SELECT * From kullanicilar WHERE KULLANICIADI = ? AND KULLANICIPAROLA = ?", baglanti);
            sorgu2.Parameters.AddWithValue("@KULLANICIADI", txtAdGir.Text);
            sorgu2.Parameters.AddWithValue("@KULLANICIPAROLA", Convert.ToBase64String(SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(txtParolaGir.Text))));
            OleDbDataReader okuyucu = sorgu2.ExecuteReader();
            // A single returned row is enough to count as a successful login.
            if (okuyucu.Read())
            {
                // The reader and login connection are closed before a second connection is opened
                // for the insert.
                okuyucu.Close();
                baglanti.Close();
                OleDbConnection mesajgonder = new OleDbConnection();
                mesajgonder.ConnectionString = "Provider=Microsoft.Jet.OleDb.4.0; Data Source=" + Server.MapPath("~/veriler/veritabani.mdb;");
                mesajgonder.Open();
                OleDbCommand cmd2 = new OleDbCommand();
                cmd2.Connection = mesajgonder;
                cmd2.CommandText = "INSERT INTO icerikler(ICERIKKONUSU,ICERIKICERIGI) values(?,?)";
                cmd2.Parameters.AddWithValue("@ICERIKKONUSU", txtMesajBasligi.Text);
                cmd2.Parameters.AddWithValue("@ICERIKICERIGI", txtMesaj.Text);
                OleDbDataReader okuyucu2 = cmd2.ExecuteReader();
                if (okuyucu2.Read())
                {
                    txtuyari.Text = "Başarılı!";
                }
                okuyucu2.Close();
                mesajgonder.Close();
                Response.Redirect("Default.aspx");
            }
            else
            {
                okuyucu.Close();
                baglanti.Close();
                // The empty-field checks run only after the lookup fails, and the name check comes
                // first, so with both fields empty the user-name message is shown.
                if (txtAdGir.Text == "")
                {
                    txtuyari.Text = "Kullanıcı Adı Alanı Boş Bırakılamaz.";
                }
                else
                    
                if (txtParolaGir.Text == "")
                {
                    txtuyari.Text = "Parola Alanı Boş Bırakılamaz.";
                }
                else
                {
                    txtuyari.Text = "Kullanıcı Adı veya Parola Yanlış.";
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception from opening, querying or inserting ends here, and its full text is
            // appended to the warning.
            txtuyari.Text = "Veritabanıyla Bağlantı kurulamadı. Nedeni : " + ex;
        }
    }
    protected void lnkSohbet_Click(object sender, EventArgs e)
    {
        Response.Redirect("Default.aspx");
    }
    protected void lnkYonetici_Click(object sender, EventArgs e)
    {
        Response.Redirect("yonetici.aspx");
    }
}
