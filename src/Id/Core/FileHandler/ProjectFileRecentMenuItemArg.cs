namespace Id.Core.FileHandler
{
    using System;

    /// <summary>
    /// This class holds the information of the recent menu item click.
    /// </summary>
    public class ProjectFileRecentMenuItemArg : EventArgs
    {     

        /// <summary>
        /// Starts empty, so the parameterless constructor yields an empty name rather than null.
        /// </summary>
        string fileName = string.Empty;

        #region Constructor

        public ProjectFileRecentMenuItemArg()
        {
            
        }

        /// <summary>
        /// Stores the argument unchecked; a null passed here is kept and returned by FileName.
        /// </summary>
        public ProjectFileRecentMenuItemArg(string fileName)
        {
            this.fileName = fileName;
        }

        
        #endregion
        

        #region Properties


        /// <summary>
        /// Gets or sets the file name.
        /// </summary>
        /// <value>The file name.</value>
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        #endregion
    }
}
