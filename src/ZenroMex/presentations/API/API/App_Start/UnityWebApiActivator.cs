using System.Web.Http;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(API.UnityWebApiActivator), nameof(API.UnityWebApiActivator.Start))]
[assembly: WebActivatorEx.ApplicationShutdownMethod(typeof(API.UnityWebApiActivator), nameof(API.UnityWebApiActivator.Shutdown))]

namespace API
{
    /// <summary>Provides the bootstrapping for integrating Unity with WebApi when it is hosted in ASP.NET</summary>
    public static class UnityWebApiActivator
    {
        /// <summary>Integrates Unity when the application starts.</summary>
        public static void Start()
        {
            var container = UnityConfig.Container;

            // The resolver wraps the shared container, so Web API controllers get the same
            // registrations as MVC.
            var resolver = new UnityResolver(container);

            // Create and assign the dependency resolver for Web API to use.
            GlobalConfiguration.Configuration.DependencyResolver = resolver;
        }

        /// <summary>Disposes the Unity container when the application is shut down.</summary>
        public static void Shutdown()
        {
            var container = UnityConfig.Container;
            container.Dispose();
        }
    }
}
