<%@ Page Language="C#" Inherits="Wap_Part_Time_Default" ContentType="text/vnd.wap.wml" %>
