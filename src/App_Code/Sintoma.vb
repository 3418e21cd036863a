'SINTOMA CON LOS DATOS QUE LEE LA PAGINA
Public Class Sintoma
    Public idsintoma As Integer
    Public descripcion As String
    Public idpartedelcuerpo As Integer
    Public observaciones As String
    Public prioridad As String
    Public mensaje As String
End Class
