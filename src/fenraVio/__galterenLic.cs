/*
 * Declares the licence component's COM notice interface, the matching delegates, a .NET event
 * interface over them, and the sink class that receives calls. Each sink holds one delegate per
 * notice and calls only the ones that are set, so a notice with no handler is ignored. The sink's
 * m_dwCookie is what the event provider's finalizer passes to Unadvise for each sink it still
 * holds.
 */
namespace fenraVio
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The licence component's source interface: the notices it sends to an advised sink.
	/// </summary>
	[ComImport]
	[Guid("ABB0A394-18B7-4979-BF40-4DEC714F7A62")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __galterenLic
	{
		void ClockTurnBack();
		void RemoteAccess();
		/// <summary>
		/// The three strings are passed by reference, so values a handler assigns go back to the
		/// licence component.
		/// </summary>
		void SendEMail(ref string sName, ref string sCompany, ref string sPhone);
		/// <summary>
		/// A handler answers by setting bAllow, and the component reads the new value after the
		/// call.
		/// </summary>
		void Continue(ref bool bAllow);
		void LicenseError(string mesaage);
		void RestoreServiceConnection();
	}

	public delegate void __galterenLic_ClockTurnBackEventHandler();
	public delegate void __galterenLic_RemoteAccessEventHandler();
	/// <summary>
	/// These delegates repeat the interface signatures, ref arguments included, so a sink can
	/// forward each call unchanged.
	/// </summary>
	public delegate void __galterenLic_SendEMailEventHandler(ref string sName, ref string sCompany, ref string sPhone);
	public delegate void __galterenLic_ContinueEventHandler(ref bool bAllow);
	public delegate void __galterenLic_LicenseErrorEventHandler(string mesaage);
	public delegate void __galterenLic_RestoreServiceConnectionEventHandler();

	/// <summary>
	/// The notices as .NET events; __galterenLic_EventProvider advises a sink for each handler.
	/// </summary>
	[ComEventInterface(typeof(__galterenLic), typeof(__galterenLic_EventProvider))]
	[ComVisible(false)]
	public interface __galterenLic_Event
	{
		event __galterenLic_ClockTurnBackEventHandler ClockTurnBack;
		event __galterenLic_RemoteAccessEventHandler RemoteAccess;
		event __galterenLic_SendEMailEventHandler SendEMail;
		event __galterenLic_ContinueEventHandler Continue;
		event __galterenLic_LicenseErrorEventHandler LicenseError;
		event __galterenLic_RestoreServiceConnectionEventHandler RestoreServiceConnection;
	}

	/// <summary>
	/// The sink advised for one handler: the cookie of its advice, and one delegate field per
	/// notice, of which the provider sets the one its handler is for.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __galterenLic_SinkHelper : __galterenLic
	{
		/// <summary>
		/// The cookie returned when this sink was advised. Unadvise needs it to disconnect exactly
		/// this sink.
		/// </summary>
		public int m_dwCookie;
		public __galterenLic_ClockTurnBackEventHandler m_ClockTurnBackDelegate;
		public __galterenLic_RemoteAccessEventHandler m_RemoteAccessDelegate;
		public __galterenLic_SendEMailEventHandler m_SendEMailDelegate;
		public __galterenLic_ContinueEventHandler m_ContinueDelegate;
		public __galterenLic_LicenseErrorEventHandler m_LicenseErrorDelegate;
		public __galterenLic_RestoreServiceConnectionEventHandler m_RestoreServiceConnectionDelegate;

		internal __galterenLic_SinkHelper()
		{
		}

		public void ClockTurnBack()
		{
			// Only the delegate for the notice this sink was advised for is set, so the other
			// notices reach a null delegate and are dropped.
			if (m_ClockTurnBackDelegate != null)
				m_ClockTurnBackDelegate();
		}

		public void RemoteAccess()
		{
			if (m_RemoteAccessDelegate != null)
				m_RemoteAccessDelegate();
		}

		public void SendEMail(ref string sName, ref string sCompany, ref string sPhone)
		{
			// The ref arguments are passed on, so the handler's changes travel back through this
			// call to the component.
			if (m_SendEMailDelegate != null)
				m_SendEMailDelegate(ref sName, ref sCompany, ref sPhone);
		}

		public void Continue(ref bool bAllow)
		{
			if (m_ContinueDelegate != null)
				m_ContinueDelegate(ref bAllow);
		}

		public void LicenseError(string mesaage)
		{
			if (m_LicenseErrorDelegate != null)
				m_LicenseErrorDelegate(mesaage);
		}

		public void RestoreServiceConnection()
		{
			if (m_RestoreServiceConnectionDelegate != null)
				m_RestoreServiceConnectionDelegate();
		}
	}
}
