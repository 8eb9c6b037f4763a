using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Id.Core.BaseTextField;
using TXTextControl;

namespace Id.Core.DiagramTextField
{
    /// <summary>
    /// Base field for diagram based textField implementation.
    /// </summary>
    public class DiagramTextField : BaseTextField.BaseTextField
    {
        /// <summary>
        /// Set by the constructors or the TXTextControl setter; the parameterless constructor
        /// leaves it null, so searching or scrolling needs it set first.
        /// </summary>
        private TextControl tx;

        public event DiagranEventHandler DiagramEventHandled;
        public event DiagranEventHandler DiagramDoubleClicked;
        public event DiagranEventHandler DiagramClicked;
        public event DiagranEventHandler DiagramFieldEntered;

        public DiagramTextField()
        {
        }

        /// <summary>
        /// Initializes a new instance of DiagramTextField class.
        /// </summary>
        /// <param name="tx">TextControl instance</param>
        /// <param name="dropButton">DropDown button for diagram</param>
        public DiagramTextField(TextControl tx, ToolStripDropDownButton dropButton)
            : base(tx)
        {
            this.tx = tx;

            // Base field events are filtered here and passed on as diagram events.
            this.BaseTextFieldEntered += DiagramTextField_BaseTextFieldEntered;
            this.BaseTextFieldClicked += DiagramTextField_BaseTextFieldClicked;
            this.BaseTextFieldDoubleClicked += DiagramTextField_BaseTextFieldDoubleClicked;
        }


        public DiagramTextField(TextControl tx)
            : base(tx)
        {
            this.tx = tx;

            this.BaseTextFieldEntered += DiagramTextField_BaseTextFieldEntered;
            this.BaseTextFieldClicked += DiagramTextField_BaseTextFieldClicked;
            this.BaseTextFieldDoubleClicked += DiagramTextField_BaseTextFieldDoubleClicked;
        }

        /// <summary>
        /// Ebase field based on diagram textfield has been entered.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">Base field arguments</param>
        private void DiagramTextField_BaseTextFieldEntered(object sender, BaseTextFieldEventArgs e)
        {
            // The type is compared against the lower-cased Diagram enum name, case-sensitively, so
            // other field types raise nothing here.
            if (e.Type == TextFieldType.Diagram.ToString().ToLower())
                OnDiagramFieldEntered(e);
        }

        /// <summary>
        /// Ebase field based on diagram textfield has been double clicked.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">Base field arguments</param>
        private void DiagramTextField_BaseTextFieldDoubleClicked(object sender, BaseTextFieldEventArgs e)
        {
            if (e.Type == TextFieldType.Diagram.ToString().ToLower())
                OnDiagramDoubleClicked(e);
        }

        /// <summary>
        /// Ebase field based on diagram textfield has been clicked.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">Base field arguments</param>
        private void DiagramTextField_BaseTextFieldClicked(object sender, BaseTextFieldEventArgs e)
        {
            if (e.Type == TextFieldType.Diagram.ToString().ToLower())
                OnDiagramClicked(e);
        }

        /// <summary>
        /// Current text control.
        /// </summary>
        public TextControl TXTextControl
        {
            // Setting this only swaps the control used for searching and scrolling; the base class
            // keeps the control it got in its constructor.
            set
            {
                this.tx = value;
            }
        }

        /// <summary>
        /// Not used.
        /// </summary>
        public void UpdateDropDownMenu()
        {
        }

        /// <summary>
        /// Selects diagram textfield in the document.
        /// </summary>
        /// <param name="tf">The TextField to select</param>
        public void SelectDiagramText(TextField tf)
        {
            Select(tf);
        }

        /// <summary>
        /// Selects diagram in the document.
        /// </summary>
        /// <param name="id">The id of diagram to select.</param>
        public void SelectDiagram(string id)
        {
            // Replaced by the field whose id matches.
            TextField textField = new TextField();
            int tfStart = -1;

            foreach (TextField tf in this.tx.TextFields)
            {
                // The first field whose id equals the given one is selected; later duplicates are
                // ignored.
                if (this.GetTextFieldId(tf) == id)
                {
                    textField = tf;
                    tfStart = tf.Start;
                    break;
                }
            }

            // When no field matches, tfStart stays -1 and the selection and the view stay as
            // they are.
            if (tfStart > -1)
            {
                this.tx.Selection.Start = tfStart - 1;
                this.scrollToTextPosition(this.tx, this.tx.Selection.Start);
                this.tx.Selection.Length = textField.Text.Length;
            }
        }

