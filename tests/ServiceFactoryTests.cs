/*
 * Checks ServiceFactoryBase through an empty subclass. Each registered key must resolve to a new
 * instance of its type, and an unknown key gives a JsonSerializationService. Registering a key
 * again throws, and Reset clears the factory.
 */
using System;
using Lorbero.Framework.Design;
using Lorbero.Framework.Serialization;
using Xunit;

namespace Lorbero.Framework.Tests
{
    public class ServiceFactoryTests
    {
        private class SerializationServiceFactory : ServiceFactoryBase<ISerializationService>
        {
        }

        [Fact]
        public void KeysResolveToNewInstancesOfTheirTypes()
        {
            IServiceFactory<ISerializationService> factory = new SerializationServiceFactory();
            factory.Register("json", typeof(JsonSerializationService));
            factory.Register("xml", typeof(XmlSerializationSerivce));

            Assert.IsType<JsonSerializationService>(factory.Resolve("json"));
            Assert.IsType<XmlSerializationSerivce>(factory.Resolve("xml"));
            // Two calls for one key give different objects, so Resolve creates instead of caching.
            Assert.NotSame(factory.Resolve("xml"), factory.Resolve("xml"));
            Assert.IsType<JsonSerializationService>(factory.Resolve("unknown"));
            Assert.Throws<ArgumentException>(() => factory.Register("xml", typeof(JsonSerializationService)));

            factory.Reset();
            // After Reset even "json" resolves to null, so the unknown-key result goes too.
            Assert.Null(factory.Resolve("json"));
        }
    }
}
