/*
 * Maps rows of the Users table for LINQ to SQL. Each public property is backed by a private field
 * and bound to the column of the same name.
 */
using System.Data.Linq.Mapping;

namespace CustomMembership.Models
{
    [Table(Name = "Users")]
    public class UserObj
    {
        private int _UserID;
        private string _UserName;
        private string _Password;
        private string _UserEmailAddress;

        /// <summary>
        /// The database assigns UserID, and AutoSync copies the generated value back into this
        /// object once the insert is submitted.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)]
        public int UserID { get { return _UserID; } set { _UserID = value; } }

        [Column]
        public string UserName { get { return _UserName; } set { _UserName = value; } }

        [Column]
        public string Password { get { return _Password; } set { _Password = value; } }

        [Column]
        public string UserEmailAddress { get { return _UserEmailAddress; } set { _UserEmailAddress = value; } }

    }
}
