using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Utils;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    /// <summary>
    /// Wraps the Win32 private-profile API from kernel32, so it runs only on Windows.
    /// </summary>
    public class FileIni : IFileIni
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		private string	m_strPathFile;

        public FileIni(string strPathFile)
        {
			m_strPathFile = strPathFile;

        }

        public void IniWriteValue(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, m_strPathFile);
        }
		
		public string IniReadValue( string section, string key)
		{
			// At most 254 characters come back, one slot going to the terminator. A missing key
			// yields the empty default. Off Windows the file is read by 065's IniReader, as 065 reads
			// processi.ini; a missing file gives the empty default there too.
			if (!OperatingSystem.IsWindows())
				return File.Exists(m_strPathFile) ? new IniReader(m_strPathFile).GetValue(key, section, "") : "";

			StringBuilder   retVal= new StringBuilder(255);
			GetPrivateProfileString(section, key, "", retVal, 255, m_strPathFile);

			return( retVal.ToString());
		}
	}
}
