/*
 * Defines the idea event arguments and handler delegate, carrying exactly the data of the base
 * text field arguments.
 */
using Id.Core.BaseTextField;

namespace Id.Core.IdeaTextField
{
    public class IdeaEventArgs : BaseTextFieldEventArgs
    {
        /// <summary>
        /// Forwards every value unchanged to the base constructor; this class adds no state.
        /// </summary>
        public IdeaEventArgs(string id, string name, string url, string type, TXTextControl.TextField textField)
            : base(id, name, url, type, textField) { }
    }

    // delegate declaration
    public delegate void IdeaEventHandler(object sender, IdeaEventArgs e);
}
