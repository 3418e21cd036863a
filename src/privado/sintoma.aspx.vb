' PUTS THE SESSION VALUE USUARIO INTO THE USUARIO CONTROL'S TEXT ON EVERY LOAD.
Partial Class privado_sintoma
    Inherits System.Web.UI.Page

    'MUESTRA EL USUARIO CONECTADO
    Protected Sub Page_Load(ByVal sender As Object, ByVal e As System.EventArgs) Handles Me.Load
        usuario.Text = Session("usuario")
    End Sub
End Class
