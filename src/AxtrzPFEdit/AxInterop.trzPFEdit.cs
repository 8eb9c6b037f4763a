/*
 * Carries the editor control's COM events into .NET events. Each event with parameters gets a
 * small class whose public fields hold those parameters. AxtrzPFEventMulticaster implements the
 * COM callback interface trzPFEdit.__trzPF. Each of its callbacks packs its arguments into the
 * matching class, or into a new EventArgs when there are none, and calls the matching Raise method
 * on the stored parent. The delegates at the end give handler signatures for the events that have
 * parameter classes.
 */
namespace AxtrzPFEdit
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    /// <summary>
    ///CreateFunctionEvent
    ///</summary>
    public class __trzPF_CreateFunctionEvent
    {
        /// <summary>
        /// Stored as a short here, while the edit events carry the type as an object, so handlers
        /// cannot treat the two events' type values alike.
        /// </summary>
        public short funcType;
        public string funcName;
        public object tag;

        /// <summary>
        /// Stores each argument as given with no checks, so null names or tags reach handlers
        /// unchanged.
        /// </summary>
        public __trzPF_CreateFunctionEvent(short funcType, string funcName, object tag)
        {
            this.funcType = funcType;
            this.funcName = funcName;
            this.tag = tag;
        }
    }

    /// <summary>
    ///EditFunctionEvent
    ///</summary>
    public class __trzPF_EditFunctionEvent
    {
        /// <summary>
        /// Typed object, so a handler has to test or convert the value before using it as a number.
        /// </summary>
        public object funcType;
        public string funcName;
        public object tag;

        /// <summary>
        /// Keeps whatever object the COM caller passed, including null.
        /// </summary>
        public __trzPF_EditFunctionEvent(object funcType, string funcName, object tag)
        {
            this.funcType = funcType;
            this.funcName = funcName;
            this.tag = tag;
        }
    }

    /// <summary>
    ///CreateLinkEvent
    ///</summary>
    public class __trzPF_CreateLinkEvent
    {
        /// <summary>
        /// Typed short in the create event but object in the edit event, as with the function
        /// events.
        /// </summary>
        public short linkType;
        public string linkName;
        public object tag;

        public __trzPF_CreateLinkEvent(short linkType, string linkName, object tag)
        {
            this.linkType = linkType;
            this.linkName = linkName;
            this.tag = tag;
        }
    }

    /// <summary>
    ///EditLinkEvent
    ///</summary>
    public class __trzPF_EditLinkEvent
    {
        /// <summary>
        /// Arrives as an object, so handlers must check its runtime type before using it.
        /// </summary>
        public object linkType;
        public string linkName;
        public object tag;

        public __trzPF_EditLinkEvent(object linkType, string linkName, object tag)
        {
            this.linkType = linkType;
            this.linkName = linkName;
            this.tag = tag;
        }
    }

    /// <summary>
    ///LoadIdeasEvent
    ///</summary>
    public class __trzPF_LoadIdeasEvent
    {
        /// <summary>
        /// Holds the reference the constructor received, so changes a handler makes to the
        /// collection's contents act on that same collection object.
        /// </summary>
        public VBA.Collection colIdeas;

        public __trzPF_LoadIdeasEvent(VBA.Collection colIdeas)
        {
            this.colIdeas = colIdeas;
        }
    }

    /// <summary>
    ///ClickedButtonEvent
    ///</summary>
    public class __trzPF_ClickedButtonEvent
    {
        /// <summary>
        /// Handlers may overwrite this field, and ClickedButton copies its final value back to the
        /// COM caller.
        /// </summary>
        public string button;

        public __trzPF_ClickedButtonEvent(string button)
        {
            this.button = button;
        }
    }

    /// <summary>
    ///ClickedButtonExEvent
    ///</summary>
    public class __trzPF_ClickedButtonExEvent
    {
        /// <summary>
        /// Nothing is copied back from this field, so replacing it in a handler has no effect on
        /// the caller.
        /// </summary>
        public mscomctl.Button button;

        public __trzPF_ClickedButtonExEvent(mscomctl.Button button)
        {
            this.button = button;
        }
    }

    /// <summary>
    ///FormulateEvent
    ///</summary>
    public class __trzPF_FormulateEvent
    {
        /// <summary>
        /// Like colIdeas, this is the collection reference passed in by the caller.
        /// </summary>
        public VBA.Collection directions;

        public __trzPF_FormulateEvent(VBA.Collection directions)
        {
            this.directions = directions;
        }
    }

    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated for COM, so COM clients see
    /// this object only through the interfaces it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxtrzPFEventMulticaster : trzPFEdit.__trzPF
    {
        /// <summary>
        /// The parent is the target of every Raise call and is also passed as the event sender. A
        /// null parent makes the first callback throw NullReferenceException.
        /// </summary>
        private AxtrzPF parent;

        public AxtrzPFEventMulticaster(AxtrzPF parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Every callback follows the same two steps: it wraps the arguments, then raises the event
        /// on the parent synchronously. Any exception from a handler therefore propagates back into
        /// the COM call.
        /// </summary>
        public virtual void CreateFunction(short funcType, string funcName, object tag)
        {
            __trzPF_CreateFunctionEvent e = new __trzPF_CreateFunctionEvent(funcType, funcName, tag);
            parent.RaiseOnCreateFunctionEvent(parent, e);
        }
        public virtual void EditFunction(object funcType, string funcName, object tag)
        {
            __trzPF_EditFunctionEvent e = new __trzPF_EditFunctionEvent(funcType, funcName, tag);
            parent.RaiseOnEditFunction(parent, e);
        }
        public virtual void CreateLink(short linkType, string linkName, object tag)
        {
            __trzPF_CreateLinkEvent e = new __trzPF_CreateLinkEvent(linkType, linkName, tag);
            parent.RaiseOnCreateLink(parent, e);
        }
        public virtual void EditLink(object linkType, string linkName, object tag)
        {
            __trzPF_EditLinkEvent e = new __trzPF_EditLinkEvent(linkType, linkName, tag);
            parent.RaiseOnEditLink(parent, e);
        }
        public virtual void LoadIdeas(VBA.Collection colIdeas)
        {
            __trzPF_LoadIdeasEvent e = new __trzPF_LoadIdeasEvent(colIdeas);
            parent.RaiseOnLoadIdeas(parent, e);
        }
        /// <summary>
        /// Callbacks without parameters create a fresh EventArgs on each call instead of sharing
        /// one instance.
        /// </summary>
        public virtual void FilenameChanged()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnFilenameChanged(parent, e);
        }
        public virtual void Changed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnChanged(parent, e);
        }
        public virtual void InsertNewLink()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnInsertNewLink(parent, e);
        }
        public virtual void LinkBetweenFunctions()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnLinkBetweenFunctions(parent, e);
        }
        public virtual void StartBuildDiagram()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnStartBuildDiagram(parent, e);
        }
        public virtual void InsertNewFunction()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnInsertNewFunction(parent, e);
        }
        /// <summary>
        /// The only callback that returns data to COM is a round trip through the event object. For
        /// example, if the caller passes "OK" and a handler sets e.button to "Cancel", the caller's
        /// button becomes "Cancel". With no handler changing it, "OK" comes back unchanged.
        /// </summary>
        public virtual void ClickedButton(ref string button)
        {
            __trzPF_ClickedButtonEvent e = new __trzPF_ClickedButtonEvent(button);
            parent.RaiseOnClickedButton(parent, e);
            // Must run after the raise so that the handlers' changes are the value written back.
            button = e.button;
        }
        /// <summary>
        /// Unlike ClickedButton, this callback takes its parameter by value and writes nothing back
        /// after the raise.
        /// </summary>
        public virtual void ClickedButtonEx(mscomctl.Button button)
        {
            __trzPF_ClickedButtonExEvent e = new __trzPF_ClickedButtonExEvent(button);
            parent.RaiseOnClickedButtonEx(parent, e);
        }
        public virtual void Formulate(VBA.Collection directions)
        {
            __trzPF_FormulateEvent e = new __trzPF_FormulateEvent(directions);
            parent.RaiseOnFormulate(parent, e);
        }
        /// <summary>
        /// This callback only announces the moment through the parent's event and passes no data.
        /// </summary>
        public virtual void BeforeFormActivated()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnBeforeFormActivated(parent, e);
        }
    }

    /// <summary>
    ///ClickedButtonEventHandler
    ///</summary>
    public delegate void __trzPF_ClickedButtonEventHandler(object sender, __trzPF_ClickedButtonEvent e);

    /// <summary>
    ///ClickedButtonExEventHandler
    ///</summary>
    public delegate void __trzPF_ClickedButtonExEventHandler(object sender, __trzPF_ClickedButtonExEvent e);

    /// <summary>
    ///CreateFunctionEventHandler
    ///</summary>
    public delegate void __trzPF_CreateFunctionEventHandler(object sender, __trzPF_CreateFunctionEvent e);

    /// <summary>
    ///CreateLinkEventHandler
    ///</summary>
    public delegate void __trzPF_CreateLinkEventHandler(object sender, __trzPF_CreateLinkEvent e);

    /// <summary>
    ///EditFunctionEventHandler
    ///</summary>
    public delegate void __trzPF_EditFunctionEventHandler(object sender, __trzPF_EditFunctionEvent e);

    /// <summary>
    ///EditLinkEventHandler
    ///</summary>
    public delegate void __trzPF_EditLinkEventHandler(object sender, __trzPF_EditLinkEvent e);

    /// <summary>
    ///FormulateEventHandler
    ///</summary>
    public delegate void __trzPF_FormulateEventHandler(object sender, __trzPF_FormulateEvent e);

    /// <summary>
    ///LoadIdeasEventHandler
    ///</summary>
    public delegate void __trzPF_LoadIdeasEventHandler(object sender, __trzPF_LoadIdeasEvent e);
}
