/*
 * Connects .NET handlers to the events of a COM object that exposes connection points. The
 * constructor keeps the object's IConnectionPointContainer, and the first add_ call runs Init to
 * look up one connection point by interface ID and to create the sink list. Each add_ call makes a
 * new sink helper, registers it with Advise and stores the returned cookie with the handler. Each
 * remove_ call finds the matching sink, calls Unadvise with its cookie, and releases the
 * connection point once the last sink is gone, so a later add_ runs Init again. All add_ and
 * remove_ calls hold the lock on this instance, so they never interleave.
 */
namespace fenraVio
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class __galterenLic_EventProvider : __galterenLic_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init asks it for the connection point whenever
        /// m_ConnectionPoint is null.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until the first add_ call, and null again after the last sink is removed; add_
        /// methods use null as the signal to run Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Holds one __galterenLic_SinkHelper per added handler, in the order they were added; it
        /// is created together with the connection point and set to null with it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Adding the same handler twice creates two separate sinks, and each one needs its own
        /// remove_ call.
        /// </summary>
        public void add_ClockTurnBack(__galterenLic_ClockTurnBackEventHandler handler)
        {
            // Locking this instance serializes every add_ and remove_ call, so the list and the
            // connection point change together.
            Monitor.Enter(this);
            try
            {
                // Init runs lazily here, so no connection point is looked up until a handler is
                // actually added.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Each sink helper carries exactly one delegate, so one Advise registration
                // matches one handler.
                __galterenLic_SinkHelper sinkHelper = new __galterenLic_SinkHelper();
                int num = 0;
                // Advise registers the sink with the COM object and returns a cookie, which is
                // needed later to unregister that sink.
                this.m_ConnectionPoint.Advise(sinkHelper, out num);
                sinkHelper.m_dwCookie = num;
                // The delegate is stored only after Advise succeeds; if Advise throws, the sink
                // never reaches the list.
                sinkHelper.m_ClockTurnBackDelegate = handler;
                // The sink is appended only after registration, so every sink in the list has a
                // valid cookie.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Exit sits in finally so that an exception from Init or Advise still releases the
                // lock.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_ClockTurnBack, but the handler goes in the sink's Continue delegate
        /// field.
        /// </summary>
        public void add_Continue(__galterenLic_ContinueEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __galterenLic_SinkHelper sinkHelper = new __galterenLic_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out num);
                sinkHelper.m_dwCookie = num;
                sinkHelper.m_ContinueDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_ClockTurnBack, storing the handler as the sink's LicenseError
        /// delegate.
        /// </summary>
        public void add_LicenseError(__galterenLic_LicenseErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __galterenLic_SinkHelper sinkHelper = new __galterenLic_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out num);
                sinkHelper.m_dwCookie = num;
                sinkHelper.m_LicenseErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_ClockTurnBack, storing the handler as the sink's RemoteAccess
        /// delegate.
        /// </summary>
        public void add_RemoteAccess(__galterenLic_RemoteAccessEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __galterenLic_SinkHelper sinkHelper = new __galterenLic_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out num);
                sinkHelper.m_dwCookie = num;
                sinkHelper.m_RemoteAccessDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_ClockTurnBack, storing the handler as the sink's
        /// RestoreServiceConnection delegate.
        /// </summary>
        public void add_RestoreServiceConnection(__galterenLic_RestoreServiceConnectionEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __galterenLic_SinkHelper sinkHelper = new __galterenLic_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out num);
                sinkHelper.m_dwCookie = num;
                sinkHelper.m_RestoreServiceConnectionDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_ClockTurnBack, storing the handler as the sink's SendEMail delegate.
        /// </summary>
        public void add_SendEMail(__galterenLic_SendEMailEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __galterenLic_SinkHelper sinkHelper = new __galterenLic_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out num);
                sinkHelper.m_dwCookie = num;
                sinkHelper.m_SendEMailDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The argument must implement IConnectionPointContainer, or the cast throws
        /// InvalidCastException; no connection is made until the first add_ call.
        /// </summary>
        public __galterenLic_EventProvider(object RCWFromComIP)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWFromComIP;
        }

        /// <summary>
        /// Runs the non-public instance Finalize method found by reflection, then suppresses
        /// finalization so the garbage collector does not call it a second time.
        /// </summary>
        public void Dispose()
        {
            typeof(__galterenLic_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called only from add_ methods, and only while m_ConnectionPoint is null and the lock is
        /// held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // These 16 bytes are the interface ID of the event interface whose connection point is
            // requested.
            byte[] b = new byte[] { 
                0x94, 0xa3, 0xb0, 0xab, 0xb7, 0x18, 0x79, 0x49, 0xbf, 0x40, 0x4d, 0xec, 0x71, 0x4f, 0x7a, 0x62
             };
            // The Guid byte-array constructor needs exactly 16 bytes and throws ArgumentException
            // for any other length.
            Guid riid = new Guid(b);
            // If FindConnectionPoint throws, m_ConnectionPoint stays null, so the next add_ call
            // runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            // A new list is created on every Init, so sinks from a released connection point never
            // carry over.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Removes only the first sink whose ClockTurnBack delegate equals the handler; an unknown
        /// handler, or a call when no sinks exist, does nothing.
        /// </summary>
        public void remove_ClockTurnBack(__galterenLic_ClockTurnBackEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null before the first add_ call and after the last sink is removed,
                // so a remove_ call in either state does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count is read before removal. A count of 1 means this sink was the last one,
                    // which the check below relies on.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __galterenLic_SinkHelper sinkHelper = (__galterenLic_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Sinks made for other events hold null here and are skipped. Delegate
                        // Equals compares target and method, so an equal but separately created
                        // delegate also matches.
                        if ((sinkHelper.m_ClockTurnBackDelegate != null) && sinkHelper.m_ClockTurnBackDelegate.Equals(handler))
                        {
                            // The sink leaves the list before Unadvise is called, so it is gone
                            // from the list even if Unadvise throws.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The cookie from Advise tells the COM object which registration to
                            // drop.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with one sink, count is 1, so the connection point is
                            // released and both fields are reset to null; with three sinks, count
                            // is 3 and the connection stays open.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Breaking right after RemoveAt keeps the loop from reading an index
                            // that shifted or no longer exists.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_ClockTurnBack, matching on the Continue
        /// delegate.
        /// </summary>
        public void remove_Continue(__galterenLic_ContinueEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __galterenLic_SinkHelper sinkHelper = (__galterenLic_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_ContinueDelegate != null) && sinkHelper.m_ContinueDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_ClockTurnBack, matching on the LicenseError
        /// delegate.
        /// </summary>
        public void remove_LicenseError(__galterenLic_LicenseErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __galterenLic_SinkHelper sinkHelper = (__galterenLic_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_LicenseErrorDelegate != null) && sinkHelper.m_LicenseErrorDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_ClockTurnBack, matching on the RemoteAccess
        /// delegate.
        /// </summary>
        public void remove_RemoteAccess(__galterenLic_RemoteAccessEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __galterenLic_SinkHelper sinkHelper = (__galterenLic_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_RemoteAccessDelegate != null) && sinkHelper.m_RemoteAccessDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_ClockTurnBack, matching on the
        /// RestoreServiceConnection delegate.
        /// </summary>
        public void remove_RestoreServiceConnection(__galterenLic_RestoreServiceConnectionEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __galterenLic_SinkHelper sinkHelper = (__galterenLic_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_RestoreServiceConnectionDelegate != null) && sinkHelper.m_RestoreServiceConnectionDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_ClockTurnBack, matching on the SendEMail
        /// delegate.
        /// </summary>
        public void remove_SendEMail(__galterenLic_SendEMailEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __galterenLic_SinkHelper sinkHelper = (__galterenLic_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_SendEMailDelegate != null) && sinkHelper.m_SendEMailDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count covers sinks for all six events, so the shared connection
                            // point is released only when no handler of any kind remains.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