        /// <summary>
        /// Selects diagram in the document.
        /// </summary>
        /// <param name="dgr">Diagram textfield to select.</param>
        public void SelectDiagram(TextField dgr)
        {
            // ReadXmlNode is run before the search, and OnDiagramEventHandled later builds its
            // arguments from this instance's Id, Name, Url and Type.
            this.ReadXmlNode(dgr);

            int tfStart = -1;

            foreach (TextField tf in this.tx.TextFields)
            {
                // Fields are matched on their whole Name string, so the first field with an
                // identical Name is selected.
                if (tf.Name == dgr.Name)
                {
                    tfStart = tf.Start;
                    break;
                }
            }

            if (tfStart > -1)
            {
                // Selection starts one position before the field's Start, and its length comes
                // from the passed field's text rather than the matched one.
                this.tx.Selection.Start = tfStart - 1;
                this.scrollToTextPosition(this.tx, this.tx.Selection.Start);
                this.tx.Selection.Length = dgr.Text.Length;

                // DiagramEventHandled is raised only when a field with the same Name was found.
                this.OnDiagramEventHandled(dgr);
            }
        }

        /// <summary>
        /// Selects diagram in the document.
        /// </summary>
        /// <param name="dgr">Diagram textfield to select.</param>
        /// <param name="txc">The text control containing the diagram.</param>
        public void SelectDiagram(TextField dgr, TextControl txc)
        {
            // The search, the selection and the scrolling all act on txc.
            this.ReadXmlNode(dgr);

            int tfStart = -1;

            foreach (TextField tf in txc.TextFields)
            {
                if (tf.Name == dgr.Name)
                {
                    tfStart = tf.Start;
                    break;
                }
            }

            if (tfStart > -1)
            {
                txc.Selection.Start = tfStart - 1;
                this.scrollToTextPosition(txc, txc.Selection.Start);
                txc.Selection.Length = dgr.Text.Length;

                this.OnDiagramEventHandled(dgr);
            }
        }

        /// <summary>
        /// Selects diagram in the document.
        /// </summary>
        /// <param name="dgr">Diagram textfield to select.</param>
        /// <param name="txc">The text control containing the diagram.</param>
        /// <param name="scroll">Scroll to the textfield position.</param>
        public void SelectDiagram(TextField dgr, TextControl txc, bool scroll)
        {
            this.ReadXmlNode(dgr);

            int tfStart = -1;

            foreach (TextField tf in txc.TextFields)
            {
                if (tf.Name == dgr.Name)
                {
                    tfStart = tf.Start;
                    break;
                }
            }

            if (tfStart > -1)
            {
                txc.Selection.Start = tfStart - 1;

                // With scroll false, the selection changes but the view stays where it is.
                if (scroll)
                {
                    this.scrollToTextPosition(txc, txc.Selection.Start);
                }

                txc.Selection.Length = dgr.Text.Length;

                this.OnDiagramEventHandled(dgr);
            }
        }

        /// <summary>
        /// Selects diagram in the document.
        /// </summary>
        /// <param name="dgr">Diagram textfield to select.</param>
        /// <param name="scroll">Scroll to the textfield position.</param>
        public void SelectDiagram(TextField dgr, bool scroll)
        {
            this.ReadXmlNode(dgr);

            int tfStart = -1;

            foreach (TextField tf in this.tx.TextFields)
            {
                if (tf.Name == dgr.Name)
                {
                    tfStart = tf.Start;
                    break;
                }
            }

            if (tfStart > -1)
            {
                this.tx.Selection.Start = tfStart - 1;

                if (scroll)
                {
                    this.scrollToTextPosition(this.tx, this.tx.Selection.Start);
                }

                this.tx.Selection.Length = dgr.Text.Length;

                this.OnDiagramEventHandled(dgr);
            }
        }

