using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Specialized;
using TXTextControl;

using Id.TRIZ.IspProject;
using IdObj = Id.Core.IdObjects.IdObj;

namespace Id.Core.FileHandler
{
	public class FileHandler
	{
		/// <summary>
		/// Insert accepts only RTF and HTML files.
		/// </summary>
		private const StreamType AllowedFormats = StreamType.RichTextFormat 
													| StreamType.HTMLFormat;

		private string					m_DocumentFileName = string.Empty;

		private string					m_CSSFileName = "";
		private TextControl				m_TextControl;
		private Form					m_mainForm;
		private ToolStripMenuItem		m_ClientMenu;
		private StringCollection		FileList     = null;
		private int						maxFiles     = 0;
		private CssSaveMode				m_CSSSaveMode;
		private string					projectTemplate	= string.Empty;
		private string                  filesFilter  = string.Empty;
		private string					filesFilters = string.Empty;
		private int						filterIndex  = 1;
		private bool					compress = true;
		/// <summary>
		/// The same entry name is used for reading and writing, so archives written here always
		/// hold the project under this entry.
		/// </summary>
		private const string            ZIP_ENTRY = "ProjectData.xml";


		private bool					m_DocumentDirty = false;
		private bool					m_CanUndo = false;
		private bool					base64 = false;
		private string					format;
		#region Delegate definition

		/// <summary>
		/// Declaration of the project file event handler
		/// </summary>
		public delegate void ProjectFileHandler(object sender, ProjectFileHandlerEventArgs e);
		public event ProjectFileHandler ProjectFileStart = null;
		public event ProjectFileHandler ProjectFileProgress = null;
		public event ProjectFileHandler ProjectFileFinished = null;

		public delegate void ProjectFileRecentItemHandler(object sender, ProjectFileRecentMenuItemArg e);
		public event ProjectFileRecentItemHandler ProjectFileRecentItemClicked = null;
		#endregion

		#region public methods

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="mainForm">The main form</param>
		/// <param name="textControl">The TextControl</param>
		/// <param name="template">The project template</param>
		/// <param name="fileList">The recent files list</param>
		/// <param name="maxFiles">The maximum number of recent files</param>
		public FileHandler(Form mainForm, TextControl textControl, 
			string template, StringCollection fileList, int maxFiles)
		{
			m_mainForm				= mainForm;
			FileList				= fileList;
			this.maxFiles			= maxFiles;
			m_TextControl			= textControl;
			projectTemplate			= template;
		}
		public FileHandler(Form mainForm, TextControl textControl, 
			string template, StringCollection fileList, int maxFiles, string filesFilter)
		{
			this.filesFilter		= filesFilter;
			m_mainForm				= mainForm;
			FileList				= fileList;
			this.maxFiles			= maxFiles;
			m_TextControl			= textControl;
			projectTemplate			= template;
		}
		public FileHandler(Form mainForm, TextControl textControl, 
			string template, StringCollection fileList, int maxFiles, string filesFilter1, string filesFilter2)
		{
			this.filesFilter		= filesFilter1;
			filesFilters			= filesFilter2;
			m_mainForm				= mainForm;
			FileList				= fileList;
			this.maxFiles			= maxFiles;
			m_TextControl			= textControl;
			projectTemplate			= template;
		}
		public FileHandler(Form mainForm, TextControl textControl, string template)
		{
			m_mainForm				= mainForm;
			m_TextControl			= textControl;
			projectTemplate			= template;
		}
		/// <summary>
		/// Sets the main form
		/// </summary>
		public Form MainForm
		{
			set
			{
				m_mainForm = value;
			}
		}

		/// <summary>
		/// Sets the TextControl 
		/// </summary>
		public TextControl TextControl
		{
			set
			{
				m_TextControl = value;
			}
		}
		public string DocumentFileName 
		{
			get 
			{ 
				return m_DocumentFileName; 
			} 
			set
			{
				m_DocumentFileName = value;
			}
		}

		/// <summary>
		/// Gets the document title
		/// </summary>
		public string DocumentTitle
		{
			get
			{
				// The title has the form "name.ext-Product". An empty file name gives
				// "[untitled]-Product".
				if (m_DocumentFileName != "")
				{
					return Path.GetFileName(m_DocumentFileName) + "-" + m_mainForm.ProductName;
				}
				else
				{
					return "[untitled]-" + m_mainForm.ProductName;
				}
			}
		}

