<%@ WebService Language="VB" CodeBehind="~/App_Code/WSPartedelcuerpo.vb" Class="WSPartedelcuerpo" %>
