/*
 * xUnit tests that drive FileHandler against a TextControl and a Form, and one test for the Thumb
 * page-preview panel. The FileHandler tests cover creating a document from the RTF template,
 * saving and reopening a project, the dirty star in the window title, the recent-files list and
 * its menu, and the error report for a failed save. Each test builds its own control, form and
 * file list. The Handler helper collects every ProjectFileFinished event, so an assertion can
 * check exactly one finish report per operation. Files go to random temporary paths.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.FileHandler;
using Id.Core.IdObjects.IdObj;
using Id.Core.Thumb;
using TXTextControl;
using Xunit;

public class FileHandlerTests
{
    /// <summary>
    /// The RTF contains a \page break, which FileNewLoadsTheTemplate expects to read back as a form
    /// feed between "First page" and "Second page".
    /// </summary>
    const string Template = @"{\rtf1\ansi First page\page Second page}";

    /// <summary>
    /// Only a path is built; no file is created. With an empty extension, the result is a folder
    /// name that does not exist, and the missing-folder tests build their save path under it.
    /// </summary>
    static string TempFile(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
    }

    /// <summary>
    /// The files collection is passed in as is, so a test can watch FileHandler edit its
    /// recent-files list. maxFiles defaults to 5.
    /// </summary>
    static FileHandler Handler(TextControl tx, StringCollection files, List<ProjectFileHandlerEventArgs> finished, int maxFiles = 5)
    {
        var handler = new FileHandler(new Form(), tx, Template, files, maxFiles);
        handler.ProjectFileFinished += (s, e) => finished.Add(e);
        return handler;
    }

    [Fact]
    public void FileNewLoadsTheTemplate()
    {
        var tx = new TextControl();
        var form = new Form();
        var handler = new FileHandler(form, tx, Template, new StringCollection(), 5);
        var finished = new List<ProjectFileHandlerEventArgs>();
        handler.ProjectFileFinished += (s, e) => finished.Add(e);

        // FileNew loads Template, names the window "[untitled]-…" and reports one finish event
        // with the text "Loaded.".
        Assert.NotNull(handler.FileNew());
        Assert.Equal("First page\fSecond page", tx.Text);
        Assert.StartsWith("[untitled]-", form.Text);
        Assert.Equal("Loaded.", Assert.Single(finished).ProgressText);

        // FileName also accepts raw RTF bytes and replaces the current text with them.
        Assert.NotNull(handler.FileName(System.Text.Encoding.ASCII.GetBytes(@"{\rtf1\ansi Other}")));
        Assert.Equal("Other", tx.Text);
    }

    /// <summary>
    /// The same round trip runs for .isp, .ispx and a name with no extension.
    /// </summary>
    [Theory]
    [InlineData(".isp")]
    [InlineData(".ispx")]
    [InlineData("")]
    public void SavedProjectOpensWithItsTextAndFields(string extension)
    {
        string file = TempFile(extension);
        // "Intro " is six characters, so the caret at index 6 sits just before the form feed, and
        // the field is inserted there.
        var tx = new TextControl { Text = "Intro \fend" };
        tx.Select(6, 0);
        tx.TextFields.Add(new TextField { Name = "<isqfield id=\"ISQ-1\" type=\"topic\" />", Text = "topic", Editable = false });
        var saved = new List<ProjectFileHandlerEventArgs>();
        var saver = Handler(tx, new StringCollection(), saved);
        saver.DocumentFileName = file;
        saver.FileSave(new IdeaCollection(), new PfCollection());
        // An Err of 0 in the single finish event marks a successful save.
        Assert.Equal(0, Assert.Single(saved).Err);

        var tx2 = new TextControl();
        var opened = new List<ProjectFileHandlerEventArgs>();
        var files = new StringCollection();
        var opener = Handler(tx2, files, opened);
        Assert.NotNull(opener.FileOpen(file));
        Assert.Equal(tx.Text, tx2.Text);
        var fields = tx2.TextFields.GetEnumerator();
        Assert.True(fields.MoveNext());
        var field = (TextField)fields.Current;
        Assert.Equal("topic", field.Text);
        // Caret index 6 is expected to come back as Start 7, one higher than the zero-based index.
        Assert.Equal(7, field.Start);
        Assert.False(field.Editable);
        Assert.Contains("ISQ-1", field.Name);
        Assert.Equal(Path.GetFileName(file) + "-", opener.DocumentTitle.Substring(0, Path.GetFileName(file).Length + 1));
        // The opened file becomes the only recent entry, both in FileListMRU and in the collection
        // passed to the constructor.
        Assert.Equal(new[] { file }, System.Linq.Enumerable.Cast<string>(opener.FileListMRU));
        Assert.Equal(new[] { file }, System.Linq.Enumerable.Cast<string>(files));
        Assert.Single(opened);

        // Opening the file that is already open returns null and raises no second finish event.
        Assert.Null(opener.FileOpen(file));
        Assert.Single(opened);
    }

    [Fact]
    public void DirtyDocumentShowsOneStar()
    {
        var form = new Form { Text = "p.isp-Editor" };
        var handler = new FileHandler(form, new TextControl(), Template, new StringCollection(), 5);
        // Marking the document dirty twice still adds only one star. Calling with false as the
        // second argument removes the star.
        handler.setDocumentDirty(true, true);
        handler.setDocumentDirty(true, true);
        Assert.Equal("p.isp-Editor*", form.Text);
        Assert.True(handler.DocumentDirty);
        handler.setDocumentDirty(true, false);
        Assert.Equal("p.isp-Editor", form.Text);
        Assert.False(handler.DocumentDirty);
    }

    [Fact]
    public void RecentFilesAreTrimmedAndTheirMenuItemsReportTheirPath()
    {
        var files = new StringCollection();
        for (int i = 0; i < 3; i++)
        {
            files.Add(TempFile(".isp"));
            File.WriteAllText(files[i], "");
        }
        // The list is capped at 3 and already holds 3 files. Saving a fourth puts it at index 0
        // and keeps the count at 3.
        var handler = Handler(new TextControl { Text = "x" }, files, new List<ProjectFileHandlerEventArgs>(), 3);
        string newest = TempFile(".isp");
        handler.DocumentFileName = newest;
        handler.FileSave(new IdeaCollection(), new PfCollection());
        Assert.Equal(3, files.Count);
        Assert.Equal(newest, files[0]);

        var menu = new ToolStripMenuItem("Recent");
        var form = new Form();
        form.Controls.Add(new MenuStrip { Items = { menu } });
        form.Show();
        handler.RecentFilesMenuItem = menu;
        handler.UpdateMenu();
        // Three files give five drop-down items. Clicking index 1 reports files[1], so the file
        // items come first in list order. Clicking the last item, index 4, empties the shared
        // list.
        Assert.Equal(5, menu.DropDownItems.Count);
        var clicked = new List<string>();
        handler.ProjectFileRecentItemClicked += (s, e) => clicked.Add(e.FileName);
        menu.ShowDropDown();
        menu.DropDownItems[1].PerformClick();
        Assert.Equal(new[] { files[1] }, clicked);
        menu.DropDownItems[4].PerformClick();
        Assert.Empty(files);
        form.Close();
    }

    [Fact]
    public void SaveIntoMissingFolderReportsItsErrorCode()
    {
        var finished = new List<ProjectFileHandlerEventArgs>();
        var handler = Handler(new TextControl { Text = "x" }, new StringCollection(), finished);
        handler.DocumentFileName = Path.Combine(TempFile(""), "p.isp");
        handler.FileSave(new IdeaCollection(), new PfCollection());
        // A failed save still raises exactly one finish event, with a nonzero Err, Mode "save" and
        // a fixed message.
        var e = Assert.Single(finished);
        Assert.NotEqual(0, e.Err);
        Assert.Equal("save", e.Mode);
        Assert.Equal("File by name is not saved.", e.ProgressText);
    }

    [Fact]
    public void ThumbShowsOnePreviewPerPageAndMovesToTheClickedOne()
    {
        // Two form feeds give three pages, so three previews are expected.
        var tx = new TextControl { Text = "one\ftwo\fthree" };
        var panel = new FlowLayoutPanel();
        var thumb = new Thumb(tx, panel);
        int selected = 0;
        thumb.ThumbPageSelected += (s, e) => selected++;
        tx.Select(0, 0);
        thumb.ShowThumb();

        Assert.Equal(3, panel.Controls.Count);
        // Each panel child wraps a preview TextControl, and the preview's first child is a Label
        // with the one-based page number.
        var preview = (TextControl)panel.Controls[1].Controls[0];
        Assert.Equal("two", preview.Text);
        var label = (Label)preview.Controls[0];
        Assert.Equal("2", label.Text);
        Assert.Equal(1, tx.InputPosition.Page);

        selected = 0;
        // OnClick is protected, so it is invoked through reflection. A click on the label for page
        // 2 moves the input position there and raises ThumbPageSelected once.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
        Assert.Equal(2, tx.InputPosition.Page);
        Assert.Equal(1, selected);

        var old = panel.Controls[0];
        // Appending a fourth page, without calling ShowThumb again, is expected to rebuild the
        // previews and dispose the old ones.
        tx.Select(tx.Text.Length, 0);
        tx.Selection.Text = "\ffour";
        Assert.Equal(4, panel.Controls.Count);
        Assert.True(old.IsDisposed);
    }
}
