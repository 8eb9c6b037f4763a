/*
 * Carries a field's data for the direction-field events. Each constructor passes its values to the
 * base arguments class and keeps its own copies of the name, the reference id, the formulate type
 * and the AI text. The read-only properties return these copies, with the name exposed as Text and
 * the reference id as DiagramCode.
 */
using TXTextControl;
using Id.Core.BaseTextField;

namespace Id.Core.DirectionTextField
{
    public delegate void DirectTextFieldtHandler(object sender, DirectTextFieldEventArgs e);
    public class DirectTextFieldEventArgs:BaseTextFieldEventArgs

    {
        string dgrCode;
        /// <summary>
        /// The empty-string defaults mean a constructor that doesn't take these values leaves them
        /// empty rather than null.
        /// </summary>
        string aitext =string.Empty;
        string text = string.Empty;
        string formulateType = string.Empty;
        /// <summary>
        /// With this shortest form, FormulateType and AIText stay empty strings.
        /// </summary>
        public DirectTextFieldEventArgs(string id, string name, string url,string type, string owner, TextField textField, string refid):base( id,  name,  url, type,  owner,  textField,  refid)
        {
            text = name;
            dgrCode = refid;
        }

        public DirectTextFieldEventArgs(string id, string name, string url, string type, string owner, TextField textField, string refid,string formulateType)
            : base(id, name, url, type, owner, textField, refid, formulateType)
        {
            text = name;
            dgrCode = refid;
            this.formulateType = formulateType;
        }

        /// <summary>
        /// This is the only constructor that takes the AI text; the base constructor is not given
        /// it, so it is kept only in this class.
        /// </summary>
        public DirectTextFieldEventArgs(string id, string name, string url, string type, string owner, TextField textField, string refid, string formulateType,string aitext)
            : base(id, name, url, type, owner, textField, refid, formulateType)
        {
            text = name;
            dgrCode = refid;
            this.formulateType = formulateType;
            this.aitext = aitext;
        }
        /// <summary>
        /// Returns the text to insert
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
        }

        public string DiagramCode
        {
            get
            {
                return dgrCode;
            }
        }

        public string FormulateType
        {
            get
            {
                return formulateType;
            }
        }

        public string AIText
        {
            get
            {
                return aitext;
            }
        }
        
        
    }
}
