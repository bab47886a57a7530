<%@ Page Language="C#" CodeBehind="yonetici.aspx.cs" Inherits="yonetici" %>
<meta charset="utf-8" />
<form runat="server">
<asp:LinkButton ID="lnkYonetici" runat="server" Text="Sohbet" OnClick="lnkYonetici_Click" /><br />
Kullanıcı Adı <asp:TextBox ID="txteklekullanici" runat="server" /><br />
Parola <asp:TextBox ID="txtekleparola" runat="server" /><br />
<asp:Button ID="btneklekaydet" runat="server" Text="Kaydet" OnClick="btneklekaydet_Click" /><br />
<asp:Button ID="btnsohbetsilmeyiac" runat="server" Text="Silmeyi Aç" OnClick="btnsohbetsilmeyiac_Click" />
<asp:Button ID="btnsohbetsilmeyikapat" runat="server" Text="Silmeyi Kapat" Enabled="false" Visible="false" OnClick="btnsohbetsilmeyikapat_Click" />
<asp:Button ID="btnsilhepsi" runat="server" Text="Tüm Sohbeti Sil" Enabled="false" OnClick="btnsilhepsi_Click" />
<asp:Label ID="Label1" runat="server" /><br />
<asp:LinkButton ID="zfrktnc" runat="server" Text="zfrktnc" OnClick="zfrktnc_Click" />
</form>
