/*
 * Serves the signed-in user's tasks as JSON, and the class-level Authorize rejects anonymous
 * requests to every action. UserID looks the user up by name on each read, with a new membership
 * service each time.
 */
using System.Web.Mvc;
using CustomMembership.Models;
using TestMvcApplication.Models;

namespace CustomMembership.Controllers {
    [Authorize]
    public class TasksController : Controller {
        Task tasks = new Task();
        int UserID { get { return new AccountMembershipService().GetUser(User.Identity.Name).UserID; } }

        public ActionResult Index() {
            return Json(tasks.GetTasksByUserID(UserID), JsonRequestBehavior.AllowGet);
        }
        public ActionResult Details(int id) {
            return Json(tasks.GetTaskByTaskID(id), JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        public ActionResult Create(TaskObj task) {
            // The owner comes from the login and overrides any UserID posted with the task.
            task.UserID = UserID;
            tasks.AddTask(task);
            return Json(task);
        }
        [HttpPost]
        public ActionResult Delete(int id) {
            return Json(tasks.DeleteTask(id));
        }
    }
}
