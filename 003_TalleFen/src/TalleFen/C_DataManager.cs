/*
 * Keeps the working state of one payment or settlement session in a single shared object that any
 * part of the program can read and change. It holds dates, bill and approval numbers, amounts,
 * mode flags, card-brand data and database connection settings. Each value sits in a private field
 * behind a plain property, so nothing here checks, converts or links values; setting one property
 * never changes another. The only way to reach the object is the static Instance property, which
 * creates it on first use and returns the same object from then on, so values set in one place
 * stay visible everywhere until they are overwritten.
 */
using System.Collections.Generic;

namespace TalleFen
{
    public class C_DataManager
    {
        /// <summary>
        /// Until set, every string field is null, every int is 0, every decimal is 0 and every bool
        /// is false.
        /// </summary>
        private string cDir; //カレントディレクトリ
        private string yymmdd; //年月日
        private string billNo; //伝票番号
        private string hhssmm; //時分
        private string yymmdd2; //年月日
        private string sPM; //AMPM
        /// <summary>
        /// knd and knd2 are separate fields exposed as Knd and Knd2; nothing here ties one to the
        /// other.
        /// </summary>
        private int knd2; //種別
        private int knd; //種別
        private int paykubun; //支払い区分
        private string yymmddhhss; //年月日時
        private string syonin_Moto; //承認
        private string torihiki_Moto; //取引
        private string billNo_Moto; //伝票番号
        private string responseData;
        private string accountNumber;
        private string cardCompanyID;
        private string mode;
        /// <summary>
        /// PayMode stores the code as a plain int; no value outside this list is rejected.
        /// </summary>
        private int payMode; // 11:売上精算1 12:売上精算2 13:売上精算3 21:返品1 22:返品2 23:返品3 31:残照
        private string settleno;
        private string response;

        private string id;
        private string bcode;
        private string bname;
        /// <summary>
        /// settleKubun, settleKubunDemo and settlekubn are three separate fields with their own
        /// properties.
        /// </summary>
        private int settleKubun;
        private int settleKubunDemo;
        private string server;
        private string database;
        private string username;
        private string password;
        private string port;
        /// <summary>
        /// Nothing in this class builds this string from Server, Database, Username, Password or
        /// Port; it holds only what is assigned to it.
        /// </summary>
        private string connString; //コネクション文字列
        private string seisan;
        private bool seisanWork;
        private bool zandakaWork;
        private string seisanMode;
        private string zandakaMode;
        private bool kessaiWork;
        private bool saisou;
        private string sParam; //決済連動用
        /// <summary>
        /// Amounts are kept as decimal here, while paraAmount, wkparaAmount, creAmount and kKingaku
        /// hold amounts as strings.
        /// </summary>
        private decimal kingaku; //金額
        /// <summary>
        /// This public field is separate from the private nopaykingaku behind the NoPayKingaku
        /// property, so writing one leaves the other unchanged.
        /// </summary>
        public decimal noPayKingaku; //コードレス決済金額
        private string data6;
        private string approvalno; //承認
        private string kameiteninfo; //加盟店
        private string henpinBill;
        private decimal nopaykingaku;
        private int data5;
        private int data7;
        private string syorikubun;
        private bool bStatus;
        /// <summary>
        /// The four chiba flags are independent booleans; nothing here keeps the credit, e-money
        /// and QR flags from being true at the same time.
        /// </summary>
        private bool chibaUse; // ちばぎん接続用
        private bool chibaCre; // ちばぎん接続時  true: クレジットカードの時
        private bool chibaEMoney; // ちばぎん接続時 true:電子マネーの時
        private bool chibaQR; // ちばぎん接続時true:QRコードの時
        private bool secondDisplayUse; // 2画面接続用
        /// <summary>
        /// Starts at 0; no default from C_Const is applied here, so whatever reads the settings
        /// must set it.
        /// </summary>
        private int iniSDRcvPort; // サーバーから端末へのポート番号
        private bool creFlg; //アプリ時クレジットフラグ
        private bool creCanFlg; //アプリ時クレジットキャンセルフラグ
        private string sts;
        private string cloud;
        private string kindname;
        private string cond;
        private string kKingaku;
        private string data8;
        private string data9;
        private string data11;
        private string data15;
        private string errmsg;
        private string errcode;
        private string brandName; // ブランド名
        private string compCode;//会社コード
        private string brand3;//ブランド3桁
        /// <summary>
        /// Plain int with no range check, so values other than 0 and 1 are stored as given.
        /// </summary>
        private int billPrin; //クレジットレシート印刷 0:印刷する 1:印刷しない
        private int settlekubn;
        private int retKind;
        private string paraAmount; // ちばぎん連携時金額を保存
        private string wkparaAmount; // ちばぎん連携時金額を保存
        private string creAmount; //ちばぎん連携時金額
        /// <summary>
        /// Stays null until a list is assigned through EList.
        /// </summary>
        private List<string> eList; 

