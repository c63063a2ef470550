/*
 * Exercises the library end to end on the folder named by the first argument. It registers a text
 * writer in ServiceHub and writes a text file, then round-trips a Settings object through the JSON
 * and XML services that a keyed factory resolves. It then prints operating system and processor
 * facts and turns on WinForms visual styles. Last, it opens the written file in Notepad and
 * selects it in Explorer, so the text file must be written before that step.
 */
using System;
using System.Diagnostics;
using System.IO;
using Lorbero.Framework.Components;
using Lorbero.Framework.Design;
using Lorbero.Framework.Hybrid;
using Lorbero.Framework.IO;
using Lorbero.Framework.Serialization;
using Lorbero.Framework.Windows;

namespace Lorbero.Framework.Example
{
    /// <summary>
    /// Uses the library as a caller would, on the folder given as the first argument.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // CreateDirectory makes the folder and any missing parents, or returns the existing
            // one; FullName makes every later path absolute.
            string folder = Directory.CreateDirectory(args[0]).FullName;
            string textPath = Path.Combine(folder, "example.txt");

            // Initialize has to run before Current is used: the tests expect
            // InvalidOperationException from Current after Reset.
            ServiceHub.Initialize();
            // The explicit type argument files the writer under ITextFileWriter, which is what
            // GetService asks for; a second registration of that type throws ArgumentException.
            ServiceHub.Current.RegisterService<ITextFileWriter>(new TextFileWriter());
            ITextFileWriter writer = ServiceHub.Current.GetService<ITextFileWriter>();
            Console.WriteLine("ServiceHub GetService<ITextFileWriter>: {0}", writer);

            string message;
            // False replaces the file's text instead of appending; message is "Success." or the
            // exception's message.
            bool written = writer.QuickWriteFile(textPath, "Written by the example.", false, out message);
            Console.WriteLine("QuickWriteFile {0}: {1}, {2}", textPath, written, message);

            IServiceFactory<ISerializationService> factory = new SerializationServiceFactory();
            // Each Resolve builds a new instance of the type registered for its key; registering a
            // key again throws ArgumentException.
            factory.Register("json", typeof(JsonSerializationService));
            factory.Register("xml", typeof(XmlSerializationSerivce));
            foreach (string key in new[] { "json", "xml" })
            {
                ISerializationService service = factory.Resolve(key);
                string path = Path.Combine(folder, "settings." + key);
                Settings read;
                Console.WriteLine("Resolve(\"{0}\"): {1}", key, service);
                Console.WriteLine("  WriteToFile {0}: {1}", path, service.WriteToFile(path, new Settings { Name = "example", Count = 3 }));
                // Arguments are evaluated left to right, so ReadFromFile fills read before
                // read.Name and read.Count are taken.
                Console.WriteLine("  ReadFromFile: {0}, Name={1}, Count={2}", service.ReadFromFile(path, out read), read.Name, read.Count);
            }

            Console.WriteLine("GetCurrentOperatingSystem: {0}", OperatingSystemHelper.GetCurrentOperatingSystem());
            Console.WriteLine("IsNT5orBelow: {0}, IsNT60or61: {1}, IsNT62orAbove: {2}",
                OperatingSystemHelper.IsNT5orBelow, OperatingSystemHelper.IsNT60or61, OperatingSystemHelper.IsNT62orAbove);

            IWin32ProcessorInfoSearcher processor = new Win32ProcessorInfoSearcher();
            Console.WriteLine("Processor: {0}, NumberOfCores: {1}, NumberOfLogicalProcessors: {2}",
                processor.Name, processor.NumberOfCores, processor.NumberOfLogicalProcessors);

            HybridHelper.EnableWinFormVisualStyles();
            Console.WriteLine("EnableWinFormVisualStyles: done");

            IProcessManager processManager = new ProcessManager();
            Process notepad = processManager.OpenInNotepad(textPath);
            // Blocks until Notepad is closed, so ExitCode can then be read.
            notepad.WaitForExit();
            Console.WriteLine("OpenInNotepad: exit code {0}", notepad.ExitCode);
            Process explorer = processManager.SelectInExplorer(textPath);
            explorer.WaitForExit();
            Console.WriteLine("SelectInExplorer: exit code {0}", explorer.ExitCode);
        }
    }

    public class Settings
    {
        public string Name { get; set; }

        public int Count { get; set; }
    }

    /// <summary>
    /// Adds nothing to ServiceFactoryBase; it only fixes the service type as ISerializationService.
    /// </summary>
    public class SerializationServiceFactory : ServiceFactoryBase<ISerializationService>
    {
    }
}
