/*
 * Connects a COM object's event interface to .NET delegates. The event provider wraps an object
 * that must implement UCOMIConnectionPointContainer. On the first handler added, it looks up the
 * connection point for one fixed interface ID and keeps it until the last sink is removed. Each
 * add creates a fresh sink helper holding only that handler, connects it with Advise and records
 * the returned cookie; each remove finds the first sink whose delegate for that event equals the
 * handler, disconnects it with Unadvise and drops it. When the COM side raises an event on a sink,
 * the sink passes the arguments to its delegate, or does nothing if that slot is null.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace LocalBackupLib {
    /// <summary>
    /// ClassInterfaceType.None makes COM see this class only through the event interface it
    /// implements, not through an automatically generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DAxLocalBackupEvents_SinkHelper : _DAxLocalBackupEvents {
        /// <summary>
        /// Cookie returned by Advise for this sink; the provider passes it to Unadvise to
        /// disconnect exactly this sink and no other. It stays zero until the provider assigns it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// One delegate slot per event. The provider's add methods fill only the slot for the event
        /// being subscribed, so every other slot of that sink stays null and its matching method
        /// does nothing.
        /// </summary>
        public _DAxLocalBackupEvents_OnQueryWaitTimeEventHandler m_OnQueryWaitTimeDelegate;
        public _DAxLocalBackupEvents_DoShowManageScheduleEventHandler m_DoShowManageScheduleDelegate;
        public _DAxLocalBackupEvents_WizardPageControlChangedEventHandler m_WizardPageControlChangedDelegate;
        public _DAxLocalBackupEvents_ConfirmDialogEventHandler m_ConfirmDialogDelegate;
        public _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler m_WizardButtonStateChangedDelegate;
        public _DAxLocalBackupEvents_WizardPageChangedEventHandler m_WizardPageChangedDelegate;
        public _DAxLocalBackupEvents_RestoreStartedEventHandler m_RestoreStartedDelegate;
        public _DAxLocalBackupEvents_RestoreFinishedEventHandler m_RestoreFinishedDelegate;
        public _DAxLocalBackupEvents_BackupStartedEventHandler m_BackupStartedDelegate;
        public _DAxLocalBackupEvents_BackupFinishedEventHandler m_BackupFinishedDelegate;
        public _DAxLocalBackupEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _DAxLocalBackupEvents_DoShowScheduleEventHandler m_DoShowScheduleDelegate;

        /// <summary>
        /// waitTime is passed by reference, so a value the handler writes is what the COM caller
        /// reads afterwards; with no handler the caller's value is left as it was.
        /// </summary>
        public void OnQueryWaitTime(ref uint waitTime) {
            if (m_OnQueryWaitTimeDelegate == null) {
            } else {
                m_OnQueryWaitTimeDelegate(ref waitTime);
            }
        }

        /// <summary>
        /// Runs the handler only on a sink that was created for DoShowManageSchedule; on sinks for
        /// any other event this is a no-op.
        /// </summary>
        public void DoShowManageSchedule() {
            if (m_DoShowManageScheduleDelegate == null) {
            } else {
                m_DoShowManageScheduleDelegate();
            }
        }

        /// <summary>
        /// The control value is passed through unchanged; the sink does not look at it.
        /// </summary>
        public void WizardPageControlChanged(_WizardControlEnum control) {
            if (m_WizardPageControlChangedDelegate == null) {
            } else {
                m_WizardPageControlChangedDelegate(control);
            }
        }

        /// <summary>
        /// result is by reference: whatever the handler stores there goes back to the COM caller,
        /// and without a handler the caller keeps its own starting value.
        /// </summary>
        public void ConfirmDialog(string message, int flags, ref int result) {
            if (m_ConfirmDialogDelegate == null) {
            } else {
                m_ConfirmDialogDelegate(message, flags, ref result);
            }
        }

        /// <summary>
        /// The state arrives as a raw unsigned value and is passed on as is.
        /// </summary>
        public void WizardButtonStateChanged(uint state) {
            if (m_WizardButtonStateChangedDelegate == null) {
            } else {
                m_WizardButtonStateChangedDelegate(state);
            }
        }

        /// <summary>
        /// The previous and the new page are handed over in that order.
        /// </summary>
        public void WizardPageChanged(_WizardPageEnum oldPage, _WizardPageEnum newPage) {
            if (m_WizardPageChangedDelegate == null) {
            } else {
                m_WizardPageChangedDelegate(oldPage, newPage);
            }
        }

        /// <summary>
        /// target is passed straight through, null included.
        /// </summary>
        public void RestoreStarted(string target) {
            if (m_RestoreStartedDelegate == null) {
            } else {
                m_RestoreStartedDelegate(target);
            }
        }

        /// <summary>
        /// result, message and canceled are passed together; the sink does not check any of them.
        /// </summary>
        public void RestoreFinished(int result, string message, bool canceled) {
            if (m_RestoreFinishedDelegate == null) {
            } else {
                m_RestoreFinishedDelegate(result, message, canceled);
            }
        }

        /// <summary>
        /// Same pass-through as RestoreStarted, but for the backup slot.
        /// </summary>
        public void BackupStarted(string target) {
            if (m_BackupStartedDelegate == null) {
            } else {
                m_BackupStartedDelegate(target);
            }
        }

        /// <summary>
        /// Mirrors RestoreFinished: result, message and canceled go unchanged to the handler, if
        /// there is one.
        /// </summary>
        public void BackupFinished(int result, string message, bool canceled) {
            if (m_BackupFinishedDelegate == null) {
            } else {
                m_BackupFinishedDelegate(result, message, canceled);
            }
        }

        /// <summary>
        /// Takes no arguments; only sinks subscribed to OnCancel do anything.
        /// </summary>
        public void OnCancel() {
            if (m_OnCancelDelegate == null) {
            } else {
                m_OnCancelDelegate();
            }
        }

        /// <summary>
        /// name is passed on without checks, null included.
        /// </summary>
        public void DoShowSchedule(string name) {
            if (m_DoShowScheduleDelegate == null) {
            } else {
                m_DoShowScheduleDelegate(name);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates sinks. Every field starts at zero or
        /// null; the provider fills in the cookie and one delegate after Advise.
        /// </summary>
        internal _DAxLocalBackupEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnQueryWaitTimeDelegate = null;
            this.m_DoShowManageScheduleDelegate = null;
            this.m_WizardPageControlChangedDelegate = null;
            this.m_ConfirmDialogDelegate = null;
            this.m_WizardButtonStateChangedDelegate = null;
            this.m_WizardPageChangedDelegate = null;
            this.m_RestoreStartedDelegate = null;
            this.m_RestoreFinishedDelegate = null;
            this.m_BackupStartedDelegate = null;
            this.m_BackupFinishedDelegate = null;
            this.m_OnCancelDelegate = null;
            this.m_DoShowScheduleDelegate = null;
        }
    }

    internal sealed partial class _DAxLocalBackupEvents_EventProvider : _DAxLocalBackupEvents_Event, IDisposable {
        /// <summary>
        /// Set once by the constructor. Init asks it for the connection point each time the
        /// provider goes from no subscriptions to one.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Live sinks for every event type, in the order they were added; null before the first add
        /// and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Also serves as the initialized flag: null means Init must run before the next Advise.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the fixed interface ID below and starts a new empty
        /// sink list. The add methods call it only while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            UCOMIConnectionPoint connectionPoint = null;
            Guid iid;
            // GUID: {83DC64AC-7FE8-4969-90D9-8A2F9F99CCBA}
            Guid tmp = new Guid( new byte[] {
                0xac,
                0x64,
                0xdc,
                0x83,
                0xe8,
                0x7f,
                0x69,
                0x49,
                0x90,
                0xd9,
                0x8a,
                0x2f,
                0x9f,
                0x99,
                0xcc,
                0xba,
            } );
            // FindConnectionPoint takes the IID by reference, which is why it is copied into a
            // local first.
            iid = tmp;
            // A failing HRESULT from the container surfaces as an exception, and the add that
            // triggered Init does not complete.
            m_ConnectionPointContainer.FindConnectionPoint( ref iid, out connectionPoint );
            m_ConnectionPoint = (UCOMIConnectionPoint) connectionPoint;
            // The list is created only after the lookup succeeds, so a failed lookup leaves
            // m_ConnectionPoint null and the next add tries Init again.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Gives the handler its own sink and connection. The first call runs Init because the
        /// connection point is null; then a new sink is advised, tagged with its cookie and
        /// handler, and stored. Adding the same handler twice makes two sinks and two Advise calls,
        /// so the event reaches it twice until both are removed.
        /// </summary>
        public void add_OnQueryWaitTime(_DAxLocalBackupEvents_OnQueryWaitTimeEventHandler handler) {
            // Locking on this provider makes concurrent add and remove calls take turns, so the
            // connection point and the list change together.
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the sink with the COM source and returns the cookie that
                // Unadvise needs later; if it throws, nothing is added to the list.
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_OnQueryWaitTimeDelegate = handler;
                // Stored so that remove can find this sink again by its handler and get its
                // cookie.
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// Detaches the first sink whose OnQueryWaitTime delegate equals handler under
        /// Delegate.Equals. Sinks for other events are skipped because their slot for this event is
        /// null. A null handler, or one never added, matches nothing and the call does nothing.
        /// </summary>
        public void remove_OnQueryWaitTime(_DAxLocalBackupEvents_OnQueryWaitTimeEventHandler handler) {
            lock (this) {
                // The count is read once, before any removal; a null list (nothing added yet, or
                // everything removed) counts as zero and skips the search.
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        // Equals is called on the stored delegate, so a null handler argument
                        // compares as false rather than throwing.
                        if (sink.m_OnQueryWaitTimeDelegate != null && sink.m_OnQueryWaitTimeDelegate.Equals( handler ) != false) {
                            // The loop stops right after this removal, so the shortened list is
                            // never indexed again with the old count.
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            // count is the size before RemoveAt, so count <= 1 means no sink of
                            // any event is left. Example: with sinks [OnCancel h1, BackupStarted
                            // h2], removing h2 sees count 2 and keeps the connection point;
                            // removing h1 then sees count 1, releases it and nulls both fields, so
                            // the next add runs Init again.
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only one sink goes per call; a handler added twice needs two
                            // removes.
                            break;
                        } else {
                            // A sink for another event, or for a different handler, is stepped
                            // over.
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// Same flow as add_OnQueryWaitTime: Init if needed, one new advised sink carrying only the
        /// DoShowManageSchedule delegate, then appended to the shared list.
        /// </summary>
        public void add_DoShowManageSchedule(_DAxLocalBackupEvents_DoShowManageScheduleEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_DoShowManageScheduleDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// Searches in insertion order and unadvises only the first sink whose DoShowManageSchedule
        /// slot equals handler; the connection point is released only when that sink was the last
        /// one of any kind.
        /// </summary>
        public void remove_DoShowManageSchedule(_DAxLocalBackupEvents_DoShowManageScheduleEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_DoShowManageScheduleDelegate != null && sink.m_DoShowManageScheduleDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// Each call adds its own connection, even for a handler that is already subscribed.
        /// </summary>
        public void add_WizardPageControlChanged(_DAxLocalBackupEvents_WizardPageControlChangedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_WizardPageControlChangedDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// If handler was never added, the scan runs through every sink, finds no match and changes
        /// nothing.
        /// </summary>
        public void remove_WizardPageControlChanged(_DAxLocalBackupEvents_WizardPageControlChangedEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_WizardPageControlChangedDelegate != null && sink.m_WizardPageControlChangedDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// The sink stored here is the one the COM side will call ConfirmDialog on, with result
        /// passed back by reference through the handler.
        /// </summary>
        public void add_ConfirmDialog(_DAxLocalBackupEvents_ConfirmDialogEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_ConfirmDialogDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// Unadvise uses the cookie recorded by add_ConfirmDialog for this exact sink, so other
        /// ConfirmDialog subscribers stay connected.
        /// </summary>
        public void remove_ConfirmDialog(_DAxLocalBackupEvents_ConfirmDialogEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_ConfirmDialogDelegate != null && sink.m_ConfirmDialogDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// Sinks for this event share the list and the connection point with every other event;
        /// only the filled slot differs.
        /// </summary>
        public void add_WizardButtonStateChanged(_DAxLocalBackupEvents_WizardButtonStateChangedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_WizardButtonStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// Removing the last WizardButtonStateChanged handler keeps the connection point open while
        /// sinks for other events remain.
        /// </summary>
        public void remove_WizardButtonStateChanged(_DAxLocalBackupEvents_WizardButtonStateChangedEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_WizardButtonStateChangedDelegate != null && sink.m_WizardButtonStateChangedDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// Follows the same add sequence; the handler receives the old and new page when the sink
        /// is called.
        /// </summary>
        public void add_WizardPageChanged(_DAxLocalBackupEvents_WizardPageChangedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_WizardPageChangedDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// Matching uses Delegate.Equals, so a separately created delegate over the same target and
        /// method can remove a sink added earlier.
        /// </summary>
        public void remove_WizardPageChanged(_DAxLocalBackupEvents_WizardPageChangedEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_WizardPageChangedDelegate != null && sink.m_WizardPageChangedDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// Lazily connects on first use and appends a RestoreStarted-only sink.
        /// </summary>
        public void add_RestoreStarted(_DAxLocalBackupEvents_RestoreStartedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_RestoreStartedDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// A call with a handler subscribed only to BackupStarted finds nothing here, because those
        /// sinks leave the RestoreStarted slot null.
        /// </summary>
        public void remove_RestoreStarted(_DAxLocalBackupEvents_RestoreStartedEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_RestoreStartedDelegate != null && sink.m_RestoreStartedDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// Each RestoreFinished subscriber gets its own sink and cookie.
        /// </summary>
        public void add_RestoreFinished(_DAxLocalBackupEvents_RestoreFinishedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_RestoreFinishedDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// Stops at the first equal delegate; later duplicates stay connected.
        /// </summary>
        public void remove_RestoreFinished(_DAxLocalBackupEvents_RestoreFinishedEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_RestoreFinishedDelegate != null && sink.m_RestoreFinishedDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// Same add pattern: Init if needed, Advise, record the cookie, set only the BackupStarted
        /// slot, append.
        /// </summary>
        public void add_BackupStarted(_DAxLocalBackupEvents_BackupStartedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_BackupStartedDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// Example: if h was added twice, the list holds two BackupStarted sinks; the first call
        /// removes the earlier one and the second call removes the other.
        /// </summary>
        public void remove_BackupStarted(_DAxLocalBackupEvents_BackupStartedEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_BackupStartedDelegate != null && sink.m_BackupStartedDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// Connects one more sink for BackupFinished; it does not check for an existing sink with
        /// the same handler.
        /// </summary>
        public void add_BackupFinished(_DAxLocalBackupEvents_BackupFinishedEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_BackupFinishedDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// When this removal empties the list, the connection point is released with
        /// Marshal.ReleaseComObject and both fields go back to null.
        /// </summary>
        public void remove_BackupFinished(_DAxLocalBackupEvents_BackupFinishedEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_BackupFinishedDelegate != null && sink.m_BackupFinishedDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// The OnCancel sink is advised before its delegate is assigned; the stored cookie is what
        /// remove_OnCancel later passes to Unadvise.
        /// </summary>
        public void add_OnCancel(_DAxLocalBackupEvents_OnCancelEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_OnCancelDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// A null list or a list holding no OnCancel sink makes this a no-op.
        /// </summary>
        public void remove_OnCancel(_DAxLocalBackupEvents_OnCancelEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_OnCancelDelegate != null && sink.m_OnCancelDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// Last of the add methods; identical sequence with the DoShowSchedule slot filled.
        /// </summary>
        public void add_DoShowSchedule(_DAxLocalBackupEvents_DoShowScheduleEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _DAxLocalBackupEvents_SinkHelper sink = new _DAxLocalBackupEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise( sink, out cookie );
                sink.m_dwCookie = cookie;
                sink.m_DoShowScheduleDelegate = handler;
                m_aEventSinkHelpers.Add( sink );
            }
        }

        /// <summary>
        /// Detaches the first matching DoShowSchedule sink and, if it was the only sink left, tears
        /// down the connection so a later add starts fresh through Init.
        /// </summary>
        public void remove_DoShowSchedule(_DAxLocalBackupEvents_DoShowScheduleEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count) {
                    do {
                        _DAxLocalBackupEvents_SinkHelper sink = (_DAxLocalBackupEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (sink.m_DoShowScheduleDelegate != null && sink.m_DoShowScheduleDelegate.Equals( handler ) != false) {
                            m_aEventSinkHelpers.RemoveAt( index );
                            m_ConnectionPoint.Unadvise( sink.m_dwCookie );
                            if (count <= 1) {
                                Marshal.ReleaseComObject( m_ConnectionPoint );
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        } else {
                            index++;
                        }
                    } while(index < count);
                }
            }
        }

        /// <summary>
        /// The container is cast at once, so an object that does not implement
        /// UCOMIConnectionPointContainer fails here with InvalidCastException; no COM call happens
        /// until the first add.
        /// </summary>
        public _DAxLocalBackupEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) container;
        }

        public void Dispose() {
            // Looks up a non-public instance Finalize on the runtime type by reflection and
            // invokes it directly on this instance.
            GetType().GetMethod( "Finalize", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( this, null );
            // Stops the runtime from running the finalizer a second time after Dispose has already
            // run it.
            GC.SuppressFinalize( this );
        }
    }
}
