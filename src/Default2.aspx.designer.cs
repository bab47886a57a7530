using System.Web.UI.WebControls;

public partial class Default2
{
    protected TextBox txtAdGir;
    protected TextBox txtParolaGir;
    protected TextBox txtMesajBasligi;
    protected TextBox txtMesaj;
    protected Button btnGonder;
    protected Label txtuyari;
    protected LinkButton lnkSohbet;
    protected LinkButton lnkYonetici;
}
