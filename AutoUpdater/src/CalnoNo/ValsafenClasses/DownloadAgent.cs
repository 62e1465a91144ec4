/*
 * Downloads one HTTP resource to a local file and reports progress and completion through events.
 * DownloadAgent.Start runs the whole transfer on the calling thread, copying the response stream
 * to the file in 2048-byte chunks. Stop, Pause and Resume only set flags that the copy loop reads
 * between chunks, so they take effect from another thread. Progress events are throttled to one
 * per 500 ms, and the single Finish event carries the outcome and a message that also stay
 * readable through Result and FinishInfo.
 */
using System;
using System.Net;
using System.IO;
using System.Threading;
using LanriVo;

namespace CalnoNo.ValsafenClasses
{
    public class ProgressEventArgs : EventArgs
    {
        private long _bytesDownloaded;
        private long _bytesTotal;

        public ProgressEventArgs(long bytesDownloaded, long bytesTotal)
        {
            _bytesDownloaded = bytesDownloaded;
            _bytesTotal = bytesTotal;
        }

        public long BytesDownloaded
        {
            get
            {
                return _bytesDownloaded;
            }
        }

        public long BytesTotal
        {
            get
            {
                return _bytesTotal;
            }
        }

        /// <summary>
        /// Whole-number percentage rounded down by integer division, e.g. 1500 of 4000 bytes gives
        /// 37; it is meaningful only with a positive total.
        /// </summary>
        public int ProgressRead
        {
            get
            {
                return (int)(_bytesDownloaded * 100 / _bytesTotal);
            }
        }
    }

    public class FinishEventArgs : EventArgs
    {
        private string _info;
        private DownloadResult _result;

        public FinishEventArgs(string info, DownloadResult result)
        {
            _info = info;
            _result = result;
        }

        public string Info
        {
            get
            {
                return _info;
            }
        }

        public DownloadResult Result
        {
            get
            {
                return _result;
            }
        }
    }

    public class DownloadAgent
    {
        public event ProgressEventHandler Progress;
        public event FinishEventHandler Finish;

        private string _downloadURL;
        private string _downloadPath;
        private long _bytesRead;
        private long _totalBytes;

        private DownloadResult _result;
        private DateTime _lastRaiseProgressEvent;

        public int ProgressRead
        {
            get
            {
                return (int)(_bytesRead * 100 / _totalBytes);
            }
        }

        public long BytesRead
        {
            get
            {
                return _bytesRead;
            }
        }

        public long TotalBytes
        {
            get
            {
                return _totalBytes;
            }
        }

        public DownloadResult Result
        {
            get
            {
                return _result;
            }
        }

        public string FinishInfo
        {
            get
            {
                return _finishInfo;
            }
        }

        private bool _pause = false;
        private bool _stop = false;
        private string _finishInfo = string.Empty;

        public DownloadAgent(string downloadURL, string downloadPath)
        {
            _downloadURL = downloadURL;
            _downloadPath = downloadPath;
            // Backdating the last event by a day lets the first chunk's progress event pass the
            // 500 ms throttle.
            _lastRaiseProgressEvent = DateTime.Now.AddDays(-1);
            _totalBytes = -1;
        }

        /// <summary>
        /// when a byte is downloaded event
        /// </summary>
        protected virtual void OnByteProgress()
        {
            // Calls within 500 ms of the last raised event are dropped, so the last chunks may go
            // unreported and Finish signals completion.
            if ((DateTime.Now - _lastRaiseProgressEvent).TotalMilliseconds < 500)
            {
                return;
            }
            _lastRaiseProgressEvent = DateTime.Now;
            if (Progress != null)
            {
                Progress(this, new ProgressEventArgs(_bytesRead, _totalBytes));
            }
        }

        protected virtual void OnFinish(string finishInfo, DownloadResult result)
        {
            // Result and FinishInfo are set before handlers run, so handlers can read them from
            // the agent too.
            _result = result;
            _finishInfo = finishInfo;
            if (Finish != null)
            {
                Finish(this, new FinishEventArgs(finishInfo, result));
            }
        }

        /// <summary>
        /// stop current download process
        /// </summary>
        public void Stop()
        {
            SysLog.Trace("Stop download");
            _stop = true;
            // Clearing pause lets a paused Start loop leave its sleep and see the stop flag.
            _pause = false;
        }

        /// <summary>
        /// pause current download process
        /// </summary>
        public void Pause()
        {
            _pause = true;
        }

        /// <summary>
        /// resume a paused process
        /// </summary>
        public void Resume()
        {
            _pause = false;
        }

        /// <summary>
        /// start a download process in current thread 
        /// (event on finish will be invoked if download is finished)
        /// </summary>
        public void Start()
        {
            // Flags are reset so a stopped agent can start again; the byte count is overwritten
            // from the file length after the first write.
            _pause = false;
            _stop = false;
            Stream httpStream = null;
            Stream fileStream = null;

            SysLog.Trace("Start download from \"{0}\" to \"{1}\".", _downloadURL, _downloadPath);
            if (File.Exists(_downloadPath))
            {
                SysLog.Trace("File already exist, delete it - {0}", _downloadPath);
                File.Delete(_downloadPath);
            }
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(_downloadURL);

                req.Credentials = CredentialCache.DefaultCredentials;
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                // Until here the total is -1, and ContentLength is also -1 when the response
                // states no length.
                _totalBytes = res.ContentLength;

                httpStream = res.GetResponseStream();
                fileStream = new FileStream(_downloadPath, FileMode.Create, FileAccess.Write, FileShare.None);
                byte[] buffer = new byte[2048];
                int bytesRead;
                while ((bytesRead = httpStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // The stop flag is checked before and after the pause wait, so a stop issued
                    // during a pause ends the download without writing the chunk just read.
                    if (_stop)
                    {
                        OnFinish("Process has been aborted by user", DownloadResult.Aborted);
                        return;
                    }
                    // Sleeps in 200 ms steps on the downloading thread while paused, with the HTTP
                    // stream left open.
                    while (_pause)
                    {
                        Thread.Sleep(200);
                    }
                    if (_stop)
                    {
                        OnFinish("Process has been aborted by user", DownloadResult.Aborted);
                        return;
                    }
                    fileStream.Write(buffer, 0, bytesRead);
                    // Taking the count from the file length keeps BytesRead equal to the bytes
                    // actually written.
                    _bytesRead = fileStream.Length;
                    OnByteProgress();
                }
                SysLog.Trace("Download Successfully");
                fileStream.Close();
                // Finish is raised only after the file is closed, so handlers can open or move it.
                OnFinish(string.Empty, DownloadResult.Successfully);
                httpStream.Close();
            }
            catch (Exception e)
            {
                SysLog.LogError(e, "cannot download file");
                // Any exception from the request, the network or the file is reported as
                // ServerError, with its message as the info text.
                OnFinish(e.Message, DownloadResult.ServerError);
            }
            finally
            {
                // Closing here also covers the abort returns inside the loop, which leave the
                // partly written file on disk.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }
    }
}
