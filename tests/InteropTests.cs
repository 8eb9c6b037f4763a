/*
 * Tests the ActiveX wrapper classes and their COM event plumbing without any registered control.
 * AxtrzLicEventMulticaster and AxtrzPFEventMulticaster must pass values set in event handlers back
 * through their ref parameters. AxtrzPF must refuse calls until its private ocx field holds a
 * control; Recorder, a RealProxy over _trzPF, is placed there to capture the forwarded call.
 * __galterenLic_EventProvider must advise one sink per added handler on the connection point. It
 * must also unadvise sinks on removal and on Dispose; ConnectionPoint plays both the container and
 * the point and fires Continue to every advised sink.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using AxfenraVio;
using AxtrzPFEdit;
using fenraVio;
using Xunit;

public class InteropTests
{
    [Fact]
    public void LicenceHandlersAnswerThroughTheComponentsVariables()
    {
        var lic = new AxtrzLic();
        // The handlers write into the event args. The multicaster must copy those values back into
        // the caller's ref variables, and it must leave untouched any value a handler did not
        // change, such as company.
        lic.Continue += (s, e) => e.bAllow = true;
        lic.SendEMail += (s, e) => e.sName = "new " + e.sName;
        var sink = new AxtrzLicEventMulticaster(lic);

        bool allow = false;
        sink.Continue(ref allow);
        Assert.True(allow);

        string name = "name", company = "company", phone = "phone";
        sink.SendEMail(ref name, ref company, ref phone);
        Assert.Equal("new name", name);
        Assert.Equal("company", company);
    }

    [Fact]
    public void ClickedButtonAnswerComesBackAndMembersNeedAnEditor()
    {
        var editor = new AxtrzPF();
        editor.ClickedButton += (s, e) => e.button = e.button + " done";
        string button = "save";
        new AxtrzPFEventMulticaster(editor).ClickedButton(ref button);
        Assert.Equal("save done", button);

        // Without an attached control, both property reads and method calls throw
        // InvalidActiveXStateException.
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => editor.Title);
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => editor.FileNew());

        var attached = new Recorder();
        // Setting the private ocx field to the transparent proxy sends each wrapper call into
        // Recorder.Invoke.
        typeof(AxtrzPF).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(editor, attached.GetTransparentProxy());
        editor.CopyEx();
        Assert.Equal("CopyEx", attached.Called.MethodName);
        // CopyEx called with no argument must pass Type.Missing for its optional ref parameter.
        Assert.Same(Type.Missing, attached.Called.Args[0]);
    }

    /// <summary>Stands in for an attached diagram editor and keeps the last call it receives.</summary>
    class Recorder : RealProxy
    {
        public IMethodCallMessage Called;
        public Recorder() : base(typeof(trzPFEdit._trzPF)) { }
        public override IMessage Invoke(IMessage msg)
        {
            Called = (IMethodCallMessage)msg;
            // Returns a null return value and the arguments as received, so ref parameters come
            // back unchanged.
            return new ReturnMessage(null, Called.Args, Called.ArgCount, null, Called);
        }
    }

    /// <summary>Stands in for the licence component's connection point for __galterenLic.</summary>
    class ConnectionPoint : IConnectionPoint, IConnectionPointContainer
    {
        public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        public Guid Asked;
        /// <summary>
        /// Cookies start at 1 and rise with each Advise, so each sink gets its own key in Sinks.
        /// </summary>
        int next = 1;

        /// <summary>
        /// Records the requested IID and answers with itself as the connection point.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Asked = riid; ppCP = this; }
        public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = next++; Sinks.Add(pdwCookie, pUnkSink); }
        public void Unadvise(int dwCookie) { Sinks.Remove(dwCookie); }
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

        public void Continue()
        {
            bool allow = false;
            // The loop iterates a copy, so it stays valid even if Sinks changes during a call.
            foreach (var sink in new List<object>(Sinks.Values))
                ((__galterenLic)sink).Continue(ref allow);
        }
    }

    [Fact]
    public void ProviderAdvisesASinkPerHandlerAndUnadvisesItOnRemove()
    {
        var point = new ConnectionPoint();
        __galterenLic_Event events = new __galterenLic_EventProvider(point);
        var ran = new List<string>();
        fenraVio.__galterenLic_ContinueEventHandler first = (ref bool allow) => ran.Add("first");
        fenraVio.__galterenLic_ContinueEventHandler second = (ref bool allow) => ran.Add("second");
        events.Continue += first;
        events.Continue += second;
        // Adding the handlers must look up the connection point by the GUID of the __galterenLic
        // interface.
        Assert.Equal(typeof(__galterenLic).GUID, point.Asked);

        point.Continue();
        Assert.Equal(new[] { "first", "second" }, ran);

        ran.Clear();
        events.Continue -= first;
        point.Continue();
        Assert.Equal(new[] { "second" }, ran);
        // Removing one handler unadvises only its own sink.
        Assert.Single(point.Sinks);

        ((IDisposable)events).Dispose();
        // Disposing the provider unadvises every remaining sink.
        Assert.Empty(point.Sinks);
    }
}
