/*
 * Common contracts that let Snapshot drive either coordinator adapter and poll its async operation
 * without the interop types. The delegate passes the volume and the polled status value to
 * progress listeners.
 */
using System;
using System.Runtime.InteropServices;


namespace VSBackup
{
    public interface IVSS
    {
        void StartSnapshotSet(out System.Guid pSnapshotSetId);
        void AddToSnapshotSet(string pwszVolumeName, System.Guid ProviderId, out System.Guid pSnapshotId);
        void AbortAllSnapshotsInProgress();
        void DeleteSnapshots(System.Guid SourceObjectId);
        string GetSnapshotDeviceName(System.Guid oSnapShotID);
        void DoSnapshotSet(out IVssAsync ppAsync);
    }

    public delegate void SnapshotCreateProgressEventHandler(string volume, int copied);

    public interface IVssAsync
    {
        void Cancel();
        void QueryStatus(out int pHrResult, ref int pReserved);
        void Wait(uint dwMilliseconds);
    }
}
