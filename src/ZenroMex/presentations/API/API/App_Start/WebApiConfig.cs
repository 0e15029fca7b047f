/*
 * Configures Web API. It enables attribute routes and adds the conventional
 * api/{controller}/{action}/{id} route. It also drops application/xml from the XML formatter, so
 * requests asking for that type get JSON.
 */
using System.Linq;
using System.Net.Http.Headers;
using System.Web.Http;

namespace API
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );

            //Just use JSON format output GET http result.
            var appXmlType = config.Formatters.XmlFormatter.SupportedMediaTypes.FirstOrDefault(t => t.MediaType == "application/xml");
            // If no entry matches, appXmlType is null, and Remove returns false without changing
            // the list.
            config.Formatters.XmlFormatter.SupportedMediaTypes.Remove(appXmlType);
        }
    }
}
