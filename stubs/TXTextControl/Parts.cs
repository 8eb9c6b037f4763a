// Stand-in for TX Text Control's document parts (selection, input position, text fields, lines,
// characters and paragraphs) over the plain document of the stand-in TextControl.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace TXTextControl
{
    public class Selection
    {
        private readonly TextControl tx;

        internal Selection(TextControl tx)
        {
            this.tx = tx;
        }

        /// <summary>Counted from 0.</summary>
        public int Start
        {
            get { return tx.SelStart; }
            set { tx.Select(value, tx.SelLength); }
        }

        public int Length
        {
            get { return tx.SelLength; }
            set { tx.Select(tx.SelStart, value); }
        }

        /// <summary>
        /// Setting it replaces the selected text: fields after it move, fields inside it go.
        /// </summary>
        public string Text
        {
            get { return tx.Text.Substring(tx.SelStart, tx.SelLength); }
            set { tx.Replace(tx.SelStart, tx.SelLength, value ?? "", null); }
        }

        /// <summary>
        /// Saves the selected text with the fields that lie wholly inside it.
        /// </summary>
        public void Save(out byte[] data, BinaryStreamType format)
        {
            data = tx.SaveRange(tx.SelStart, tx.SelLength);
        }
    }

    public class InputPosition
    {
        /// <summary>Page and line count from 1, column from 0; line is counted within the page.</summary>
        public InputPosition(int page, int line, int column)
        {
            Page = page;
            Line = line;
            Column = column;
        }

        public int Page { get; private set; }
        public int Line { get; private set; }
        public int Column { get; private set; }
        public int TextPosition { get; internal set; }
    }

    public class TextField
    {
        internal TextControl Owner;
        internal int Position;
        internal int Size;
        private string text = "";

        public TextField()
        {
            Name = "";
            Editable = true;
        }

        public string Name { get; set; }
        public bool Editable { get; set; }

        public string Text
        {
            get { return Owner == null ? text : Owner.Text.Substring(Position, Size); }
            set
            {
                if (Owner == null)
                    text = value ?? "";
                else
                    Owner.Replace(Position, Size, value ?? "", this);
            }
        }

        /// <summary>Counted from 1.</summary>
        public int Start
        {
            get { return Owner == null ? 0 : Position + 1; }
        }

        public int Length
        {
            get { return Owner == null ? text.Length : Size; }
        }

        /// <summary>In twips, in document coordinates.</summary>
        public Rectangle Bounds
        {
            get { return Owner == null ? Rectangle.Empty : Owner.BoundsOf(Position, Size); }
        }
    }

    public class HypertextLink : TextField
    {
        public HypertextLink(string text, string target)
        {
            Text = text;
            Target = target;
        }

        public string Target { get; set; }
    }

    public class TextFieldCollection : IEnumerable
    {
        private readonly TextControl tx;

        internal TextFieldCollection(TextControl tx)
        {
            this.tx = tx;
        }

        /// <summary>
        /// Inserts the field's text at the input position; false when that position is inside
        /// another field.
        /// </summary>
        public bool Add(TextField field)
        {
            return tx.AddField(field, tx.SelStart);
        }

        /// <summary>The field at the input position, or null.</summary>
        public TextField GetItem()
        {
            return tx.FieldAt(tx.SelStart);
        }

        public IEnumerator GetEnumerator()
        {
            return tx.Fields.ToArray().GetEnumerator();
        }
    }

    public class Line
    {
        internal int Index;
        internal int Position;
        internal int Size;

        public int Page { get; internal set; }

        /// <summary>In twips: one line height a line, one character width a character.</summary>
        public Rectangle TextBounds
        {
            get { return new Rectangle(0, Index * TextControl.LineHeight, Size * TextControl.CharWidth, TextControl.LineHeight); }
        }
    }

    public class LineCollection
    {
        private readonly TextControl tx;

        internal LineCollection(TextControl tx)
        {
            this.tx = tx;
        }

        public int Count
        {
            get { return tx.GetLines().Count; }
        }

        /// <summary>Counted from 1.</summary>
        public Line this[int number]
        {
            get { return tx.GetLines()[number - 1]; }
        }

        /// <summary>The line that holds the text position (its ending counts as part of it).</summary>
        public Line GetItem(int textPosition)
        {
            List<Line> lines = tx.GetLines();
            return lines.Find(l => textPosition <= l.Position + l.Size) ?? lines[lines.Count - 1];
        }

        /// <summary>The line at a point in twips.</summary>
        public Line GetItem(Point location)
        {
            List<Line> lines = tx.GetLines();
            return lines[System.Math.Max(0, System.Math.Min(lines.Count - 1, location.Y / TextControl.LineHeight))];
        }
    }

    public class TextChar
    {
        public Rectangle Bounds { get; internal set; }
    }

    public class TextCharCollection
    {
        private readonly TextControl tx;

        internal TextCharCollection(TextControl tx)
        {
            this.tx = tx;
        }

        public int Count
        {
            get { return tx.Text.Length; }
        }

        /// <summary>Counted from 1.</summary>
        public TextChar this[int number]
        {
            get { return new TextChar { Bounds = tx.BoundsOf(number - 1, 1) }; }
        }
    }

    public class ParagraphCollection
    {
        private readonly TextControl tx;

        internal ParagraphCollection(TextControl tx)
        {
            this.tx = tx;
        }

        public int Count
        {
            get { return tx.GetLines().Count; }
        }
    }
}
