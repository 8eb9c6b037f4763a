/*
 * Receives callbacks through the fenraVio.__galterenLic interface and forwards each one to the
 * owning AxtrzLic wrapper. Every callback wraps its arguments in an event-args object and passes
 * it to the matching Raise method on the parent. Callbacks with ref parameters copy the values
 * back out of that object afterwards.
 */
namespace AxfenraVio
{

	// Events multicaster class

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxtrzLicEventMulticaster : fenraVio.__galterenLic
	{

		/// <summary>
		/// Set once by the constructor; passed to each Raise method as both target and sender.
		/// </summary>
		private AxtrzLic parent;

		public AxtrzLicEventMulticaster(AxtrzLic parent)
		{
			this.parent = parent;
		}

		public virtual void ClockTurnBack()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnClockTurnBack(parent, e);
		}


		public virtual void RemoteAccess()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnRemoteAccess(parent, e);
		}


		public virtual void SendEMail(ref string sName, ref string sCompany, ref string sPhone)
		{
			__galterenLic_SendEMailEvent e = new __galterenLic_SendEMailEvent(sName, sCompany, sPhone);
			parent.RaiseOnSendEMail(parent, e);
			// Reading the fields back after raising lets handlers change the strings that the
			// caller receives through its ref parameters.
			sName = e.sName;
			sCompany = e.sCompany;
			sPhone = e.sPhone;
		}


		public virtual void Continue(ref bool bAllow)
		{
			__galterenLic_ContinueEvent e = new __galterenLic_ContinueEvent(bAllow);
			parent.RaiseOnContinue(parent, e);
			// Returns the allow flag, as handlers left it, to the caller.
			bAllow = e.bAllow;
		}


		public virtual void LicenseError(string mesaage)
		{
			__galterenLic_LicenseErrorEvent e = new __galterenLic_LicenseErrorEvent(mesaage);
			parent.RaiseOnLicenseError(parent, e);
		}


		public virtual void RestoreServiceConnection()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnRestoreServiceConnection(parent, e);
		}
	}
}
