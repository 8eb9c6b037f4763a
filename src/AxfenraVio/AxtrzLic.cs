namespace AxfenraVio
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	#region AxHost Derived Control for trzLic

	/// <summary>
	/// The sources do not give the licence control's class id, so this GUID is a new one made for
	/// this wrapper; it must stay identical to the string passed to the base constructor.
	/// </summary>
	[AxHost.ClsidAttribute("{8db69bc6-98d4-4fef-b512-649741555664}")]
	[DesignTimeVisible(true)]
	public class AxtrzLic : AxHost
	{
		/// <summary>
		/// Null until AttachInterfaces succeeds.
		/// </summary>
		private fenraVio.galterenLic___v0 ocx;

		/// <summary>
		/// Forwards the licence component's notices to the Raise methods below.
		/// </summary>
		private AxtrzLicEventMulticaster eventMulticaster;
		/// <summary>
		/// The connection-point link for events. It is null if CreateSink failed.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		public AxtrzLic() : base("8db69bc6-98d4-4fef-b512-649741555664")
		{
		}

		#region Type library event exposed
		public event EventHandler ClockTurnBack;
		public event EventHandler RemoteAccess;
		public event __galterenLic_SendEMailEventHandler SendEMail;
		public event __galterenLic_ContinueEventHandler Continue;
		public event __galterenLic_LicenseErrorEventHandler LicenseError;
		public event EventHandler RestoreServiceConnection;
		#endregion

		#region Interop-methods
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxtrzLicEventMulticaster(this);
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(fenraVio.__galterenLic));
			}
			catch (Exception)
			{
			}
		}

		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (fenraVio.galterenLic___v0)GetOcx();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Each Raise method is called by the multicaster. It does nothing when the host has no
		/// handler attached.
		/// </summary>
		internal void RaiseOnClockTurnBack(object sender, EventArgs e)
		{
			if (ClockTurnBack != null)
				ClockTurnBack(sender, e);
		}

		internal void RaiseOnRemoteAccess(object sender, EventArgs e)
		{
			if (RemoteAccess != null)
				RemoteAccess(sender, e);
		}

		internal void RaiseOnSendEMail(object sender, __galterenLic_SendEMailEvent e)
		{
			if (SendEMail != null)
				SendEMail(sender, e);
		}

		internal void RaiseOnContinue(object sender, __galterenLic_ContinueEvent e)
		{
			if (Continue != null)
				Continue(sender, e);
		}

		internal void RaiseOnLicenseError(object sender, __galterenLic_LicenseErrorEvent e)
		{
			if (LicenseError != null)
				LicenseError(sender, e);
		}

		internal void RaiseOnRestoreServiceConnection(object sender, EventArgs e)
		{
			if (RestoreServiceConnection != null)
				RestoreServiceConnection(sender, e);
		}
		#endregion
	}
	#endregion
}
