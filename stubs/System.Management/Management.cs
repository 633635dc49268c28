// Stand-in for WMI (System.Management), a part of Windows: under Mono ManagementObjectSearcher.Get() throws
// NotImplementedException. Only the members that LicenseValidator calls. The query is not parsed: it gives one
// object whose ProcessorId is this machine's id, read from /etc/machine-id.
using System.Collections;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string queryString)
        {
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection();
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            yield return new ManagementObject();
        }
    }

    public class ManagementObject
    {
        public object this[string propertyName]
        {
            get { return propertyName == "ProcessorId" ? File.ReadAllText("/etc/machine-id").Trim() : null; }
        }
    }
}
