using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.WebPages.Razor;

namespace Nova
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            // Mono has no System.Web.Helpers, which the Razor host imports into every view.
            RazorBuildProvider.CompilingPath += (sender, e) => e.Host.NamespaceImports.Remove("System.Web.Helpers");
        }
    }
}
