Imports System.Data.Odbc
Imports System.Web.Configuration

Public Module Conexion
    'ABRE LA CONEXION A LA BASE Y PREPARA LA ORDEN CON SUS VALORES COMO PARAMETROS
    Public Function ordena(ByVal sql As String, ByVal ParamArray valores() As Object) As OdbcCommand
        Dim comando As New OdbcCommand(sql, New OdbcConnection(WebConfigurationManager.ConnectionStrings("clinica").ConnectionString))
        For Each valor As Object In valores
            comando.Parameters.AddWithValue("", valor)
        Next
        comando.Connection.Open()
        Return comando
    End Function
End Module
