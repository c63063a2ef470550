/*
 * Holds one process-wide ServiceContainer and adds extension methods that register and fetch
 * services keyed by their type. Current stays null until Initialize runs and returns to null after
 * Reset. Callers must call Initialize before passing Current to GetService or RegisterService,
 * because both throw InvalidOperationException on a null container.
 */
using System;
using System.ComponentModel.Design;

namespace Lorbero.Framework.Components
{
    public static class ServiceHub
    {
        private static ServiceContainer current;

        static void serviceContainerNullCheck(ServiceContainer thisContainer)
        {
            if (thisContainer == null)
            {
                throw new InvalidOperationException("ServiceContainer is not initialized. ");
            }
        }

        public static ServiceContainer Current
        {
            get
            {
                return current;
            }
        }

        public static void Initialize()
        {
            // Replaces any earlier container, so services registered before a second call can no
            // longer be reached through Current.
            current = new ServiceContainer();
        }

        public static void Reset()
        {
            current = null;
        }

        public static T GetService<T>(this ServiceContainer serviceContainer)
        {
            serviceContainerNullCheck(serviceContainer);

            return (T)serviceContainer.GetService(typeof(T));
        }
        public static void RegisterService<T>(this ServiceContainer serviceContainer, T serviceInstance) where T : class
        {
            serviceContainerNullCheck(serviceContainer);

            // Registering a second service for the same T throws, because ServiceContainer rejects
            // duplicate service types.
            serviceContainer.AddService(typeof(T), serviceInstance);
        }
        public static void RegisterService<T>(this ServiceContainer serviceContainer) where T : class, new()
        {
            serviceContainerNullCheck(serviceContainer);
            // The instance is created here, at registration, and stored; each later GetService<T>
            // returns that same object.
            serviceContainer.AddService(typeof(T), ServiceCreatorCallback(serviceContainer, typeof(T)));
        }
        private static object ServiceCreatorCallback(IServiceContainer container, Type serviceType)
        {
            return Activator.CreateInstance(serviceType);
        }
        public static T CreateService<T>(this ServiceContainer serviceContainer) where T : class, new()
        {
            return (T)Activator.CreateInstance(typeof(T));
        }
    }
}
