// Stand-in for the Windows Script Host COM library IWshRuntimeLibrary (shortcut files), which
// has no COM here. Written from the program's callers alone (DocLaun.6.cs).
using System;

namespace IWshRuntimeLibrary
{
    public class WshShellClass
    {
        public object CreateShortcut(string path) { return new WshShortcut(); }
    }

    public class WshShortcut
    {
        public string TargetPath, Arguments, WorkingDirectory, Description, IconLocation;
        public int WindowStyle;
        public void Save() { throw new NotImplementedException(); }
    }
}
