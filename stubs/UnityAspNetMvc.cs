// Stand-in for Unity.AspNet.Mvc (no registry here serves it): MVC's dependency resolver and filter provider over a Unity container.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace Unity.AspNet.Mvc
{
    public class UnityDependencyResolver : IDependencyResolver
    {
        private readonly IUnityContainer container;

        public UnityDependencyResolver(IUnityContainer container)
        {
            this.container = container;
        }

        public object GetService(Type serviceType)
        {
            if (typeof(IController).IsAssignableFrom(serviceType) || container.IsRegistered(serviceType))
            {
                return container.Resolve(serviceType);
            }
            return null;
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return container.ResolveAll(serviceType);
        }
    }

    public class UnityFilterAttributeFilterProvider : FilterAttributeFilterProvider
    {
        private readonly IUnityContainer container;

        public UnityFilterAttributeFilterProvider(IUnityContainer container)
        {
            this.container = container;
        }

        protected override IEnumerable<FilterAttribute> GetControllerAttributes(ControllerContext controllerContext, ActionDescriptor actionDescriptor)
        {
            return BuildUp(base.GetControllerAttributes(controllerContext, actionDescriptor));
        }

        protected override IEnumerable<FilterAttribute> GetActionAttributes(ControllerContext controllerContext, ActionDescriptor actionDescriptor)
        {
            return BuildUp(base.GetActionAttributes(controllerContext, actionDescriptor));
        }

        private IEnumerable<FilterAttribute> BuildUp(IEnumerable<FilterAttribute> attributes)
        {
            var list = attributes.ToList();
            foreach (var attribute in list)
            {
                container.BuildUp(attribute.GetType(), attribute);
            }
            return list;
        }
    }
}
