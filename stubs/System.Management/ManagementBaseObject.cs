// Stand-in for a WMI object: its properties by name.
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementBaseObject
    {
        private readonly IDictionary<string, object> properties;

        internal ManagementBaseObject(IDictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                // An unknown name throws KeyNotFoundException here, whereas System.Management
                // throws ManagementException.
                return properties[propertyName];
            }
        }
    }
}
