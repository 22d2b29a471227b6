/*
 * Checks task ordering, lookup and single deletion, then the account rules on password length,
 * duplicate names and old passwords.
 */
using System;
using System.Linq;
using System.Web.Security;
using CustomMembership.Models;
using TestMvcApplication.Models;
using Xunit;

public class Tests {
    [Fact]
    public void TasksComeNewestFirstAndDeleteOnce() {
        var tasks = new Task();
        var older = new TaskObj { UserID = 7, TaskDateTime = new DateTime(2026, 12, 20) };
        tasks.AddTask(older);
        tasks.AddTask(new TaskObj { UserID = 7, TaskDateTime = new DateTime(2026, 12, 24) });
        // Tasks must come newest first: the 24th before the 20th.
        Assert.Equal(new[] { 24, 20 }, tasks.GetTasksByUserID(7).Select(t => t.TaskDateTime.Day));
        // The lookup must return the very object that was added, whose TaskID was filled in on
        // insert.
        Assert.Same(older, tasks.GetTaskByTaskID(older.TaskID));
        Assert.True(tasks.DeleteTask(older.TaskID));
        // Deleting an ID that is already gone must report false.
        Assert.False(tasks.DeleteTask(older.TaskID));
    }

    [Fact]
    public void AccountsRefuseShortPasswordsDuplicatesAndWrongOldPasswords() {
        var members = new AccountMembershipService();
        Assert.Equal(MembershipCreateStatus.InvalidPassword, members.CreateUser("ann", "short", "a@x"));
        Assert.Equal(MembershipCreateStatus.Success, members.CreateUser("ann", "secret1", "a@x"));
        Assert.Equal(MembershipCreateStatus.DuplicateUserName, members.CreateUser("ann", "secret2", "b@x"));
        // A wrong old password must be refused and leave "secret1" in place for the next change.
        Assert.False(members.ChangePassword("ann", "wrong1", "secret2"));
        Assert.True(members.ChangePassword("ann", "secret1", "secret2"));
        Assert.True(members.ValidateUser("ann", "secret2"));
        Assert.False(members.ValidateUser("ann", "secret1"));
    }
}
