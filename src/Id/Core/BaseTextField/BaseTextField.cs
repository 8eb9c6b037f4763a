/*
 * Wraps a TX Text Control editor so that its text fields carry an XML element in their Name and
 * the editor's field events come out as this class's own events with those XML attributes
 * attached. The constructor hooks the editor's click, double-click, enter and create events; the
 * handlers parse the field's XML through ReadXmlNode and SetupProperties into the instance fields,
 * then the OnBaseTextField methods copy those fields into a BaseTextFieldEventArgs for subclass
 * handlers. The instance fields are shared state holding whatever field was read last, so getters
 * such as GetTextFieldOwner read first and then return them. New fields are made by
 * CreateTextField, which builds an id with GetFormatId, fills the XML template through
 * CreateXmlNode and swaps the current selection for a non-editable field in AddTextField.
 */
using System;
using TXTextControl;
using System.Xml;
using System.Drawing;


using System.Windows.Forms;

namespace Id.Core.BaseTextField
{
    #region .To handlers

    /// <summary>
    /// Signature shared by the four protected events of BaseTextField; the arguments carry the
    /// parsed XML attributes of the field involved.
    /// </summary>
    public delegate void BaseTextFieldtHandler(object sender, BaseTextFieldEventArgs e);
    
    #endregion

    #region .To Base EventArgs Object

    /// <summary>
    /// BaseTextField EventArgs Object
    /// </summary>
    public class BaseTextFieldEventArgs : EventArgs
    {
        /// <summary>
        /// Set only through the constructors; with the parameterless constructor every field stays
        /// null except dgr and formulateType, which start as empty strings.
        /// </summary>
        private string type = null;
        private string url = null;
        private string name = null;
        private string id = null;
        private string owner = null;
        private TextField textField = null;
        private string dgr = string.Empty;
        private string formulateType = string.Empty;
        private string aitext = null;

        public BaseTextFieldEventArgs() { }
        /// <summary>
        /// Each overload copies just the values it takes; fields it does not take keep their
        /// defaults, so DiagramCode and FormulateType then read as empty and Owner and AIText as
        /// null.
        /// </summary>
        public BaseTextFieldEventArgs(string id, string name, string url, string type, TextField textField)
        {
            this.id = id;
            this.name = name;
            this.url = url;
            this.type = type;
            this.textField = textField;
        }
        public BaseTextFieldEventArgs(string id, string name, string url, string type, TextField textField, string formulateType)
        {
            this.id = id;
            this.name = name;
            this.url = url;
            this.type = type;
            this.textField = textField;
            this.formulateType = formulateType;
        }
        public BaseTextFieldEventArgs(string id, string name, string url, string type, string owner, TextField textField)
        {
            this.id = id;
            this.name = name;
            this.url = url;
            this.type = type;
            this.owner = owner;
            this.textField = textField;
        }

        public BaseTextFieldEventArgs(string id, string name, string url, string type, string owner, TextField textField, string formulateType)
        {
            this.id = id;
            this.name = name;
            this.url = url;
            this.type = type;
            this.owner = owner;
            this.textField = textField;
            this.formulateType = formulateType;
        }
        /// <summary>
        /// The dgrCode argument is stored in dgr and read back through DiagramCode; the raise
        /// methods pass the value parsed from the field's refid attribute here.
        /// </summary>
        public BaseTextFieldEventArgs(string id, string name, string url, string type, string owner, TextField textField, string dgrCode, string formulateType)
        {
            this.id = id;
            this.name = name;
            this.url = url;
            this.type = type;
            this.owner = owner;
            this.textField = textField;
            this.dgr = dgrCode;
            this.formulateType = formulateType;
        }
        /// <summary>
        /// The only overload that sets aitext; OnBaseTextFieldEntered and OnBaseTextFieldClicked
        /// use it, while the created and double-clicked events use the previous overload, so AIText
        /// is null there.
        /// </summary>
        public BaseTextFieldEventArgs(string id, string name, string url, string type, string owner, TextField textField, string dgrCode, string formulateType, string aitext)
        {
            this.id = id;
            this.name = name;
            this.url = url;
            this.type = type;
            this.owner = owner;
            this.textField = textField;
            this.dgr = dgrCode;
            this.formulateType = formulateType;
            this.aitext = aitext;
        }
        /// <summary>
        /// 微軟文字方塊 URL
        /// </summary>
        public string Url
        {
            get { return url; }
        }
        /// <summary>
        /// 欄位名稱
        /// </summary>
        public string Name
        {
            get { return name; }
        }
        /// <summary>
        /// 微軟文字方塊 ID
        /// </summary>
        public string Id
        {
            get { return id; }
        }
        /// <summary>
        /// 微軟文字方塊 Type
        /// </summary>
        public string Type
        {
            get { return type; }
            // Type and Owner are the only properties a handler can overwrite; the rest are fixed
            // at construction.
            set { type = value; }
        }
        /// <summary>
        /// 微軟文字方塊 Owner
        /// </summary>
        public string Owner
        {
            get { return owner; }
            set { owner = value; }
        }
        /// <summary>
        /// 微軟文字方塊
        /// </summary>
        public TextField TextField
        {
            get { return textField; }
        }
        /// <summary>
        /// 圖示代碼
        /// </summary>
        public string DiagramCode
        {
            get { return dgr; }
        }
        /// <summary>
        /// 微軟文字方塊以問句形式呈現
        /// </summary>
        public string FormulateType
        {
            get { return formulateType; }
        }

