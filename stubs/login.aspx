<%@ Page Language="VB" %>
<%-- Stand-in for the sign-in screen of the larger program: a name, no password, no users table. --%>
<script runat="server">
    'GUARDA EL USUARIO EN LA SESION Y ENTRA A SINTOMAS
    Protected Sub btningresar_Click(ByVal sender As Object, ByVal e As System.EventArgs)
        Session("usuario") = txtusuario.Text
        Response.Redirect("privado/sintoma.aspx")
    End Sub
</script>
<!doctype html>
<html lang="en">
<head><meta charset="utf-8"/><title>Ingreso</title></head>
<body>
<form id="formulario" runat="server">
    <label>USUARIO</label>
    <asp:TextBox id="txtusuario" runat="server" />
    <asp:Button id="btningresar" runat="server" Text="Ingresar" OnClick="btningresar_Click" />
</form>
</body>
</html>
