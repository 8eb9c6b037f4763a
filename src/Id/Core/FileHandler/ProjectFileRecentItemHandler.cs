using System;

namespace Id.Core.FileHandler
{
    /*
     * Delegate for handling selecting recent project file name in File Menu.
     */
    public delegate void ProjectFileRecentItemHandler(object sender, ProjectFileRecentMenuItemArg e);
}
