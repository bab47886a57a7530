<%@ Page Language="C#" CodeBehind="Default.aspx.cs" Inherits="_Default" %>
<%@ Register TagPrefix="cc1" Namespace="SiteUtils" Assembly="sohbet" %>
<meta charset="utf-8" />
<asp:Repeater ID="ds" runat="server">
<ItemTemplate><p><b><%# Eval("ICERIKKONUSU") %></b><br /><%# Eval("ICERIKICERIGI") %></p></ItemTemplate>
</asp:Repeater>
<cc1:CollectionPager ID="Sayfalama" runat="server" />
