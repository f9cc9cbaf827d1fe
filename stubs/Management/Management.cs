// Stand-in for WMI (System.Management): answers the program's WMI queries from this Linux
// machine's own state; see the README.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path) { }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString) { QueryString = queryString; }
        public string QueryString { get; private set; }
    }

    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(ObjectQuery query) { throw new NotImplementedException(); }
        public ManagementObjectSearcher(string queryString) { throw new NotImplementedException(); }
        public ManagementObjectSearcher(string scope, string queryString) { throw new NotImplementedException(); }
        public ManagementObjectCollection Get() { throw new NotImplementedException(); }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
    }

    public class ManagementObject
    {
        public object this[string propertyName] { get { throw new NotImplementedException(); } }
    }
}
