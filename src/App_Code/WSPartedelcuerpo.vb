' SCRIPT-CALLABLE WEB SERVICE THAT RETURNS EVERY BODY PART AS ID AND NAME, SORTED BY NAME. ORDENA
' HANDS BACK THE COMMAND WITH ITS CONNECTION ALREADY OPEN, AND THE USING BLOCK CLOSES THAT
' CONNECTION WHEN READING ENDS OR FAILS.
Imports System.Data.Odbc
Imports System.Web.Services
Imports System.Web.Script.Services

<WebService(Namespace:="http://tempuri.org/")> _
<ScriptService()> _
Public Class WSPartedelcuerpo
    Inherits System.Web.Services.WebService

    'LISTA DE PARTES DEL CUERPO ORDENADAS POR NOMBRE
    <WebMethod()> _
    Public Function SubPartedelcuerpoDatos() As List(Of Partedelcuerpo)
        Dim lista As New List(Of Partedelcuerpo)
        Dim comando As OdbcCommand = ordena("SELECT idpartedelcuerpo, nombre FROM partedelcuerpo ORDER BY nombre")
        Using comando.Connection
            Dim lector As OdbcDataReader = comando.ExecuteReader()
            While lector.Read()
                ' ORDINALS 0 AND 1 FOLLOW THE SELECT ORDER, AND A NULL NOMBRE MAKES GETSTRING
                ' THROW.
                lista.Add(New Partedelcuerpo With {.idpartedelcuerpo = lector.GetInt32(0), .nombre = lector.GetString(1)})
            End While
        End Using
        Return lista
    End Function
End Class

Public Class Partedelcuerpo
    Public idpartedelcuerpo As Integer
    Public nombre As String
End Class
