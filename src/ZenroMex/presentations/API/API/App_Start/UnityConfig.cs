using AutoMapper;
using IFMS.Handy.BL;
using System;
using Unity;

namespace API
{
    /// <summary>
    /// Specifies the Unity configuration for the main container.
    /// </summary>
    public static class UnityConfig
    {
        #region Unity Container
        /// <summary>
        /// The container is built once, on first access, and shared by the MVC and Web API
        /// activators. Lazy&lt;T&gt; makes that first build thread-safe by default.
        /// </summary>
        private static Lazy<IUnityContainer> container =
          new Lazy<IUnityContainer>(() =>
          {
              var container = new UnityContainer();
              RegisterTypes(container);
              return container;
          });

        /// <summary>
        /// Gets the configured Unity container.
        /// </summary>
        public static IUnityContainer Container => container.Value;

        #endregion

        /// <summary>Registers the type mappings with the Unity container.</summary>
        /// <param name="container">The unity container to configure.</param>
        /// <remarks>There is no need to register concrete types such as controllers or API controllers (unless you want to 
        /// change the defaults), as Unity allows resolving a concrete type even if it was not previously registered.</remarks>
        public static void RegisterTypes(IUnityContainer container)
        {
            // No maps are configured, so the mapper can only map types that need no configuration.
            var config = new MapperConfiguration(cfg =>
            {
            });

            // One mapper instance is shared by every resolve.
            container.RegisterInstance(config.CreateMapper());
            // These registrations have no lifetime manager, so Unity creates a new instance on
            // every resolve, including for each controller.
            container.RegisterType<ICommonBl, CommonBl>();
            container.RegisterType<IIssueTransactionBl, IssueTransactionBl>();
            container.RegisterType<IOtherTransactionBl, OtherTransactionBl>();
            container.RegisterType<IReceiptTransactionBl, ReceiptTransactionBl>();
            container.RegisterType<ISalesOrderIssueBl, SalesOrderIssueBl>();
            container.RegisterType<ISubmitDataBl, SubmitDataBl>();
            container.RegisterType<ISynDataBl, SynDataBl>();
        }
    }
}
