/*
 * Base Web API controller that provides a LanguageCode derived from the request's "culture" route
 * value, limited to en-US, vi-VN or ja-JP.
 */
using System.Web.Http;

namespace API.Controllers
{
    public class BaseController : ApiController
    {
        public string LanguageCode
        {
            get
            {
                var language = (string)this.ControllerContext.RouteData.Values["culture"];
                // Any other value, including null when the route has no culture entry, falls to
                // the default and becomes en-US.
                switch (language)
                {
                    case "en-US":
                        language = "en-US";
                        break;
                    case "vi-VN":
                        language = "vi-VN";
                        break;
                    case "ja-JP":
                        language = "ja-JP";
                        break;
                    default:
                        language = "en-US";
                        break;
                }

                return language;
            }
        }
    }
}
