/*
 * Wraps the base text field over a TextControl and narrows its events to topic and hyperlink
 * fields. The constructor subscribes to the base clicked, created and entered events. Click and
 * enter are re-raised as this class's own events, with new argument objects that copy the base
 * values. Created topic fields go to a handler with an empty body. Topic fields are added through
 * a fixed type string, and a Cancel flag can block one of the selection overloads.
 */
using System;
using TXTextControl;
using Id.Core.BaseTextField;


namespace Id.Core.IsqTextField
{
    /// <summary>
    /// Both public events use this signature; handlers receive the field's id, name, url, type,
    /// owner and TextField.
    /// </summary>
    public delegate void IsqtextFieldtHandler(object sender, IsqTextFieldEventArgs e);

    public class IsqTextField : BaseTextField.BaseTextField
    {
        private bool cancel;

        public event IsqtextFieldtHandler IsqTextFieldClicked;
        public event IsqtextFieldtHandler IsqTextFieldEntered;

        /// <summary>
        /// Subscribing here means base events raised at any point after construction are filtered
        /// by the handlers below.
        /// </summary>
        public IsqTextField(TXTextControl.TextControl tx)
            : base(tx)
        {
            BaseTextFieldClicked += new BaseTextFieldtHandler(IsqTextField_BaseTextFieldClicked);
            BaseTextFieldCreated += new BaseTextFieldtHandler(IsqTextField_BaseTextFieldCreated);
            BaseTextFieldEntered += new BaseTextFieldtHandler(IsqTextField_BaseTextFieldEntered);
            
        }

        private void IsqTextField_BaseTextFieldDoubleClicked(object sender, BaseTextFieldEventArgs e)
        {
            OnIsqTextFieldDoubleClicked(e);
        }

        private void IsqTextField_BaseTextFieldEntered(object sender, BaseTextFieldEventArgs e)
        {
            // A topic's type is a lowercase string, so the enum name is lowercased before
            // comparing: Topic becomes "topic". A hyperlink's type is the enum name as the base
            // sets it, "HyperLink". Only topic and hyperlink fields are passed on to the host;
            // other types are dropped here.
            if (e.Type == BaseTextField.BaseTextField.TextFieldType.Topic.ToString().ToLower() || e.Type == BaseTextField.BaseTextField.TextFieldType.HyperLink.ToString())
                OnIsqTextFieldEntered(e);
        }

        private void IsqTextField_BaseTextFieldCreated(object sender, BaseTextFieldEventArgs e)
        {
            // Only topic fields pass this test; a created hyperlink is not forwarded, unlike click
            // and enter.
            if (e.Type == BaseTextField.BaseTextField.TextFieldType.Topic.ToString().ToLower())
                OnIsqTextFieldCreated(e);
        }

        private void OnIsqTextFieldCreated(BaseTextFieldEventArgs e)
        {

        }


        private void IsqTextField_BaseTextFieldClicked(object sender, BaseTextFieldEventArgs e)
        {
            if (e.Type == BaseTextField.BaseTextField.TextFieldType.Topic.ToString().ToLower() || e.Type == BaseTextField.BaseTextField.TextFieldType.HyperLink.ToString())
                OnIsqTextFieldClicked(e);
        }

        private void OnIsqTextFieldDoubleClicked(BaseTextFieldEventArgs e)
        {

        }

        private void OnIsqTextFieldClicked(BaseTextFieldEventArgs e)
        {
            // With no subscribers nothing is raised; otherwise all six values from e are copied
            // into a new IsqTextFieldEventArgs.
            if (IsqTextFieldClicked != null)
                IsqTextFieldClicked(this, new IsqTextFieldEventArgs(e.Id, e.Name, e.Url, e.Type, e.Owner, e.TextField));
        }

        private void OnIsqTextFieldEntered(BaseTextFieldEventArgs e)
        {
            if (IsqTextFieldEntered != null)
                IsqTextFieldEntered(this, new IsqTextFieldEventArgs(e.Id, e.Name, e.Url, e.Type, e.Owner, e.TextField));
        }

        /// <summary>
        /// Defaults to false; only the one-argument SelectIsqTextField reads it, so the other
        /// overloads select regardless.
        /// </summary>
        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
        public void AddIsqTextField()
        {
            // This literal must equal the lowercased TextFieldType.Topic name, or the created
            // handler will not recognise the new field.
            CreateTextField("topic");
        }
        public void SelectIsqTextField(TextField field, bool hideSelection)
        {
            Select(field, hideSelection);
        }
        public void SelectIsqTextField(TextField field)
        {
            // While Cancel is true this call leaves the selection unchanged.
            if (cancel == false)
            {
                Select(field);
            }
        }
        public void SelectIsqTextField()
        {
            Select();
        }



    }

    /// <summary>
    /// Adds no members; every constructor argument goes straight to the base, so handlers can read
    /// it as base event args.
    /// </summary>
    public class IsqTextFieldEventArgs : BaseTextFieldEventArgs
    {
        public IsqTextFieldEventArgs(string id, string name, string url, string type, string owner, TextField textField) : base(id, name, url, type, owner, textField)
        {

        }

      

    }
}
