<%@ Page Language="C#" Inherits="Wap_Part_Time_Part_TimeInfo" ContentType="text/vnd.wap.wml" %>
