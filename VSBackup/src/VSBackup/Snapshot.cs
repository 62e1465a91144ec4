/*
 * Creates and deletes a shadow-copy snapshot of one volume through an IVSS backend chosen at
 * construction from the detected Windows version. MakeNewSnapshot aborts unfinished snapshot sets,
 * starts a set, adds the volume, launches creation and polls the returned IVssAsync until it
 * finishes, raising OnCreateProgress on each poll. Pause and Resume, called from another thread,
 * hold that polling. DeviceName and Delete rely on the IDs stored by a successful MakeNewSnapshot.
 */
using System;
using VSS2003;

namespace VSBackup
{
    public class Snapshot
    {
        #region Data members

        /// <summary>
        /// Of these codes, the polling loop uses only the async finished and cancelled values.
        /// </summary>
        const uint VSS_E_BAD_STATE = 0x80042301;
        const uint VSS_E_PROVIDER_ALREADY_REGISTERED = 0x80042303;
        const uint VSS_E_PROVIDER_NOT_REGISTERED = 0x80042304;
        const uint VSS_E_PROVIDER_VETO = 0x80042306;
        const uint VSS_E_PROVIDER_IN_USE = 0x80042307;
        const uint VSS_E_OBJECT_NOT_FOUND = 0x80042308;
        const uint VSS_S_ASYNC_PENDING = 0x00042309;
        const uint VSS_S_ASYNC_FINISHED = 0x0004230A;
        const uint VSS_S_ASYNC_CANCELLED = 0x0004230B;
        const uint VSS_E_VOLUME_NOT_SUPPORTED = 0x8004230C;
        const uint VSS_E_VOLUME_NOT_SUPPORTED_BY_PROVIDER = 0x8004230E;
        const uint VSS_E_OBJECT_ALREADY_EXISTS = 0x8004230D;
        const uint VSS_E_UNEXPECTED_PROVIDER_ERROR = 0x8004230F;
        const uint VSS_E_CORRUPT_XML_DOCUMENT = 0x80042310;
        const uint VSS_E_INVALID_XML_DOCUMENT = 0x80042311;
        const uint VSS_E_MAXIMUM_NUMBER_OF_VOLUMES_REACHED = 0x80042312;
        const uint VSS_E_FLUSH_WRITES_TIMEOUT = 0x80042313;
        const uint VSS_E_HOLD_WRITES_TIMEOUT = 0x80042314;
        const uint VSS_E_UNEXPECTED_WRITER_ERROR = 0x80042315;
        const uint VSS_E_SNAPSHOT_SET_IN_PROGRESS = 0x80042316;
        const uint VSS_E_MAXIMUM_NUMBER_OF_SNAPSHOTS_REACHED = 0x80042317;
        const uint VSS_E_WRITER_INFRASTRUCTURE = 0x80042318;
        const uint VSS_E_WRITER_NOT_RESPONDING = 0x80042319;
        const uint VSS_E_WRITER_ALREADY_SUBSCRIBED = 0x8004231A;
        const uint VSS_E_UNSUPPORTED_CONTEXT = 0x8004231B;
        const uint VSS_E_VOLUME_IN_USE = 0x8004231D;
        const uint VSS_E_MAXIMUM_DIFFAREA_ASSOCIATIONS_REACHED = 0x8004231E;
        const uint VSS_E_INSUFFICIENT_STORAGE = 0x8004231F;
        const uint VSS_E_NO_SNAPSHOTS_IMPORTED = 0x80042320;
        const uint VSS_S_SOME_SNAPSHOTS_NOT_IMPORTED = 0x042320;

        /// <summary>
        /// Set ID from the last MakeNewSnapshot, which Delete removes. Guid.Empty until then.
        /// </summary>
        Guid _moSnapshotSetID;
        /// <summary>
        /// The volume's snapshot within the set, used to look up its device name.
        /// </summary>
        Guid _moSnapshotID;

