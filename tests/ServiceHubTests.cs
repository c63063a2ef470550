/*
 * Checks ServiceHub's lifecycle. Services registered as an instance or only by type come back from
 * GetService, while CreateService builds a separate instance. After Reset, Current is null and
 * using it throws InvalidOperationException. Registering one type twice throws ArgumentException.
 * Each test starts with Initialize or Reset because the hub's static state outlives a test.
 */
using System;
using Lorbero.Framework.Components;
using Lorbero.Framework.IO;
using Xunit;

namespace Lorbero.Framework.Tests
{
    // ServiceHub is static: its tests stay in this one class, so that they don't run in parallel.
    public class ServiceHubTests
    {
        [Fact]
        public void RegisteredServicesAreGotBackUntilReset()
        {
            ServiceHub.Initialize();
            ITextFileWriter writer = new TextFileWriter();
            // T is inferred from the variable's static type, ITextFileWriter, so the lookup by
            // that interface finds this instance.
            ServiceHub.Current.RegisterService(writer);
            // No instance is given here: the hub builds one, and the next lines show that
            // GetService returns the same object each time.
            ServiceHub.Current.RegisterService<TextFileWriter>();

            Assert.Same(writer, ServiceHub.Current.GetService<ITextFileWriter>());
            TextFileWriter registered = ServiceHub.Current.GetService<TextFileWriter>();
            Assert.NotNull(registered);
            Assert.Same(registered, ServiceHub.Current.GetService<TextFileWriter>());
            Assert.NotSame(registered, ServiceHub.Current.CreateService<TextFileWriter>());

            ServiceHub.Reset();
            Assert.Null(ServiceHub.Current);
        }

        [Fact]
        public void ContainerNotInitializedThrows()
        {
            ServiceHub.Reset();
            // Although Current reads as null after Reset, the test expects
            // InvalidOperationException rather than NullReferenceException.
            Assert.Throws<InvalidOperationException>(() => ServiceHub.Current.GetService<ITextFileWriter>());
            Assert.Throws<InvalidOperationException>(() => ServiceHub.Current.RegisterService<TextFileWriter>());
        }

        [Fact]
        public void TypeRegisteredTwiceThrows()
        {
            ServiceHub.Initialize();
            ServiceHub.Current.RegisterService<ITextFileWriter>(new TextFileWriter());
            Assert.Throws<ArgumentException>(() => ServiceHub.Current.RegisterService<ITextFileWriter>(new TextFileWriter()));
        }
    }
}