        /// <summary>
        /// AI Text Box 問句文字
        /// </summary>
        public string AIText
        {
            get { return aitext; }
        }
    }

    #endregion
    /// <summary>
    /// 微軟文字方塊類別
    /// </summary>
    public class BaseTextField
    {
        /// <summary>
        /// Only HyperLink is turned into text in this class, as the type recorded for hyperlink
        /// fields; GetFormatId matches lower-case strings such as "diagram" and "topic" instead of
        /// these names.
        /// </summary>
        public enum TextFieldType { None = 0, Topic = 1, Diagram = 2, Idea = 3, Direction = 4, HyperLink = 5, Variable = 6 };
        #region .定義微軟文字方塊轉件
        /// <summary>
        /// Raised only from the editor handlers below and only when at least one handler is
        /// attached; being protected, they are subscribed from derived classes.
        /// </summary>
        protected event BaseTextFieldtHandler BaseTextFieldClicked;
        protected event BaseTextFieldtHandler BaseTextFieldDoubleClicked;
        protected event BaseTextFieldtHandler BaseTextFieldCreated;
        protected event BaseTextFieldtHandler BaseTextFieldEntered;
        #endregion
        #region network
        /// <summary>
        /// Set only by the constructor that takes an editor; with the parameterless constructor it
        /// stays null and every method that touches the editor fails.
        /// </summary>
        private TXTextControl.TextControl tx;
        #endregion
        #region xml for text field
        
        /// <summary>
        /// 微軟文字URL
        /// </summary>
        private string url = string.Empty;
        /// <summary>
        /// 微軟文字名稱
        /// </summary>
        private string name = string.Empty;
        /// <summary>
        /// 微軟文字ID
        /// </summary>
        private string id = string.Empty;
        /// <summary>
        /// 微軟文字Type
        /// </summary>
        private string type = string.Empty;
        /// <summary>
        /// 微軟文字Owner
        /// </summary>
        private string owner = string.Empty;
        /// <summary>
        /// 微軟文字Text
        /// </summary>
        private string text = string.Empty;
        /// <summary>
        /// Xml Template
        /// </summary>
        private string xmlTemplate = "<isqfield name=\"\" id=\"\" url=\"\" type=\"\" owner=\"\" aitext=\"\" />";
        /// <summary>
        /// Xml Node
        /// </summary>
        private string xmlNode = string.Empty;
        /// <summary>
        /// 問句圖形轉問句代碼
        /// </summary>
        private string dgrCode = string.Empty;
        /// <summary>
        /// 問句圖形被轉變的型態
        /// </summary>
        private string formulateType = string.Empty;

        /// <summary>
        /// Unlike the other attributes, this value is kept when a field's XML has no aitext
        /// attribute, so it can still hold the text of a field read earlier.
        /// </summary>
        private string aitext = string.Empty;
        #region IsqField (ISQfield)
        /// <summary>
        /// TxTextField
        /// </summary>
        private TextField tfCurField = null;

        /// <summary>
        /// 最後讀取的微軟文字方塊
        /// </summary>
        private TextField textField;

        #endregion

