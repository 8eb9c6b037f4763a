namespace fenraVio
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class __galterenLic_EventProvider
    {
        /// <summary>
        /// Each event hands its handler to the add_ or remove_ method of the same name, which
        /// advises or unadvises the handler's sink.
        /// </summary>
        event __galterenLic_ClockTurnBackEventHandler __galterenLic_Event.ClockTurnBack
        {
            add { add_ClockTurnBack(value); }
            remove { remove_ClockTurnBack(value); }
        }

        event __galterenLic_RemoteAccessEventHandler __galterenLic_Event.RemoteAccess
        {
            add { add_RemoteAccess(value); }
            remove { remove_RemoteAccess(value); }
        }

        event __galterenLic_SendEMailEventHandler __galterenLic_Event.SendEMail
        {
            add { add_SendEMail(value); }
            remove { remove_SendEMail(value); }
        }

        event __galterenLic_ContinueEventHandler __galterenLic_Event.Continue
        {
            add { add_Continue(value); }
            remove { remove_Continue(value); }
        }

        event __galterenLic_LicenseErrorEventHandler __galterenLic_Event.LicenseError
        {
            add { add_LicenseError(value); }
            remove { remove_LicenseError(value); }
        }

        event __galterenLic_RestoreServiceConnectionEventHandler __galterenLic_Event.RestoreServiceConnection
        {
            add { add_RestoreServiceConnection(value); }
            remove { remove_RestoreServiceConnection(value); }
        }

        /// <summary>
        /// Run by Dispose, or by the garbage collector: unadvises every sink still in the list and
        /// releases the connection point. A finalizer must not throw, so a failure is dropped.
        /// </summary>
        ~__galterenLic_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (__galterenLic_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
