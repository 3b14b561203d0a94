// Stand-in for WMI (System.Management), which commands the machine and does not exist here.
// It never shuts anything down: InvokeMethod writes the method and the parameters it got to standard output.
using System.Collections;
using System.Collections.Specialized;
using System.Linq;

namespace System.Management
{
    public class ManagementBaseObject
    {
        internal readonly OrderedDictionary Properties = new OrderedDictionary();

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
            set { Properties[propertyName] = value; }
        }
    }

    public class ManagementObject
    {
        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, object options)
        {
            Console.WriteLine(methodName + " " + string.Join(" ", inParameters.Properties.Cast<DictionaryEntry>().Select(p => p.Key + "=" + p.Value)));
            return new ManagementBaseObject();
        }
    }

    public class ManagementClass
    {
        public ManagementClass(string path) { }

        public ManagementScope Scope { get; } = new ManagementScope();

        public void Get() { }

        public ManagementBaseObject GetMethodParameters(string methodName) { return new ManagementBaseObject(); }

        public ManagementObject[] GetInstances() { return new[] { new ManagementObject() }; }
    }

    public class ManagementScope
    {
        public ConnectionOptions Options { get; } = new ConnectionOptions();
    }

    public class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }
}
