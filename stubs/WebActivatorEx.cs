// Stand-in for WebActivatorEx (no registry here serves it): the two assembly attributes that App_Start uses, and the
// activation that runs their start methods before Application_Start and their shutdown methods when the application ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;

[assembly: PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), nameof(WebActivatorEx.ActivationManager.Run))]

namespace WebActivatorEx
{
    public abstract class BaseActivationMethodAttribute : Attribute
    {
        protected BaseActivationMethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public Type Type { get; }

        public string MethodName { get; }

        public void InvokeMethod()
        {
            Type.GetMethod(MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : BaseActivationMethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : BaseActivationMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }

    public static class ActivationManager
    {
        private static bool hasRun;

        /// <summary>Runs the start methods of the bin assemblies, and hooks their shutdown methods to the end of the application.</summary>
        public static void Run()
        {
            if (hasRun)
            {
                return;
            }
            hasRun = true;
            var assemblies = BinAssemblies().ToList();
            Invoke<PreApplicationStartMethodAttribute>(assemblies);
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Invoke<ApplicationShutdownMethodAttribute>(assemblies);
        }

        private static IEnumerable<Assembly> BinAssemblies()
        {
            foreach (var file in Directory.GetFiles(HttpRuntime.BinDirectory ?? AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Assembly assembly = null;
                try
                {
                    assembly = Assembly.Load(AssemblyName.GetAssemblyName(file));
                }
                catch (Exception)
                {
                    // not a managed assembly, or one that cannot load here: it declares nothing to run
                }
                if (assembly != null && assembly.GetReferencedAssemblies().Any(a => a.Name == typeof(ActivationManager).Assembly.GetName().Name))
                {
                    yield return assembly;
                }
            }
        }

        private static void Invoke<T>(IEnumerable<Assembly> assemblies) where T : BaseActivationMethodAttribute
        {
            foreach (var attribute in assemblies.SelectMany(a => a.GetCustomAttributes(typeof(T), false).Cast<T>()))
            {
                attribute.InvokeMethod();
            }
        }
    }
}