        /// <summary>
        /// The private constructor means Instance is the only way to get an object of this class.
        /// </summary>
        private C_DataManager(){
        }

        /// <summary>
        /// Null until Instance is read for the first time.
        /// </summary>
        private static C_DataManager instance;
        public static C_DataManager Instance {
            get {
                // Only the first read creates the object; every later read returns the same one,
                // so all callers share one set of values.
                if (instance == null) {
                    instance = new C_DataManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so items added or removed through it are seen by every
        /// other user of the singleton.
        /// </summary>
        public List<string> EList
        {
            get { return eList; }
            set { eList = value; }
        }
        /// <summary>
        /// Holds the current-directory path stored by callers; it is not read from the file system
        /// here.
        /// </summary>
        public string CDir
        {
            get { return cDir; }
            set { cDir = value; }
        }

        public string Response {
            get { return response; }
            set { response = value; }
        }

        public bool Saisou {
            get { return saisou; }
            set { saisou = value; }
        }

        public string SParam {
            get { return sParam; }
            set { sParam = value; }
        }

        public bool CreFlg {
            get { return creFlg; }
            set { creFlg = value; }
        }

        public bool CreCanFlg {
            get { return creCanFlg; }
            set { creCanFlg = value; }
        }

        public bool BStatus {
            get { return bStatus; }
            set { bStatus = value; }
        }

        public string Id {
            get { return id; }
            set { id = value; }
        }

        public string Sts {
            get { return sts; }
            set { sts = value; }
        }

        public string Cloud {
            get { return cloud; }
            set { cloud = value; }
        }

        public string Kindname {
            get { return kindname; }
            set { kindname = value; }
        }

        public string Cond {
            get { return cond; }
            set { cond = value; }
        }

        public string KKingaku {
            get { return kKingaku; }
            set { kKingaku = value; }
        }

        public string Data8 {
            get { return data8; }
            set { data8 = value; }
        }

        public string Data9 {
            get { return data9; }
            set { data9 = value; }
        }

        public string Data11 {
            get { return data11; }
            set { data11 = value; }
        }

        public string BrandName {
            get { return brandName; }
            set { brandName = value; }
        }

        public string CompCode {
            get { return compCode; }
            set { compCode = value; }
        }

        public string Brand3 {
            get { return brand3; }
            set { brand3 = value; }
        }

        public string Data15 {
            get { return data15; }
            set { data15 = value; }
        }

        public string Errmsg {
            get { return errmsg; }
            set { errmsg = value; }
        }

        public string BillNo_Moto {
            get { return billNo_Moto; }
            set { billNo_Moto = value; }
        }

        public string Syonin_Moto {
            get { return syonin_Moto; }
            set { syonin_Moto = value; }
        }

        public string Torihiki_Moto {
            get { return torihiki_Moto; }
            set { torihiki_Moto = value; }
        }
        /// <summary>
        /// Payment category as a plain int; its meaning comes from the code that sets it.
        /// </summary>
        public int Paykubun {
            get { return paykubun; }
            set { paykubun = value; }
        }

        public int Knd {
            get { return knd; }
            set { knd = value; }
        }

        public bool KessaiWork{
            get { return kessaiWork; }
            set { kessaiWork = value; }
        }

        public bool ZandakaWork{
            get { return zandakaWork; }
            set { zandakaWork = value; }
        }

        public string SPM{
            get { return sPM; }
            set { sPM = value; }
        }

        public int Knd2{
            get { return knd2; }
            set { knd2 = value; }
        }

        /// <summary>
        /// Seisan holds a string while SeisanWork holds a separate bool; the two are not kept in
        /// step.
        /// </summary>
        public string Seisan{
            get { return seisan; }
            set { seisan = value; }
        }

        public bool SeisanWork{
            get { return seisanWork; }
            set { seisanWork = value; }
        }

        public string Mode{
            get { return mode; }
            set { mode = value; }
        }

        public string Server{
            get { return server; }
            set { server = value; }
        }

        public string Database{
            get { return database; }
            set { database = value; }
        }

        public string Username{
            get { return username; }
            set { username = value; }
        }

        /// <summary>
        /// The password is kept as an ordinary string in memory for the life of the process.
        /// </summary>
        public string Password{
            get { return password; }
            set { password = value; }
        }

        public string Port{
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Returns exactly what was last assigned, or null if nothing was.
        /// </summary>
        public string ConnString{
            get { return connString; }
            set { connString = value; }
        }

        public string Settleno{
            get { return settleno; }
            set { settleno = value; }
        }

        public string HenpinBill{
            get { return henpinBill; }
            set { henpinBill = value; }
        }

        public string Kameiteninfo{
            get { return kameiteninfo; }
            set { kameiteninfo = value; }
        }

        public string Syorikubun{
            get { return syorikubun; }
            set { syorikubun = value; }
        }

        public int Data5{
            get { return data5; }
            set { data5 = value; }
        }

        public int Data7{
            get { return data7; }
            set { data7 = value; }
        }

        /// <summary>
        /// Settlement amount in decimal; no rounding or sign check happens on set.
        /// </summary>
        public decimal Kingaku{
            get { return kingaku; }
            set { kingaku = value; }
        }

        public string Approvalno{
            get { return approvalno; }
            set { approvalno = value; }
        }

        public string Data6{
            get { return data6; }
            set { data6 = value; }
        }


        public string Errcode{
            get { return errcode; }
            set { errcode = value; }
        }

        /// <summary>
        /// Takes any int; see the codes listed on the payMode field.
        /// </summary>
        public int PayMode{
            get { return payMode; }
            set { payMode = value; }
        }

        /// <summary>
        /// Date and time values are kept as strings, so their format is whatever the caller stored.
        /// </summary>
        public string YYMMDD{
            get { return yymmdd; }
            set { yymmdd = value; }
        }

        public string YYMMDDHHSS{
            get { return yymmddhhss; }
            set { yymmddhhss = value; }
        }

        public string YYMMDD2{
            get { return yymmdd2; }
            set { yymmdd2 = value; }
        }

        public string HHSSMM{
            get { return hhssmm; }
            set { hhssmm = value; }
        }

        public string BillNo{
            get { return billNo; }
            set { billNo = value; }
        }

        public string ResponseData{
            get { return responseData; }
            set { responseData = value; }
        }

        public string AccountNumber{
            get { return accountNumber; }
            set { accountNumber = value; }
        }

        public string CardCompanyID{
            get { return cardCompanyID; }
            set { cardCompanyID = value; }
        }

        public string Bname{
            get { return bname; }
            set { bname = value; }
        }

        public string Bcode{
            get { return bcode; }
            set { bcode = value; }
        }

        public int SettleKubun{
            get { return settleKubun; }
            set { settleKubun = value; }
        }
        public int SettleKubunDemo
        {
            get { return settleKubunDemo; }
            set { settleKubunDemo = value; }
        }

        /// <summary>
        /// 0 prints the credit receipt and 1 skips it, as the field comment says; other values are
        /// stored unchecked.
        /// </summary>
        public int BillPrin
        {
            get { return billPrin; }
            set { billPrin = value; }
        }

        /// <summary>
        /// ParaAmount and WkParaAmount use separate fields, so a working copy can change while the
        /// saved amount stays as it was.
        /// </summary>
        public string ParaAmount {
            get { return paraAmount; }
            set { paraAmount = value; }
        }

        public string WkParaAmount {
            get { return wkparaAmount; }
            set { wkparaAmount = value; }
        }

        /// <summary>
        /// Amount used for the bank link, stored as text.
        /// </summary>
        public string CreAmount {
            get { return creAmount; }
            set { creAmount = value; }
        }

        public string SeisanMode {
            get { return seisanMode; }
            set { seisanMode = value; }
        }
        public string ZandakaMode {
            get { return zandakaMode; }
            set { zandakaMode = value; }
        }

        /// <summary>
        /// Settlekubn differs from SettleKubun by spelling and uses its own field.
        /// </summary>
        public int Settlekubn {
            get { return settlekubn; }
            set { settlekubn = value; }
        }
        public int RetKind {
            get { return retKind; }
            set { retKind = value; }
        }

        /// <summary>
        /// Reads and writes nopaykingaku, not the public noPayKingaku field.
        /// </summary>
        public decimal NoPayKingaku {
            get { return nopaykingaku; }
            set { nopaykingaku = value; }
        }

        /// <summary>
        /// Turns the bank link on or off; the three type flags below are separate from it.
        /// </summary>
        public bool ChibaUse {
            get { return chibaUse; }
            set { chibaUse = value; }
        }

        public bool ChibaCre {
            get { return chibaCre; }
            set { chibaCre = value; }
        }

        public bool ChibaEMoney {
            get { return chibaEMoney; }
            set { chibaEMoney = value; }
        }

        public bool ChibaQR {
            get { return chibaQR; }
            set { chibaQR = value; }
        }

        public bool SecondDisplayUse {
            get { return secondDisplayUse; }
            set { secondDisplayUse = value; }
        }

        /// <summary>
        /// Holds the port on which the server sends to the terminal; it is not checked against the
        /// valid port range.
        /// </summary>
        public int IniSDRcvPort {
            get { return iniSDRcvPort; }
            set { iniSDRcvPort = value; }
        }
    }
}
