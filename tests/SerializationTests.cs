/*
 * Round-trips a Settings object through the JSON service and the Serialization namespace's XML
 * service. It also round-trips one through the XML namespace's file service. Every service must
 * read a missing or malformed file as false with a null result, not throw. Two classes named
 * XmlSerializationSerivce exist, one in each namespace, so the code qualifies each use by
 * namespace.
 */
using System.IO;
using Lorbero.Framework.Serialization;
using Lorbero.Framework.XML;
using Xunit;

namespace Lorbero.Framework.Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// This nested type is distinct from the example's Settings; its Name and Count are the
        /// values each round trip compares.
        /// </summary>
        public class Settings
        {
            public string Name { get; set; }

            public int Count { get; set; }
        }

        [Fact]
        public void ServicesWriteAndReadBackAnObject()
        {
            // The Serialization prefix chooses that namespace's class over Lorbero.Framework.XML's
            // class of the same name.
            foreach (ISerializationService service in new ISerializationService[] { new JsonSerializationService(), new Serialization.XmlSerializationSerivce() })
            {
                // GetTempFileName creates an empty file, so WriteToFile must write over an
                // existing file.
                string path = Path.GetTempFileName();
                Settings read;

                Assert.True(service.WriteToFile(path, new Settings { Name = "name", Count = 2 }));
                Assert.True(service.ReadFromFile(path, out read));
                Assert.Equal("name", read.Name);
                Assert.Equal(2, read.Count);
            }
        }

        [Fact]
        public void ServicesReadMissingOrMalformedFilesAsFalse()
        {
            string malformed = Path.GetTempFileName();
            // The text is invalid both as JSON and as XML, so one file serves both services.
            File.WriteAllText(malformed, "{<not an object");
            foreach (ISerializationService service in new ISerializationService[] { new JsonSerializationService(), new Serialization.XmlSerializationSerivce() })
            {
                Settings read;
                // The suffix names a file that was never created; read must still come back null.
                Assert.False(service.ReadFromFile(malformed + ".missing", out read));
                Assert.Null(read);
                Assert.False(service.ReadFromFile(malformed, out read));
                Assert.Null(read);
            }
        }

        [Fact]
        public void XmlFilesWriteReadAndRejectMalformedXml()
        {
            IXmlSerializationSerivce service = new XML.XmlSerializationSerivce();
            string path = Path.GetTempFileName();
            Settings read;

            Assert.True(service.WriteToXmlFile(path, new Settings { Name = "name", Count = 2 }));
            Assert.True(service.ReadFromXmlFile(path, out read));
            Assert.Equal("name", read.Name);
            Assert.Equal(2, read.Count);

            // The document stops inside unclosed elements, so parsing fails.
            File.WriteAllText(path, "<Settings><Name>");
            Assert.False(service.ReadFromXmlFile(path, out read));
            Assert.Null(read);
            Assert.False(service.ReadFromXmlFile(path + ".missing", out read));
        }
    }
}
