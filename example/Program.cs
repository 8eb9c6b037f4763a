/*
 * Builds a demo main form around one TextControl. A FileHandler handles new, open, save, insert
 * and the recent-files menu, while four text-field helpers and a Thumb preview strip attach to the
 * same editor. The helpers' and the Thumb's events are reported as text in the status label. Each
 * call that creates or opens a Project hands it to Loaded, which keeps it and replaces null idea
 * and formulator collections, so the Save commands can pass those collections on directly. The
 * constructor starts a new project before the form appears and builds the thumbnails once it is
 * shown.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Windows.Forms;
using Id.Core.DiagramTextField;
using Id.Core.DirectionTextField;
using Id.Core.FileHandler;
using Id.Core.IdObjects.IdObj;
using Id.Core.IdeaTextField;
using Id.Core.IsqTextField;
using Id.Core.Thumb;
using Id.TRIZ.IspProject;
using TXTextControl;

namespace Example
{
    /// <summary>
    /// Plays the host program: puts the parts on its main form and joins them.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// One filter string serves both as the constructor argument and as FilesFilters, so the
        /// open and save dialogs offer the same two project kinds.
        /// </summary>
        private const string Filter = "Project (*.isp)|*.isp|Zipped project (*.ispx)|*.ispx";

        private readonly TextControl editor = new TextControl { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel previews = new FlowLayoutPanel
        {
            Dock = DockStyle.Left, Width = 160, AutoScroll = true,
            FlowDirection = FlowDirection.TopDown, WrapContents = false
        };
        private readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
        private readonly ToolStripMenuItem recent = new ToolStripMenuItem("Recent Files");
        private readonly FileHandler files;
        private Project project;

        public MainForm(string template)
        {
            Width = 800;
            Height = 600;
            files = new FileHandler(this, editor, template, new StringCollection(), 5, Filter);
            files.FilesFilters = Filter;
            files.RecentFilesMenuItem = recent;
            // A nonzero error code is appended to the progress text, so ProgressText "Saved" with
            // Err 3 shows as "Saved (3)", and with Err 0 as just "Saved".
            files.ProjectFileFinished += (s, e) => status.Text = e.Err == 0 ? e.ProgressText : e.ProgressText + " (" + e.Err + ")";
            // A recent-file entry opens that file and goes through Loaded, exactly like the Open
            // command.
            files.ProjectFileRecentItemClicked += (s, e) => Loaded(files.FileOpen(e.FileName));
            // Every edit, including text set by loading, marks the document dirty.
            editor.Changed += (s, e) => files.setDocumentDirty(true, true);

            var file = new ToolStripMenuItem("File");
            file.DropDownItems.Add("New", null, (s, e) => Loaded(files.FileNew()));
            file.DropDownItems.Add("Open...", null, (s, e) => Loaded(files.FileOpen()));
            // project.Ideas and project.Formulators are non-null here because Loaded replaces null
            // collections before storing the project.
            file.DropDownItems.Add("Save", null, (s, e) => { files.FileSave(project.Ideas, project.Formulators); files.UpdateMenu(); });
            file.DropDownItems.Add("Save As...", null, (s, e) => { files.FileSaveAs(project.Ideas, project.Formulators); files.UpdateMenu(); });
            file.DropDownItems.Add("Insert...", null, (s, e) => files.Insert());
            file.DropDownItems.Add(recent);
            file.DropDownItems.Add("Exit", null, (s, e) => Close());

            var topics = new IsqTextField(editor);
            var insert = new ToolStripMenuItem("Insert");
            insert.DropDownItems.Add("Topic", null, (s, e) => topics.AddIsqTextField());

            topics.IsqTextFieldClicked += (s, e) => Show("Topic clicked", e.Id, e.Name);
            topics.IsqTextFieldEntered += (s, e) => Show("Topic entered", e.Id, e.Name);
            var ideas = new IdeaTextField(editor);
            ideas.IdeaClicked += (s, e) => Show("Idea clicked", e.Id, e.Name);
            ideas.IdeaEntered += (s, e) => Show("Idea entered", e.Id, e.Name);
            var diagrams = new DiagramTextField(editor);
            diagrams.DiagramClicked += (s, e) => Show("Diagram clicked", e.Id, e.Name);
            diagrams.DiagramFieldEntered += (s, e) => Show("Diagram entered", e.Id, e.Name);
            var directions = new DirectTextField(editor);
            directions.DirectTextFieldClicked += (s, e) => Show("Direction clicked", e.Id, e.Name);
            directions.DirectTextFieldEntered += (s, e) => Show("Direction entered", e.Id, e.Name);

            var thumb = new Thumb(editor, previews);
            thumb.ThumbPageSelected += (s, e) => status.Text = "Page " + editor.InputPosition.Page;

            var menu = new MenuStrip();
            menu.Items.Add(file);
            menu.Items.Add(insert);
            var statusBar = new StatusStrip();
            statusBar.Items.Add(status);
            // WinForms docks controls in reverse order of adding. The status bar and menu claim
            // the bottom and top edges first, then the preview panel takes the left, and the
            // editor fills what remains.
            Controls.Add(editor);
            Controls.Add(previews);
            Controls.Add(menu);
            Controls.Add(statusBar);
            MainMenuStrip = menu;

            // Starts with a new project, so project is set before any menu command can run.
            Loaded(files.FileNew());
            files.UpdateMenu();
            // The thumbnails are built only once the form is first shown, not in the constructor.
            Shown += (s, e) => thumb.ShowThumb();
        }

        private void Loaded(Project opened)
        {
            // A null result, as when nothing was opened, keeps the current project and menu
            // unchanged.
            if (opened != null)
            {
                project = opened;
                project.Ideas = project.Ideas ?? new IdeaCollection();
                project.Formulators = project.Formulators ?? new PfCollection();
                files.UpdateMenu();
            }
        }

        private void Show(string what, string id, string name)
        {
            status.Text = what + ": " + id + " " + name;
        }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // GetSection gives null when the configuration has no projectTemplate section, so the
            // template passed on may be null.
            Application.Run(new MainForm((string)ConfigurationManager.GetSection("projectTemplate")));
        }
    }
}
