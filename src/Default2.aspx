<%@ Page Language="C#" CodeBehind="Default2.aspx.cs" Inherits="Default2" %>
<meta charset="utf-8" />
<form runat="server">
Kullanıcı Adı <asp:TextBox ID="txtAdGir" runat="server" /><br />
Parola <asp:TextBox ID="txtParolaGir" runat="server" TextMode="Password" /><br />
Mesaj Başlığı <asp:TextBox ID="txtMesajBasligi" runat="server" /><br />
Mesaj <asp:TextBox ID="txtMesaj" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="btnGonder" runat="server" Text="Gönder" OnClick="btnGonder_Click" />
<asp:Label ID="txtuyari" runat="server" /><br />
<asp:LinkButton ID="lnkSohbet" runat="server" Text="Sohbet" OnClick="lnkSohbet_Click" />
<asp:LinkButton ID="lnkYonetici" runat="server" Text="Yönetici" OnClick="lnkYonetici_Click" />
</form>
