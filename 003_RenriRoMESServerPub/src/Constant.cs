/*
 * Gathers server-wide fixed values: a stored-procedure parameter cap, a bill kind code, a default
 * password, field lengths and a stock ID.
 */
namespace RenriRo.MES.Server.Pub
{
    public class Constant
    {


        /// <summary>
        /// Every member is const, so an instance holds no state.
        /// </summary>
        public Constant()
        {
        }

        //存储过程里SELECT 时，参数最大的个数。
        public const int CON_DATABASE_MAX_COMPRESS = 100;


        public const int CON_RecviveBillKind = 1002;


        public const string CON_UserDefaultPassword = "888888";

        /// <summary>
        /// Const values are compiled into callers, so other assemblies keep the old lengths until
        /// rebuilt.
        /// </summary>
        public const int MaterialLen = 18;
        public const int MaterialBarcodeLen = 28;
        public const int MaterialBatchLen = 10;
        public const int StockPositionLen = 7;
        public const int CustNoLen = 10;
        public const int BillLen = 15;
        public const int SAPBillLen = 10;
        public const int WorkOrderIDLen = 12;
        public const int RowLen = 5 ;

        public const string WwStockID = "9999";  //物外仓的仓库编号。


      }
}
