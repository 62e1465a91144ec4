/*
 * Bridges a COM connection point to .NET progress event handlers. The constructor casts the source
 * to a connection point container. The first add looks up the connection point lazily, and each
 * handler gets its own advised sink helper that holds its cookie. Removing the last handler
 * releases the connection point, so a later add starts over. Calls lock on the instance.
 */
namespace BackupEngineLib
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	
	internal sealed class IProgressNotify_EventProvider : IDisposable, IProgressNotify_Event {
		public void add_OnProgress(IProgressNotify_OnProgressEventHandler handler) {
			lock(this) {
			if (m_ConnectionPoint == null)
			{
				Init();
			} 
			IProgressNotify_SinkHelper sinkHelper = new IProgressNotify_SinkHelper();
			int cookie = 0;
			// Advise registers the sink and returns the cookie that Unadvise needs later.
			m_ConnectionPoint.Advise(sinkHelper, out cookie);
			sinkHelper.m_dwCookie = cookie;
			sinkHelper.m_OnProgressDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		public void remove_OnProgress(IProgressNotify_OnProgressEventHandler handler) {
			lock(this) {
			if ((m_aEventSinkHelpers == null))
			{
				return;
			}
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; (i < count); i = (i + 1))
			{
				IProgressNotify_SinkHelper sinkHelper = ((IProgressNotify_SinkHelper)(m_aEventSinkHelpers[i]));
				if (((sinkHelper.m_OnProgressDelegate != null) 
							&& sinkHelper.m_OnProgressDelegate.Equals(handler)))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					// The count was read before RemoveAt, so 1 means the list is now empty. The
					// connection point is then released and the state reset, so the next add runs
					// Init again.
					if ((count == 1))
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					} 
					// Only the first matching helper is removed, so a handler added twice needs
					// two removals.
					break;
				} 
			}
			}
		}
		
		public void Dispose() {
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
		
		private void Init() {
			UCOMIConnectionPoint connectionPoint;
			Guid eventsGuid = new System.Guid(new byte[] { 160, 88, 215, 169, 23, 70, 207, 17, 149, 252, 0, 170, 0, 104, 13, 180 });
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = ((UCOMIConnectionPoint)(connectionPoint));
			m_aEventSinkHelpers = new ArrayList();
		}
		
		public IProgressNotify_EventProvider(System.Object source) {
			m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(source));
		}
		
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private UCOMIConnectionPoint m_ConnectionPoint;
	}
}
