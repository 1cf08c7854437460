namespace RenriRo.MES.Client.Logic
{
    /// <summary>
    /// 常量-主要存常量值
    /// </summary>
    public class Constant
    {        
        /// <summary>
        /// Public const values are copied into every calling assembly at compile time, so changing
        /// any value in this class needs those assemblies rebuilt too, or they keep the old value.
        /// </summary>
        public const string CON_SOFT_NAME = "Label Tech 生產管理";

        /// <summary>
        /// Holds a bare file name with no folder, so the code that loads the image decides where it
        /// is looked up.
        /// </summary>
        public const string CON_LOGIN_IMAGE = "Logon.png";

        /// <summary>
        /// Like the login image, this is a file name only, and renaming the file on disk needs the
        /// same change here.
        /// </summary>
        public const string CON_MAIN_IMAGE = "Main.png";

        /// <summary>
        /// Kept as a fixed string, so it does not follow the assembly version and must be edited by
        /// hand for a new release.
        /// </summary>
        public const string CON_SOFT_VERSION = "V2016.10";

        /// <summary>
        /// Stored as a full absolute address including the scheme, so it can be opened directly
        /// without adding a prefix.
        /// </summary>
        public const string CON_HOME_PAGE = "http://www.vendor.example";

        /// <summary>
        /// 物料編碼名稱長度
        /// </summary>
        public const int MaterialLen = 18;

        /// <summary>
        /// 物料條碼長度
        /// </summary>
        public const int MaterialBarcodeLen = 28;        

        /// <summary>
        /// 物料批次長度
        /// </summary>
        public const int MaterialBatchLen = 10;       

        /// <summary>
        /// 儲位長度
        /// </summary>
        public const int StockPositionLen = 7;       
        
        /// <summary>
        /// The length constants in this group count characters in a field. A value written with a
        /// different length will not match the width these constants give.
        /// </summary>
        public const int CustNoLen = 10;

        /// <summary>
        /// A bill number may be up to 15 characters, 5 more than the 10 allowed for a SAP bill
        /// number below, so the two kinds cannot share one field width.
        /// </summary>
        public const int BillLen = 15;

        /// <summary>
        /// The row number has its own width of 5, separate from the bill width.
        /// </summary>
        public const int RowLen = 5;

        /// <summary>
        /// Same width as the customer number, 10, but the two are separate constants so either can
        /// change alone.
        /// </summary>
        public const int SapBillLen = 10;

        /// <summary>
        ///  Config.ini 文件名
        /// </summary>
        public const string CON_INI_FILENAME = "Config.ini";

        /// <summary>
        /// Update.ini 文件名
        /// </summary>
        public const string CON_INI_UPDATE = "Update.ini";

        /// <summary>
        /// 發送結束字符
        /// </summary>
        public const byte CON_TRANSMIT_ENDCHAR = 3;

        /// <summary>
        /// 傳輸文件-第二個文件默認緩存大小
        /// </summary>
        public const int CON_MAXBUFFER_LENGTH = 1000;

        /// <summary>
        /// 消息-Windows關閉和註銷消息
        /// </summary>
        public const int WM_QUERYENDSESSION = 0x11;

        /// <summary>
        /// 通信使用-默認通訊速率
        /// </summary>
        public const int CON_COM_RATE = 0x9600;

        /// <summary>
        /// 通信使用-停止位的默認數目
        /// </summary>
        public const int CON_COM_STOPBITS = 1;

        /// <summary>
        /// 通信使用-默認數據位
        /// </summary>
        public const int CON_COM_BITS = 8;

        /// <summary>
        /// 通信使用-默認奇偶校驗
        /// </summary>
        public const int CON_COM_PARITY = 0;

        #region 通信使用 下載基礎檔

        /// <summary>
        /// 初始化 - 下載基礎檔請求
        /// </summary>
        public const short CON_CMD_DOWNLOAD_BASEDATA_REQUEST = 1001;

        /// <summary>
        /// 數據轉存 - 下載基礎檔
        /// </summary>
        public const short CON_CMD_DOWNLOAD_BASEDATA = 1002;

        /// <summary>
        /// 數據轉存 - 下載基礎檔完成
        /// </summary>
        public const short CON_CMD_DOWNLOAD_BASEDATA_COMPLETE = 1003;

        /// <summary>
        /// 數據轉存 - 下載基礎檔完成回復
        /// </summary>
        public const short CON_CMD_DOWNLOAD_BASEDATA_REPLY = 1004;

        #endregion

        #region 通信使用 下載備料單

        /// <summary>
        /// 初始化 - 下載備料單請求
        /// </summary>
        public const short CON_CMD_DOWNLOAD_SUPPLYGOODS_REQUEST = 1031;

        /// <summary>
        /// 數據轉存 - 下載備料單
        /// </summary>
        public const short CON_CMD_DOWNLOAD_SUPPLYGOODS = 1032;

        /// <summary>
        /// 數據轉存 - 下載備料單完成
        /// </summary>
        public const short CON_CMD_DOWNLOAD_SUPPLYGOODS_COMPLETE = 1033;

        /// <summary>
        /// 數據轉存 - 下載備料單完成回復
        /// </summary>
        public const short CON_CMD_DOWNLOAD_SUPPLYGOODS_REPLY = 1034;

        #endregion

        #region 通信使用 上傳備料單入庫

        /// <summary>
        /// 初始化 - 上傳實發單請求
        /// </summary>
        public const short CON_CMD_UPLOAD_SUPPLYGOODS_REQUEST = 1061;

        /// <summary>
        /// 初始化 - 上傳實發完成回復
        /// </summary>
        public const short CON_CMD_UPLOAD_SUPPLYGOODS_READY = 1062;

        /// <summary>
        /// 數據轉存 - 上傳數據包
        /// </summary>
        public const short CON_CMD_UPLOAD_SUPPLYGOODS = 1063;

        /// <summary>
        /// 數據轉存 - 發送完成
        /// </summary>
        public const short CON_CMD_UPLOAD_SUPPLYGOODS_COMPLETE = 1064;

        /// <summary>
        /// 重算 - 發送完成請求
        /// </summary>
        public const short CON_CMD_UPLOAD_SUPPLYGOODS_UPLOADSERVER_COMPLETE = 1065;

        /// <summary>
        /// 重算 - 重算結果
        /// </summary>
        public const short CON_CMD_UPLOAD_SUPPLYGOODS_UPLOADSERVER_RESULT = 1166;

        #endregion

        #region 通信使用 上傳點收单

        /// <summary>
        /// 初始化 - 上傳點收單請求
        /// </summary>
        public const short CON_CMD_UPLOAD_RECEIVEGOODS_REQUEST = 1101;

        /// <summary>
        /// 初始化 - 上傳點收單完成回復
        /// </summary>
        public const short CON_CMD_UPLOAD_RECEIVEGOODS_READY = 1102;

        /// <summary>
        /// 數據轉存 - 上傳數據包
        /// </summary>
        public const short CON_CMD_UPLOAD_RECEIVEGOODS = 1103;

        /// <summary>
        /// 數據轉存 - 發送完成
        /// </summary>
        public const short CON_CMD_UPLOAD_RECEIVEGOODS_COMPLETE = 1104;

        /// <summary>
        /// 重算 - 發送完成請求
        /// </summary>
        public const short CON_CMD_UPLOAD_RECEIVEGOODS_UPLOADSERVER_COMPLETE = 1105;

        /// <summary>
        /// 重算 - 重算結果
        /// </summary>
        public const short CON_CMD_UPLOAD_RECEIVEGOODS_UPLOADSERVER_RESULT = 1106;

        #endregion

        /// <summary>
        /// -設備發送失敗通知服務器
        /// </summary>
        public const short CON_CMD_TRANSMIT_FAIL = 1133;

        /// <summary>
        /// 用戶從設備移動端點擊取消
        /// </summary>
        public const short CON_CMD_TRANSMIT_CANCEL = 1161;

        /// <summary>
        /// PDA端發送數據包的大小512字節
        /// </summary>
        public const short CON_CMD_MAXSENDBUFFER = 512;
    }
}
