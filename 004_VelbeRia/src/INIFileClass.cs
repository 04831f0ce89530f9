/*
 * Reads and writes settings in one INI file through the Windows profile API, and the only state is
 * the file path stored by the constructor. Both readers fill a 1024-character buffer with
 * GetPrivateProfileString, passing a null default so a missing key comes back empty, and turn that
 * empty text into the caller's default. The integer reader then parses the text. setKeyValue
 * writes through WritePrivateProfileString.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

/// <summary>
/// INIFile操作類別
/// </summary>
public class INIFileClass
{
    //INI檔名稱
    private string strINIFileName;

    //Win API INI檔案操作DLL Method
    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Auto)]
    private static extern UInt32 GetPrivateProfileString(
        string lpApplicationName, string lpEntryName
        , string lpDefault, System.Text.StringBuilder lpReturnedString
        , UInt32 nSize, string lpFileName);
    [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileString")]
    public static extern UInt32 WritePrivateProfileString(
        string lpAppName, string lpKeyName, string lpString, string lpFileName);

    /// <summary>
    /// INIFileClass －INIFile操作類別
    /// </summary>
    /// <param name="strFileName">INI檔名稱</param>
    public INIFileClass(string strFileName)
    {
        // The path is used unchanged by every read and write this class makes.
        this.strINIFileName = strFileName;
    }

    ~INIFileClass()
    {
    }

    /// <summary>
    /// getKeystrValue －取出檔名中，[strSectionName]項目的，strKeyName值給strReturnedValue
    /// </summary>
    /// <param name="strSectionName">INI檔項目名稱</param>
    /// <param name="strKeyName">INI檔Key的名稱</param>
    /// <param name="strDef">預設的傳回值</param>
    public string getKeystrValue(string strSectionName, string strKeyName, string strDef)
    {
        string strReturnedValue;
        // Values longer than 1023 characters are cut off, because the API keeps room for the
        // terminating null within the capacity passed below.
        StringBuilder objReturnedValue = new StringBuilder(1024);
        GetPrivateProfileString(
            strSectionName, strKeyName, null
            , objReturnedValue, (UInt32)objReturnedValue.Capacity
            , strINIFileName);
        strReturnedValue = objReturnedValue.ToString();
        // An absent key and a key present with an empty value both give "" here, so both return
        // strDef.
        if (strReturnedValue.Equals(""))
        {
            return strDef;
        }
        else
        {
            return strReturnedValue;
        }
    }

    /// <summary>
    /// getKeyintValue －取出檔名中，[strSectionName]項目的，strKeyName值給intReturnedValue
    /// </summary>
    /// <param name="strSectionName">INI檔項目名稱</param>
    /// <param name="strKeyName">INI檔Key的名稱</param>
    /// <param name="intDef">預設的傳回值</param>
    public int getKeyintValue(string strSectionName, string strKeyName, int intDef)
    {
        int intReturnedValue = 0;
        string strReturnedValue;
        StringBuilder objReturnedValue = new StringBuilder(1024);
        GetPrivateProfileString(
            strSectionName, strKeyName, null
            , objReturnedValue, (UInt32)objReturnedValue.Capacity
            , strINIFileName);
        strReturnedValue = objReturnedValue.ToString();
        // The same empty-text rule as getKeystrValue applies: a missing or empty key returns
        // intDef without parsing.
        if (strReturnedValue.Equals(""))
        {
            return intDef;
        }
        else
        {
            // A failed parse falls back to intDef, so "42" gives 42, while "4x" or "3000000000"
            // (beyond Int32) gives intDef.
            if (!Int32.TryParse(strReturnedValue, out intReturnedValue))
            {
                intReturnedValue = intDef;
            }
            return intReturnedValue;
        }
    }

    /// <summary>
    /// setKeyValue －新增一個在[strSectionName]項目下稱為 Key 的內容項目，並指定該項目數值。
    /// </summary>
    /// <param name="strSectionName">INI檔項目名稱</param>
    /// <param name="strKeyName">INI檔Key的名稱</param>
    /// <param name="strValue">要儲存的值</param>
    public void setKeyValue(string strSectionName, string strKeyName, string strValue)
    {
        StringBuilder objReturnedValue = new StringBuilder(1024);
        // The value read before the write is not used; only the write changes the file.
        GetPrivateProfileString(
            strSectionName, strKeyName, null
            , objReturnedValue, (UInt32)objReturnedValue.Capacity
            , strINIFileName);

        // The API return value is ignored, so a failed write goes unreported. A null strValue
        // removes the key instead of writing it.
        WritePrivateProfileString(strSectionName, strKeyName, strValue, strINIFileName);
    }
}
