// Stand-in for the Volume Shadow Copy coordinator's interop (not the vendor's code): only the members
// VSBackup calls. A snapshot is passed through: its device object is the volume itself, as it is now.
using System;
using System.Collections.Generic;

namespace VSS2003
{
	public enum _VSS_OBJECT_TYPE
	{
		VSS_OBJECT_UNKNOWN = 0,
		VSS_OBJECT_NONE = 1,
		VSS_OBJECT_SNAPSHOT_SET = 2,
		VSS_OBJECT_SNAPSHOT = 3
	}

	public struct _VSS_SNAPSHOT_PROP
	{
		public Guid m_SnapshotSetId;
		public string m_pwszSnapshotDeviceObject;
	}

	public interface IVssAsync
	{
		void Cancel();
		void Wait(uint dwMilliseconds);
		void QueryStatus(out int pHrResult, ref int pReserved);
	}

	/// <summary>A snapshot set that is done at once.</summary>
	internal class FinishedAsync : IVssAsync, VSS.IVssAsync
	{
		private const int VSS_S_ASYNC_FINISHED = 0x0004230A;

		public void Cancel()
		{
		}

		public void Wait(uint dwMilliseconds)
		{
		}

		public void Wait()
		{
		}

		public void QueryStatus(out int pHrResult, ref int pReserved)
		{
			pHrResult = VSS_S_ASYNC_FINISHED;
		}
	}

	public class VSSCoordinatorClass
	{
		private readonly Dictionary<Guid, _VSS_SNAPSHOT_PROP> _snapshots = new Dictionary<Guid, _VSS_SNAPSHOT_PROP>();
		private Guid _set;

		public void StartSnapshotSet(out Guid pSnapshotSetId)
		{
			_set = pSnapshotSetId = Guid.NewGuid();
		}

		/// <summary>
		/// ProviderId is ignored, and nothing checks that a set was started or that the volume is
		/// supported, where the real coordinator fails with an error HRESULT.
		/// </summary>
		public void AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotId)
		{
			pSnapshotId = Guid.NewGuid();
			_VSS_SNAPSHOT_PROP prop = new _VSS_SNAPSHOT_PROP();
			prop.m_SnapshotSetId = _set;
			// The device object is named like the volume without its closing separator, so the
			// file's path on the volume can follow it.
			prop.m_pwszSnapshotDeviceObject = pwszVolumeName.TrimEnd('\\', '/');
			_snapshots[pSnapshotId] = prop;
		}

		public void DoSnapshotSet(object pCallback, out IVssAsync ppAsync)
		{
			ppAsync = new FinishedAsync();
		}

		public void AbortAllSnapshotsInProgress()
		{
		}

		public void GetSnapshotProperties(Guid SnapshotId, out _VSS_SNAPSHOT_PROP pProp)
		{
			// An unknown id throws KeyNotFoundException in this stub, where the real coordinator
			// fails with VSS_E_OBJECT_NOT_FOUND.
			pProp = _snapshots[SnapshotId];
		}

		/// <summary>
		/// eSourceObjectType and bForceDelete are ignored: an id matching either a snapshot or a
		/// set is deleted, and the nondeleted id is always empty.
		/// </summary>
		public void DeleteSnapshots(Guid SourceObjectId, _VSS_OBJECT_TYPE eSourceObjectType, int bForceDelete, out int plDeletedSnapshots, out Guid pNondeletedSnapshotID)
		{
			List<Guid> deleted = new List<Guid>();
			foreach (KeyValuePair<Guid, _VSS_SNAPSHOT_PROP> snapshot in _snapshots)
			{
				if (snapshot.Key == SourceObjectId || snapshot.Value.m_SnapshotSetId == SourceObjectId)
					deleted.Add(snapshot.Key);
			}
			foreach (Guid id in deleted)
				_snapshots.Remove(id);
			plDeletedSnapshots = deleted.Count;
			pNondeletedSnapshotID = Guid.Empty;
		}
	}
}

namespace VSS
{
	public enum _VSS_OBJECT_TYPE
	{
		VSS_OBJECT_UNKNOWN = 0,
		VSS_OBJECT_NONE = 1,
		VSS_OBJECT_SNAPSHOT_SET = 2,
		VSS_OBJECT_SNAPSHOT = 3
	}

	public struct _VSS_SNAPSHOT_PROP
	{
		public string m_pwszSnapshotDeviceObject;
	}

	public interface IVssAsync
	{
		void Cancel();
		void Wait();
		void QueryStatus(out int pHrResult, ref int pReserved);
	}

	/// <summary>The XP coordinator: the same pass-through as VSS2003's.</summary>
	public class VSSCoordinatorClass
	{
		private readonly VSS2003.VSSCoordinatorClass _coordinator = new VSS2003.VSSCoordinatorClass();

		public void StartSnapshotSet(out Guid pSnapshotSetId)
		{
			_coordinator.StartSnapshotSet(out pSnapshotSetId);
		}

		public void AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotId)
		{
			_coordinator.AddToSnapshotSet(pwszVolumeName, ProviderId, out pSnapshotId);
		}

		public void DoSnapshotSet(object pCallback, out IVssAsync ppAsync)
		{
			ppAsync = new VSS2003.FinishedAsync();
		}

		public void AbortAllSnapshotsInProgress()
		{
		}

		public void GetSnapshotProperties(Guid SnapshotId, out _VSS_SNAPSHOT_PROP pProp)
		{
			VSS2003._VSS_SNAPSHOT_PROP prop;
			_coordinator.GetSnapshotProperties(SnapshotId, out prop);
			pProp = new _VSS_SNAPSHOT_PROP();
			pProp.m_pwszSnapshotDeviceObject = prop.m_pwszSnapshotDeviceObject;
		}

		public void DeleteSnapshots(Guid SourceObjectId, _VSS_OBJECT_TYPE eSourceObjectType, int bForceDelete, out int plDeletedSnapshots, out Guid pNondeletedSnapshotID)
		{
			_coordinator.DeleteSnapshots(SourceObjectId, (VSS2003._VSS_OBJECT_TYPE)eSourceObjectType, bForceDelete, out plDeletedSnapshots, out pNondeletedSnapshotID);
		}
	}
}
