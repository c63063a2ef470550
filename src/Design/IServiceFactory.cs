/*
 * Contract for resolving instances of T by string key and registering key-to-type mappings.
 */
using System;

namespace Lorbero.Framework.Design
{
    public interface IServiceFactory<T> where T : class
    {
        T Resolve(string serviceKey);

        void Register(string serviceKey, Type serviceType);

        void Reset();
    }
}
