using System.Web.Mvc;
using Nova.Models;

namespace Nova.Controllers
{
    public class HomeController : Controller
    {
        //la página de inicio muestra el menú de procesos
        public ActionResult Index()
        {
            return View((object)Procesos_ctProcesosActividad.getMenuProcesosPadre());
        }
    }
}
