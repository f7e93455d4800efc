using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;

namespace CysaRio.Framework
{
    public interface IServiceLocator
    {
        T GetService<T>();
    }

    /// <summary>
    /// Finds the class registered for an interface and creates a new instance of it on each call.
    /// </summary>
    public class ServiceLocator : IServiceLocator
    {
        private static readonly ServiceLocator instance = new ServiceLocator();
        private readonly Dictionary<Type, Type> services = new Dictionary<Type, Type>();

        private ServiceLocator()
        {
            Register(typeof(IServiceRequest), typeof(ServiceRequest));
            Register(typeof(IServiceResponse), typeof(ServiceResponse));
        }

        public static IServiceLocator Instance()
        {
            return instance;
        }

        public void Register(Type service, Type implementation)
        {
            lock (services) services[service] = implementation;
        }

        /// <summary>
        /// registers every public concrete class of the assembly for each framework interface it implements;
        /// where several classes implement one interface, the one named like the interface without its I wins.
        /// Classes named Mock* are test doubles and are never registered.
        /// </summary>
        public void RegisterAssembly(Assembly assembly)
        {
            var classes = assembly.GetExportedTypes()
                .Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && !t.Name.StartsWith("Mock"))
                .OrderBy(t => t.FullName, StringComparer.Ordinal);
            var chosen = new Dictionary<Type, Type>();
            foreach (var type in classes)
            {
                foreach (var service in type.GetInterfaces().Where(i => i.Namespace != null && i.Namespace.StartsWith("CysaRio.Framework")))
                {
                    if (!chosen.ContainsKey(service) || type.Name == service.Name.Substring(1)) chosen[service] = type;
                }
            }
            foreach (var pair in chosen) Register(pair.Key, pair.Value);
        }

        public T GetService<T>()
        {
            Type implementation;
            lock (services)
            {
                if (!services.TryGetValue(typeof(T), out implementation))
                    throw new InvalidOperationException("No service registered for " + typeof(T).FullName);
            }
            if (implementation.GetConstructor(Type.EmptyTypes) != null) return (T)Activator.CreateInstance(implementation);
            return (T)Activator.CreateInstance(implementation, ConfigurationManager.ConnectionStrings["Db"].ConnectionString);
        }
    }

    /// <summary>
    /// what the host creates to load an assembly of services into the ServiceLocator
    /// </summary>
    public class AssemblyLoader
    {
        public virtual void Load()
        {
            ((ServiceLocator)ServiceLocator.Instance()).RegisterAssembly(GetType().Assembly);
        }
    }
}
