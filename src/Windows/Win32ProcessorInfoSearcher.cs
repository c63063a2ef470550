/*
 * Queries WMI once, in the constructor, for every Win32_Processor instance. It keeps each
 * instance's name, core count and logical processor count in three lists filled in step, so index
 * i of every list describes the same processor. The properties report only the first processor.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace Lorbero.Framework.Windows
{
    public class Win32ProcessorInfoSearcher : IWin32ProcessorInfoSearcher
    {
        protected readonly ManagementObjectCollection managementObjectCollection;
        protected IList<string> names;
        protected IList<int> numberOfCores;
        protected IList<int> numberOfLogicalProcessors;

        public virtual string Name
        {
            get
            {
                // Throws ArgumentOutOfRangeException if the query returned no processors.
                return names[0];
            }
        }
        public virtual int NumberOfCores
        {
            get
            {
                return numberOfCores[0];
            }
        }
        public virtual int NumberOfLogicalProcessors
        {
            get
            {
                return numberOfLogicalProcessors[0];
            }
        }

        public Win32ProcessorInfoSearcher()
        {
            names = new List<string>();
            numberOfCores = new List<int>();
            numberOfLogicalProcessors = new List<int>();

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_Processor"))
            {
                managementObjectCollection = searcher.Get();
            }
            foreach (ManagementBaseObject each in managementObjectCollection)
            {
                // A null Name value is stored as null.
                names.Add((string)each["Name"]);
                // Convert.ToInt32 turns a null property value into 0 rather than throwing.
                numberOfCores.Add(Convert.ToInt32(each["NumberOfCores"]));
                numberOfLogicalProcessors.Add(Convert.ToInt32(each["NumberOfLogicalProcessors"]));
            }
        }
    }
}