		/// <summary>
		/// Sets reference to the RecentFilesMenuItem
		/// </summary>
		public ToolStripMenuItem RecentFilesMenuItem
		{
			set
			{
				m_ClientMenu = value;
			}
		}
		public bool DocumentDirty
		{
			get 
			{ 
				return m_DocumentDirty; 
			} 
			set
			{
				m_DocumentDirty = value;
			}
		}

		/// <summary>
		/// Gets/sets the CSS file name
		/// </summary>
		public string CSSFileName
		{
			get
			{
				return m_CSSFileName;
			}
			set
			{
				m_CSSFileName = value;
			}
		}

		/// <summary>
		/// Gets/sets the CSS save mode
		/// </summary>
		public CssSaveMode CSSSaveMode
		{
			get
			{
				return m_CSSSaveMode;
			}
			set
			{
				m_CSSSaveMode = value;
			}
		}

		/// <summary>
		/// Enable the undo and redo actions
		/// </summary>
		public bool CanUndo
		{
			set
			{
				m_CanUndo = value;
			}
		}

		/// <summary>
		/// Gets or sets the open/save file dialog filter 
		/// </summary>
		public string FilesFilter
		{
			set 
			{
				filesFilter = value;
			}
			get
			{
				return filesFilter;
			}
		}

		public string FilesFilters
		{
			set 
			{
				filesFilters = value;
			}
			get
			{
				return filesFilters;
			}
		}

		/// <summary>
		/// Gets or Sets the open/save file filter index
		/// </summary>
		public int FilterIndex
		{
			set 
			{
				filterIndex = value;
			}
			get
			{
				return filterIndex;
			}
		}

		/// <summary>
		/// Gets or Sets the reference to the files StringCollection
		/// </summary>
		public StringCollection FileListMRU
		{
			set 
			{
				FileList = value;
			}
			get
			{
				// Every read of this property first drops paths whose files no longer exist.
				CheckFiles();
				return FileList;
			}
		}
		public bool Base64 
		{
			set
			{
				base64 = value;
			}
			get
			{
				return base64;
			}
		}
		/// <summary>
		///  Changes the main form text between normal and dirty state.
		/// </summary>
		/// <param name="isDirty">Dirty state</param>
		/// <param name="canUndo">Indicates that the document can be un-/redone.</param> 
		public void setDocumentDirty(bool isDirty, bool canUndo)
		{
			// Change the document state
			// If the document cannot be un-/redone, the document is not
			// counted to be dirty...

			if(canUndo == false)
			{
				// When nothing can be undone the document is never counted as dirty. Only one
				// trailing asterisk is removed, so the title must carry at most one.
				m_DocumentDirty = false;	
				if (m_mainForm.Text.EndsWith("*"))
				{
					m_mainForm.Text = m_mainForm.Text.Remove(m_mainForm.Text.Length-1,1);
				}
			}
			else
			{
				// Check if the document is dirty...
				if(isDirty == true)
				{
					m_DocumentDirty = true;

					// if the document is dirty, add an * character...
					if (!m_mainForm.Text.EndsWith("*"))
					{
						// The asterisk is appended only once, however many changes are reported.
						m_mainForm.Text = m_mainForm.Text + "*";
					}						
				}
				else
				{
					m_DocumentDirty = false;
				}
			}			
		}
		#region FileNEW
		/// <summary>
		/// Menu Item File NEW.  Normal project loading from the template detects.
		/// </summary>
		/// <returns></returns>
		public Project FileNew()
		{
			Project projectData = LoadProject();
			if(projectData != null)
			{
				m_DocumentFileName = "";
				m_DocumentDirty = false;
				m_mainForm.Text = DocumentTitle;
				// Steps are reported as 1 to 4 of 4. Finishing always sends 4 of 4, while a failed
				// load sends 3 of 4.
				OnProjectFileFinished(projectData, 4, 4, Properties.Resources.loadedProject);
			}
			return projectData;
		}

		///<summary>
		/// 
		/// </summary>
		/// <param name="template">
		/// This override may be used to select special project. Such template must be named in program resources. </param>
		/// <returns></returns>
		public Project FileNew(string template)
		{
			projectTemplate = template;
			Project projectData = LoadProject();
			if(projectData != null)
			{
				m_DocumentFileName = "";
				m_DocumentDirty = false;
				m_mainForm.Text = DocumentTitle;
				OnProjectFileFinished(projectData, 4, 4, Properties.Resources.loadedProject);
			}
			return projectData;
		}

