<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Redeem_addRedeemManagementShopLink.aspx.cs" Inherits="Redeem_addRedeemManagementShopLink" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Redeem Shop Link</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Label ID="lbBackMainPage" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate>
                <asp:Label ID="Label1" runat="server" Text="Shops" />
                <asp:CheckBoxList ID="chkListShopLink" runat="server" />
                <span id="lbValidate" runat="server"></span>
                <asp:Button ID="btnAddData" runat="server" Text="Save" OnClick="btnAddData_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
