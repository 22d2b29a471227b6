/*
 * Maps a row of the Tasks table: a task with its owner's user ID and a date and time.
 */
using System;
using System.Data.Linq.Mapping;

namespace TestMvcApplication.Models
{
    [Table(Name = "Tasks")]
    public class TaskObj
    {
        private int _TaskID;
        private int _UserID;
        private DateTime _TaskDateTime;

        /// <summary>
        /// The database assigns TaskID, and AutoSync writes it back to the object on insert.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)]
        public int TaskID { get { return _TaskID; } set { _TaskID = value; } }

        [Column]
        public int UserID { get { return _UserID; } set { _UserID = value; } }

        [Column]
        public DateTime TaskDateTime { get { return _TaskDateTime; } set { _TaskDateTime = value; } }
    }
}