        #endregion
        #region Base Control 微軟文字方塊
        #region Constructor
        /// <summary>
        /// Base control 微軟文字方塊
        /// </summary>
        public BaseTextField()
        {

        }
        public BaseTextField(TXTextControl.TextControl tx)
        {
            // The editor is stored before the handlers are attached; each handler reads from and
            // selects in this same editor.
            this.tx = tx;

            this.tx.TextFieldClicked += new TextFieldEventHandler(tx_TextFieldClicked);
            this.tx.TextFieldDoubleClicked += new TextFieldEventHandler(tx_TextFieldDoubleClicked);
            this.tx.TextFieldEntered += new TextFieldEventHandler(tx_TextFieldEntered);
            this.tx.TextFieldCreated += new TextFieldEventHandler(tx_TextFieldCreated);
            this.tx.MouseMove += new MouseEventHandler(tx_MouseMove);


        }

        private void tx_MouseMove(object sender, MouseEventArgs e)
        {

        }
        #endregion
        #region Get TextField From Location
        /// <summary>
        /// 取得指定座標的微軟文字方塊
        /// </summary>
        /// <param name="Location"></param>
        /// <returns></returns>
        private TextField GetTextFieldFromLocation(Point Location)
        {
            // Maps a mouse point in pixels to the first text field whose bounds contain it, or
            // returns null when none does.
            TextField tf = null;
            Graphics g;
            int factor;
            System.Drawing.Point p;
            Rectangle r;
            g = this.tx.CreateGraphics();
            // Converts pixels to twips using integer division: at 96 DPI the factor is 1440 / 96 =
            // 15, so the point (10, 20) becomes (150, 300); at 144 DPI it is 10.
            factor = (int)(1440 / g.DpiX);
            p = new Point(Location.X * factor, Location.Y * factor);
            foreach (TextField f in this.tx.TextFields)
            {
                // Field bounds are shifted by the scroll offset so that they line up with the
                // point in the visible area.
                r = new Rectangle(f.Bounds.X - this.tx.ScrollLocation.X, f.Bounds.Y - this.tx.ScrollLocation.Y, f.Bounds.Width, f.Bounds.Height);

                // Edges count as inside, and the loop stops at the first match, so where fields
                // overlap the earlier field in the collection wins.
                if ((p.X >= r.X && p.X <= r.X + r.Width && p.Y >= r.Y) && p.Y <= r.Y + r.Height)
                {
                    tf = f;
                    break;
                }
            }
            return tf;
        }
        #endregion

        #region tx event

