/*
 * Registers MVC routes: requests for .axd handlers are ignored, and api/{controller}/{action} URLs
 * take an optional id and a lang that defaults to "en".
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace API
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            routes.MapRoute(name: "ActionApi", url: "api/{controller}/{action}/{id}/{lang}",
            defaults: new { id = RouteParameter.Optional, lang = "en" }
            );
        }
    }
}
