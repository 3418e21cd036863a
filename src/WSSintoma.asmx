<%@ WebService Language="VB" CodeBehind="~/App_Code/WSSintoma.vb" Class="WSSintoma" %>
