/*
 * Holds the application's shared constants: default host and port settings, Japanese message and
 * dialog texts, log file names, log levels and OPOS result codes. None of them carries behavior;
 * other code reads them directly as compile-time values. Several texts are String.Format
 * templates, so callers must supply the arguments their placeholders expect.
 */
namespace TalleFen
{
    class C_Const
    {
        /// <summary>
        /// Defaults for scheme, host and the two port numbers, one for receiving and one for
        /// sending.
        /// </summary>
        public const string DEFSCHEME = "http";
        public const string DEFHOSET = "localhost";
        public const int DEFSDPORT_RCV = 52006;
        public const int DEFSDPORT_SND = 52000;

        public const string USERAGENT = "localhost";
        /// <summary>
        /// Japanese message shown when the log file cannot be created or opened.
        /// </summary>
        public const string DLG_MAKEERR = "ログファイルの作成またはオープンに失敗しました";
        /// <summary>
        /// This is a String.Format template.
        /// </summary>
        public const string DLG_SQLTBLEERR = "{0}が読み込めませんでした。\r\nSQL:[{1}]";
        public const string DLG_SQLSVERR = "SQLServerへの接続で失敗しました。ACSetで設定を行ってください。";
        /// <summary>
        /// Template with {0} for the table name and {1} for the SQL text; the \r\n puts the SQL on
        /// its own line.
        /// </summary>
        public const string DLG_SQLSVTBLERR = "テーブル[{0}]の読込でエラーが発生しました。\r\nSQL:[{1}]";
        public const string DLG_BILLERROR = "伝票番号を確認してください";
        public const string DLG_ZANDATA = "残高照会実行";
        public const string DLG_SEIZAN_KIND = "種類別精算実行";
        public const string DLG_SEIZAN_COMP = "会社別精算実行";
        /// <summary>
        /// Both names begin with a backslash, so they are meant to be appended to a directory path
        /// that has no trailing separator.
        /// </summary>
        public const string strTalleFenLog = "\\TalleFen.log";
        public const string strTalleFenemsg = "\\TalleFen.emsg";

        public const string DER_MAKEERR = "エラーファイルの作成またはオープンに失敗しました";
        public const string DLG_INF = "情報";
        public const string DLG_CONF = "確認";
        /// <summary>
        /// These three levels use the same values as the private constants in C_LogOutPut, so
        /// either set can be passed to its Write method.
        /// </summary>
        public const int LV_INFO = 0;
        public const int LV_WARNING = 1;
        public const int LV_ERROR = 2;
        /// <summary>
        /// Format template; {0} receives the value to print after the start banner.
        /// </summary>
        public const string LOG_START = "********* TalleFen 起動 {0}";
        public const string LOG_END = "********* TalleFen 終了";

        public const string OPENERR = "該当コントロールはすでにオープンしています";
        public const string DEVERR = "デバイスV3000CATが見つかりません";
        public const string SERVERR = "端末の接続を確認してください";
        public const string DENERR = "端末の電源を確認してください";
        public const string COMERR = "通信ポートがオープンできていない可能性があります";
        /// <summary>
        /// CLAMEERR and CLAIMERR hold the same text, so either gives the same message.
        /// </summary>
        public const string CLAMEERR = "ClaimDevice失敗";
        public const string OPENSUCSSES = "オープン成功";
        public const string OPENEERR = "オープン失敗";
        public const string CLAIMERR = "ClaimDevice失敗";
        public const string CLAIMSUCSSES = "ClaimDevice成功";
        public const string CLOSESUCSSES = "クローズ成功";
        public const string CLOSEERR = "クローズ失敗";
        /// <summary>
        /// Plain "NG" text, kept apart from the Japanese messages.
        /// </summary>
        public const string RESPONSNG = "NG";

        //コードレス決済
        public const string NOPAY_URIAGE = "NOCODEPAYMENT";
        /// <summary>
        /// Together with NOPAY_URIAGE, a plain ASCII code for the cordless payment path.
        /// </summary>
        public const string NOPAY_SUCCESS = "NOCODESUCCESS";

        public const string CANCEL_TABMATU = "決済連動しないで信用売上を立てますか?";
        /// <summary>
        /// Texts for the amount checks: one rejects an amount of zero yen, one rejects amounts of
        /// ten million or more.
        /// </summary>
        public const string KESSAI_ERR0 = "金額が0円だと決済処理を行いません";
        public const string KESSAI_ERR1000 = "金額が1千万以上は処理できません";
        public const string KESSAI_ERR = "決済金額エラー";

		//OPOS定義値
		public const int OPOS_SUCCESS = 0;
        /// <summary>
        /// Result codes in the OPOS numbering, where 0 means success and the failures run from 101
        /// to 114.
        /// </summary>
        public const int OPOS_E_CLOSED = 101;
        public const int OPOS_E_CLAIMED = 102;
        public const int OPOS_E_NOTCLAIMED = 103;
        public const int OPOS_E_NOSERVICE = 104;
        public const int OPOS_E_DISABLED = 105;
        public const int OPOS_E_ILLEGAL = 106;
        public const int OPOS_NOHARDWARE = 107;
        public const int OPOS_E_OFFLINE = 108;
        public const int OPOS_NOEXISTE = 109;
        public const int OPOS_EXISTS = 110;
        public const int OPOS_FAILURE = 111;
        public const int OPOS_TIMEOUT = 112;
        public const int OPOS_E_BUSYE = 113;
        public const int OPOS_E_EXTENDED = 114;
        /// <summary>
        /// Same value as int.MinValue, usable where a constant expression is required.
        /// </summary>
        public const int INT_MIN = int.MinValue;
    }
}