        private void OnDiagramClicked(BaseTextFieldEventArgs e)
        {
            if (this.DiagramClicked != null)
            {
                this.DiagramClicked(this, new DiagramEventArgs(e.Id, e.Name, e.Url, e.Type, e.TextField));
            }
        }

        private void OnDiagramDoubleClicked(BaseTextFieldEventArgs e)
        {
            if (this.DiagramDoubleClicked != null)
            {
                this.DiagramDoubleClicked(this, new DiagramEventArgs(e.Id, e.Name, e.Url, e.Type, e.TextField));
            }
        }

        public void OnDiagramFieldEntered(BaseTextFieldEventArgs e)
        {
            // Public, so callers can raise DiagramFieldEntered themselves with any arguments.
            if (this.DiagramFieldEntered != null)
                this.DiagramFieldEntered(this, new DiagramEventArgs(e.Id, e.Name, e.Url, e.Type, e.TextField));
        }

        private void OnDiagramEventHandled(TextField dgr)
        {
            if (this.DiagramEventHandled != null)
            {
                this.DiagramEventHandled(this, new DiagramEventArgs(this.Id, this.Name, this.Url, this.Type, dgr));
            }
        }

        /// <summary>
        /// Scroll to specific position in the text control.
        /// </summary>
        /// <param name="tx">The text control to scroll</param>
        /// <param name="textPosition">Old textfield position</param>
        private void scrollToTextPosition(TextControl tx, int textPosition)
        {
            Point p = tx.ScrollLocation;

            // The character after the selection start is read, so the position plus one must lie
            // within TextChars; otherwise the view scrolls to the last line instead.
            if (!(textPosition + 1 > tx.TextChars.Count))
            {
                // Only the vertical offset of that character is kept; the horizontal scroll is
                // reset to zero.
                p = new Point(0, tx.TextChars[textPosition + 1].Bounds.Y);
            }
            else
            {
                // Lines is indexed with its own Count, which addresses the last line only if that
                // collection is one-based.
                p = new Point(0, tx.Lines[tx.Lines.Count].TextBounds.Y);
            }

            tx.ScrollLocation = p;
        }

        /// <summary>
        /// Updates the textfield name.
        /// </summary>
        /// <param name="textField">The text field to update</param>
        /// <param name="newName">New value of the textfield name.</param>
        public void UpdateDiagramName(TextField textField, string newName)
        {
            XmlDocument xDoc = new XmlDocument();
            // The field Name holds XML; LoadXml throws if it is not well-formed, and the cast
            // below needs at least one isqfield element.
            xDoc.LoadXml(textField.Name);
            XmlNode xnode = xDoc.GetElementsByTagName("isqfield")[0];

            XmlElement xel = (XmlElement)xnode;
            // The XML name attribute and the visible text are both set to newName so that they
            // match.
            xel.SetAttribute("name", newName);

            // Name is written back as the whole serialized document, replacing any earlier content
            // of Name.
            textField.Name = xDoc.OuterXml;
            textField.Text = newName;
        }


        /// <summary>
        /// Updates the textfield id.
        /// </summary>
        /// <param name="textField">The text field to update</param>
        public void UpdateDiagramId(TextField textField)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(textField.Name);
            XmlNode xnode = xDoc.GetElementsByTagName("isqfield")[0];

            XmlElement xel = (XmlElement)xnode;
            // A new id is generated for the "diagram" kind; other attributes of the isqfield
            // element are kept.
            string id = this.GetNewTextFieldId("diagram");
            xel.SetAttribute("id", id);

            textField.Name = xDoc.OuterXml;
        }

        public string GetPfName(TextField textField)
        {
            // Returns whatever GetTextFieldAttribValue returns for the name attribute.
            return this.GetTextFieldAttribValue(textField, "name");
        }

        public string GetPfUrl(TextField textField)
        {
            // Reads the url attribute the same way GetPfName reads name.
            return this.GetTextFieldAttribValue(textField, "url");
        }
    }
}