		///<summary>
		/// 
		/// </summary>
		/// <param name="arrTemplate">
		/// This override may be used to select special project. Such template must be named in program resources. </param>
		/// <returns></returns>
		public Project FileName(byte[] arrTemplate)
		{
			projectTemplate = Encoding.UTF8.GetString(arrTemplate);
			Project projectData = LoadProject();
			if(projectData != null)
			{
				m_DocumentFileName = "";
				m_DocumentDirty = false;
				m_mainForm.Text = DocumentTitle;
				OnProjectFileFinished(projectData, 4, 4, Properties.Resources.loadedProject);
			}
			return projectData;
		}
		#endregion
		/// <summary>
		/// Menu Item File Open
		/// </summary>
		public Project FileOpen(string filename)
		{
			string extension = Path.GetExtension(filename);
			// The last character of the extension picks the storage form: ".abcx" is read as a
			// compressed archive, ".abc" or no extension as plain XML. The test is
			// case-sensitive, so ".ABCX" counts as plain.
			compress = extension.EndsWith("x", StringComparison.Ordinal);
			Project projectData = null;
			// Opening the file that is already current returns null without loading anything or
			// raising any event, so callers cannot tell this apart from a failed load by the
			// return value alone.
			if (m_DocumentFileName!=filename)
			{
				projectData = LoadProject(filename);
				if(projectData != null)
				{
				  m_DocumentFileName = filename;
				  m_DocumentDirty = false;
				  AddRecentFile(m_DocumentFileName);
				  m_mainForm.Text = DocumentTitle;
				  OnProjectFileFinished(projectData, 4, 4, Properties.Resources.loadedProject);
				}
			}
			return projectData;
		}
		public Project FileOpen()
		{

			Project projectData = null;
			string filename = String.Empty;
			try
			{
				DialogResult result;

				// Setup the Open File Dialog and show it.
				OpenFileDialog	openFileDialog		= new OpenFileDialog();
				openFileDialog.Filter				= FilesFilters;
				openFileDialog.Title				= Properties.Resources.dlgOpenProject;
				openFileDialog.DefaultExt = filesFilter;
				// FilterIndex is 1-based, as the dialog expects, and selects the entry in
				// FilesFilters.
				openFileDialog.FilterIndex			= filterIndex;
				result = openFileDialog.ShowDialog();

				if (result == DialogResult.OK)
				{
					filename = openFileDialog.FileName;
					string extension = Path.GetExtension(filename);
					// The same extension rule as FileOpen(string) applies.
					compress = extension.EndsWith("x", StringComparison.Ordinal);
					if (m_DocumentFileName!=filename)
					{
						projectData = LoadProject(filename);
						if(projectData != null)
						{
						  m_DocumentFileName = filename;
						  m_DocumentDirty = false;
						  AddRecentFile(m_DocumentFileName);
						  m_mainForm.Text = DocumentTitle;
						  OnProjectFileFinished(projectData, 4, 4, 
							  Properties.Resources.loadedProject);
						}
					}

				}
			}
			catch(Exception ex)
			{
				Form form		= new Form();
				form.TopMost	= true;
				MessageBox.Show(form, ex.Message, Properties.Resources.errLoadProject,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				form.Dispose();
				projectData = null;
			}
			return projectData;
		}
		#region loadProject
		/// <summary>
		/// Loads the template (override) 
		/// </summary>
		private Project LoadProject()
		{
			//*
			//* Load template.
			//*
			string contentFormat = string.Empty;
			// The Base64 flag decides how the template string is read: as base64 text of the
			// internal binary format, or as raw RTF text.
			if (base64)
			{
				contentFormat = "base64";
				char[] arrTemplate = projectTemplate.ToCharArray();
				Base64Decoder decoder = new Base64Decoder(arrTemplate);
				byte[] rtfContent = decoder.GetDecoded(); 
				m_TextControl.Visible = true;
				m_TextControl.Load(rtfContent, BinaryStreamType.InternalUnicodeFormat);
			}
			else 
			{
				m_TextControl.Visible = true;
				contentFormat = "rtf";
				m_TextControl.Load(projectTemplate, StringStreamType.RichTextFormat);
			}
			// The new project stores the template text itself as its content, with an empty name
			// and empty idea and formulator collections.
			Project projectData = new Project(string.Empty, projectTemplate, new IdObj.IdeaCollection(),
				new IdObj.PfCollection(), contentFormat);
			return projectData;
		}
		private string GetContentFormat()
		{
			format = base64 ? "base64" : "rtf";
			return format;
		}
		/// <summary>
		/// Loads the file from disk.
		/// </summary>
		private Project LoadProject(string filename)
		{
			try
			{
				OnProjectFileStart(1, 4, Properties.Resources.loadProjectStatusCreate);
				Project projectData = null;
				ProjectXMLSerializer.ProjectXMLSerializer serializer = new ProjectXMLSerializer.ProjectXMLSerializer();
				serializer.ZipEntry = ZIP_ENTRY;
				//*
				//* Parse XML for project data
				//*

				OnProjectFileProgress(2, 4, Properties.Resources.loadProjectStatusReading);
				//*
				//* Load RTF text
				//*
				string extension = Path.GetExtension(filename);
				compress = extension.EndsWith("x", StringComparison.Ordinal);
				// compress has to be set before Read, because it decides whether the file is
				// unzipped through ZIP_ENTRY or parsed directly.
				projectData = serializer.Read(filename, compress);

				if (projectData != null)
				{
					OnProjectFileProgress(3, 4, Properties.Resources.loadProjectStatusLoading);
					char[] arrContent = projectData.Content.Value.ToCharArray();
					Base64Decoder decoder = new Base64Decoder(arrContent);
					byte[] rtfContent = decoder.GetDecoded(); 
					m_TextControl.Load(rtfContent, BinaryStreamType.InternalUnicodeFormat);
				}
				else
				{
					// A null result from Read is turned into an exception so it goes through the
					// same error report and Finished event as any other failure.
					throw new IOException();
				}
				return projectData;
			}
			catch(Exception ex)
			{
				// The exception code goes into the message caption and the Finished event with
				// mode "open", so listeners can tell failed opens from saves.
				int error = Marshal.GetHRForException(ex);
				Form form		= new Form();
				form.TopMost	= true;
				MessageBox.Show(form, ex.Message, Application.ProductName + ":" + error.ToString(),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				form.Dispose();
				// A failed load still raises Finished, so listeners can reset progress displays.
				// The method then returns null and does not rethrow.
				OnProjectFileFinished(3, 4, Properties.Resources.errLoadProject, error, "open", filename);
				return null;
			}
		}
		#endregion

		private void SetImageExportProp(int quality)
		{
			foreach (Image image in m_TextControl.Images)
			{
				// Every image is set to export filter index 4 and saved externally before the text
				// is serialized.
				image.ExportFilterIndex = 4; 
				image.SaveMode = ImageSaveMode.External;
			}
		}
		/// <summary>
		/// Saves the project.  
		/// </summary>
		/// <returns>
		/// Returns 0 if SUCCEEDED or exception code if FAILED.
		/// </returns>
		private int SaveProject(string filename, IdObj.IdeaCollection ideas, IdObj.PfCollection formulators)
		{
			int result = 0;
			try
			{
				OnProjectFileStart(1, 4, Properties.Resources.loadProjectStatusCreate);
				OnProjectFileProgress(2, 4, Properties.Resources.saveProjectSaving);
				//*
				//* Save RTF text
				//*
				SetImageExportProp(100);
				byte[] rtfContent;
				// The text is saved in the control's internal binary format and then
				// base64-encoded so it can sit as a string inside the XML. LoadProject(string)
				// reverses both steps in the opposite order.
				m_TextControl.Save(out rtfContent, BinaryStreamType.InternalUnicodeFormat);
				Base64Encoder encoder = new Base64Encoder(rtfContent);
				string strRtfText = new string(encoder.GetEncoded());

				// Store project data in XML
				//
				ProjectXMLSerializer.ProjectXMLSerializer serializer = new ProjectXMLSerializer.ProjectXMLSerializer("IPS PROJECT", strRtfText, ideas, formulators, GetContentFormat());
				serializer.ZipFile = filename;
				serializer.ZipEntry = ZIP_ENTRY;
				
				OnProjectFileProgress(3, 4, Properties.Resources.saveProjectWriting);
				//*
				//* Save project entire including data and RTF text. 
				//*
				string extension = Path.GetExtension(filename);
				compress = extension.EndsWith("x", StringComparison.Ordinal);
				// A return of 0 means success. Any other value is passed up unchanged as the error
				// code.
				result = serializer.Save(filename, compress);
				
			}

			catch(Exception ex)
			{
				// Any exception is turned into a code here, so SaveProject never throws to its
				// callers, and they check only for 0.
				result = Marshal.GetHRForException(ex);
				this.m_TextControl.Refresh();
			}

			return result;
		}
		/// <summary>
		/// Menu Item File Save
		/// </summary>
		public void FileSave(IdObj.IdeaCollection ideas, IdObj.PfCollection formulators)
		{
			int result = 0;
			string fileName = string.Empty;
			// if the current document is not saved yet, call FileSaveAs()
			if(DocumentFileName != null && DocumentFileName != "")
			{
				fileName = DocumentFileName;
				result = SaveProject(fileName, ideas, formulators);
				if (result == 0)
				{

					m_DocumentFileName = fileName;
					// The dirty flag is cleared only after SaveProject returns 0. A failed save
					// leaves it unchanged.
					m_DocumentDirty = false;

					// set new MainForm.Text
					m_mainForm.Text = DocumentTitle;

					// update File menu
					AddRecentFile(m_DocumentFileName);
					OnProjectFileFinished(4, 4, Properties.Resources.dlgSavedProject, 0, "save", m_DocumentFileName);

				}
				else
				{
					OnProjectFileFinished(4, 4, Properties.Resources.dlgNotSavedproject, result, "save", m_DocumentFileName);
				}
			}
			else
				FileSaveAs(ideas, formulators);
		}
		public void FileSave()
		{
			if(DocumentFileName != null && DocumentFileName != "")
			{
			}
			else
			{
			}
		}
		/// <summary>
		/// Menu Item File SaveAs
		/// </summary>
		public void FileSaveAs(IdObj.IdeaCollection ideas, IdObj.PfCollection formulators)
		{
			int result = 0;
			// Setup the Save File Dialog and show it.
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = filesFilter;
			saveFileDialog.Title = Properties.Resources.dlgSaveProject;

			if (m_DocumentFileName!="")
			{
				// The dialog starts in the current file's folder with its name filled in, but only
				// if a file is already open.
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(m_DocumentFileName);
				saveFileDialog.FileName = Path.GetFileName(m_DocumentFileName);
			}

			DialogResult dialogResult = saveFileDialog.ShowDialog();

			// A cancelled dialog or an empty name saves nothing and raises no event.
			if (dialogResult == DialogResult.OK && saveFileDialog.FileName != "")
			{
				result = SaveProject(saveFileDialog.FileName, ideas, formulators);
				if (result == 0)
				{
					m_DocumentFileName = saveFileDialog.FileName;
					m_DocumentDirty = false;

					// set new MainForm.Text
					m_mainForm.Text = DocumentTitle;

					// update File menu
					AddRecentFile(m_DocumentFileName);
					OnProjectFileFinished(4, 4, Properties.Resources.dlgSavedProject, 0, "save", m_DocumentFileName);
				}
				else
				{
					// Save As reports -1 on failure, not the code from SaveProject, while FileSave
					// passes that code through.
					OnProjectFileFinished(4, 4, Properties.Resources.dlgNotSavedproject, -1, "save", m_DocumentFileName);
				}
			}
		}
		public void FileSaveAs()
		{
		}
        /// <summary>
        /// Inserts a textfile by an open file dialog
        /// </summary>
        public void Insert()
        {
        	LoadSettings loadSettings = new LoadSettings();
            m_TextControl.Append(AllowedFormats, loadSettings, AppendSettings.RemoveSectionBreaks); 
			
			// The document is marked dirty only if a file was actually loaded. A cancelled dialog
			// leaves LoadedFile empty.
			if(loadSettings != null && loadSettings.LoadedFile != "") m_DocumentDirty = true;            
        }


		/// <summary>
		/// Updates the recent menu
		/// </summary>
		public void UpdateRecentMenu(int maxFiles)
		{
			this.maxFiles = maxFiles;
			// Lowering maxFiles removes entries from the end of the list right away.
			TrimList();
		}
		#region MenuItem handler
		/// <summary>
		/// Updates the File menu.
		/// </summary>
		public void UpdateMenu()
		{
			// One item per recent file, in the list's order, so an item's position matches its
			// index in FileList; the separator and the clear item come after them.
			m_ClientMenu.DropDownItems.Clear();
			foreach (string file in FileList)
			{
				ToolStripMenuItem itm = new ToolStripMenuItem(file);
				itm.Tag = file;
				itm.Click += new EventHandler(mnuItm_Click);
				m_ClientMenu.DropDownItems.Add(itm);
			}
			m_ClientMenu.DropDownItems.Add(new ToolStripSeparator());
			ToolStripMenuItem clearListItm = new ToolStripMenuItem("Clear List");
			clearListItm.Click += new EventHandler(clearListItm_Click);
			m_ClientMenu.DropDownItems.Add(clearListItm);
		}
		private void UpdateFilesRibbon()
		{
			CheckFiles();
			StringCollection files = new StringCollection();

			for (int i = 0; i < FileList.Count; i++)
			{
			}
		}
		private void clearListItm_Click(object sender, EventArgs e)
		{
			FileList.Clear();
		}
		public void ClearRecentfiles()
		{
			FileList.Clear();
		}
		private void mnuItm_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem itm = (ToolStripMenuItem) sender;
			int index = itm.GetCurrentParent().Items.IndexOf(itm);
			// The position among the parent's items must fall inside FileList's range. The path
			// itself is taken from the item's Tag, not from FileList.
			if (index >= 0 && index < FileList.Count)
			{
				OnProjectFileRecentItemClicked(itm.Tag.ToString());
			}
		}
		private void AddRecentFile(string filePath)
		{
			// add the new file to the beginning of the file array
			FileList.Insert(0, filePath);

			// remove identical items
			for (int i = FileList.Count-1; i > 0; i--)
			{
				for (int n = 0; n < i; n++)
				{
					if (FileList[i] == FileList[n])
					{
						FileList.RemoveAt(i);
						break;
					}
				}
			}
			// remove overhead items
			TrimList();
		}

		private void TrimList()
		{
			// This keeps only the first maxFiles entries. A count of 7 with maxFiles 5 removes
			// indexes 6 and 5. A maxFiles of 0 or less empties the list.
			for (int i = FileList.Count-1; i > maxFiles-1; i--)
			{
				FileList.RemoveAt(i);
			}
		}
		#endregion
		public void InitRecentFiles()
		{
		}

		private void CheckFiles()
		{
			// The filtered paths are put back into the same collection, so the one handed to the
			// constructor stays linked to this handler.
			StringCollection checkFiles = new StringCollection();
			for (var i = 0; i < FileList.Count; i++)
			{
				if (File.Exists(FileList[i]))
				{
					checkFiles.Add(FileList[i]);
				}
			}

			FileList.Clear();
			foreach (string file in checkFiles)
			{
				FileList.Add(file);
			}
		}

		/// <summary>
		/// Returns a valid StringCollection 
		/// </summary>
		/// <returns></returns>
		public StringCollection GetCheckedFiles(StringCollection files)
		{
			StringCollection checkFiles = new StringCollection();
			// Unlike CheckFiles, this leaves the given collection unchanged and returns a new one
			// holding only paths that still exist.
			for (var i = 0; i < files.Count; i++)
			{
				if (File.Exists(files[i]))
				{
					checkFiles.Add(files[i]);
				}
			}
			return checkFiles;
		}

		private void OnProjectFileProgress(int progressValue, int progressMax, string progressText)
		{
			if (ProjectFileProgress != null)
			{
				// Progress and Start events always carry error 0 and empty mode and file name.
				// Only Finished carries those values.
				ProjectFileProgress(this, new ProjectFileHandlerEventArgs(progressValue, progressMax, progressText, 0, "", ""));
			}
		}
		private void OnProjectFileStart(int progressValue, int progressMax, string progressText)
		{
			if (ProjectFileStart != null)
			{
				ProjectFileStart(this, new ProjectFileHandlerEventArgs(progressValue, progressMax, progressText, 0, "", ""));
			}
		}
		private void OnProjectFileFinished(Project project, int progressValue, int progressMax, string progressText)
		{
			if (ProjectFileFinished != null)
			{
				ProjectFileFinished(this, new ProjectFileHandlerEventArgs(project, progressValue, progressMax, progressText));
			}
		}
		private void OnProjectFileFinished(int progressValue, int progressMax, string progressText, int err, string mode, string filename)
		{
			if (ProjectFileFinished != null)
			{
				ProjectFileFinished(this, new ProjectFileHandlerEventArgs(progressValue, progressMax, progressText, err, mode, filename));
			}
		}
		private void OnProjectFileRecentItemClicked(string fileName)
		{
			if (ProjectFileRecentItemClicked != null)
			{
				ProjectFileRecentItemClicked(this, new ProjectFileRecentMenuItemArg(fileName));
			}
		}
		#endregion
	}
}
