// Stand-in for WMI's result collection: the objects that ManagementObjectSearcher.Get found.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// Only enumerable: the System.Management collection also has Count and is disposable.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly IList<ManagementBaseObject> objects;

        internal ManagementObjectCollection(IList<ManagementBaseObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }
}
