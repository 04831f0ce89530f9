/*
 * Returns the value of key "at" in section "System" of STPayment.tmp in the current user's roaming
 * application data folder, passing an empty string as the default.
 */
using System;

namespace VelbeRia
{
    class regSet
    {
        public static string regToken()
        {
            string aFolder;
            string appFileName, strKeyVal;

            //ユーザのアプリケーションデータフォルダを特定
            aFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            appFileName = aFolder + "\\STPayment";

            INIFileClass tmpIni;
            tmpIni = new INIFileClass(appFileName + ".tmp");
            strKeyVal = tmpIni.getKeystrValue("System", "at", "");

            if (tmpIni != null) tmpIni = null;

            return strKeyVal;

        }
    }
}
