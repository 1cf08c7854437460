/*
 * A SOAP web service that answers client requests and serves update files. HelloWorld and GetData
 * hand the call to an OperationProcess made for that call and disposed by its using block. The
 * three file methods query the database directly through DataTableBase.GetDataSet with SQL
 * parameters. A file's id in FileInfo is the imageid of its content in rimages, and its SystemName
 * is the typename there. Only DownloadFile ever sets ErrorMsg.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;
using System.Xml.Serialization;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Logic.Args;

namespace RenriRo.MES.Server.System
{
    /// <summary>
    /// The ASMX web service the desktop and handheld proxies call (Service.asmx, binding ServiceSoap).
    /// Every request gets its own OperationProcess, disposed when the call ends.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    [XmlInclude(typeof(object[]))]
    [XmlInclude(typeof(HaltReasonArgs)), XmlInclude(typeof(WorkProcessArgs)), XmlInclude(typeof(MachineArgs)), XmlInclude(typeof(MasterFileArgs)), XmlInclude(typeof(MasterFileProcessArgs))]
    [XmlInclude(typeof(BaseFunInfoArgs)), XmlInclude(typeof(BodyArgs)), XmlInclude(typeof(DeliveryBillArgs)), XmlInclude(typeof(DeliveryOrderArgs)), XmlInclude(typeof(DeptArgs)), XmlInclude(typeof(FQCArgs))]
    [XmlInclude(typeof(FileArgs)), XmlInclude(typeof(FunArgs)), XmlInclude(typeof(IdentityArgs)), XmlInclude(typeof(MachineHaltArgs)), XmlInclude(typeof(MaterialBackArgs)), XmlInclude(typeof(MaterialCutArgs))]
    [XmlInclude(typeof(MaterialOutArgs)), XmlInclude(typeof(MaterialPlanArgs)), XmlInclude(typeof(PackingArgs)), XmlInclude(typeof(ProductionArgs)), XmlInclude(typeof(SearchArgs)), XmlInclude(typeof(SeparateGoodsArgs))]
    [XmlInclude(typeof(SettingInfoArgs)), XmlInclude(typeof(StockGoodsArgs)), XmlInclude(typeof(UserArgs)), XmlInclude(typeof(WorkLogArgs)), XmlInclude(typeof(WorkOrderArgs)), XmlInclude(typeof(WorkOrderProcessArgs))]
    [XmlInclude(typeof(RenriRo.MES.Server.Logic.Args.BaseData.CustomerArgs))]
    public class Service : WebService
    {
        /// <summary>
        /// Read from the web configuration on every access, not cached, so each request sees the
        /// current setting.
        /// </summary>
        private static string ConnectionString
        {
            get { return Common.Xml.Config.GetWebUserConfig("ConnectionString"); }
        }

        [WebMethod]
        public string HelloWorld()
        {
            using (OperationProcess process = new OperationProcess())
            {
                return process.HelloWorld();
            }
        }

        [WebMethod]
        public bool GetData(ref ArgsBase args)
        {
            // args is passed by ref so the process can fill in or replace it, and the changed
            // object goes back to the caller in the SOAP reply.
            using (OperationProcess process = new OperationProcess(ConnectionString, string.Empty))
            {
                return process.GetData(ref args);
            }
        }

        /// <summary>
        /// The update files of one system that may be downloaded (status 0); FileID 0 lists them all.
        /// </summary>
        [WebMethod]
        public bool GetFileList(string SystemName, int FileID, ref DataSet ds, ref string ErrorMsg)
        {
            // "@FileID=0 OR fileid=@FileID" lets 0 match every row. A null SystemName becomes an
            // empty string, which matches only rows whose SystemName is empty. Only files with
            // status 0 are listed.
            return new Pub.DataBase.DataTableBase().GetDataSet(out ds, "SELECT fileid AS FileID, [filename] AS FileName, directory AS Directory, lastupdate AS LastUpdate, updatedescription AS UpdateDescription, updateuser AS UpdateUser, ismain AS IsMain FROM FileInfo WHERE SystemName=@SystemName AND [status]=0 AND (@FileID=0 OR fileid=@FileID)",
                new SqlParameter[] { new SqlParameter("@SystemName", SystemName ?? string.Empty), new SqlParameter("@FileID", (object)FileID) });
        }

        /// <summary>
        /// Names, folders and contents of the files whose ids are listed in sFileID ("3,7,").
        /// </summary>
        [WebMethod]
        public bool GetFileDataList(string sFileID, ref DataSet ds, ref string ErrorMsg)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            string list = string.Empty;
            foreach (string id in (sFileID ?? string.Empty).Split(','))
            {
                if (id.Trim() == string.Empty) continue;
                // Each id gets its own parameter, so the text is never pasted into the SQL. For
                // "3,7," this gives @ID0=3 and @ID1=7 with list "@ID0,@ID1", and the empty piece
                // after the last comma is skipped. An id that is not an integer makes int.Parse
                // throw.
                string name = "@ID" + parameters.Count;
                parameters.Add(new SqlParameter(name, (object)int.Parse(id.Trim())));
                list += (list == string.Empty ? "" : ",") + name;
            }
            if (list == string.Empty)
            {
                // With no ids, "IN (NULL)" keeps the SQL valid and matches no row, so an empty
                // DataSet table comes back instead of a syntax error.
                list = "NULL";
            }
            // The inner join leaves out any listed file that has no rimages row under the same
            // system name.
            return new Pub.DataBase.DataTableBase().GetDataSet(out ds, "SELECT f.fileid AS FileID, f.[filename] AS FileName, f.directory AS Directory, r.images AS Images FROM FileInfo f INNER JOIN rimages r ON r.imageid=f.fileid AND r.typename=f.SystemName WHERE f.fileid IN (" + list + ")", parameters.ToArray());
        }

        /// <summary>
        /// The stored content of one update file.
        /// </summary>
        [WebMethod]
        public bool DownloadFile(string SystemName, int FileID, [XmlElement(DataType = "base64Binary")] ref byte[] fs, ref string ErrorMsg)
        {
            DataSet ds;
            // If the query itself fails, this returns false and ErrorMsg is left unchanged.
            if (!new Pub.DataBase.DataTableBase().GetDataSet(out ds, "SELECT images FROM rimages WHERE imageid=@FileID AND typename=@SystemName",
                new SqlParameter[] { new SqlParameter("@FileID", FileID.ToString()), new SqlParameter("@SystemName", SystemName ?? string.Empty) }))
            {
                return false;
            }
            // A missing row and a NULL content are both reported as a missing file.
            if (ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0][0] == DBNull.Value)
            {
                ErrorMsg = "文件不存在!";
                return false;
            }
            fs = (byte[])ds.Tables[0].Rows[0][0];
            return true;
        }
    }
}
