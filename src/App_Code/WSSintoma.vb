' SCRIPT-CALLABLE WEB SERVICE TO SEARCH, READ, INSERT, UPDATE AND DELETE SYMPTOMS. THE READS BUILD
' SINTOMA OBJECTS STRAIGHT FROM A READER. THE WRITES GO THROUGH EJECUTA, WHICH RETURNS ONE SINTOMA
' CARRYING EITHER A SUCCESS MESSAGE OR THE DATABASE ERROR TEXT. EVERY VALUE TRAVELS THROUGH ORDENA
' AS A POSITIONAL ? PARAMETER, SO THE ORDER OF THE VALUES MUST MATCH THE PLACEHOLDERS.
Imports System.Data.Odbc
Imports System.Web.Services
Imports System.Web.Script.Services

<WebService(Namespace:="http://tempuri.org/")> _
<ScriptService()> _
Public Class WSSintoma
    Inherits System.Web.Services.WebService

    'SINTOMAS QUE CONTIENEN EL TEXTO BUSCADO, PARA EL AUTOCOMPLETAR
    <WebMethod()> _
    Public Function ConsultaSintoma(ByVal busqueda As String) As List(Of Sintoma)
        Dim lista As New List(Of Sintoma)
        ' BOTH SIDES ARE LOWERCASED, SO "CABEZA" MATCHES "DOLOR DE CABEZA" ANYWHERE IN THE TEXT.
        ' ONLY ID AND DESCRIPTION ARE FILLED.
        Dim comando As OdbcCommand = ordena("SELECT idsintoma, descripcion FROM sintoma WHERE strpos(lower(descripcion), lower(?)) > 0 ORDER BY descripcion", busqueda)
        Using comando.Connection
            Dim lector As OdbcDataReader = comando.ExecuteReader()
            While lector.Read()
                lista.Add(New Sintoma With {.idsintoma = lector.GetInt32(0), .descripcion = lector.GetString(1)})
            End While
        End Using
        Return lista
    End Function

    'DATOS DEL SINTOMA SELECCIONADO
    <WebMethod()> _
    Public Function SintomaBuscar(ByVal idsintoma As Integer) As List(Of Sintoma)
        Dim lista As New List(Of Sintoma)
        Dim comando As OdbcCommand = ordena("SELECT descripcion, idpartedelcuerpo, observaciones, prioridad FROM sintoma WHERE idsintoma = ?", idsintoma)
        Using comando.Connection
            Dim lector As OdbcDataReader = comando.ExecuteReader()
            While lector.Read()
                ' AN UNKNOWN ID GIVES AN EMPTY LIST. OBSERVACIONES AND PRIORIDAD ARE READ BY NAME,
                ' AND TOSTRING TURNS A NULL INTO AN EMPTY STRING. A NULL DESCRIPCION WOULD MAKE
                ' GETSTRING THROW.
                lista.Add(New Sintoma With {.descripcion = lector.GetString(0), .idpartedelcuerpo = lector.GetInt32(1), _
                    .observaciones = lector("observaciones").ToString(), .prioridad = lector("prioridad").ToString()})
            End While
        End Using
        Return lista
    End Function

    'GUARDA UN SINTOMA NUEVO
    <WebMethod()> _
    Public Function SintomaGuardar(ByVal descripcion As String, ByVal idpartedelcuerpo As Integer, ByVal idsubpartedelcuerpo As Integer, ByVal prioridad As String, _
                                   ByVal femenino As Integer, ByVal masculino As Integer, ByVal observaciones As String) As List(Of Sintoma)
        ' RETURNING IDSINTOMA GIVES EJECUTA A SCALAR, SO THE NEW ID COMES BACK IN THE RESULT.
        Dim lista As List(Of Sintoma) = ejecuta("INSERT INTO sintoma (descripcion, idpartedelcuerpo, idsubpartedelcuerpo, prioridad, femenino, masculino, observaciones) " & _
            "VALUES (?, ?, ?, ?, ?, ?, ?) RETURNING idsintoma", "Síntoma guardado correctamente", _
            descripcion, idpartedelcuerpo, idsubpartedelcuerpo, prioridad, femenino, masculino, observaciones)
        ' EJECUTA ALWAYS RETURNS ONE ELEMENT, SO INDEX 0 EXISTS EVEN AFTER AN ERROR.
        lista(0).descripcion = descripcion
        Return lista
    End Function

    'ACTUALIZA EL SINTOMA SELECCIONADO
    <WebMethod()> _
    Public Function SintomaActualizar(ByVal descripcion As String, ByVal idpartedelcuerpo As Integer, ByVal prioridad As String, ByVal idsintoma As Integer, ByVal observaciones As String) As List(Of Sintoma)
        ' THE VALUES ARE PASSED IN PLACEHOLDER ORDER, NOT SIGNATURE ORDER. IDSINTOMA GOES LAST FOR
        ' THE WHERE.
        Return ejecuta("UPDATE sintoma SET descripcion = ?, idpartedelcuerpo = ?, prioridad = ?, observaciones = ? WHERE idsintoma = ?", _
            "Síntoma actualizado correctamente", descripcion, idpartedelcuerpo, prioridad, observaciones, idsintoma)
    End Function

    'ELIMINA EL SINTOMA SELECCIONADO
    <WebMethod()> _
    Public Function SintomaEliminar(ByVal idsintoma As Integer) As List(Of Sintoma)
        Return ejecuta("DELETE FROM sintoma WHERE idsintoma = ?", "Síntoma eliminado correctamente", idsintoma)
    End Function

    'EJECUTA LA ORDEN Y DEVUELVE EL MENSAJE, O EL ERROR DE LA BASE
    Private Function ejecuta(ByVal sql As String, ByVal mensaje As String, ByVal ParamArray valores() As Object) As List(Of Sintoma)
        Dim resultado As New Sintoma With {.mensaje = mensaje}
        Try
            ' THE ARRAY IS PASSED ON AS THE PARAMARRAY ITSELF, SO EACH VALUE BECOMES ONE
            ' PARAMETER.
            Dim comando As OdbcCommand = ordena(sql, valores)
            Using comando.Connection
                ' UPDATE AND DELETE RETURN NO ROWS, SO THE SCALAR IS NOTHING AND IDSINTOMA STAYS
                ' 0.
                resultado.idsintoma = comando.ExecuteScalar()
            End Using
        Catch ex As OdbcException
            ' ONLY ODBC ERRORS ARE CAUGHT, AND THEIR TEXT REPLACES THE SUCCESS MESSAGE.
            resultado.mensaje = "ERROR: " & ex.Message
        End Try
        Return New List(Of Sintoma) From {resultado}
    End Function
End Class
