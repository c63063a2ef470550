/*
 * Maps string keys to types and builds a fresh instance on each Resolve call, with GetService as
 * the overridable creation step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorbero.Framework.Design
{
    public abstract class ServiceFactoryBase<T> : IServiceProvider, IServiceFactory<T> where T : class
    {
        #region Field

        public Dictionary<string, Type> ServiceTypeDictionary;

        #endregion

        #region Constructors

        public ServiceFactoryBase()
        {
            ServiceTypeDictionary = new Dictionary<string, Type>();
        }

        #endregion

        #region Public Methods

        public virtual object GetService(Type serviceType)
        {
            return Activator.CreateInstance(serviceType);
        }

        public virtual T Resolve(string serviceKey)
        {
            if (this.ServiceTypeDictionary.Count > 0)
            {
                // An unknown key falls back to the first entry the dictionary enumerates rather
                // than failing; a null key throws here, but only once something is registered.
                Type serviceType = this.ServiceTypeDictionary.ContainsKey(serviceKey) ? this.ServiceTypeDictionary[serviceKey] : this.ServiceTypeDictionary.FirstOrDefault().Value;

                // Yields null when the created object is not a T.
                return this.GetService(serviceType) as T;
            }
            else
            {
                return default(T);
            }
        }

        public virtual void Register(string serviceKey, Type serviceType)
        {
            // Duplicate or null keys throw.
            this.ServiceTypeDictionary.Add(serviceKey, serviceType);
        }

        public virtual void Reset()
        {
            this.ServiceTypeDictionary = new Dictionary<string, Type>();
        }

        #endregion
    }
}
