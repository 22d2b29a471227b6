/*
 * Handles account requests: register and log on check credentials through the membership service
 * and sign the user in with a forms cookie only when that succeeds. Every action except log off
 * answers with plain text of the outcome. Password change needs an authenticated user and takes
 * the name from the current identity.
 */
using System.Web.Mvc;
using System.Web.Security;
using CustomMembership.Models;

namespace CustomMembership.Controllers {
    public class AccountController : Controller {
        IMembershipService membershipService = new AccountMembershipService();
        IFormsAuthenticationService formsService = new FormsAuthenticationService();

        [HttpPost]
        public ActionResult Register(string userName, string password, string email) {
            MembershipCreateStatus status = membershipService.CreateUser(userName, password, email);
            // Register always asks for a session cookie, not a persistent one.
            if (status == MembershipCreateStatus.Success) formsService.SignIn(userName, false);
            return Content(status.ToString());
        }
        [HttpPost]
        public ActionResult LogOn(string userName, string password, bool rememberMe = false) {
            bool valid = membershipService.ValidateUser(userName, password);
            if (valid) formsService.SignIn(userName, rememberMe);
            return Content(valid.ToString());
        }
        public void LogOff() {
            formsService.SignOut();
        }
        [Authorize, HttpPost]
        public ActionResult ChangePassword(string oldPassword, string newPassword) {
            return Content(membershipService.ChangePassword(User.Identity.Name, oldPassword, newPassword).ToString());
        }
    }
}
