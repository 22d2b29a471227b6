/*
 * Reads and writes TaskObj rows through a LINQ to SQL DataContext built from the AppDb connection
 * string. Each Task instance owns one context. Inserts and deletes are submitted right away, and
 * queries are translated to SQL.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Linq;
using System.Linq;
using System.Web;

namespace TestMvcApplication.Models
{
    public class Task
    {
        Table<TaskObj> taskList;
        DataContext context;
        public Task()
        {
            String DBString = ConfigurationManager.ConnectionStrings["AppDb"].ConnectionString;
            context = new DataContext(DBString);
            taskList = context.GetTable<TaskObj>();
        }
        public IEnumerable<TaskObj> GetTasksByUserID(int userID)
        {
            // Deferred: the query runs only when the result is enumerated, and returns newest
            // tasks first.
            return taskList.Where(t => t.UserID == userID).OrderByDescending(t => t.TaskDateTime);
        }
        public TaskObj GetTaskByTaskID(int taskID)
        {
            // Returns null when no task matches. More than one match throws.
            return taskList.SingleOrDefault(t => t.TaskID == taskID);
        }
        public bool AddTask(TaskObj task)
        {
            taskList.InsertOnSubmit(task);
            context.SubmitChanges();
            // Always returns true, and failures show up as exceptions from SubmitChanges.
            return true;
        }

        public bool DeleteTask(int id)
        {
            TaskObj task = taskList.SingleOrDefault(t => t.TaskID == id);
            if (task != null)
            {
                taskList.DeleteOnSubmit(task);
                context.SubmitChanges();
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
