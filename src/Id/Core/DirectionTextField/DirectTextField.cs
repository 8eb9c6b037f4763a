using System;
using System.Linq;
using TXTextControl;
using Id.Core.BaseTextField;

namespace Id.Core.DirectionTextField
{
    /// <summary>
    /// Represent a DirectTextfield class, inherit from BaseTextField
    /// All the events relevant to this type of TextField are handled in this class
    /// </summary>
    public class DirectTextField : BaseTextField.BaseTextField
    {
        public event DirectTextFieldtHandler DirectTextFieldDoubleClicked;
        public event DirectTextFieldtHandler DirectTextFieldClicked;
        public event DirectTextFieldtHandler DirectTextFieldEntered;
        /// <summary>
        /// Construcor with the ref of a textcontrol
        /// </summary>
        /// <param name="tx"></param>
        public DirectTextField(TextControl tx)
            : base(tx)
        {
            // Subscriptions are made once here and never removed, so this instance keeps receiving
            // base events for as long as the base raises them.
            this.BaseTextFieldClicked += this.DirectTextField_BaseTextFieldClicked;
            this.BaseTextFieldDoubleClicked += this.DirectTextField_BaseTextFieldDoubleClicked;
            BaseTextFieldEntered += this.DirectTextField_BaseTextFieldEntered;
            
        }

        /// <summary>
        /// Event handler for the Entered Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DirectTextField_BaseTextFieldEntered(object sender, BaseTextFieldEventArgs e)
        {
            // The base class raises these events for every kind of field, so only a field whose
            // type string exactly matches the lowercased enum name is passed on. The comparison is
            // case-sensitive, so a type stored as "Direction" would be ignored.
            if (e.Type == TextFieldType.Direction.ToString().ToLower())
                OnDirectTextFieldEntered(e);
        }

        /// <summary>
        /// Event handler for the created event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DirectTextField_BaseTextFieldCreated(object sender, BaseTextFieldEventArgs e)
        {
            if (e.Type == TextFieldType.Direction.ToString().ToLower())
                OnDirectTextFieldCreated(e);
        }

        private void OnDirectTextFieldCreated(BaseTextFieldEventArgs e)
        {
        }

        /// <summary>
        /// Event handler for the clicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DirectTextField_BaseTextFieldClicked(object sender, BaseTextFieldEventArgs e)
        {
            // Same type filter as the Entered handler; any other field kind is dropped silently.
            if (e.Type == TextFieldType.Direction.ToString().ToLower())
                OnDirectTextFieldClicked(e);
        }

        /// <summary>
        /// Event handler for the double clicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DirectTextField_BaseTextFieldDoubleClicked(object sender, BaseTextFieldEventArgs e)
        {
            // Same type filter as the Entered handler; any other field kind is dropped silently.
            if (e.Type == TextFieldType.Direction.ToString().ToLower())
                OnDirectTextFieldDoubleClicked(e);

        }

        /// <summary>
        /// Generate the event
        /// </summary>
        /// <param name="e"></param>
        private void OnDirectTextFieldDoubleClicked(BaseTextFieldEventArgs e)
        {
            // Raising an event with no subscribers would throw a NullReferenceException, hence the
            // check. These args use the eight-argument constructor, so AIText arrives as an empty
            // string on double-click.
            if (DirectTextFieldDoubleClicked != null)
                DirectTextFieldDoubleClicked(this, new DirectTextFieldEventArgs(e.Id, e.Name, e.Url, e.Type, e.Owner, e.TextField, e.DiagramCode, e.FormulateType));

        }

        /// <summary>
        /// Generate the event
        /// </summary>
        /// <param name="e"></param>
        private void OnDirectTextFieldClicked(BaseTextFieldEventArgs e)
        {
            // Unlike double-click, the clicked args also carry the AI text.
            if (DirectTextFieldClicked != null)
                DirectTextFieldClicked(this, new DirectTextFieldEventArgs(e.Id, e.Name, e.Url, e.Type, e.Owner, e.TextField, e.DiagramCode, e.FormulateType, e.AIText));

        }

        /// <summary>
        /// Generate the event
        /// </summary>
        /// <param name="e"></param>
        private void OnDirectTextFieldEntered(BaseTextFieldEventArgs e)
        {
            // The entered args carry the same values as the clicked args, including the AI text.
            if (DirectTextFieldEntered != null)
                DirectTextFieldEntered(this, new DirectTextFieldEventArgs(e.Id, e.Name, e.Url, e.Type, e.Owner, e.TextField, e.DiagramCode, e.FormulateType,e.AIText));

        }
    }
}
