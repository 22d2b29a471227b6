/*
 * Abstracts membership operations: validating credentials, creating accounts with a status result,
 * changing passwords and reporting the minimum password length.
 */
using System.Web.Security;

namespace CustomMembership.Models
{
    public interface IMembershipService
    {
        int MinPasswordLength { get; }

        bool ValidateUser(string userName, string password);
        MembershipCreateStatus CreateUser(string userName, string password, string email);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
    }
}
