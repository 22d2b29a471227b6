/*
 * Stores accounts as UserObj rows in the table reached through the AppDb connection string, and
 * implements creating, checking and changing passwords over it. Each instance owns one
 * DataContext, and an edit to a fetched user reaches the database only when SubmitChanges runs.
 * Passwords are compared as plain strings.
 */
using System.Configuration;
using System.Data.Linq;
using System.Linq;
using System.Web.Security;

namespace CustomMembership.Models {
    public class AccountMembershipService : IMembershipService {
        Table<UserObj> users;
        DataContext context;
        public AccountMembershipService() {
            context = new DataContext(ConfigurationManager.ConnectionStrings["AppDb"].ConnectionString);
            users = context.GetTable<UserObj>();
        }
        public int MinPasswordLength { get { return 6; } }
        public UserObj GetUser(string userName) {
            // Gives null when no user has the name; SingleOrDefault throws if several do.
            return users.SingleOrDefault(u => u.UserName == userName);
        }
        public bool ValidateUser(string userName, string password) {
            UserObj user = GetUser(userName);
            return user != null && user.Password == password;
        }
        public MembershipCreateStatus CreateUser(string userName, string password, string email) {
            // A null password counts as length zero; with a minimum of 6, "short" (5) fails and
            // "secret1" (7) passes.
            if ((password ?? "").Length < MinPasswordLength) return MembershipCreateStatus.InvalidPassword;
            if (GetUser(userName) != null) return MembershipCreateStatus.DuplicateUserName;
            users.InsertOnSubmit(new UserObj { UserName = userName, Password = password, UserEmailAddress = email });
            context.SubmitChanges();
            return MembershipCreateStatus.Success;
        }
        public bool ChangePassword(string userName, string oldPassword, string newPassword) {
            if (!ValidateUser(userName, oldPassword) || (newPassword ?? "").Length < MinPasswordLength) return false;
            GetUser(userName).Password = newPassword;
            context.SubmitChanges();
            return true;
        }
    }
}
