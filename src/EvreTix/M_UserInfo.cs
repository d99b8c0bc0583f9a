/*
 * Carries a user's group number, the only field B_User fills.
 */
namespace EvreTix.Model {
    public class M_UserInfo {
        public int GroupID { get; set; }
    }
}
