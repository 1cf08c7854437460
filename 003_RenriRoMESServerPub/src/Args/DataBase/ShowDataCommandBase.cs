/*
 * ShowDataCommandBase runs a query that a subclass picks. Execute asks the virtual GetSearchSQL
 * for SQL keyed on Args.ShowDataFunction and, when the SQL is not empty, hands it to SetData from
 * FunctionBase. Any exception is turned into Args.ReturnMsg, built from the failed SQL and native
 * message recorded by SqlDB. The base GetSearchSQL leaves the SQL unchanged, so without an
 * override Execute runs only whatever was assigned to ShowDataSQL beforehand, and returns false
 * when that is empty.
 */
using Common.DataBase;

namespace RenriRo.MES.Server.Pub.Args.DataBase
{
    /// <summary>
    /// 顯示業務數據參數基類
    /// </summary>
    public class ShowDataCommandBase : FunctionBase
    {
        /// <summary>
        /// 業務數據SQL
        /// </summary>
        public string ShowDataSQL
        {
            get { return FShowDataSQL; }
            set { FShowDataSQL = value; }
        }
        private string FShowDataSQL = string.Empty;

        public ShowDataCommandBase(DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        {
        }

        public ShowDataCommandBase() : base() { }

        /// <summary>
        /// 執行
        /// </summary>
        /// <returns></returns>
        public bool Execute()
        {
            try
            {
                GetSearchSQL(Args.ShowDataFunction, ref FShowDataSQL, Args);
                if (FShowDataSQL != string.Empty)
                {
                    SetData(FShowDataSQL);//從數據庫中獲得業務數據
                    return true;
                }

                return false;
            }
            catch
            {
                // The exception object is not kept; the message is built only from what SqlDB
                // recorded.
                Args.ReturnMsg = GetDataBaseExcuteErrorDescription();//數據庫執行錯誤時
                return false;
            }
        }

        protected string GetDataBaseExcuteErrorDescription()
        {
            return string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}", SqlDB.ErrorSQL, SqlDB.NativeErrorMessage);
        }

        /// <summary>
        /// 獲取顯示業務數據SQL
        /// </summary>
        /// <param name="ShowDataFun"></param>
        /// <param name="Sql"></param>
        /// <param name="args"></param>
        protected virtual void GetSearchSQL(emShowDataFunction ShowDataFun, ref string Sql, ArgsBase args)
        { }
    }
}
