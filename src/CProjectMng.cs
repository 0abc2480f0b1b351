/*
 * Keeps an in-memory list of project records and loads or saves it as a binary file, by default
 * DocProject.lau in the application startup folder. Both constructors read the file at once, so a
 * new instance starts with whatever the file holds. Reading first clears the list and returns 0 on
 * success, 1 for a missing file and -1 on any exception. After -1, records read before the failure
 * stay in the list. Writing always uses the version 002 header, so a file in the version 1 layout
 * is converted when it is next saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DocLaunCS
{
    class CProjectMng
    {
        /// <summary>
        /// A single project record. The two flags and two lists are stored as they are, and the
        /// only change this class makes to them is the version 1 GroupList conversion.
        /// </summary>
        public struct structPROJECT
        {
            public string ProjectName;
            public bool GroupAll;
            public bool ExtAll;
            public string GroupList;
            public string ExtList;
        }

        public int ProjCount { get { return m_ProjDatas.Count; } }
        /// <summary>
        /// ProjectRead takes the version from three characters starting at index 18, which here is
        /// "002", giving version 2.
        /// </summary>
        private string m_ProjFileHeader = "DocLaunCS_Project_002";
        private List<structPROJECT> m_ProjDatas = new List<structPROJECT>();

        private string m_ProjFileName = "DocProject.lau";
        private string m_ProjFileFolder = Application.StartupPath;

        public CProjectMng()
        {
            ProjectRead();
        }
        public CProjectMng(string path)
        {
            ProjectRead(path);
        }

        public void ProjectClear()
        {
            m_ProjDatas.Clear();
        }

        public int ProjectRead()
        {
            string s = "";

            // Adds a backslash between the folder and the file name unless the folder already ends
            // with one.
            if (m_ProjFileFolder.EndsWith("\\"))
            {
                s = m_ProjFileFolder + m_ProjFileName;
            }
            else
            {
                s = m_ProjFileFolder + "\\" + m_ProjFileName;
            }
            return ProjectRead(s);
        }

        public int ProjectRead(string path)
        {
            int ret = 0;
            FileStream fs = null;
            BinaryReader br = null;
            m_ProjDatas.Clear();

            if (File.Exists(path))
            {
                try
                {
                    fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    br = new BinaryReader(fs);
                    string hed = br.ReadString();
                    // A header shorter than 21 characters or with non-digits at that position
                    // throws, and the catch then returns -1. A version other than 1 or 2 falls
                    // through the switch, leaving the list empty while still returning 0.
                    int verno = Convert.ToInt32(hed.Substring(18, 3));
                    int Cnt = br.ReadInt32();
                    switch (verno)
                    {
                        case 1:
                            for (int i = 0; i < Cnt; i++)
                            {
                                structPROJECT stat = new structPROJECT();
                                stat.ProjectName = br.ReadString();
                                stat.GroupAll = br.ReadBoolean();
                                stat.ExtAll = br.ReadBoolean();
                                stat.GroupList = br.ReadString();
                                int ll = stat.GroupList.Length;
                                // Version 1 groups appear to use two-character numbers, which are
                                // widened to three here. For example, "05" becomes "005", while
                                // "-1" and "-2" get a leading space instead, becoming " -1". A
                                // list such as "05,12" passes the comma check at index 2; Replace
                                // gives "05,012", and Insert then gives "005,012". Lists of any
                                // other shape are kept as they are.
                                if (ll == 2)
                                {
                                    if (stat.GroupList == "-1" || stat.GroupList == "-2")
                                    {
                                        stat.GroupList = stat.GroupList.Insert(0, " ");
                                    }
                                    else
                                    {
                                        stat.GroupList = stat.GroupList.Insert(0, "0");
                                    }
                                }
                                else if (ll >= 3 && stat.GroupList[2] == ',')
                                {
                                    stat.GroupList = stat.GroupList.Replace(",", ",0").Insert(0, "0");
                                }
                                stat.ExtList = br.ReadString();
                                m_ProjDatas.Add(stat);
                            }
                            break;
                        case 2:
                            for (int i = 0; i < Cnt; i++)
                            {
                                structPROJECT stat = new structPROJECT();
                                stat.ProjectName = br.ReadString();
                                stat.GroupAll = br.ReadBoolean();
                                stat.ExtAll = br.ReadBoolean();
                                stat.GroupList = br.ReadString();
                                stat.ExtList = br.ReadString();
                                m_ProjDatas.Add(stat);
                            }
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                    ret = -1;
                }
            }
            else
            {
                ret = 1;
            }
            // The reader and stream are closed on every path, including after an exception, since
            // both start as null and are tested here.
            if (br != null)
            {
                br.Close();
            }
            if (fs != null)
            {
                fs.Close();
            }
            return ret;
        }

        public int ProjectWrite()
        {
            string s = "";
            if (m_ProjFileFolder.EndsWith("\\"))
            {
                s = m_ProjFileFolder + m_ProjFileName;
            }
            else
            {
                s = m_ProjFileFolder + "\\" + m_ProjFileName;
            }
            return ProjectWrite(s);
        }

        /// <summary>
        /// FileMode.Create truncates any existing file before writing. Each string field must be
        /// non-null, because BinaryWriter.Write throws on a null string; the method then returns -1
        /// and leaves a partly written file. Strings are written length-prefixed, which matches the
        /// ReadString calls in ProjectRead.
        /// </summary>
        public int ProjectWrite(string path)
        {
            int ret = 0;
            FileStream fs = null;
            BinaryWriter bw = null;
            try
            {
                fs = new FileStream(path, FileMode.Create);
                bw = new BinaryWriter(fs);
                bw.Write(m_ProjFileHeader);
                int iAll = m_ProjDatas.Count;
                bw.Write(iAll);
                for (int i = 0; i < iAll; i++)
                {
                    structPROJECT stat = m_ProjDatas[i];
                    bw.Write(stat.ProjectName);
                    bw.Write(stat.GroupAll);
                    bw.Write(stat.ExtAll);
                    bw.Write(stat.GroupList);
                    bw.Write(stat.ExtList);
                }
            }
            catch (Exception)
            {
                ret = -1;
            }
            if (bw != null)
            {
                bw.Close();
            }
            if (fs != null)
            {
                fs.Close();
            }
            return ret;
        }

        /// <summary>
        /// Returns a copy, since structPROJECT is a struct, so changing the result does not change
        /// the stored record. An index outside 0..ProjCount-1 throws.
        /// </summary>
        public structPROJECT GetProjData(int ProjNum)
        {
            return m_ProjDatas[ProjNum];
        }

        public int AddProjData(structPROJECT ProjData)
        {
            m_ProjDatas.Add(ProjData);
            // The returned value is the new record's index, usable with GetProjData.
            return m_ProjDatas.Count - 1;
        }
    }
}
