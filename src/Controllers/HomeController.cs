/*
 * Lists the stored messages on a get. On a post it stores the message and redirects back to the
 * list, so reloading the page does not post it again.
 */
using System.Web.Mvc;
using MvcApplication4.Interfaces;

namespace MvcApplication4.Controllers
{
    public class HomeController : Controller
    {
        private readonly ISimpleStorage _storage = new SimpleStorageTable();

        public ActionResult Index()
        {
            return View(_storage.Messages);
        }

        [HttpPost]
        public ActionResult Index(string message)
        {
            _storage.AddMessage(message);
            return RedirectToAction("Index");
        }
    }
}
