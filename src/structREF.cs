/*
 * Groups a reference name with a tool's path, parameters, directory, icon and size.
 */
namespace DocLaunCS
{
    struct structREF
    {
        public string refname;
        public string toolpath;
        public string toolpara;
        public string tooldir;
        public string toolicon;
        public int toolsize;
    }
}
