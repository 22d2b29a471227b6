/*
 * Abstracts signing a user in, optionally with a persistent cookie, and signing out.
 */
using System.Web.Security;

namespace CustomMembership.Models {
    public interface IFormsAuthenticationService {
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
