// Stand-in for WMI (Windows Management Instrumentation), which is not on this machine: answers
// the Win32_Processor query from /proc/cpuinfo, one object a physical processor.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        // The library asks only "Select * from Win32_Processor", which every Get answers.
        public ManagementObjectSearcher(string queryString)
        {
        }

        // Holds nothing to release: Get reads /proc/cpuinfo and closes it.
        public void Dispose()
        {
        }

        public ManagementObjectCollection Get()
        {
            // /proc/cpuinfo holds one block of "key : value" lines a logical processor.
            List<Dictionary<string, string>> entries = new List<Dictionary<string, string>>();
            foreach (string block in File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                Dictionary<string, string> entry = new Dictionary<string, string>();
                foreach (string[] pair in block.Split('\n').Select(line => line.Split(new[] { ':' }, 2)).Where(pair => pair.Length == 2))
                {
                    entry[pair[0].Trim()] = pair[1].Trim();
                }

                if (entry.ContainsKey("processor"))
                {
                    entries.Add(entry);
                }
            }

            List<ManagementBaseObject> processors = new List<ManagementBaseObject>();
            foreach (IGrouping<string, Dictionary<string, string>> processor in entries.GroupBy(entry => valueOf(entry, "physical id")))
            {
                // Arm kernels have no "model name": their "CPU implementer", "CPU part" and other
                // "CPU ..." lines name the processor instead.
                string name = processor.Select(entry => valueOf(entry, "model name")).FirstOrDefault(value => value != null)
                    ?? string.Join(" ", processor.First().Where(pair => pair.Key.StartsWith("CPU ")).Select(pair => pair.Key + " " + pair.Value));
                uint logicalProcessors = (uint)processor.Count();
                uint cores = processor.Any(entry => valueOf(entry, "core id") == null)
                    ? logicalProcessors
                    : (uint)processor.Select(entry => valueOf(entry, "core id")).Distinct().Count();

                processors.Add(new ManagementBaseObject(new Dictionary<string, object>
                {
                    { "Name", name },
                    { "NumberOfCores", cores },
                    { "NumberOfLogicalProcessors", logicalProcessors }
                }));
            }

            return new ManagementObjectCollection(processors);
        }

        private static string valueOf(Dictionary<string, string> entry, string key)
        {
            string value;
            return entry.TryGetValue(key, out value) ? value : null;
        }
    }
}
