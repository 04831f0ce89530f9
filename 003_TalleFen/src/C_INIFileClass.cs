/*
 * Reads and writes single values in an INI file through the Windows kernel32 profile-string
 * functions, with the file path fixed when the object is built. Both readers copy the value into a
 * 1024-character buffer and return the caller's default when nothing comes back; the integer
 * reader also falls back when the text is not a whole number. setKeyValue hands the new value to
 * WritePrivateProfileString for the same file.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public class C_INIFileClass
{
    /// <summary>
    /// Path passed as lpFileName to every profile call; it is set only in the constructor.
    /// </summary>
    string strINIFileName;

    public C_INIFileClass(string strFileName)
    {
        strINIFileName = strFileName;
    }

    [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
    static extern uint GetPrivateProfileString(
        string lpApplicationName, string lpEntryName, string lpDefault,
        StringBuilder lpReturnedString, uint nSize, string lpFileName);

    [DllImport("KERNEL32.DLL")]
    public static extern uint
            WritePrivateProfileString(string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

    /// <summary>
    /// The finalizer does nothing; the class holds no native handle, since each call names the file
    /// anew.
    /// </summary>
    ~C_INIFileClass(
    )
    {
    }

    public string getKeystrValue(
                string strSectionName,
                string strKeyName,
                string strDef)
    {
        string sRet;
        // The capacity of 1024 is passed as nSize, so a longer value comes back cut to fit the
        // buffer.
        StringBuilder lpDef = new System.Text.StringBuilder(1024);

        // A null default makes a missing section or key yield an empty string, which the check
        // below turns into strDef.
        GetPrivateProfileString(strSectionName,
                                strKeyName,
                                null,
                                lpDef,
                                (UInt32)lpDef.Capacity,
                                strINIFileName);
        sRet = lpDef.ToString();

        // An empty value in the file and a missing key give the same result here: both return
        // strDef.
        if (sRet.Equals(""))
        {
            return strDef;
        }
        else
        {
            return sRet;
        }
    }

    public int getKeyintValue(
                string strSectionName,
                string strKeyName,
                int intDef)
    {
        int i = 0;
        string sRet;
        StringBuilder lpDef = new System.Text.StringBuilder(1024);

        GetPrivateProfileString(strSectionName,
                                strKeyName,
                                null,
                                lpDef,
                                (UInt32)lpDef.Capacity,
                                strINIFileName);
        sRet = lpDef.ToString();

        if (sRet.Equals(""))
        {
            return intDef;
        }
        else
        {
            // TryParse sets i to 0 on failure, so i is reset to intDef; for example "12" returns
            // 12, while "abc" or "12.5" returns intDef.
            if (!int.TryParse(sRet, out i))
            {
                i = intDef;
            }
            return i;
        }
    }

    public void setKeyValue(
                string strSectionName,
                string strKeyName,
                string strValue)
    {
        StringBuilder lpDef = new System.Text.StringBuilder(1024);

        GetPrivateProfileString(strSectionName,
                                strKeyName,
                                null,
                                lpDef,
                                (UInt32)lpDef.Capacity,
                                strINIFileName);

        // Under Win32 rules this creates the section and key if absent, and a null strValue
        // removes the key; the uint result is discarded, so callers get no success signal.
        WritePrivateProfileString(strSectionName,
                                        strKeyName,
                                        strValue,
                                        strINIFileName);

    }

}
