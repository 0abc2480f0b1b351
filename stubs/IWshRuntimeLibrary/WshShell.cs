// Stand-in for the Windows Script Host COM library IWshRuntimeLibrary (shortcut files), which
// has no COM here. Written from the program's callers alone (DocLaun.ActionsAndLinks.cs).
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShellClass
    {
        public object CreateShortcut(string path) { return new WshShortcut(path); }
    }

    public class WshShortcut
    {
        public string TargetPath, Arguments, WorkingDirectory, Description, IconLocation;
        public int WindowStyle;
        private readonly string m_path;

        internal WshShortcut(string path) { m_path = path; }

        /// <summary>
        /// Writes the shortcut file at the path given to CreateShortcut as Name=value lines; like
        /// any file write it throws when the folder does not exist.
        /// </summary>
        public void Save()
        {
            File.WriteAllLines(m_path, new string[] {
                "TargetPath=" + TargetPath,
                "Arguments=" + Arguments,
                "WorkingDirectory=" + WorkingDirectory,
                "Description=" + Description,
                "IconLocation=" + IconLocation,
                "WindowStyle=" + WindowStyle });
        }
    }
}