        private void tx_TextFieldEntered(object sender, TextFieldEventArgs e)
        {
            // The switch goes by the runtime class name, so only HypertextLink and plain TextField
            // objects are handled; any other field class falls to default and raises nothing.
            Type fieldType = e.TextField.GetType();
            if (fieldType.Name != null)
            {
                switch (fieldType.Name)
                {
                    case "HypertextLink":
                        HypertextLink webfield = (HypertextLink)e.TextField;
                        // A hyperlink has no XML, so its target becomes the url and id and name
                        // are cleared; owner, refid, formulatetype and aitext keep the values of
                        // the last field read and go out with the event.
                        this.url = webfield.Target;
                        this.type = TextFieldType.HyperLink.ToString();
                        this.id = "";
                        this.name = "";
                        OnBaseTextFieldEntered(e);
                        break;
                    case "TextField":
                        // Plain fields with an empty Name carry no XML and raise no event at all.
                        if (e.TextField.Name != "")
                        {
                            this.ReadXmlNode(e.TextField);
                            OnBaseTextFieldEntered(e);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void tx_TextFieldCreated(object sender, TextFieldEventArgs e)
        {
            // No XML is read here, so the arguments carry the attributes of whichever field was
            // read last.
            OnBaseTextFieldCreated(e);
        }
       
        private void tx_TextFieldDoubleClicked(object sender, TextFieldEventArgs e)
        {
            Type fieldType = e.TextField.GetType();
            if (fieldType.Name != null)
            {
                // Fields with a Start of zero or less are ignored and raise no double-click event.
                if (e.TextField.Start > 0)
                {
                    if (fieldType.Name != "HypertextLink")
                    {
                        this.ReadXmlNode(e.TextField);
                    }
                    // An existing selection is left alone; only a bare caret is widened to cover
                    // the field.
                    if (tx.Selection.Length == 0)
                    {
                        // As elsewhere in this class, the selection begins one below Start and
                        // spans Length: a field with Start 5 and Length 3 selects positions 4 to
                        // 6.
                        tx.Selection.Start = e.TextField.Start - 1;
                        tx.Selection.Length = e.TextField.Length;
                    }
                    OnBaseTextFieldDoubleClicked(e);
                }
            }
        }

        private void tx_TextFieldClicked(object sender, TextFieldEventArgs e)
        {
            // Same type dispatch as the entered handler, but a plain field is always read, and
            // ReadXmlNode itself skips one with an empty Name.
            Type fieldType = e.TextField.GetType();
            if (fieldType.Name != null)
            {
                switch (fieldType.Name)
                {
                    case "HypertextLink":
                        HypertextLink webfield = (HypertextLink)e.TextField;
                        this.url = webfield.Target;
                        this.type = TextFieldType.HyperLink.ToString();
                        this.id = "";
                        this.name = "";

                        // A hyperlink is always selected whole when nothing is selected yet, so
                        // the click event sees the link as the selection.
                        if (tx.Selection.Length == 0)
                        {
                            tx.Selection.Start = e.TextField.Start - 1;
                            tx.Selection.Length = e.TextField.Length;
                        }
                        OnBaseTextFieldClicked(e);
                        break;
                    case "TextField":
                        this.ReadXmlNode(e.TextField);
                        if (tx.Selection.Length == 0)
                        {
                            // Editable fields keep the caret where the user clicked so they can be
                            // typed into; only read-only fields get selected whole.
                            if (!e.TextField.Editable)
                            {
                                tx.Selection.Start = e.TextField.Start - 1;
                                tx.Selection.Length = e.TextField.Length;
                            }
                        }
                        OnBaseTextFieldClicked(e);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region raise events
        private void OnBaseTextFieldEntered(TextFieldEventArgs e)
        {
            if (BaseTextFieldEntered != null)
            {
                // The arguments are filled from the instance fields, so ReadXmlNode, or the
                // hyperlink branch, has to run before this call.
                BaseTextFieldEntered(this, new BaseTextFieldEventArgs(this.id, this.name, this.url, this.type, this.owner, e.TextField, this.dgrCode, this.formulateType, this.aitext));
            }
        }

        private void OnBaseTextFieldCreated(TextFieldEventArgs e)
        {
            if (BaseTextFieldCreated != null)
            {
                // Uses the overload without aitext, so handlers see AIText as null here.
                BaseTextFieldCreated(this, new BaseTextFieldEventArgs(this.id, this.name, this.url, this.type, this.owner, e.TextField, this.dgrCode, this.formulateType));
            }
        }

        private void OnBaseTextFieldDoubleClicked(TextFieldEventArgs e)
        {
            if (BaseTextFieldDoubleClicked != null)
            {
                // Also built without aitext; the double-click handler has already read the field's
                // XML unless it is a hyperlink.
                BaseTextFieldDoubleClicked(this, new BaseTextFieldEventArgs(this.id, this.name, this.url, this.type, this.owner, e.TextField, this.dgrCode, this.formulateType));
            }
        }

        private void OnBaseTextFieldClicked(TextFieldEventArgs e)
        {
            if (BaseTextFieldClicked != null)
            {
                BaseTextFieldClicked(this, new BaseTextFieldEventArgs(this.id, this.name, this.url, this.type, this.owner, e.TextField, this.dgrCode, this.formulateType, this.aitext));
            }
        }
        #endregion

        #region Get Text Field
        /// <summary>
        /// 取得微軟文字方塊
        /// </summary>
        /// <returns>微軟文字方塊</returns>
        public TextField GetTextField()
        {
            // Returns what the editor's field collection gives from its parameterless GetItem;
            // callers in this class check the result for null before using it.
            return this.tx.TextFields.GetItem();
        }

        /// <summary>
        /// 取得微軟文字方塊型態
        /// </summary>
        /// <returns>微軟文字方塊型態</returns>
        public string GetTextFieldType(TextField textField)
        {
            // When the field's Name is empty, ReadXmlNode changes nothing, so the type returned is
            // that of the field read before.
            this.ReadXmlNode(textField);
            return this.type.ToString();
        }

        /// <summary>
        /// 取得微軟文字方塊所有者
        /// </summary>
        /// <returns>微軟文字方塊所有者</returns>
        public string GetTextFieldOwner()
        {
            // With no current field nothing is read, and the owner of the last field read is
            // returned.
            TextField tfCurField = tx.TextFields.GetItem();
            if (tfCurField != null)
            {
                this.ReadXmlNode(tfCurField);
            }
            return owner;
        }
        /// <summary>
        /// 取得微軟文字方塊所有者
        /// </summary>
        /// <param name="textField"></param>
        /// <returns></returns>
        public string GetTextFieldOwner(TextField textField)
        {
            this.ReadXmlNode(textField);
            // A field whose XML has no owner attribute leaves owner null, which is returned here
            // as an empty string.
            if (owner != null)
            {
                return owner;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 取得新的微軟文字 Id
        /// </summary>
        /// <param name="type">微軟文字 Type</param>
        /// <returns>微軟文字 Id</returns>
        public string GetNewTextFieldId(string type)
        {
            // GetFormatId clears the instance type for "idea" and any unknown type, so this call
            // can change later event arguments.
            return this.GetFormatId(type);
        }
        /// <summary>
        /// 取得微軟文字方塊編號
        /// </summary>
        /// <returns>微軟文字方塊編號</returns>
        public string GetTextFieldId()
        {
            string strReturn = string.Empty;
            try
            {
                // Any exception while fetching or reading the current field gives an empty id
                // instead of propagating.
                TextField tfCurField = tx.TextFields.GetItem();
                if (tfCurField != null)
                {
                    strReturn = GetTextFieldId(tfCurField);
                }
                else
                {
                    strReturn = string.Empty;
                }
            }
            catch (Exception ex)
            {
                strReturn = string.Empty;
            }
            return strReturn;
        }

        /// <summary>
        /// 取得微軟文字方塊編號
        /// </summary>
        /// <param name="textField">微軟文字方塊</param>
        /// <returns>微軟文字方塊編號</returns>
        public string GetTextFieldId(TextField textField)
        {
            // Reads the field first, so the instance fields afterwards describe this field when
            // its Name is not empty.
            this.ReadXmlNode(textField);
            return id.ToString();
        }


        /// <summary>
        /// 取得微軟文字方塊內容的屬性值
        /// </summary>
        /// <param name="textField">微軟文字方塊</param>
        /// <param name="attr">屬性名稱</param>
        /// <returns>屬性值</returns>
        public static string GetTextFieldAttrValue(TextField textField, string attr)
        {
            // Reads one attribute straight from the field's XML without touching any instance
            // state, which is why it can be static.
            string tmp = string.Empty;

            XmlNodeReader reader = null;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, parsing does not fetch external resources such as DTDs named
                // in the field's XML.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(textField.Name);
                reader = new XmlNodeReader(xmlDoc);
                reader.MoveToContent();
                // MoveToContent places the reader on the root element, so the attribute is looked
                // up there; an absent attribute gives null, not an empty string.
                tmp = reader.GetAttribute(attr);                
           
            }
            catch (Exception exc)
            {
                // An empty Name or malformed XML makes LoadXml throw, and the result is then an
                // empty string.
                tmp = "";
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return tmp;
        }

        /// <summary>
        /// 取得微軟文字方塊內容的屬性值
        /// </summary>
        /// <param name="textField">微軟文字方塊</param>
        /// <param name="attr">屬性名稱</param>
        /// <returns>屬性值</returns>
        public string GetTextFieldAttribValue(TextField textField, string attr)
        {
            // Instance twin of GetTextFieldAttrValue with the same steps and results; it does not
            // change the fields read by ReadXmlNode either.
            string tmp = string.Empty;

            XmlNodeReader reader = null;
            
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(textField.Name);
                reader = new XmlNodeReader(xmlDoc);
                reader.MoveToContent();
                tmp = reader.GetAttribute(attr);
              
            }
            catch (Exception exc)
            {
                tmp = "";
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return tmp;
        }
        #endregion

        #region Create and add a TextField
        private void AddTextField()
        {
            // The field takes the XML prepared by CreateXmlNode as its Name and the captured
            // selection as its text, and is made read-only.
            TextField field = new TextField();
            field.Name = this.xmlNode;
            field.Text = this.text;
            field.Editable = false;

            // Clearing the selection deletes the selected text so the field, which carries that
            // same text, takes its place at the caret.
            this.tx.Selection.Text = "";

            // Add returns false when the field cannot be inserted, for example at a position
            // inside another field; the removed text is then put back. The TopMost owner form
            // keeps the message above other windows.
            if (!this.tx.TextFields.Add(field))
            {                
                this.tx.Selection.Text = field.Text;
                Form f = new Form();
                f.TopMost = true;
                MessageBox.Show(f, "Could not insert a bookmark. The cursor is probably inside a text field.");
                f.Dispose();
            }
        }
        #endregion


        #region Create a new Xml Node
        /// <summary>
        /// Fills the isqfield element of the given template from the instance fields and stores the
        /// result in xmlNode as well as returning it.
        /// </summary>
        private string CreateXmlNode(string xml)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();                
                xmlDoc.LoadXml(xml);                
                // Takes the first isqfield element; a template without one leaves node null, the
                // next steps throw and the catch yields an empty string.
                XmlNode node = xmlDoc.GetElementsByTagName("isqfield")[0];               
                XmlElement nodeElement = (XmlElement)node;                
                // The name attribute gets the selected text, not the name field; owner and aitext
                // stay as the template's empty values.
                nodeElement.SetAttribute("name", this.text);
                nodeElement.SetAttribute("url", this.url);
                nodeElement.SetAttribute("id", this.id);
                nodeElement.SetAttribute("type", this.type);
           
                // OuterXml of the whole document is the single isqfield element with its
                // attributes filled in.
                this.xmlNode = xmlDoc.OuterXml;
            }
            catch (Exception msg)
            {
                // On any failure the field is created with an empty Name, which ReadXmlNode and
                // the event handlers later skip.
                this.xmlNode = string.Empty;
            }

            return this.xmlNode;
        }
        #endregion

        #region Get XML Format ID
        /// <summary>
        /// 指定微軟文字方塊的類別產生微軟文字方塊編號
        /// </summary>
        /// <param name="type">微軟文字方塊類別名稱</param>
        /// <returns>微軟文字方塊編號</returns>
        private string GetFormatId(string type)
        {
            // Builds an id from a type prefix and the current local time; it reads no state and
            // writes only the type field, in the default branch.
            string id = string.Empty;
            string prefix = string.Empty;
            switch (type)
            {
                case "diagram":
                    prefix = "DGR-";
                    // The format gives month, day, two-digit year, hour on a 12-hour clock,
                    // minutes, seconds and four fractional-second digits, 16 digits after the
                    // prefix.
                    id = prefix + DateTime.Now.ToString("MMddyyhhmmssffff");
                    break;
                case "direction":
                    prefix = "DIR-";
                    id = prefix + DateTime.Now.ToString("MMddyyhhmmssffff");
                    break;
                case "topic":
                    prefix = "ISQ-";
                    // Like diagrams, to a ten-thousandth of a second, so that topics created in
                    // the same minute get different ids.
                    id = prefix + DateTime.Now.ToString("MMddyyhhmmssffff");
                    break;
                case "idea":
                // Ideas and any other type get an empty id, and the shared type field is cleared.
                default:
                    prefix = "X-";
                    this.type = string.Empty;
                    break;

            }

            return id;
        }
        #endregion

        #region Setup Properties
        /// <summary>
        /// 取得微軟文字方塊的屬性
        /// </summary>
        /// <param name="reader"></param>
        private void SetupProperties(XmlNodeReader reader)
        {
            // Every attribute overwrites its field, and a missing attribute leaves that field
            // null; aitext alone is kept when absent, and any exception is swallowed.
            try
            {
                this.url = reader.GetAttribute("url");
                this.id = reader.GetAttribute("id");
                this.name = reader.GetAttribute("name");
                this.type = reader.GetAttribute("type");
                this.owner = reader.GetAttribute("owner");
                // The refid attribute is held in dgrCode, which reaches handlers as DiagramCode
                // and subclasses as RefineId.
                this.dgrCode = reader.GetAttribute("refid");
                this.formulateType = reader.GetAttribute("formulatetype");
                if (reader.GetAttribute("aitext") != null)
                {
                    this.aitext = reader.GetAttribute("aitext");
                }
            }
            catch (Exception exc)
            {

            }
        }
        #endregion

        #region Process Text Field ==========================================   

        #region 建立微軟文字方塊
        /// <summary>
        /// 建立微軟文字方塊
        /// </summary>
        /// <param name="type">微軟文字方塊類型</param>
        protected void CreateTextField(string type)
        {
            // The id is generated first because GetFormatId may clear the type field, which the
            // next lines then set again.
            this.id = this.GetFormatId(type);

            // The selection has to be captured before AddTextField clears it, since it becomes
            // both the field's text and its name attribute.
            this.text = this.tx.Selection.Text;
            this.type = type;
            // The XML is built from the id, text and type set just above, and AddTextField reads
            // it from xmlNode.
            this.xmlNode = this.CreateXmlNode(this.xmlTemplate);

            this.AddTextField();
        }
        #endregion

        #region 讀取微軟文字方塊屬性
        /// <summary>
        /// 讀取微軟文字方塊屬性
        /// </summary>
        /// <param name="textField">微軟文字方塊</param>
        protected void ReadXmlNode(TextField textField)
        {
            XmlNodeReader reader = null;
            try
            {
                // Fields with an empty Name are skipped, leaving every instance field as it was
                // from the previous read.
                if (textField.Name.Length > 0)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(textField.Name);
                    reader = new XmlNodeReader(xmlDoc);
                    reader.MoveToContent();
                    SetupProperties(reader);
                    // The field is recorded as the last one read only after its attributes were
                    // parsed without error.
                    this.textField = textField;
                }
            }
            catch (Exception e)
            {
                // Parse errors are shown to the user in a message box over a TopMost owner form
                // and are not rethrown, so callers go on with the earlier values.
                Form f = new Form();
                f.TopMost = true;
                MessageBox.Show(f, e.Message);
                f.Dispose();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
        #endregion

        #region 選取微軟文字方塊
        /// <summary>
        /// 選取微軟文字方塊
        /// </summary>
        /// <param name="textField">微軟文字方塊</param>
        /// <param name="hideSelection">是否要隱藏選取範圍</param>
        protected void Select(TextField textField, bool hideSelection)
        {
            try
            {
                // HideSelection is set before selecting, so the new selection is shown or hidden
                // as asked; errors such as a null field are ignored.
                this.tx.HideSelection = hideSelection;
                this.tx.Select(textField.Start - 1, textField.Length);
            }
            catch (Exception e)
            { 
            }
        }

        /// <summary>
        /// 選取微軟文字方塊
        /// </summary>
        /// <param name="editor">微軟編輯器</param>
        /// <param name="textField">微軟文字方塊</param>
        /// <param name="hideSelection">是否要隱藏選取範圍</param>
        public static void SelectField(TextControl editor, TextField textField, bool hideSelection)
        {
            try
            {
                // Same selection as the protected Select, for any editor passed in, so it can be
                // used without an instance of this class.
                editor.HideSelection = hideSelection;
                editor.Select(textField.Start - 1, textField.Length);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 選取微軟文字方塊
        /// </summary>
        /// <param name="textField">微軟文字方塊</param>
        protected void Select(TextField textField)
        {
            try
            {
                // Keeps the editor's current HideSelection setting and only moves the selection
                // onto the field.
                this.tx.Select(textField.Start - 1, textField.Length);
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// 選取微軟文字方塊
        /// </summary>
        protected void Select()
        {
            // Selects the field at the current position through the Selection object; with no
            // current field nothing changes.
            TextField tfCurField = GetTextField();
            if (tfCurField != null)
            {
                try
                {
                    tx.Selection.Start = tfCurField.Start - 1;
                    tx.Selection.Length = tfCurField.Length;
                }
                catch (Exception e)
                {
                    
                }
            }

        }
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Url
        /// </summary>
        protected string Url
        {
            get { return url; }
            set { url = value; }
        }
        /// <summary>
        /// Name
        /// </summary>
        protected string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Id
        /// </summary>
        protected string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Type
        /// </summary>
        protected string Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Owner
        /// </summary>
        protected string Owner
        {
            get { return owner; }
            set { owner = value; }
        }
        /// <summary>
        /// Text Field
        /// </summary>
        protected TextField TextField
        {
            get { return textField; }
            set { textField = value; }
        }
        /// <summary>
        /// Refine Id
        /// </summary>
        protected string RefineId
        {
            // Backed by dgrCode, the value read from the refid attribute.
            get { return dgrCode; }
            set { dgrCode = value; }
        }

        public string AIText
        {
            // Public, unlike the other properties, and backed by the same aitext field that goes
            // out with the entered and clicked events.
            get { return aitext; }
            set { aitext = value; }
        }
        #endregion
        #endregion //end region
    }

    
}
