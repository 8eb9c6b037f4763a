/*
 * These tests check the field helpers (IsqTextField, IdeaTextField, DirectTextField,
 * DiagramTextField and a BaseTextField subclass) against an editor control. Each test fills the
 * control with text and inserts fields, either through a helper or through AddField, which writes
 * an isqfield tag into the field's Name. It then moves the selection or clicks and checks the
 * events raised and the resulting selection, text or scroll position. ClickableTextControl turns a
 * character index into a mouse press on the first line.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Id.Core.DiagramTextField;
using Id.Core.DirectionTextField;
using Id.Core.IdeaTextField;
using Id.Core.IsqTextField;
using TXTextControl;
using Xunit;

// The WinForms controls of all tests share Mono's one X11 driver, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The stand-in editor, clicked as a user would: 8 pixels a character, 16 a line.</summary>
public class ClickableTextControl : TextControl
{
    public void ClickAt(int position)
    {
        // Position 6 gives x = 6 * 8 + 2 = 50, two pixels into the sixth character's 8-pixel cell.
        // A y of 4 stays inside the first 16-pixel line, so only first-line characters can be
        // clicked.
        OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, position * 8 + 2, 4, 0));
    }
}

public class TextFieldTests
{
    static TextField AddField(TextControl tx, string type, string id, string text, string more = "")
    {
        // Collapsing the selection to the end appends each field after the existing text. For
        // example, "start\n" gets "first" at index 6 and "second" right after it.
        tx.Select(tx.Text.Length, 0);
        var field = new TextField { Name = "<isqfield name=\"" + text + "\" id=\"" + id + "\" url=\"\" type=\"" + type + "\" " + more + "/>", Text = text };
        // Add returns false when the field can't be inserted, so a failed insert stops the test
        // here instead of later.
        Assert.True(tx.TextFields.Add(field));
        return field;
    }

    [Fact]
    public void AddIsqTextFieldMakesTheSelectionATopicThatReportsClicks()
    {
        var tx = new ClickableTextControl { Text = "hello world" };
        var isq = new IsqTextField(tx);
        var clicked = new List<string>();
        isq.IsqTextFieldClicked += (s, e) => clicked.Add(e.Id);
        tx.Select(0, 5);
        isq.AddIsqTextField();

        var field = tx.TextFields.GetEnumerator();
        Assert.True(field.MoveNext());
        var topic = (TextField)field.Current;
        Assert.False(topic.Editable);
        Assert.Equal("hello", topic.Text);
        Assert.Equal("hello world", tx.Text);
        Assert.StartsWith("ISQ-", isq.GetTextFieldId(topic));
        Assert.Equal("topic", isq.GetTextFieldType(topic));
        Assert.Equal("", isq.GetTextFieldOwner(topic));

        // The caret starts outside the field at index 8. Clicking character 1 inside "hello" must
        // report the topic's id exactly once and select the whole field text.
        tx.Select(8, 0);
        tx.ClickAt(1);
        Assert.Equal(new[] { isq.GetTextFieldId(topic) }, clicked);
        Assert.Equal("hello", tx.Selection.Text);
    }

    [Fact]
    public void EnteringAHyperlinkReportsItsTargetAndCancelKeepsTheSelection()
    {
        var tx = new TextControl { Text = "see " };
        var isq = new IsqTextField(tx);
        var entered = new List<IsqTextFieldEventArgs>();
        isq.IsqTextFieldEntered += (s, e) => entered.Add(e);
        var link = new HypertextLink("site", "http://localhost/");
        Assert.True(tx.TextFields.Add(link));
        // Putting the caret at the link's start counts as entering it, giving one event typed
        // "HyperLink" with the link's URL.
        tx.Select(link.Start, 0);
        Assert.Equal("HyperLink", Assert.Single(entered).Type);
        Assert.Equal("http://localhost/", entered[0].Url);

        tx.Select(0, 0);
        // While Cancel is true, SelectIsqTextField leaves the empty selection as it was. Once
        // Cancel is false, it selects the link text.
        isq.Cancel = true;
        isq.SelectIsqTextField(link);
        Assert.Equal(0, tx.Selection.Length);
        isq.Cancel = false;
        isq.SelectIsqTextField(link);
        Assert.Equal("site", tx.Selection.Text);
    }

    [Fact]
    public void EnteringAnIdeaFieldRaisesIdeaEnteredAndATopicDoesNot()
    {
        var tx = new TextControl();
        var ideas = new IdeaTextField(tx);
        var entered = new List<string>();
        ideas.IdeaEntered += (s, e) => entered.Add(e.Id);
        var idea = AddField(tx, "idea", "X-1", "an idea");
        var topic = AddField(tx, "topic", "ISQ-1", "a topic");
        // Entering the topic raises nothing. Only entering the idea adds its id.
        tx.Select(topic.Start, 0);
        tx.Select(idea.Start, 0);
        Assert.Equal(new[] { "X-1" }, entered);
    }

    [Fact]
    public void ClickOnDirectionFieldReportsItsRefidAndFormulateType()
    {
        var tx = new ClickableTextControl();
        var directions = new DirectTextField(tx);
        var clicked = new List<DirectTextFieldEventArgs>();
        directions.DirectTextFieldClicked += (s, e) => clicked.Add(e);
        AddField(tx, "topic", "ISQ-1", "topic");
        // The topic "topic" takes characters 0 to 4 and "way" takes 5 to 7. The refid,
        // formulatetype and aitext attributes surface as DiagramCode, FormulateType and AIText.
        AddField(tx, "direction", "DIR-1", "way", "refid=\"DGR-7\" formulatetype=\"how\" aitext=\"ask\"");
        // Character 1 lies in the topic, which the direction helper ignores, while character 6
        // lies in "way".
        tx.ClickAt(1);
        Assert.Empty(clicked);
        tx.ClickAt(6);
        Assert.Single(clicked);
        Assert.Equal("DIR-1", clicked[0].Id);
        Assert.Equal("DGR-7", clicked[0].DiagramCode);
        Assert.Equal("how", clicked[0].FormulateType);
        Assert.Equal("ask", clicked[0].AIText);
    }

    [Fact]
    public void SelectDiagramSelectsTheFieldByIdOrByField()
    {
        var tx = new TextControl { Text = "start\n" };
        var diagrams = new DiagramTextField(tx);
        var handled = new List<string>();
        diagrams.DiagramEventHandled += (s, e) => handled.Add(e.Id);
        AddField(tx, "diagram", "DGR-1", "first");
        var second = AddField(tx, "diagram", "DGR-2", "second");
        tx.Select(0, 0);

        // Selecting by id selects the text without raising DiagramEventHandled. An unknown id
        // leaves the previous selection in place.
        diagrams.SelectDiagram("DGR-2");
        Assert.Equal("second", tx.Selection.Text);
        Assert.Empty(handled);
        diagrams.SelectDiagram("DGR-9");
        Assert.Equal("second", tx.Selection.Text);

        tx.Select(0, 0);
        diagrams.SelectDiagram(second);
        Assert.Equal("second", tx.Selection.Text);
        Assert.Equal(new[] { "DGR-2" }, handled);

        tx.ScrollLocation = Point.Empty;
        var other = new TextControl { Text = "\n\n\n\n\n" };
        var third = AddField(other, "diagram", "DGR-3", "third");
        // "third" follows five newlines, so the expected Y is five times 240. Both overloads
        // scroll only the control passed in, leaving tx at zero.
        diagrams.SelectDiagram(third, other);
        Assert.Equal(5 * 240, other.ScrollLocation.Y);
        other.ScrollLocation = Point.Empty;
        diagrams.SelectDiagram(third, other, true);
        Assert.Equal(5 * 240, other.ScrollLocation.Y);
        Assert.Equal(0, tx.ScrollLocation.Y);
    }

    /// <summary>
    /// Exposes the protected CreateTextField and records every id reported by BaseTextFieldCreated,
    /// in order.
    /// </summary>
    class CreatedFields : Id.Core.BaseTextField.BaseTextField
    {
        public readonly List<string> Ids = new List<string>();

        public CreatedFields(TextControl tx) : base(tx)
        {
            BaseTextFieldCreated += (s, e) => Ids.Add(e.Id);
        }

        public void Create(string type)
        {
            CreateTextField(type);
        }
    }

    [Fact]
    public void CreatedFieldsAreReportedWithTheirOwnIds()
    {
        var tx = new TextControl { Text = "a b c" };
        var fields = new CreatedFields(tx);
        tx.Select(0, 1);
        fields.Create("topic");
        // A short pause separates the two topic creations before the check that their ids differ.
        System.Threading.Thread.Sleep(2);
        tx.Select(2, 1);
        fields.Create("topic");
        tx.Select(4, 1);
        fields.Create("direction");
        Assert.Equal(3, fields.Ids.Count);
        Assert.StartsWith("ISQ-", fields.Ids[0]);
        Assert.NotEqual(fields.Ids[0], fields.Ids[1]);
        // The id prefix follows the type: topic gives "ISQ-" and direction gives "DIR-".
        Assert.StartsWith("DIR-", fields.Ids[2]);
    }

    [Fact]
    public void UpdateDiagramNameChangesTheXmlAndTheText()
    {
        var tx = new TextControl { Text = "a " };
        var diagrams = new DiagramTextField(tx);
        var field = AddField(tx, "diagram", "DGR-1", "old");
        // Renaming updates the name attribute read back by GetPfName and the visible text, so "a
        // old" becomes "a newer".
        diagrams.UpdateDiagramName(field, "newer");
        Assert.Equal("newer", diagrams.GetPfName(field));
        Assert.Equal("a newer", tx.Text);
    }
}
