/*
 * Builds a column of small read-only page previews for a TX Text Control editor and keeps them in
 * step with it. CreateThumb walks each page of the main editor, selects that page's text, saves it
 * to a byte array and loads it into a new zoomed-out TextControl. Each preview is docked in a gray
 * border panel, tagged with its page number and overlaid with a number label. Clicking a preview
 * or its label resets all preview colors, highlights it and moves the editor's caret to that page.
 * When the editor's page changes, the matching preview is highlighted and ThumbPageSelected is
 * raised. The editor's Changed event rebuilds the previews only while the host panel is visible
 * and the page or paragraph count has changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;

namespace Id.Core.Thumb
{
    #region Public Delegates
    /// <summary>
    ///     Represents the method that will handle the event fired when a thumb is
    ///     selected
    /// </summary>
    /// <param name="sender">
    ///     Source of the event.
    /// </param>
    /// <param name="e">
    ///     A <see cref="System.EventArgs"/> that contains the event data.
    /// </param>
    public delegate void ThumbEventHandler(object sender, EventArgs e);
    #endregion
    public class Thumb
    {
        #region private member variables
        private TextControl tx;
        private Panel panel;
        /// <summary>
        /// Page and paragraph counts from the last rebuild, or from construction; tx_Changed
        /// compares against them so ordinary edits that change neither count skip the costly
        /// rebuild.
        /// </summary>
        private int curPages;
        private int paragraphs;
        #endregion
        #region public event
        /// <summary>
        ///     Represents the method that will handle the event fired when a thumb is
        ///     selected
        /// </summary>
        /// <param name="sender">
        ///     Source of the event.
        /// </param>
        /// <param name="e">
        ///     A <see cref="System.EventArgs"/> that contains the event data.
        /// </param>
        public event ThumbEventHandler ThumbPageSelected;
        #endregion
        #region constructor
        /// <summary>
        ///     Constructor
        /// </summary>
        public Thumb(TextControl tx, FlowLayoutPanel panel)
        {
            this.tx = tx;
            this.panel = panel;

            tx.Changed += new EventHandler(tx_Changed);
            tx.PageChanged += new EventHandler(tx_PageChanged);
            // Counts are taken here without building anything, so the panel stays empty until
            // ShowThumb is called or a later change alters a count.
            curPages = tx.Pages;
            paragraphs = tx.Paragraphs.Count;
        }
        #endregion
        #region event handling
        private void pageLabel_MouseHover(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }
        private void pageLabel_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }
        private void pageLabel_Click(object sender, EventArgs e)
        {
            Label pageLabel = (Label)sender;
            // The label text was written from the preview's Tag by CreatePageLabel, so parsing it
            // gives back the page number; GetThumb yields null if no preview carries that page,
            // and then nothing changes.
            TextControl myThumb = GetThumb(Convert.ToInt32(pageLabel.Text));
            if (myThumb != null)
            {
               ClearColorPages();
               SelectDocPage(myThumb);
            }
        }
        private void thumb_Click(object sender, EventArgs e)
        {
            ClearColorPages();
            // Only previews get this handler in CreateThumb, so the sender is always a preview
            // TextControl.
            SelectDocPage((TextControl)sender);
        }
        private void tx_PageChanged(object sender, EventArgs e)
        {
            // Maps the editor's caret to its page so scrolling or typing onto another page
            // highlights the matching preview.
            SelectThumbPage(GetCurrentPageNumber());
        }
        private void tx_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void tx_Changed(object sender, EventArgs e)
        {
           
                // While the panel is hidden the cached counts are left as they were, so the first
                // qualifying change after it becomes visible again still triggers a rebuild.
                if (panel.Visible == true)
                {
                    // Example: going from 3 to 4 pages, or pressing Enter to add a paragraph,
                    // rebuilds; typing inside an existing paragraph on the same page keeps both
                    // counts and skips it.
                    if (tx.Pages != curPages || tx.Paragraphs.Count != paragraphs)
                    {
                        paragraphs = tx.Paragraphs.Count;
                        CreateThumb();
                        curPages = tx.Pages;
                    }
                }
            
        }

        private void thumb_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }

        private void thumb_MouseHover(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }
        #endregion
        #region private method
        private void OnThumbPageSelected()
        {
            // With no subscribers the event field is null, so it is checked before invoking.
            if (ThumbPageSelected != null)
            {
                ThumbPageSelected(this, new System.EventArgs());
            }
        }
        #endregion
        #region public method
        private void SelectDocPage(TextControl myThumb)
        {
            myThumb.BackColor = Color.Beige;
            tx.Focus();
            tx.InputPosition = new InputPosition((int)myThumb.Tag, 1, 0);
            
        }

        private void SelectThumbPage(int page)
        {
            ClearColorPages();

            foreach (Control con in panel.Controls)
            {
                // Each preview stands inside its own border panel.
                TextControl myThumb = (TextControl)con.Controls[0];
                // Tag is unboxed straight to int, so it must hold the int page set in CreateThumb;
                // the break means at most one preview is highlighted and the event is raised once,
                // or not at all when no page matches.
                if ((int)myThumb.Tag == page)
                {
                   myThumb.BackColor = Color.Beige;
                    OnThumbPageSelected();
                    break;
                }
            }
        }

        private void CreatePageLabel(TextControl myThumb)
        {
            Label pageLabel = new Label();

            pageLabel.MouseHover += new EventHandler(pageLabel_MouseHover);
            pageLabel.MouseMove += new MouseEventHandler(pageLabel_MouseMove);
            pageLabel.Click += new EventHandler(pageLabel_Click);
            pageLabel.Text = myThumb.Tag.ToString();
            pageLabel.Font = new Font("Arial", 7.0F);
            pageLabel.AutoSize = true;
            // The label is a child of the preview at its top-left corner and brought to front so
            // the page number stays visible over the preview content.
            myThumb.Controls.Add(pageLabel);
            pageLabel.Top = 0;
            pageLabel.Left = 0;
            pageLabel.BringToFront();

        }
        private int GetCurrentPageNumber()
        {
            // Lines.GetItem returns the line containing the caret's text position, and its Page is
            // the page that line falls on.
            return this.tx.Lines.GetItem(this.tx.InputPosition.TextPosition).Page;
        }

        private int GetPageNumber(int X, int Y)
        {
            return this.tx.Lines.GetItem(new Point(X, Y)).Page;
        }
        #endregion
        #region CreateThumb()
        /// <summary>
        ///     Create Thumb 
        /// </summary>
        private void CreateThumb()
        {

            // The loop below moves the main editor's caret and selection page by page, so the
            // original start is kept to restore the caret afterwards.
            int oldStart = tx.Selection.Start;

            // The old previews are disposed, with their panels, labels and tooltips.
            Control[] oldPanels = new Control[panel.Controls.Count];
            // The previews are copied to an array before Clear so each can then be disposed
            // without iterating the live collection.
            panel.Controls.CopyTo(oldPanels, 0);
            panel.Controls.Clear();
            foreach (Control oldPanel in oldPanels)
            {
                oldPanel.Dispose();
            }


            try
            {


                for (int i = 1; i <= tx.Pages; ++i)
                {

                    // Collapses the selection left from the previous page before the caret is
                    // moved again.
                    tx.Selection.Length = 0;

                    TextControl oThumb = new TextControl();
                    Panel oPanel = new Panel();

                    ToolTip oToolTip = new ToolTip();
                    oToolTip.SetToolTip(oThumb, i.ToString());
                    // Ties the tooltip's lifetime to its preview, so disposing the old panels on
                    // the next rebuild also frees their tooltips.
                    oThumb.Disposed += (sender, e) => oToolTip.Dispose();

                    tx.InputPosition = new InputPosition(i, 1, 0);

                    int pageStart = tx.InputPosition.TextPosition;

                    if (tx.Pages > i)
                    {

                        tx.InputPosition = new InputPosition(i + 1, 1, 0);

                        // Example: page 2 starts at 100 and page 3 at 250, so pageEnd is 249 and
                        // the length is 149, selecting positions 100 to 248.
                        int pageEnd = tx.Selection.Start - 1;

                        tx.Selection.Start = pageStart;
                        tx.Selection.Length = pageEnd - pageStart;

                    }
                    // last page
                    else
                    {
                        tx.Selection.Start = pageStart;
                        // The last page has no following page to measure against, so the full text
                        // length is used to reach the end of the document.
                        tx.Selection.Length = tx.Text.Length;

                    }
                    byte[] mem;
                    // An empty selection leaves mem null and the preview is created without
                    // content.
                    if (tx.Selection.Length > 0)
                    {
                         tx.Selection.Save(out mem, BinaryStreamType.InternalUnicodeFormat);
                        
                    }
                    else 
                    {
                        mem = null;
                    }

                    

                    // Needed for Panel: Show border around panel

                    oPanel.AutoScroll = false;
                    // With 3-pixel padding the docked preview fills 124 by 153, leaving a 3-pixel
                    // dark gray frame on every side.
                    oPanel.Size = new Size(130, 159);

                    // Backcolor of panel = color of border around thumb
                    oPanel.BackColor = Color.DarkGray;

                    oPanel.Padding = new Padding(3);

                    //Thumb properties
                    oThumb.Cursor = Cursors.Hand;
                    oThumb.EditMode = EditMode.ReadAndSelect;
                    // Read-and-select mode, 10 percent zoom and outline view make the preview a
                    // small, non-editable picture of the page.
                    oThumb.ZoomFactor = 10;
                    oThumb.ViewMode = ViewMode.Outline;
                    oThumb.ScrollBars = System.Windows.Forms.ScrollBars.None;
                    oThumb.BorderStyle = TXTextControl.BorderStyle.None;

                    // The 1-based page number here is what SelectThumbPage, GetThumb and the page
                    // label all read back.
                    oThumb.Tag = i;
                    CreatePageLabel(oThumb);
                    oThumb.Parent = oPanel;

                    oThumb.Dock = DockStyle.Fill;
                    oThumb.BringToFront();

                    oThumb.Click += new EventHandler(thumb_Click);
                    oThumb.MouseHover += new EventHandler(thumb_MouseHover);
                    oThumb.MouseMove += new MouseEventHandler(thumb_MouseMove);


                    panel.Controls.Add(oPanel);

                    if (mem != null)
                    {
                        oThumb.Load(mem, BinaryStreamType.InternalUnicodeFormat);
                    }

                }
            }
            catch (Exception ex)
            {
                // A temporary top-most owner keeps the error box above other windows; on any
                // failure the partly built previews are removed, leaving the panel empty.
                var owner = new System.Windows.Forms.Form { TopMost = true };
                MessageBox.Show(owner, ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                owner.Dispose();
                panel.Controls.Clear();
            }

            // Runs after success or failure: the caret returns to its old start with no selection
            // and focus goes back to the editor.
            tx.Selection.Start = oldStart;
            tx.Selection.Length = 0;
            tx.Focus();
        }
        #endregion
        #region ShowThumb()
        /// <summary>
        ///     Shows Page Thumb
        /// </summary>
        public void ShowThumb()
        {
            // Rebuilds only when visible and does not refresh the cached counts, so tx_Changed
            // still compares against its own last values.
            if (panel.Visible == true)
            CreateThumb();
        }
        #endregion

        #region GetThumb
        private TextControl GetThumb(int page)
        {
            TextControl myThumb = null;
            foreach (Control con in panel.Controls)
            {
                TextControl thumb = (TextControl)con.Controls[0];

                // Returns the first preview whose Tag matches, or null when none does.
                if (Convert.ToInt32(thumb.Tag) == page)
                {
                    myThumb = thumb;
                    break;
                }

            }
            return myThumb;
        }
        #endregion

        #region ClearColorPages()
        private void ClearColorPages()
        {
            foreach (var con in panel.Controls)
            {
                if (con is Panel)
                {
                    // Only direct children of each border panel are checked, so the page labels
                    // inside the previews are left alone and every preview is reset to white.
                    foreach (var con1 in ((Panel)con).Controls)
                    {
                        if (con1 is TextControl)
                        {

                            ((TextControl)con1).BackColor = Color.White;
                        }
                    }
                    
                }
            }
        }
        #endregion
    }
}
