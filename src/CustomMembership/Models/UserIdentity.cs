/*
 * A FormsIdentity built from a ticket that adds nothing to it.
 */
using System.Web.Security;

namespace CustomMembership.Models {
    public class UserIdentity : FormsIdentity {
        public UserIdentity(FormsAuthenticationTicket ticket) : base(ticket) { }
    }
}
