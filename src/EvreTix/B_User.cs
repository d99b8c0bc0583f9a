/*
 * Looks up a user by user name and returns only the group number, or null when no row matches.
 */
using System;
using System.Collections.Generic;
using EvreTix.Model;

namespace EvreTix.BLL {
    public class B_User {
        public M_UserInfo GetUserIDByUserName(string userName) {
            List<M_UserInfo> list = DBHelper.Query("SELECT GroupID FROM UserInfo WHERE UserName = @value", userName,
                r => new M_UserInfo { GroupID = Convert.ToInt32(r["GroupID"]) });
            // If several rows match, only the first one read is returned.
            return list.Count > 0 ? list[0] : null;
        }
    }
}
