using System.Web.UI.WebControls;

public partial class yonetici
{
    protected LinkButton lnkYonetici;
    protected TextBox txteklekullanici;
    protected TextBox txtekleparola;
    protected Button btneklekaydet;
    protected Button btnsohbetsilmeyiac;
    protected Button btnsohbetsilmeyikapat;
    protected Button btnsilhepsi;
    protected Label Label1;
    protected LinkButton zfrktnc;
}
