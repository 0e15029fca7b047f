using System.Linq;
using System.Web.Mvc;
using Unity.AspNet.Mvc;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(API.UnityMvcActivator), nameof(API.UnityMvcActivator.Start))]
[assembly: WebActivatorEx.ApplicationShutdownMethod(typeof(API.UnityMvcActivator), nameof(API.UnityMvcActivator.Shutdown))]

namespace API
{
    /// <summary>Provides the bootstrapping for integrating Unity with ASP.NET MVC.</summary>
    public static class UnityMvcActivator
    {
        /// <summary>Integrates Unity when the application starts.</summary>
        public static void Start()
        {
            // This runs before Application_Start, through the WebActivatorEx pre-start attribute.
            var container = UnityConfig.Container;

            // Replaces the default attribute filter provider with Unity's, so MVC filter
            // attributes get their dependencies injected. First() throws if the default provider
            // has already been removed.
            FilterProviders.Providers.Remove(FilterProviders.Providers.OfType<FilterAttributeFilterProvider>().First());
            FilterProviders.Providers.Add(new UnityFilterAttributeFilterProvider(container));

            DependencyResolver.SetResolver(new UnityDependencyResolver(container));
        }

        /// <summary>Disposes the Unity container when the application is shut down.</summary>
        public static void Shutdown()
        {
            var container = UnityConfig.Container;
            // This disposes the same shared container that the Web API activator also disposes at
            // shutdown.
            container.Dispose();
        }
    }
}
