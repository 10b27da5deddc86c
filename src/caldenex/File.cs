/*
 * Keeps static application settings in a per-user INI file, Settings.ini, under the user's
 * documents folder. Every read and write helper builds a new IniReader on that file for the one
 * call, so no reader is held between calls. DocumentDir reads its folder from the file and, when
 * none is stored, derives one, creates it and writes it back. ListRefreshTime clamps its value on
 * each read, and ValidName replaces listed punctuation with spaces.
 */
using System;
using System.IO;
using System.Windows.Forms;
using caldenex.ini;

namespace caldenex
{
    public class File
    {
        #region members

        /// <summary>
        /// Starts at 0, which the ListRefreshTime getter treats as out of range.
        /// </summary>
        static private int _RefreshTime;
        public static bool incGST;
        public static bool showtooltips;
        #endregion

        static public string productName
        {
            get {
                return "Project Creator";
            }}
        static public string IniFilename
        {get {return Path.Combine(SettingsDirectory, "Settings.ini");}}

        static public string HelpFileName;

        static public int ListRefreshTime
        {
            get
            {
                // Any value below 1000 or above 30000 is replaced by 15000 and that replacement is
                // stored, so setting 500 and then reading gives 15000, while 20000 reads back
                // unchanged.
                if (_RefreshTime < 1000 || _RefreshTime > 30000)
                    _RefreshTime = 15000;
                return _RefreshTime;
            }
            set
            {
                _RefreshTime = value;
            }
        }
        static public string SettingsDirectory
        {
            get
            {
                // Resolves to the user's documents folder plus "ZENMEZO\Project Creator", so
                // productName is the last folder name.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZENMEZO\\" + productName);
            }
        }
        static public string DocumentDir
        {
            get
            {
                IniReader Ini = new IniReader(File.IniFilename);
                string s = Ini.ReadString("DocumentFolders", "DocumentDir", "");

                // On first use the folder comes from the folder of the DataMDB setting plus
                // "\Documents". For example, C:\Data\jobs.mdb gives C:\Data\Documents; with DataMDB
                // unset or empty it is the settings folder's Documents. The folder is created and
                // saved, so later reads return the stored path directly.
                if (s == "")
                {
                    string dataMdb = GetSetting("Data", "DataMDB", "");
                    string docFolder = Path.GetDirectoryName(dataMdb == "" ? IniFilename : dataMdb);
                    docFolder = docFolder + @"\Documents";
                    ensureDirectoryExists(docFolder);
                    Ini.Write("DocumentFolders", "DocumentDir", docFolder);
                    s = docFolder;
                }

                return s;

            }set
            {
                // Builds the same path as IniFilename by concatenation; the folder is created
                // before the path is stored, so the stored value names a folder that existed when
                // it was written.
                IniReader Ini = new IniReader(File.SettingsDirectory + @"\Settings.ini");
                ensureDirectoryExists(value);
                Ini.Write("DocumentFolders", "DocumentDir", value);
            }
        }
        public File()
        {

            // A static field set from an instance constructor: the file sits beside the running
            // executable, and HelpFileName stays null until a File is constructed.
            File.HelpFileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MailViewer.chm");
        }
        public static void ensureDirectoryExists(string path)
        {
            // CreateDirectory also makes any missing parent folders.
            if (System.IO.Directory.Exists(path) == false)
                System.IO.Directory.CreateDirectory(path);
        }
        static public string GetSetting(string category, string key, string defaultValue)
        {
            IniReader Ini = new IniReader(IniFilename);
            return Ini.ReadString(category, key, defaultValue);
        }
        static public bool GetSetting(string category, string key, bool defaultValue)
        {
            IniReader Ini = new IniReader(IniFilename);
            return Ini.ReadBoolean(category, key, defaultValue);
        }
        static public int GetSetting(string category, string key, int defaultValue)
        {
            IniReader Ini = new IniReader(IniFilename);
            return Ini.ReadInteger(category, key, defaultValue);
        }
        /// <summary>
        /// Reads a string setting with an empty string as the fallback.
        /// </summary>
        static public string GetSetting(string category, string key)
        {
            return GetSetting(category, key, "");
        }
        static public void SetSetting(string category, string key, string value)
        {
            IniReader Ini = new IniReader(IniFilename);
            Ini.Write(category, key, value);
        }
        static public void SetSetting(string category, string key, bool value)
        {
            IniReader Ini = new IniReader(IniFilename);
            Ini.Write(category, key, value);
        }
        static public void SetSetting(string category, string key, int value)
        {
            IniReader Ini = new IniReader(IniFilename);
            Ini.Write(category, key, value);
        }
        /// <summary>
        /// Returns a copy of the same length in which each character from the listed punctuation
        /// set becomes a space; for example "A/B.txt" gives "A B txt", and null gives an empty
        /// string.
        /// </summary>
        static public string ValidName(string DirName)
        {
            if (DirName == null)
                return "";

            string theName = "";
            string oneChar;

            for (int Index = 1; Index <= DirName.Length; Index++)
            {
                oneChar = DirName.Substring(Index - 1, 1);
                // IndexOf returns -1 when the character is absent, so adding 1 makes any found
                // position positive.
                if (("\\/:*?<>|.,;'()&^%$#@!".IndexOf(oneChar, 0) + 1) > 0)
                {
                    theName = theName + " ";
                }
                else
                {
                    theName = theName + oneChar;
                }
            }
            return theName;
        } 
    }
}
