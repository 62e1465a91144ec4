// Stand-in for WMI's System.Management (not the framework's code): only the members the project calls.
// Win32_LogicalDisk answers with this machine's mounted volumes from /proc/mounts: DeviceID is the mount
// point, DriveType 3 for a local disk and 4 for a network share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class ManagementObject
	{
		private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

		internal ManagementObject(Dictionary<string, object> properties)
		{
			_properties = properties;
		}

		public object this[string propertyName]
		{
			get
			{
				object value;
				return _properties.TryGetValue(propertyName, out value) ? value : null;
			}
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private readonly List<ManagementObject> _objects;

		internal ManagementObjectCollection(List<ManagementObject> objects)
		{
			_objects = objects;
		}

		public IEnumerator GetEnumerator()
		{
			return _objects.GetEnumerator();
		}
	}

	public class ManagementClass
	{
		private static readonly string[] NetworkTypes = { "nfs", "nfs4", "cifs", "smbfs", "sshfs", "fuse.sshfs" };
		private readonly string _path;

		public ManagementClass(string path)
		{
			_path = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			if (_path != "Win32_LogicalDisk")
				throw new NotSupportedException("Only Win32_LogicalDisk is answered: " + _path);
			List<ManagementObject> disks = new List<ManagementObject>();
			foreach (string line in File.ReadAllLines("/proc/mounts"))
			{
				string[] fields = line.Split(' ');
				if (fields.Length < 3)
					continue;
				bool network = Array.IndexOf(NetworkTypes, fields[2]) >= 0;
				if (!network && !fields[0].StartsWith("/dev/") && fields[1] != "/")
					continue;
				Dictionary<string, object> disk = new Dictionary<string, object>();
				// Without its trailing "/": the callers add the separator, as after a drive name such as "C:".
				disk["DeviceID"] = fields[1].Replace("\\040", " ").TrimEnd('/');
				disk["DriveType"] = network ? 4u : 3u;
				disks.Add(new ManagementObject(disk));
			}
			return new ManagementObjectCollection(disks);
		}
	}
}
