/*
 * Carries a diagram field's id, name, url, type and TextField to diagram event handlers, unchanged
 * from the base arguments.
 */
using Id.Core.BaseTextField;
using TXTextControl;

namespace Id.Core.DiagramTextField
{
    public class DiagramEventArgs : BaseTextFieldEventArgs
    {
        public DiagramEventArgs(string id, string name, string url, string type, TextField textField)
            : base(id, name, url, type, textField)
        {
        }
    }
}
