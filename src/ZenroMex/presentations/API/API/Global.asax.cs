/*
 * Runs startup registration in order: MVC areas, then Web API configuration, then MVC routes. As a
 * result, Web API routes sit earlier in the shared route table.
 */
using System;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using LANBENEX.Framework.Components.Helpers;

namespace API
{
    public class Global : System.Web.HttpApplication
    {
        private void Application_Start(object sender, EventArgs e)
        {
            try
            {
                AreaRegistration.RegisterAllAreas();

                GlobalConfiguration.Configure(WebApiConfig.Register);

                RouteConfig.RegisterRoutes(RouteTable.Routes);
            }
            catch(Exception ex)
            {
                // A failure is logged, not rethrown. Any later registrations are skipped, and the
                // application keeps starting.
                string errorMessage = string.Empty;
                LogHelper.CreateErrorMessage(ex, "Global", "Application_Start", ref errorMessage);
                LogHelper.GetStringError(ex, "Global", "Application_Start", errorMessage);
            }
        }
    }
}
