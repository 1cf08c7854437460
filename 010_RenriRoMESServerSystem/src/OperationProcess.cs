/*
 * Serves one request by building a handler for its main code through OperationFactory.Create,
 * giving it the request args and the main database object, calling Load, then dispatching the sub
 * code with OperationFactory.Execute. Both database objects are created only on first use and then
 * kept for the instance's life. Dispose releases whichever of them was created.
 */
using System;
using RenriRo.MES.Server.Pub;
using Common.DataBase;

namespace RenriRo.MES.Server.System
{
    /// <summary>
    /// 需求功能處理
    /// </summary>
    public class OperationProcess:IDisposable
    {
        private string m_strConn = string.Empty;
        private string m_strERPSqlConn = string.Empty;
        private DataObject m_SqlDataObj = null;
        private DataObject m_ERPDataObj = null;

        private string nSapServerIP = string.Empty;
        private string nSapSystemNumber = string.Empty;
        private string nSapClientNum = string.Empty;
        private string nSapUserID = string.Empty;
        private string nSapPassword = string.Empty;

        /// <summary>
        /// Builds the object on the first read and reuses it afterwards; IsWriteLog is set to true
        /// on every read, not only when the object is built.
        /// </summary>
        private DataObject SqlDataObj
        {
            get
            {
                if (m_SqlDataObj == null)
                {
                    m_SqlDataObj = new DataObject(emDataBaseType.SQLServer2005,m_strConn, 60);
                }
                m_SqlDataObj.IsWriteLog = true;
                return m_SqlDataObj;
            }
        }

        private DataObject ERPDataObj
        {
            get
            {
                if (m_ERPDataObj == null)
                {
                    m_ERPDataObj = new DataObject(emDataBaseType.SQLServer2005, m_strERPSqlConn, 60);
                }
                return m_ERPDataObj;
            }
        }

        public string SapServerIP
        {
            get { return nSapServerIP; }
            set { nSapServerIP = value; }
        }
        public string SapSystemNumber
        {
            get { return nSapSystemNumber; }
            set { nSapSystemNumber = value; }
        }
        public string SapClientNum
        {
            get { return nSapClientNum; }
            set { nSapClientNum = value; }
        }
        public string SapUserID
        {
            get { return nSapUserID; }
            set { nSapUserID = value; }
        }
        public string SapPassword
        {
            get { return nSapPassword; }
            set { nSapPassword = value; }
        }
        /// <summary>
        /// Only stores the connection strings; no database object exists until SqlDataObj or
        /// ERPDataObj is first read.
        /// </summary>
        public OperationProcess(string strConn, string strERPSQLConn)
        {
            m_strConn = strConn;
            m_strERPSqlConn = strERPSQLConn;
        }

        public OperationProcess()
        {
        }

        #region IDisposable 成員

        /// <summary>
        /// Disposes only objects that were built; the fields keep their references afterwards.
        /// </summary>
        public void Dispose()
        {
            //手工釋放數據連接
            if (m_SqlDataObj != null)
            {
                m_SqlDataObj.Dispose();
            }
            if (m_ERPDataObj != null)
            {
                m_ERPDataObj.Dispose();
            }
        }

        #endregion

        public string HelloWorld()
        {
            return "HelloWorld";
        }

        public bool GetData(ref Pub.Args.ArgsBase args)
        {
            try
            {
                // A None main code is turned away before any handler is built or any database
                // connection is opened.
                if (args.MainOperationFunction == emMainOperationFunction.None)
                {
                    return false;
                }

                // A main code with no case in Create gives null, which falls through to the false
                // return below.
                FunctionBase functionBase = OperationFactory.Create(args.MainOperationFunction);

                if (functionBase != null)
                {
                    // Args and SqlDB are assigned before Load, so both are in place when Load and
                    // the later Execute call run.
                    functionBase.Args = args;
                    functionBase.SqlDB = SqlDataObj;
                    functionBase.Load();                            //讀取基本資料
                    // Execute catches its own exceptions, so failures inside a sub operation come
                    // back as false here rather than reaching the catch below.
                    return OperationFactory.Execute(args.SubOperationFunction, functionBase);
                }

                return false;
            }
            catch (Exception ex)
            {
                // Only exceptions from Create, the property setup or Load get here; their stack
                // trace and message are appended to any text already in ReturnMsg.
                args.ReturnMsg += "\r\n位置："+ ex.StackTrace + "錯誤信息：" +ex.Message;
                return false;
            }
        }

    }
}
