// Stand-in for the Windows app-package API (Windows.Management.Deployment and
// Windows.ApplicationModel), which exists only on Windows 10 and later. It holds just the members
// that Form1.PdnStoreVersionImpl calls, and it finds no store package on this machine.
using System.Collections.Generic;

namespace Windows.Management.Deployment
{
	// ============================================================
	public class PackageManager
	{
		// ------------------------------------------------------------
		public IEnumerable<Windows.ApplicationModel.Package> FindPackagesForUser(string userSecurityId, string packageFamilyName) {
			return new Windows.ApplicationModel.Package[0];
		}
	}
}

namespace Windows.ApplicationModel
{
	// ============================================================
	public class Package
	{
		public PackageId Id { get; } = new PackageId();
	}

	// ============================================================
	public class PackageId
	{
		public PackageVersion Version { get; }
	}

	// ============================================================
	public struct PackageVersion
	{
		public ushort Major;
		public ushort Minor;
		public ushort Build;
		public ushort Revision;
	}
}
