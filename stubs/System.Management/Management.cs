// Stand-in for System.Management (WMI), whose Mono build throws NotImplementedException.
// Answers only the Win32_OperatingSystem query that WinOS makes, from Environment.OSVersion.
using System.Collections.Generic;

namespace System.Management
{
	public class SelectQuery
	{
		public string ClassName;

		public SelectQuery(string className)
		{
			ClassName = className;
		}
	}

	public class PropertyData
	{
		public string Name;
		public object Value;
	}

	public class ManagementObject
	{
		public List<PropertyData> Properties = new List<PropertyData>();
	}

	public class ManagementObjectSearcher
	{
		private SelectQuery query;

		public ManagementObjectSearcher(SelectQuery query)
		{
			this.query = query;
		}

		public List<ManagementObject> Get()
		{
			List<ManagementObject> ret = new List<ManagementObject>();
			// Any class other than Win32_OperatingSystem yields an empty list here, whereas WMI
			// would return that class's instances.
			if (query.ClassName != "Win32_OperatingSystem") return ret;
			OperatingSystem os = Environment.OSVersion;
			ManagementObject mo = new ManagementObject();
			mo.Properties.Add(new PropertyData { Name = "Caption", Value = os.VersionString });
			mo.Properties.Add(new PropertyData { Name = "CSDVersion", Value = os.ServicePack });
			mo.Properties.Add(new PropertyData { Name = "BuildNumber", Value = os.Version.Build.ToString() });
			mo.Properties.Add(new PropertyData { Name = "Version", Value = os.Version.ToString() });
			ret.Add(mo);
			return ret;
		}
	}
}
