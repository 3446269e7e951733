// Stand-in for IFAD_KeyDLL, the driver DLL of the USB key adapter (a device). It simulates the
// adapters from the folder that the environment variable IFAD_KEYDIR names: each subfolder, in name
// order, is one adapter; a folder inside an adapter's folder is the key plugged into it (key number
// "SIM-" and the folder's name, firmware 126); the files in that folder are the key's containers.
using System;
using System.IO;

namespace LanneTra
{
    public class IFAD_KeyDLL
    {
        int iDelKey;

        private static string[] SortedDirs(string sDir)
        {
            string[] sDirs = Directory.GetDirectories(sDir);
            Array.Sort(sDirs, StringComparer.Ordinal);
            return sDirs;
        }

        private static string[] Adapters()
        {
            string sDir = Environment.GetEnvironmentVariable("IFAD_KEYDIR");
            if (string.IsNullOrEmpty(sDir) || !Directory.Exists(sDir))
            {
                return new string[0];
            }
            return SortedDirs(sDir);
        }

        /// <summary>
        /// The folder of the key plugged into the adapter in that folder, or null when there is none.
        /// </summary>
        private static string KeyIn(string sAdapter)
        {
            string[] sKeys = SortedDirs(sAdapter);
            return sKeys.Length > 0 ? sKeys[0] : null;
        }

        private static string KeyDir(int iDevIndex)
        {
            string[] sAdapters = Adapters();
            return iDevIndex >= 0 && iDevIndex < sAdapters.Length ? KeyIn(sAdapters[iDevIndex]) : null;
        }

        private static string KeyNr(string sKeyDir)
        {
            return sKeyDir == null ? "" : "SIM-" + Path.GetFileName(sKeyDir);
        }

        public int GetDevices(ref string sDev)
        {
            string[] sAdapters = Adapters();
            string[] sDevs = new string[sAdapters.Length];
            for (int i = 0; i < sAdapters.Length; i++)
            {
                string sKey = KeyIn(sAdapters[i]);
                sDevs[i] = i + ";" + Path.GetFileName(sAdapters[i]) + ";1;" + KeyNr(sKey) + ";" + (sKey == null ? "" : "126");
            }
            sDev = string.Join("|", sDevs);
            return sAdapters.Length;
        }

        public int Get_KeyByIndex(int iDevIndex, ref string sKeyNr)
        {
            sKeyNr = KeyNr(KeyDir(iDevIndex));
            return sKeyNr.Length > 0 ? 1 : 0;
        }

        public int GetFileList(int iDevIndex, int iTyp, ref string sList)
        {
            string sKey = KeyDir(iDevIndex);
            string[] sFiles = sKey == null ? new string[0] : Directory.GetFiles(sKey);
            Array.Sort(sFiles, StringComparer.Ordinal);
            for (int i = 0; i < sFiles.Length; i++)
            {
                sFiles[i] = new FileInfo(sFiles[i]).Length + " Bytes - [" + Path.GetFileName(sFiles[i]) + "]";
            }
            sList = string.Join("|", sFiles);
            return sFiles.Length;
        }

        public void SetPropertys(int iDelKey, int iMode, string sPath)
        {
            this.iDelKey = iDelKey;
        }

        public int FileDownload(int iDevIndex, int iFile, int iTyp, int iSize, string sFile, string sPath, ref string sSaved)
        {
            string sKey = KeyDir(iDevIndex);
            string sSource = sKey == null ? "" : Path.Combine(sKey, sFile);
            if (!File.Exists(sSource))
            {
                return 0;
            }
            sSaved = Path.Combine(Path.Combine(sPath, "EU"), sFile);
            File.Copy(sSource, sSaved, true);
            if (iDelKey == 1)
            {
                File.Delete(sSource);
            }
            return 1;
        }
    }
}
