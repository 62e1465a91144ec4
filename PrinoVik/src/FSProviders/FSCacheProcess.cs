/*
 * Computes the total size of a set of protected folders and files, either on a background thread
 * started by StartCalc or on the caller's thread through Calc, reading folder listings and sizes
 * from the static FileSystemCache. The worker GetProtectSizeAsync walks the folder list and then
 * the file list. It adds each item's size to a running total that GetSize reads, and appends a
 * CalculatedPath per item to a locked detail list. It raises FinishOneStepAsyncCalculate after
 * each item and FinishAsyncCalculate only when a pass ends without being stopped. Two flags shared
 * between caller and worker steer it: clearing _run aborts, and setting _needRestart makes the
 * worker drop partial results and begin a new pass over the current lists.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Specialized;

namespace PrinoVik.FSProviders
{
    public class FSCacheProcess
    {
        /// <summary>
        /// Worker thread; null until the first StartCalc, and replaced by a new thread on every
        /// start.
        /// </summary>
        private Thread _thread = null;

        /// <summary>
        /// Running byte total; reset to 0 at the start of each pass and by both stop methods, and
        /// read by GetSize while the worker runs, so a mid-pass read gives a partial sum.
        /// </summary>
        private long _asyncSize = 0;

        /// <summary>
        /// True while a pass may continue; clearing it from another thread makes the worker return
        /// at its next check without raising FinishAsyncCalculate.
        /// </summary>
        private bool _run = false;

        /// <summary>
        /// Every access locks on the list itself; GetDetails hands out a copy taken under that
        /// lock.
        /// </summary>
        private ArrayList _calculateDetails = new ArrayList();	// Будет отдавать информацию из асинхронного потока

        /// <summary>
        /// Lists walked by each pass; the constructor and the StartCalc, Calc and ReStartCalc
        /// overloads store the caller's collections by reference.
        /// </summary>
        private StringCollection _sortedProtectedDirs = new StringCollection();
        private StringCollection _sortedProtectedFiles = new StringCollection();

        /// <summary>
        /// Set by ReStartCalc; the worker leaves its current loop, and the do-while in
        /// GetProtectSizeAsync runs another full pass.
        /// </summary>
        private bool _needRestart = false;


        /// <summary>
        /// Only stores the lists; nothing is computed until StartCalc or Calc.
        /// </summary>
        public FSCacheProcess(StringCollection dirs, StringCollection files)
        {
            _sortedProtectedDirs = dirs;
            _sortedProtectedFiles = files;
        }

        /// <summary>
        /// The lists stay empty until one of the overloads that take lists supplies them.
        /// </summary>
        public FSCacheProcess()
        {

        }

        /// <summary>
        /// Returns the bytes of dirname's own files plus all subfolders, recursively, or -1 as soon
        /// as a stop or restart is seen. Example: a folder with 100 bytes of files and two
        /// subfolders totalling 30 and 20 stores 50 in di.size and returns 150. Note that di.size
        /// covers subfolders only.
        /// </summary>
        private long GetFolderSizeAsync(string dirname)
        {
            if (!_run || _needRestart)
            {
                return -1;
            }

            // Checked again after the listing, which may take long on a large or remote folder.
            FileSystemCache.Dirs di = FileSystemCache.GetCachedFolders(dirname);

            if (!_run || _needRestart)
            {
                return -1;
            }

            long r_sum = FileSystemCache.GetFilesSizeOfFolder(dirname);

            // The subtree total is already cached, so the whole amount is added to the running
            // total at once and no recursion happens.
            if (di.size != -1)
            {
                _asyncSize += (di.size + r_sum);
                return (di.size + r_sum);
            }

            // The folder's own files are counted before recursing, so GetSize shows progress
            // folder by folder.
            _asyncSize += r_sum;

            if (!_run || _needRestart)
            {
                return -1;
            }

            long sum = 0;

            // Any -1 from a child aborts the whole walk and leaves this di.size at -1, so a later
            // pass recomputes it; child subtrees that finished keep their cached sizes.
            foreach (string d in di.list)
            {
                long r = GetFolderSizeAsync(d);

                if (r != -1)
                {
                    sum += r;
                }
                else
                {
                    return -1;
                }
            }

            // The subtree size is cached only after every child succeeded.
            di.size = sum;

            return (di.size + r_sum);
        }

        /// <summary>
        /// Body of the worker thread, also called directly by Calc. Each do-while iteration is one
        /// pass over the folder list and then the file list.
        /// </summary>
        private void GetProtectSizeAsync()
        {
            // Set here as well as being checked, so a pass started by Calc on the caller's thread
            // runs too.
            _run = true;

            do
            {
                _needRestart = false;
                // Reset at the start of every pass so that a restart does not count items twice.
                _asyncSize = 0;
                lock (_calculateDetails)
                {
                    _calculateDetails.Clear();
                }

                #region Папки
                foreach (string dirname in _sortedProtectedDirs)
                {
                    if (!_run)
                    {
                        return;
                    }
                    if (_needRestart)
                    {
                        break;
                    }

                    long sz = GetFolderSizeAsync(dirname);

                    // -1 means a stop or a restart was seen: on a restart the loop breaks and a
                    // new pass begins; on a stop the method returns without the final event.
                    if (sz == -1)
                    {
                        if (!_run && !_needRestart)
                        {
                            return;
                        }
                        else if (_needRestart)
                        {
                            break;
                        }
                        else
                        {
                            return;
                        }
                    }

                    FileSystemCache.CalculatedPath cp = new FileSystemCache.CalculatedPath();

                    cp.IsDir = true;
                    cp.path = dirname;
                    cp.size = sz;

                    lock (_calculateDetails)
                    {
                        _calculateDetails.Add(cp);
                    }

                    // Raised on the thread that runs the pass, which is the worker thread under
                    // StartCalc.
                    OnFinishOneStepAsyncCalculate();
                }
                #endregion

                #region Файлы
                // Files are sized through the cache, and a missing or unreadable file counts as 0.
                foreach (string filenane in _sortedProtectedFiles)
                {
                    if (!_run)
                    {
                        return;
                    }
                    if (_needRestart)
                    {
                        break;
                    }

                    long sz = FileSystemCache.GetFileSize(filenane);

                    _asyncSize += sz;

                    FileSystemCache.CalculatedPath cp = new FileSystemCache.CalculatedPath();

                    cp.IsDir = false;
                    cp.path = filenane;
                    cp.size = sz;

                    lock (_calculateDetails)
                    {
                        _calculateDetails.Add(cp);
                    }

                    OnFinishOneStepAsyncCalculate();
                }
                #endregion

                // On a restart request _run is set back to true so the next pass's checks do not
                // treat it as a stop.
                _run = false;

                if (_needRestart)
                {
                    _run = true;
                }
            }
            while (_needRestart);

            // Reached only when the last pass ran to the end with no restart pending.
            OnFinishAsyncCalculate();
        }

        #region События
        private EventHandler _finishAsyncCalculate;

        /// <summary>
        /// The Synchronized accessors lock on the instance, serializing subscriptions made from
        /// different threads.
        /// </summary>
        public event EventHandler FinishAsyncCalculate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _finishAsyncCalculate += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _finishAsyncCalculate -= value;
            }
        }

        protected virtual void OnFinishAsyncCalculate()
        {
            if (_finishAsyncCalculate != null) _finishAsyncCalculate(this, EventArgs.Empty);
        }
        #endregion

        #region События
        private EventHandler _finishOneStepAsyncCalculate;

        public event EventHandler FinishOneStepAsyncCalculate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _finishOneStepAsyncCalculate += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _finishOneStepAsyncCalculate -= value;
            }
        }

        protected virtual void OnFinishOneStepAsyncCalculate()
        {
            if (_finishOneStepAsyncCalculate != null) _finishOneStepAsyncCalculate(this, EventArgs.Empty);
        }
        #endregion

        #region Правила управления потоком

        /// <summary>
        /// Replaces the lists and starts a background pass on them.
        /// </summary>
        public void StartCalc(StringCollection dirs, StringCollection files)
        {
            _sortedProtectedDirs = dirs;
            _sortedProtectedFiles = files;
            StartCalc();
        }

        /// <summary>
        /// Replaces the lists and runs a pass on the caller's thread, returning its total.
        /// </summary>
        public long Calc(StringCollection dirs, StringCollection files)
        {
            _sortedProtectedDirs = dirs;
            _sortedProtectedFiles = files;
            return Calc();
        }

        /// <summary>
        /// Signals the running worker to stop and waits for it, so two workers never share the
        /// fields. Join runs whenever the thread is still alive.
        /// </summary>
        public void StartCalc()
        {
            // Clearing both flags first makes a running worker exit at its next check, so the Join
            // below can return.
            _needRestart = false;
            _run = false;

            if (_thread != null && _thread.IsAlive)
            {
                _thread.Join();
            }

            // A fresh thread is created for each start, because a finished Thread cannot be
            // started again.
            _thread = new Thread(new ThreadStart(GetProtectSizeAsync));
            _thread.Name = "Async Calculate Dir Size";
            _thread.Start();
        }

        /// <summary>
        /// Blocks the caller for the whole pass; both events fire on the caller's thread, and the
        /// value returned is the running total at the end.
        /// </summary>
        public long Calc()
        {
            GetProtectSizeAsync();
            return GetSize();
        }

        /// <summary>
        /// If a worker is running, this only swaps the lists and raises the flag so the worker
        /// begins a new pass on them. Otherwise it starts a fresh worker, and StartCalc clears the
        /// flag before doing so.
        /// </summary>
        public void ReStartCalc(StringCollection dirs, StringCollection files)
        {
            _sortedProtectedDirs = dirs;
            _sortedProtectedFiles = files;
            _needRestart = true;

            // A worker that is sleeping or waiting does not report ThreadState.Running, so it too
            // goes through StartCalc, which stops and joins it first.
            if (_thread == null || _thread.ThreadState != ThreadState.Running || !_run)
            {
                StartCalc();
            }
        }

        /// <summary>
        /// Mirrors _run: false before any start, after a completed pass and after a stop.
        /// </summary>
        public bool IsRuning
        {
            get { return _run; }
        }

        /// <summary>
        /// Blocks until the worker has exited, then zeroes the total; the detail list is left as it
        /// was.
        /// </summary>
        public void StopCalc()
        {
            _needRestart = false;
            _run = false;

            if (_thread != null && _thread.IsAlive)
            {
                _thread.Join();
            }

            _asyncSize = 0;
        }

        /// <summary>
        /// Returns at once; the worker notices the cleared flags only at its next check.
        /// </summary>
        public void StopCalcNotWait()
        {
            _needRestart = false;
            _run = false;
            _asyncSize = 0;
        }

        public long GetSize()
        {
            return _asyncSize;
        }

        /// <summary>
        /// Copies under the lock so callers can enumerate while the worker appends; the
        /// CalculatedPath objects themselves are shared, not copied.
        /// </summary>
        public ArrayList GetDetails()
        {
            ArrayList res = new ArrayList();
            lock (_calculateDetails)
            {
                foreach (object o in _calculateDetails)
                {
                    res.Add(o);
                }
            }
            return res;
        }
        #endregion
    }
}
