/*
 * Serves an admin page that adds users and can delete the whole chat. A new user's password is
 * stored as the Base64 text of the SHA-256 hash of its UTF-8 bytes, which is the form Default2
 * compares at login. Deleting is two-step: one button arms btnsilhepsi and another disarms it, and
 * only one of those two toggles is visible at a time.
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

public partial class yonetici : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
   }
    protected void lnkYonetici_Click(object sender, EventArgs e)
    {
        Response.Redirect("Default.aspx");
    }
    protected void btneklekaydet_Click(object sender, EventArgs e)
    {
        OleDbConnection baglanti = new OleDbConnection();
        baglanti.ConnectionString = "Provider=Microsoft.Jet.OleDb.4.0; Data Source=" + Server.MapPath("~/veriler/veritabani.mdb;");
        baglanti.Open();
        OleDbCommand komut = new OleDbCommand();
        komut.Connection = baglanti;
        komut.CommandText = "INSERT INTO kullanicilar(KULLANICIADI,KULLANICIPAROLA) values(?,?)";
        komut.Parameters.AddWithValue("@KULLANICIADI", txteklekullanici.Text);
        // The hash must match Default2's exactly, or the new user could not log in there.
        komut.Parameters.AddWithValue("@KULLANICIPAROLA", Convert.ToBase64String(SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(txtekleparola.Text))));
        OleDbDataReader oku;
        oku = komut.ExecuteReader();
        oku.Read();
        oku.Close();
        baglanti.Close();

        // Redirecting to this same page ends the postback with a fresh request.
        Response.Redirect("yonetici.aspx");
    }
    protected void btnsohbetsilmeyiac_Click(object sender, EventArgs e)
    {
        // Arming enables the delete-all button and swaps the visible toggle from open to close.
        btnsilhepsi.Enabled = true;
        btnsohbetsilmeyikapat.Enabled = true;
        btnsohbetsilmeyikapat.Visible = true;
        btnsohbetsilmeyiac.Enabled = false;
        btnsohbetsilmeyiac.Visible = false;
    }
    protected void btnsohbetsilmeyikapat_Click(object sender, EventArgs e)
    {
        // Reverses the arming step, so btnsilhepsi is disabled again until it is reopened.
        btnsilhepsi.Enabled = false;
        btnsohbetsilmeyikapat.Enabled = false;
        btnsohbetsilmeyikapat.Visible = false;
        btnsohbetsilmeyiac.Enabled = true;
        btnsohbetsilmeyiac.Visible = true;
    }
    protected void btnsilhepsi_Click(object sender, EventArgs e)
    {
        OleDbConnection baglanti = new OleDbConnection();
        baglanti.ConnectionString = "Provider=Microsoft.Jet.OleDb.4.0; Data Source=" + Server.MapPath("~/veriler/veritabani.mdb;");
        baglanti.Open();
        OleDbCommand komut = new OleDbCommand();
        komut.Connection = baglanti;
        // Removes every row of icerikler with no condition, emptying the list that Default.aspx
        // shows.
        komut.CommandText = "DELETE * FROM icerikler";
        OleDbDataReader oku;
        oku = komut.ExecuteReader();
        oku.Read();
        oku.Close();
        baglanti.Close();
        Label1.Text = "Tüm sohbet silindi.";
    }
    protected void zfrktnc_Click(object sender, EventArgs e)
    {
        Response.Redirect("http://www.author-site.example");
    }
}
