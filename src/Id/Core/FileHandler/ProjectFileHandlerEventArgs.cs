/*
 * Declares two event delegates and their argument classes. One class carries a project, progress
 * counters and a progress text, plus an error code, mode and file name that only its six-argument
 * constructor sets. The other carries a single boolean status for a save stage. Project and
 * progress values have setters, so they can be changed after construction.
 */
using System;
using Id.TRIZ.IspProject;
namespace Id.Core.FileHandler
{
    /*
     * Delegate for handling process
     */
    public delegate void ProjectFileHandler(object sender, ProjectFileHandlerEventArgs e);


    /*
     * Delegate for handling stage of saving document
     */
    public delegate void ProjectFileSaveHandler(object sender, ProjectFileSaveEventArgs e);


    /*
     * Event args for ProjctFileHandler class delegate
     */
    public class ProjectFileHandlerEventArgs : EventArgs
    {
        /// <summary>
        /// These defaults mean a constructor that skips a field leaves numbers at zero and strings
        /// empty rather than null; only project may stay null.
        /// </summary>
        private Project project = null;
        private int progressMax = 0;
        private int progressValue = 0;
        private string progressText = string.Empty;
        private int err = 0;
        private string mode = string.Empty;
        private string fileName = string.Empty;


        public ProjectFileHandlerEventArgs()
        {
        }
        
        public ProjectFileHandlerEventArgs(Project project)
        {
            this.project = project;
        }

        /// <summary>
        /// Leaves err, mode and fileName at their defaults, so Err reads 0 while Mode and FileNmae
        /// read empty.
        /// </summary>
        public ProjectFileHandlerEventArgs(Project project, int progressValue, int progressMax,
            string progressText)
        {
            this.project = project;
            this.progressText = progressText;
            this.progressMax = progressMax;
            this.progressValue = progressValue;
        }

        /// <summary>
        /// Project stays null here unless assigned later through its setter.
        /// </summary>
        public ProjectFileHandlerEventArgs(int progressValue, int progressMax,
            string progressText, int err, string mode, string fileName)
        {
            this.progressText = progressText;
            this.progressMax = progressMax;
            this.progressValue = progressValue;
            this.err = err;
            this.mode = mode;
            this.fileName = fileName;
        }

        public Project Project
        {
            get { return project; }
            set { project = value; }
        }

        public int ProgressMax
        {
            get { return progressMax; }
            set { progressMax = value; }
        }

        public int ProgressValue
        {
            get { return progressValue; }
            set { progressValue = value; }
        }

        public string ProgressText
        {
            get { return progressText; }
            set { progressText = value; }
        }

        /// <summary>
        /// Read-only with no backing setter, so the value fixed at construction cannot change.
        /// </summary>
        public int Err
        {
            get { return err; }
        }
        public string Mode
        {
            get { return mode; }
        }

        /// <summary>
        /// Returns the name given to the six-argument constructor, otherwise an empty string.
        /// </summary>
        public string FileNmae
        {
            get { return fileName; }
        }
    }


    /*
     * Event args for ProjectFileSaveHandler class delegate
     */
    public class ProjectFileSaveEventArgs : EventArgs
    {
        /// <summary>
        /// Reads false unless the bool constructor or the setter changes it.
        /// </summary>
        private bool status = false;

        public ProjectFileSaveEventArgs()
        {
        }
        public ProjectFileSaveEventArgs(bool status)
        {
            this.status = status;
        }

        public bool Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
