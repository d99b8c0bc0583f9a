/*
 * Writes a WML card straight to the response: a navigation bar whose links each re-post the
 * caller's "log" value, then a list of records of the "兼职信息" type. The list appears only when the
 * user name inside log resolves to a user whose GroupID is 5 or more. The user name is the text
 * before the first underscore, and a log without an underscore counts as not logged in. Each
 * listed record links to Part_TimeInfo.aspx with its Id.
 */
using System;
using System.Collections.Generic;
using System.Web;

public partial class Wap_Part_Time_Default : System.Web.UI.Page {
    EvreTix.BLL.B_WapNoverNVedio bnv = new EvreTix.BLL.B_WapNoverNVedio();
    EvreTix.BLL.B_User buser = new EvreTix.BLL.B_User();
    protected void Page_Load(object sender, EventArgs e) {
        Response.Write("<?xml version='1.0' encoding='utf-8' ?>");
        Response.Write("<!DOCTYPE wml PUBLIC \"-//OPENWAVE.COM//DTD WML 1.3//EN\" \"http://www.openwave.com/dtd/wml13.dtd\">");
        Response.Write("<wml>");
        Response.Write("<card id='main' title='" + EvreTix.Components.SiteConfig.SiteInfo.SiteName + "交友社区' >");
        Response.Write("<p align='left'>");
        // A missing or empty form field gives ""; any other value is trimmed.
        string log = string.IsNullOrEmpty(Request.Form["log"]) == true ? "" : Request.Form["log"].ToString().Trim();
        // Encoded once and reused in every postfield, so quotes and angle brackets in log are
        // escaped inside the double-quoted value attributes.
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

        Response.Write("<br/>兼职信息:<br/>");
        // Split never returns null. An empty log gives one element, so Length > 1 needs at least
        // one underscore; for example "u1_x9" gives ["u1","x9"] and looks up "u1".
        string[] miniStrArr = log.Split('_');
        if (miniStrArr != null && miniStrArr.Length > 1) {
            EvreTix.Model.M_UserInfo bmodel = buser.GetUserIDByUserName(miniStrArr[0]);
            // An unknown name (null) and a group below 5 both lead to the refusal message.
            if (bmodel != null && bmodel.GroupID >= 5) {
                // An empty or null result writes nothing under the heading and gives no message.
                List<EvreTix.Model.M_WapNoverNVedio> models = bnv.GetSelectType("兼职信息");
                if (models != null && models.Count > 0) {
                    foreach (EvreTix.Model.M_WapNoverNVedio model in models) {
                        Response.Write("<anchor>" + model.Name + "<go href='Part_TimeInfo.aspx' method='post'>");
                        Response.Write("<postfield name=\"log\" value=\"" + logField + "\"/>");
                        // The detail page reads this id and repeats the same user check itself.
                        Response.Write("<postfield name=\"id\" value=\"" + model.Id + "\"/>");
                        Response.Write("</go></anchor><br/>");
                    }
                }
            }
            else {
                Response.Write("对不起,只有五星级用户才可以查看！ <a href='WapContent.aspx'> 返回</a>");
            }
        }
        else {
            Response.Write("<a href='/Wap/Waplogin.aspx'>您还没登录,请先登录!</a>");
        }
        // These closing tags are written on every branch, so the card stays well formed.
        Response.Write("</p>");
        Response.Write("</card>");
        Response.Write("</wml>");
    }
}
