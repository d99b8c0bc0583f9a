/*
 * Writes a WML card for the single record whose id was posted, under the same navigation bar as
 * the list page. The title and content appear only when that record exists and the log value names
 * a user with GroupID 5 or more. Otherwise the card shows only the navigation bar and gives no
 * explanation.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Wap_Part_Time_Part_TimeInfo : System.Web.UI.Page {
    EvreTix.BLL.B_WapNoverNVedio bnv = new EvreTix.BLL.B_WapNoverNVedio();
    EvreTix.BLL.B_User buser = new EvreTix.BLL.B_User();
    protected void Page_Load(object sender, EventArgs e) {
        Response.Write("<?xml version='1.0' encoding='utf-8' ?>");
        Response.Write("<!DOCTYPE wml PUBLIC \"-//OPENWAVE.COM//DTD WML 1.3//EN\" \"http://www.openwave.com/dtd/wml13.dtd\">");
        Response.Write("<wml>");
        Response.Write("<card id='main' title='" + EvreTix.Components.SiteConfig.SiteInfo.SiteName + "交友社区' >");
        Response.Write("<p align='left'>");
        string log = string.IsNullOrEmpty(Request.Form["log"]) == true ? "" : Request.Form["log"].ToString().Trim();
        // Encoded once and reused in every postfield value attribute below.
        string logField = HttpUtility.HtmlEncode(log);
        Response.Write("<anchor>" + EvreTix.Components.SiteConfig.SiteInfo.SiteName + "<go href=\"/Wap/WapDefault.aspx\" method=\"post\">");
        Response.Write("<postfield name=\"log\" value=\"" + logField + "\"/>");
        Response.Write("</go></anchor> | ");
        Response.Write("<anchor>个人空间<go href=\"/Wap/WapUser.aspx\" method=\"post\">");
        Response.Write("<postfield name=\"log\" value=\"" + logField + "\"/>");
        Response.Write("</go></anchor> | ");
        Response.Write("<anchor>社区论坛<go href=\"/Wap/WapForum/Default.aspx\" method=\"post\">");
        Response.Write("<postfield name=\"log\" value=\"" + logField + "\"/>");
        Response.Write("</go></anchor> | ");
        Response.Write("<anchor>  退出<go href=\"/Wap/OutLogin.aspx\" method=\"post\">");
        Response.Write("<postfield name=\"log\" value=\"" + logField + "\"/>");
        Response.Write("</go>");
        Response.Write("</anchor><br/>");

        Response.Write("<br/>");
        // The id is the one the list page posts with each entry.
        int id = EvreTix.Common.DataConverter.CLng(Request.Form["id"]);
        EvreTix.Model.M_WapNoverNVedio model = bnv.GetSelectByid(id);
        string[] miniStrArr = log.Split('_');
        // This uses the same rule as the list page: the user name is the text before the first
        // underscore. When log has no underscore the lookup is skipped and bmodel stays null.
        EvreTix.Model.M_UserInfo bmodel = miniStrArr.Length > 1 ? buser.GetUserIDByUserName(miniStrArr[0]) : null;
        // All four conditions must hold. A missing record, an Id of 0 or less, an unknown user or
        // a group below 5 each leave the card blank below the navigation bar.
        if (model != null && model.Id > 0 && bmodel != null && bmodel.GroupID >= 5) {
            Response.Write("标题:" + model.Name);
            Response.Write("<br/>内容:" + model.Content);
        }
        // These closing tags are written whether or not the record was shown.
        Response.Write("</p>");
        Response.Write("</card>");
        Response.Write("</wml>");
    }
}
