/*
 * Two IVSS adapters with the same shape, one over the VSS2003 interop types and one over the VSS
 * interop types, each forwarding to its own VSSCoordinatorClass instance. DoSnapshotSet wraps the
 * interop async handle in a private IVssAsync class, so Snapshot can poll either backend the same
 * way. Snapshot chooses which adapter to create from the Windows version.
 */
using System;
using System.Runtime.InteropServices;

namespace VSBackup
{
    public class VSS2003Class : IVSS
    {
        private VSS2003.VSSCoordinatorClass _vss = new VSS2003.VSSCoordinatorClass();
    
        public void StartSnapshotSet(out System.Guid pSnapshotSetId)
        {
            _vss.StartSnapshotSet(out pSnapshotSetId);
        }

        public void AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotId)
        {
            _vss.AddToSnapshotSet(pwszVolumeName, ProviderId, out pSnapshotId);
        }

        public void AbortAllSnapshotsInProgress()
        {
            _vss.AbortAllSnapshotsInProgress();
        }

        /// <summary>
        /// Deletes by snapshot-set ID. The deleted count and the undeleted snapshot ID are
        /// discarded, so callers see failure only as an exception.
        /// </summary>
        public void DeleteSnapshots(Guid SourceObjectId)
        {
            int deletedSnapshots;
            System.Guid nondeletedSnapshotID;

            VSS2003._VSS_OBJECT_TYPE obj = VSS2003._VSS_OBJECT_TYPE.VSS_OBJECT_SNAPSHOT_SET;
            _vss.DeleteSnapshots(SourceObjectId, obj, 1, out deletedSnapshots, out nondeletedSnapshotID); 
        }

        /// <summary>
        /// Reads the snapshot's properties and returns only the device object path.
        /// </summary>
        public string GetSnapshotDeviceName(System.Guid oSnapShotID)
        {
            VSS2003._VSS_SNAPSHOT_PROP prop;
            _vss.GetSnapshotProperties(oSnapShotID, out prop);

            return prop.m_pwszSnapshotDeviceObject;
        }

        /// <summary>
        /// Passes null as the first argument and wraps the returned handle in the shared IVssAsync
        /// interface.
        /// </summary>
        public void DoSnapshotSet(out IVssAsync ppAsync)
        {
            VSS2003.IVssAsync pAsync;
            _vss.DoSnapshotSet(null, out pAsync);
            ppAsync = new Async2003(pAsync);
        }

        private class Async2003 : IVssAsync
        {
            private VSS2003.IVssAsync _asunc;
    
            public Async2003(VSS2003.IVssAsync asunc)
            {
                _asunc = asunc;
            }

            #region IVssAsync Members

            public void Cancel()
            {
                _asunc.Cancel();
            }

            /// <summary>
            /// Passes the reserved value by ref, and Snapshot reports what comes back as progress.
            /// </summary>
            public void QueryStatus(out int pHrResult, ref int pReserved)
            {
                _asunc.QueryStatus(out pHrResult, ref pReserved);
            }

            public void Wait(uint dwMilliseconds)
            {
                _asunc.Wait(dwMilliseconds);
            }

            #endregion
        }

    }

    public class VSSXPClass : IVSS
    {
        private VSS.VSSCoordinatorClass _vss = new VSS.VSSCoordinatorClass();

        public void StartSnapshotSet(out System.Guid pSnapshotSetId)
        {
            _vss.StartSnapshotSet(out pSnapshotSetId);
        }

        public void AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotId)
        {
            _vss.AddToSnapshotSet(pwszVolumeName, ProviderId, out pSnapshotId);
        }

        public void AbortAllSnapshotsInProgress()
        {
            _vss.AbortAllSnapshotsInProgress();
        }

        /// <summary>
        /// Same deletion as VSS2003Class: one snapshot set, with both output values dropped.
        /// </summary>
        public void DeleteSnapshots(Guid SourceObjectId)
        {
            int deletedSnapshots;
            System.Guid nondeletedSnapshotID;

            VSS._VSS_OBJECT_TYPE obj = VSS._VSS_OBJECT_TYPE.VSS_OBJECT_SNAPSHOT_SET;
            _vss.DeleteSnapshots(SourceObjectId, obj, 1, out deletedSnapshots, out nondeletedSnapshotID);
        }

        public string GetSnapshotDeviceName(System.Guid oSnapShotID)
        {
            VSS._VSS_SNAPSHOT_PROP prop;
            _vss.GetSnapshotProperties(oSnapShotID, out prop);

            return prop.m_pwszSnapshotDeviceObject;
        }

        /// <summary>
        /// Same wrapping as VSS2003Class, around the VSS interop handle.
        /// </summary>
        public void DoSnapshotSet(out IVssAsync ppAsync)
        {
            VSS.IVssAsync pAsync;
            _vss.DoSnapshotSet(null, out pAsync);
            ppAsync = new AsyncXP(pAsync);
        }

        private class AsyncXP : IVssAsync
        {
            private VSS.IVssAsync _asunc;

            public AsyncXP(VSS.IVssAsync asunc)
            {
                _asunc = asunc;
            }

            #region IVssAsync Members

            public void Cancel()
            {
                _asunc.Cancel();
            }

            public void QueryStatus(out int pHrResult, ref int pReserved)
            {
                _asunc.QueryStatus(out pHrResult, ref pReserved);
            }

            /// <summary>
            /// Unlike Async2003, this ignores dwMilliseconds and calls the parameterless interop
            /// Wait.
            /// </summary>
            public void Wait(uint dwMilliseconds)
            {
                _asunc.Wait();
            }

            #endregion
        }
    }
}
