using System;
using Id.Core.BaseTextField;

namespace Id.Core.IdeaTextField
{
    /// <summary>
    /// Filters the base text field events down to those on idea fields and re-raises them as idea
    /// events.
    /// </summary>
    public class IdeaTextField : BaseTextField.BaseTextField
    {
        public event IdeaEventHandler IdeaClicked;
        public event IdeaEventHandler IdeaDoubleClicked;
        public event IdeaEventHandler IdeaEntered;

        public IdeaTextField(TXTextControl.TextControl tx)
            : base(tx)
        {
            // The three base events are wired once, here, and never unhooked, so this instance
            // stays subscribed for as long as the base raises them.
            base.BaseTextFieldEntered += new BaseTextFieldtHandler(IdeaTextField_BaseTextFieldEntered);
            base.BaseTextFieldClicked += new BaseTextFieldtHandler(IdeaTextField_BaseTextFieldClicked);
            base.BaseTextFieldDoubleClicked += new BaseTextFieldtHandler(IdeaTextField_BaseTextFieldDoubleClicked);
        }

        /// <summary>
        /// event handler for the double click event on Ideas
        /// If the clicked text field is an Idea (not a Comment) the idea double click
        /// event is fired. Otherwise nothing happens
        /// </summary>
        /// <param name="sender">sending object</param>
        /// <param name="e">BaseTextFieldEventArgs</param>
        private void IdeaTextField_BaseTextFieldDoubleClicked(object sender, BaseTextFieldEventArgs e)
        {
            // The field type arrives as a lowercase string, so the enum name is lowercased before
            // the ordinal comparison; any other casing or a null type never matches and the event
            // is dropped.
            if (e.Type == BaseTextField.BaseTextField.TextFieldType.Idea.ToString().ToLower())
                OnIdeaDoubleClicked(e);
        }

        /// <summary>
        /// event handler for the click event on Ideas
        /// If the clicked text field is an Idea (not a Comment) the idea click
        /// event is fired. Otherwise nothing happens
        /// </summary>
        /// <param name="sender">sending object</param>
        /// <param name="e">BaseTextFieldEventArgs</param>
        private void IdeaTextField_BaseTextFieldClicked(object sender, BaseTextFieldEventArgs e)
        {
            // Same lowercase string match as the double click; comment fields and every other type
            // fall through silently.
            if (e.Type == BaseTextField.BaseTextField.TextFieldType.Idea.ToString().ToLower())
                OnIdeaClicked(e);
        }

        /// <summary>
        /// event handler for the enter event on Ideas
        /// If the entered field is an Idea (not a Comment) the idea entered 
        /// event is fired. Otherwise nothing happens
        /// </summary>
        /// <param name="sender">sending object</param>
        /// <param name="e">BaseTextFieldEventArgs</param>
        private void IdeaTextField_BaseTextFieldEntered(object sender, BaseTextFieldEventArgs e)
        {
            // Only idea fields raise IdeaEntered; entering a comment field gives subscribers no
            // notification.
            if (e.Type == BaseTextField.BaseTextField.TextFieldType.Idea.ToString().ToLower())
            {
                OnIdeaEntered(e);
            }
        }

        /// <summary>
        /// Selects the idea text
        /// </summary>
        /// <param name="tf">TXTextControl.TextField</param>
        /// <param name="hideSelection">Gets or sets whether the current selection is hidden when the control loses the input focus.</param>
        public void SelectIdeaText(TXTextControl.TextField tf, bool hideSelection)
        {
            // Selection is delegated entirely to the base; no check here that the field is an
            // idea.
            base.Select(tf, hideSelection);
        }

        /// <summary>
        /// Selects the idea text
        /// </summary>
        /// <param name="tf">TXTextControl.TextField</param>
        public void SelectIdeaText(TXTextControl.TextField tf)
        {
            base.Select(tf);
        }

        /// <summary>
        /// if anybody has registered for the IdeaTextField click event
        /// the IdeaClicked event is fired
        /// </summary>
        /// <param name="e">IdeaEventArgs</param>
        private void OnIdeaClicked(BaseTextFieldEventArgs e)
        {
            // The null check skips raising when nobody is subscribed; the field is read twice, so
            // an unsubscribe between check and call is not guarded against.
            if (IdeaClicked != null)
            {
                // A fresh IdeaEventArgs is built from the base arguments so subscribers get the
                // idea-specific type with the same id, name, url, type and field.
                IdeaClicked(this, new IdeaEventArgs(e.Id, e.Name, e.Url, e.Type, e.TextField));
            }
        }

        /// <summary>
        /// if anybody has registered for the IdeaTextField double click event
        /// the IdeaDoubleClicked event is fired
        /// </summary>
        /// <param name="e">IdeaEventArgs</param>
        private void OnIdeaDoubleClicked(BaseTextFieldEventArgs e)
        {
            if (IdeaDoubleClicked != null)
            {
                IdeaDoubleClicked(this, new IdeaEventArgs(e.Id, e.Name, e.Url, e.Type, e.TextField));
            }
        }

        /// <summary>
        /// if anybody has registered for the IdeaTextField entered event
        /// the IdeaEntered event is fired
        /// </summary>
        /// <param name="e">IdeaEventArgs</param>
        private void OnIdeaEntered(BaseTextFieldEventArgs e)
        {
            if (IdeaEntered != null)
            {
                IdeaEntered(this, new IdeaEventArgs(e.Id, e.Name, e.Url, e.Type, e.TextField));
            }
        }
    }
}
