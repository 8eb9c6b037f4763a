// Stand-in for TX Text Control's TextControl, the word processor that these parts drive: it cannot
// be had here (no package is served, and it is Windows-only). Its document is plain text: '\n' ends a
// paragraph (one line each, no wrapping) and '\f' is a page break. One monospace font gives every
// character the same width and every line the same height; positions and bounds are in twips.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TXTextControl
{
    public class TextControl : Control
    {
        internal const int CharWidth = 120;
        internal const int LineHeight = 240;
        private const float TwipsPerPixel = 15f;

        internal readonly List<TextField> Fields = new List<TextField>();
        private string text = "";
        internal int SelStart;
        internal int SelLength;
        private TextField inputField;
        private int inputPage = 1;
        private int zoomFactor = 100;
        private Point scrollLocation;
        private int anchor;

        public event TextFieldEventHandler TextFieldClicked;
        public event TextFieldEventHandler TextFieldDoubleClicked;
        public event TextFieldEventHandler TextFieldEntered;
        public event TextFieldEventHandler TextFieldCreated;
        public event EventHandler Changed;
        public event EventHandler PageChanged;

        public TextControl()
        {
            Selection = new Selection(this);
            TextFields = new TextFieldCollection(this);
            Lines = new LineCollection(this);
            TextChars = new TextCharCollection(this);
            Paragraphs = new ParagraphCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public Selection Selection { get; private set; }
        public TextFieldCollection TextFields { get; private set; }
        public LineCollection Lines { get; private set; }
        public TextCharCollection TextChars { get; private set; }
        public ParagraphCollection Paragraphs { get; private set; }
        /// <summary>
        /// This stub always returns an empty array, whereas the real control lists the images in
        /// its document.
        /// </summary>
        public Image[] Images { get { return new Image[0]; } }
        public EditMode EditMode { get; set; }
        /// <summary>
        /// In this stub only EditMode affects anything, in key handling. ViewMode, BorderStyle and
        /// ScrollBars are stored and ignored, whereas the real control changes its view, border and
        /// scroll bars by them.
        /// </summary>
        public ViewMode ViewMode { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public ScrollBars ScrollBars { get; set; }
        public bool HideSelection { get; set; }

        public override string Text
        {
            get { return text; }
            set { Replace(0, text.Length, value ?? "", null); }
        }

        public int Pages
        {
            // Pages are counted only from '\f' breaks, whereas the real control breaks pages by
            // its page size and layout.
            get { return GetLines()[GetLines().Count - 1].Page; }
        }

        /// <summary>In percent.</summary>
        public int ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; Invalidate(); }
        }

        /// <summary>The top left corner of the view, in twips.</summary>
        public Point ScrollLocation
        {
            get { return scrollLocation; }
            set
            {
                int bottom = Math.Max(0, (GetLines().Count - 1) * LineHeight);
                scrollLocation = new Point(Math.Max(0, value.X), Math.Max(0, Math.Min(bottom, value.Y)));
                Invalidate();
            }
        }

        /// <summary>Describes Selection.Start; setting it moves the selection start there, with length 0.</summary>
        public InputPosition InputPosition
        {
            get
            {
                Line line = Lines.GetItem(SelStart);
                int first = GetLines().FindIndex(l => l.Page == line.Page);
                return new InputPosition(line.Page, line.Index - first + 1, SelStart - line.Position) { TextPosition = SelStart };
            }
            set
            {
                List<Line> page = GetLines().FindAll(l => l.Page == value.Page);
                int position = text.Length;
                if (page.Count > 0)
                {
                    Line line = page[Math.Max(0, Math.Min(page.Count - 1, value.Line - 1))];
                    position = line.Position + Math.Max(0, Math.Min(line.Size, value.Column));
                }
                value.TextPosition = position;
                Select(position, 0);
            }
        }

        public void Select(int start, int length)
        {
            SelStart = Math.Max(0, Math.Min(text.Length, start));
            SelLength = Math.Max(0, Math.Min(text.Length - SelStart, length));
            Invalidate();
            InputMoved();
        }

        /// <summary>
        /// Loads RTF through WinForms' RichTextBox, taking its text; RTF's \page becomes '\f'.
        /// </summary>
        public void Load(string data, StringStreamType format)
        {
            Fields.Clear();
            // The format argument is ignored and the data is always read as RTF, whereas the real
            // control reads the format given.
            Edit(0, text.Length, RtfText(data), null);
            Edited(0);
        }

        /// <summary>Loads what Save wrote: the text and its fields.</summary>
        public void Load(byte[] data, BinaryStreamType format)
        {
            Fields.Clear();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data), Encoding.Unicode))
            {
                text = reader.ReadString();
                for (int count = reader.ReadInt32(); count > 0; count--)
                {
                    string kind = reader.ReadString();
                    int position = reader.ReadInt32();
                    int size = reader.ReadInt32();
                    TextField field = kind == "HypertextLink" ? new HypertextLink("", "") : new TextField();
                    field.Name = reader.ReadString();
                    field.Editable = reader.ReadBoolean();
                    string target = reader.ReadString();
                    if (field is HypertextLink)
                        ((HypertextLink)field).Target = target;
                    Attach(field, position, size);
                }
            }
            Edited(0);
        }

        public void Save(out byte[] data, BinaryStreamType format)
        {
            // The format argument is ignored: the stub writes its own layout of text and fields,
            // whereas the real control writes the format named.
            data = SaveRange(0, text.Length);
        }

        /// <summary>
        /// Shows an open-file dialog for the given formats and appends the chosen file's text at the
        /// end; LoadedFile is "" when the dialog is cancelled.
        /// </summary>
        public void Append(StreamType formats, LoadSettings settings, AppendSettings appendSettings)
        {
            settings.LoadedFile = "";
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                List<string> filters = new List<string>();
                if ((formats & StreamType.RichTextFormat) != 0)
                    filters.Add("Rich Text Format (*.rtf)|*.rtf");
                if ((formats & StreamType.HTMLFormat) != 0)
                    filters.Add("HTML (*.htm;*.html)|*.htm;*.html");
                dialog.Filter = string.Join("|", filters);
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                string content = File.ReadAllText(dialog.FileName);
                // HTML is reduced to its text by dropping tags, whereas the real control imports
                // HTML with its formatting.
                string appended = Path.GetExtension(dialog.FileName).ToLower() == ".rtf"
                    ? RtfText(content) : Regex.Replace(content, "<[^>]*>", "");
                Replace(text.Length, 0, appended, null);
                settings.LoadedFile = dialog.FileName;
            }
        }

        private static string RtfText(string rtf)
        {
            using (RichTextBox box = new RichTextBox())
            {
                box.Rtf = Regex.Replace(rtf, @"\\page(?![a-z]) ?", @"\'0c");
                return box.Text.Replace("\r\n", "\n");
            }
        }

        internal byte[] SaveRange(int start, int length)
        {
            MemoryStream stream = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.Unicode))
            {
                writer.Write(text.Substring(start, length));
                List<TextField> inside = Fields.FindAll(f => f.Position >= start && f.Position + f.Size <= start + length);
                writer.Write(inside.Count);
                foreach (TextField field in inside)
                {
                    writer.Write(field.GetType().Name);
                    writer.Write(field.Position - start);
                    writer.Write(field.Size);
                    writer.Write(field.Name ?? "");
                    writer.Write(field.Editable);
                    writer.Write(field is HypertextLink ? ((HypertextLink)field).Target ?? "" : "");
                }
            }
            return stream.ToArray();
        }

        /// <summary>
        /// Replaces text: fields after it move, fields inside it go (but keep, whose text it is),
        /// a field around it grows or shrinks. The caret ends after the new text.
        /// </summary>
        internal void Replace(int start, int length, string value, TextField keep)
        {
            Edit(start, length, value, keep);
            Edited(start + value.Length);
        }

        private void Edit(int start, int length, string value, TextField keep)
        {
            int end = start + length;
            int delta = value.Length - length;
            foreach (TextField field in Fields.ToArray())
            {
                int fieldEnd = field.Position + field.Size;
                if (field == keep)
                    field.Size = value.Length;
                else if (length > 0 && field.Position >= start && fieldEnd <= end)
                    Detach(field);
                else if (field.Position >= end)
                    field.Position += delta;
                else if (fieldEnd <= start)
                    continue;
                else if (field.Position <= start && fieldEnd >= end)
                    field.Size += delta;
                else
                    Detach(field);
            }
            text = text.Substring(0, start) + value + text.Substring(end);
        }

        /// <summary>After a change of the text: puts the caret there and raises Changed.</summary>
        private void Edited(int caret)
        {
            SelStart = caret;
            SelLength = 0;
            Invalidate();
            if (Changed != null)
                Changed(this, EventArgs.Empty);
            InputMoved();
        }

        internal bool AddField(TextField field, int position)
        {
            if (Fields.Exists(f => f.Position < position && position < f.Position + f.Size))
                return false;
            string fieldText = field.Text;
            Edit(position, 0, fieldText, null);
            Attach(field, position, fieldText.Length);
            Edited(position + fieldText.Length);
            if (TextFieldCreated != null)
                TextFieldCreated(this, new TextFieldEventArgs(field));
            return true;
        }

        private void Attach(TextField field, int position, int size)
        {
            field.Owner = this;
            field.Position = position;
            field.Size = size;
            Fields.Add(field);
            Fields.Sort((a, b) => a.Position.CompareTo(b.Position));
        }

        private void Detach(TextField field)
        {
            string fieldText = field.Text;
            Fields.Remove(field);
            field.Owner = null;
            field.Text = fieldText;
        }

        internal TextField FieldAt(int position)
        {
            return Fields.Find(f => f.Position <= position && position < f.Position + f.Size);
        }

        /// <summary>Raises TextFieldEntered and PageChanged when the input position has moved into a field or page.</summary>
        private void InputMoved()
        {
            TextField field = FieldAt(SelStart);
            if (field != null && field != inputField)
            {
                inputField = field;
                if (TextFieldEntered != null)
                    TextFieldEntered(this, new TextFieldEventArgs(field));
            }
            inputField = field;
            int page = Lines.GetItem(SelStart).Page;
            if (page != inputPage)
            {
                inputPage = page;
                if (PageChanged != null)
                    PageChanged(this, EventArgs.Empty);
            }
        }

        internal List<Line> GetLines()
        {
            List<Line> lines = new List<Line>();
            int page = 1;
            int start = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == '\n' || text[i] == '\f')
                {
                    lines.Add(new Line { Index = lines.Count, Position = start, Size = i - start, Page = page });
                    if (i < text.Length && text[i] == '\f')
                        page++;
                    start = i + 1;
                }
            }
            return lines;
        }

        /// <summary>The bounding rectangle of a run of characters, in twips.</summary>
        internal Rectangle BoundsOf(int start, int length)
        {
            Rectangle bounds = Rectangle.Empty;
            for (int i = start; i < start + Math.Max(1, length); i++)
            {
                Line line = Lines.GetItem(i);
                Rectangle c = new Rectangle((i - line.Position) * CharWidth, line.Index * LineHeight, length > 0 ? CharWidth : 0, LineHeight);
                bounds = i == start ? c : Rectangle.Union(bounds, c);
            }
            return bounds;
        }

        private float ViewScale
        {
            get { return zoomFactor / 100f / TwipsPerPixel; }
        }

        private RectangleF ToView(Rectangle twips)
        {
            return new RectangleF((twips.X - scrollLocation.X) * ViewScale, (twips.Y - scrollLocation.Y) * ViewScale, twips.Width * ViewScale, twips.Height * ViewScale);
        }

        private int PositionAt(Point pixel)
        {
            List<Line> lines = GetLines();
            int y = (int)(pixel.Y / ViewScale) + scrollLocation.Y;
            Line line = lines[Math.Max(0, Math.Min(lines.Count - 1, y / LineHeight))];
            int x = (int)(pixel.X / ViewScale) + scrollLocation.X;
            return line.Position + Math.Max(0, Math.Min(line.Size, x / CharWidth));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            foreach (TextField field in Fields)
                for (int i = field.Position; i < field.Position + field.Size; i++)
                    g.FillRectangle(Brushes.Gainsboro, ToView(BoundsOf(i, 1)));
            if (!HideSelection || Focused)
                for (int i = SelStart; i < SelStart + SelLength; i++)
                    g.FillRectangle(SystemBrushes.Highlight, ToView(BoundsOf(i, 1)));
            using (Font font = new Font(FontFamily.GenericMonospace, Math.Max(0.5f, LineHeight * ViewScale * 0.7f), GraphicsUnit.Pixel))
            {
                for (int i = 0; i < text.Length; i++)
                    if (!char.IsControl(text[i]))
                        g.DrawString(text[i].ToString(), font, Brushes.Black, ToView(BoundsOf(i, 1)).Location);
            }
            if (Focused && SelLength == 0)
            {
                RectangleF caret = ToView(BoundsOf(SelStart, 0));
                g.DrawLine(Pens.Black, caret.X, caret.Y, caret.X, caret.Bottom);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Select(PositionAt(e.Location), 0);
            anchor = SelStart;
            TextField field = FieldAt(SelStart);
            if (field != null && TextFieldClicked != null)
                TextFieldClicked(this, new TextFieldEventArgs(field));
        }

        /// <summary>Dragging with the left button selects from where the button went down.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                int position = PositionAt(e.Location);
                Select(Math.Min(anchor, position), Math.Abs(position - anchor));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Select(PositionAt(e.Location), 0);
            TextField field = FieldAt(SelStart);
            if (field != null && TextFieldDoubleClicked != null)
                TextFieldDoubleClicked(this, new TextFieldEventArgs(field));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollLocation = new Point(scrollLocation.X, scrollLocation.Y - e.Delta / 120 * 3 * LineHeight);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (EditMode == EditMode.ReadAndSelect)
                return;
            // Only Backspace, Enter and printable characters edit here. Delete, arrow keys and
            // clipboard shortcuts do nothing in this stub, whereas the real control handles them.
            if (e.KeyChar == '\b')
            {
                if (SelLength > 0)
                    Replace(SelStart, SelLength, "", null);
                else if (SelStart > 0)
                    Replace(SelStart - 1, 1, "", null);
            }
            else if (e.KeyChar == '\r')
                Replace(SelStart, SelLength, "\n", null);
            else if (!char.IsControl(e.KeyChar))
                Replace(SelStart, SelLength, e.KeyChar.ToString(), null);
            e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