        string _msDeviceName;

        #endregion

        #region Public properties

        public string DeviceName
        {
            get
            {
                return _msDeviceName;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised on the creating thread after every status poll, with the volume and the reserved
        /// value returned by QueryStatus.
        /// </summary>
        public event SnapshotCreateProgressEventHandler OnCreateProgress;

        #endregion

        #region Ctor.

        IVSS _vss = null;
        bool _pause = false;

        /// <summary>
        /// WindowsXP and Windows2003Server get their matching backend. For any other version _vss
        /// stays null, so MakeNewSnapshot throws NullReferenceException, while Abort and Delete
        /// only log it.
        /// </summary>
        public Snapshot()
        {
            switch (OSDetector.GetWindowsVersion)
            {
                case OSVersion.WindowsXP:
                    _vss = new VSSXPClass();
                    break;
                case OSVersion.Windows2003Server:
                    _vss = new VSS2003Class();
                    break;
            }
        }

        #endregion

        #region Public methods

        public void MakeNewSnapshot(string volume)
        {
            // A failure here is logged and creation continues.
            Abort();
            MakeNewSnapshot(volume, out _moSnapshotSetID, out _moSnapshotID);
            _msDeviceName = GetSnapshotDeviceName(_moSnapshotID);
        }



        private void MakeNewSnapshot(string volume, out Guid output_SnapShotSetID, out Guid output_SnapShotID)
        {
            // A Pause made before this call has no effect; only pauses during polling count.
            _pause = false;
            _vss.StartSnapshotSet(out output_SnapShotSetID);

            Guid pwszTypeUsedInRestore = Guid.Empty;

            _vss.AddToSnapshotSet(volume, pwszTypeUsedInRestore, out output_SnapShotID);

            IVssAsync asunc;
            _vss.DoSnapshotSet(out asunc);
            int hr = 0;
            // Exits on VSS_S_ASYNC_FINISHED; a cancelled or failed status throws a COMException.
            while(hr != VSS_S_ASYNC_FINISHED)
            {
                while (_pause)
                    System.Threading.Thread.Sleep(100);

                int aStatus = 0;
                asunc.QueryStatus(out hr, ref aStatus);
                // hr < 0 catches every failure HRESULT, because those have the high bit set and
                // are negative as an int.
                if (hr == VSS_S_ASYNC_CANCELLED || hr < 0)
                    throw new System.Runtime.InteropServices.COMException("Snapshot set creation did not finish", hr);
                // The event also fires for the poll that returns finished, before the last sleep
                // and the loop exit. Example: pending, pending, finished gives three events and
                // about 1.5 s of sleeping.
                if (OnCreateProgress!=null)
                    OnCreateProgress(volume, aStatus);
                
                System.Threading.Thread.Sleep(500);
            }
        }

        private string GetSnapshotDeviceName(System.Guid oSnapShotID)
        {
            return _vss.GetSnapshotDeviceName(oSnapShotID);
        }

        /// <summary>
        /// The creating thread stops at its next loop pass, not in the middle of a call.
        /// </summary>
        public void Pause()
        {
            _pause = true;
        }

        public void Resume()
        {
            _pause = false;
        }

        private void Abort()
        {
            try
            {
                _vss.AbortAllSnapshotsInProgress();
            }
            catch (Exception e)
            {
				LanriVo.SysLog.LogError(e, "Error in AbortAllSnapshotsInProgress() function");
			}
        }

        /// <summary>
        /// Removes the whole stored snapshot set. Errors are logged and not thrown.
        /// </summary>
        public void Delete()
        {
            try
            {
                _vss.DeleteSnapshots(_moSnapshotSetID);
            }
            catch (Exception e)
            {
				LanriVo.SysLog.LogError(e, "Error in DeleteSnapshots() function for snapshot with GUID=" + _moSnapshotSetID.ToString());
			}
        }

        #endregion
    }
}
