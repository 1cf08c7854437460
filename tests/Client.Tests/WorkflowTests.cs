using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using RenriRo.MES.Client;
using RenriRo.MES.Client.Logic;
using RenriRo.MES.Client.SystemLayer.WebService;
using Xunit;
using static ClientTest;

// The workflow screens' requests (002 work orders, halts, signage; 003 delivery orders; program
// updates) through 009 CommandSet against the running server (scripts/server), as the forms send them.
public class WorkflowTests
{
    /// <summary>
    /// Ticks modulo 100000000 has at most eight digits, so the tag fits an int, which the delivery
    /// test needs when it reads Stamp back with Convert.ToInt32. Being static, it is the same for
    /// every test in one run.
    /// </summary>
    private static readonly string Stamp = (DateTime.Now.Ticks % 100000000).ToString();

    /// <summary>
    /// Wraps ClientTest.Send and fails the test unless the call's own result is true.
    /// OperatorResult in the reply is left for callers that check it.
    /// </summary>
    private static ArgsBase Send(Action<CommandSet> send)
    {
        bool result;
        ArgsBase reply = ClientTest.Send(send, out result);
        // the custom calls (Pc*, uploads) report through the call's result only, as the forms read it
        Assert.True(result, reply.MainOperationFunction + "/" + reply.SubOperationFunction + ": " + reply.ReturnMsg);
        return reply;
    }

    /// <summary>
    /// Shortcut for requests answered with one table: the first table of ReturnData, after Send has
    /// checked the call succeeded.
    /// </summary>
    private static DataTable Rows(Action<CommandSet> send)
    {
        return Send(send).ReturnData.Tables[0];
    }

    /// <summary>
    /// Walks one work order through its life: the master file and process it refers to, header
    /// save, searches, the three material lists, a process step, production and signage reads, then
    /// deletion of the step and the order.
    /// </summary>
    [Fact]
    public void WorkOrder_HeaderMaterialLinesStepsSearchAndDelete()
    {
        MasterFileArgs master = new MasterFileArgs { m_sMasterFileNo = "MF" + Stamp, m_nMouldCarvityA = 2, m_nMouldCarvityB = 3 };
        Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.MasterFile, master));
        // The master file's ID is not taken from the NewData reply. The row is found by its
        // Stamp-tagged number under menu 002001, and its 序號 column is read as the ID.
        int masterId = Convert.ToInt32(Rows(c => c.Web_GetData(Hwnd, emMainOperationFunction.MasterFile, emCompressType.None, "mf.MasterFileNo='MF" + Stamp + "'", "002001")).Rows[0]["序號"]);
        Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.WorkProcess, new WorkProcessArgs { m_sProcessName = "P" + Stamp }));
        // The process list is fetched with no condition, and the new process is picked out
        // client-side by name. [0] throws if the save added nothing.
        DataRow process = Rows(c => c.Web_GetData(Hwnd, emMainOperationFunction.WorkProcess, emCompressType.None, "", "")).Select("名稱='P" + Stamp + "'")[0];

        // FrmWorkOrderEdit's header save (type A, nulls for the empty boxes)
        WorkOrderArgs order = new WorkOrderArgs
        {
            m_sWorkOrderNo = "WO" + Stamp, m_nWorkOrderType = 1, m_dtWorkOrderDate = DateTime.Today, m_nMasterFileID = masterId,
            m_sCustomerNo = "C" + Stamp, m_sCustomerOrderNo = "CO" + Stamp, m_dOrderQuantity = 1000, m_nOrderQuantityUnitID = 12,
            m_dLabelWidth = 50, m_nWidthUnitID = 1, m_dLabelHeight = 30, m_nHeightUnitID = 4, m_sMaterialID = "M1", m_sSpotPosition = "",
            m_bIsSpotInventoryNull = true, m_bIsSpotInventoryUnitIDNull = true, m_bIsQuantityNull = true, m_bIsQuantityUnitIDNull = true,
            m_bIsMachineQuantityNull = true, m_bIsMachineQuantityUnitIDNull = true, m_nMouldCavityA = 2, m_nMouldCavityB = 3,
            m_bIsExpectedTimeNull = true, m_sRemarks = ""
        };
        // The ID the server gave the order comes back in the reply, cast to WorkOrderArgs; every
        // later call in this test is keyed on it.
        int id = ((WorkOrderArgs)Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.WorkOrderManager, order))).m_nID;
        Assert.True(id > 0);

        // FrmWorkOrder's search fields, one at a time
        foreach (string cond in new[] { "wo.WorkOrderNo='WO" + Stamp + "'", "wo.CustomerNo='C" + Stamp + "'", "wo.CustomerOrderNo='CO" + Stamp + "'",
            "wo.WorkOrderDate>=CONVERT(datetime, '" + DateTime.Today.ToString("yyyy-MM-dd") + "', 120)" })
        {
            // This is the paged overload (page 1, 100 rows). Contains passes as long as this order
            // is among the returned rows, so other orders that match the same condition do not
            // matter.
            Assert.Contains(Rows(c => c.Web_GetData(Hwnd, emMainOperationFunction.WorkOrderManager, emCompressType.None, cond, 1, 100, "002001")).Select(),
                r => Convert.ToInt32(r["序號"]) == id);
        }

        // material lines: append (1), update (3), delete (2)
        Send(c => c.Web_PcSaveWorkOrderMaterialCut(Hwnd, new MaterialCutArgs { m_nFlag = 1, m_nWorkOrderID = id, m_sMaterialID = "R1", m_sMaterialName = "Raw", m_dMaterialWidth = 100, m_nMaterialWidthUnitID = 1, m_dMaterialHeight = 500, m_nMaterialHeightUnitID = 4, m_dLabelWidth = 50, m_nLabelWidthUnitID = 1, m_dLabelHeight = 500, m_nLabelHeightUnitID = 4, m_dQuantity = 2, m_nQuantityUnitID = 13, m_sPmcRemarks = "" }));
        Send(c => c.Web_PcSaveWorkOrderMaterialOut(Hwnd, new MaterialOutArgs { m_nFlag = 1, m_nWorkOrderID = id, m_sMaterialID = "O1", m_sMaterialName = "Out", m_dLabelWidth = 50, m_nLabelWidthUnitID = 1, m_dLabelHeight = 30, m_nLabelHeightID = 4, m_dQuantity = 3, m_nQuantityUnitID = 13, m_sPmcPosition = "A1", m_sPmcRemarks = "" }));
        MaterialPlanArgs plan = new MaterialPlanArgs { m_nFlag = 1, m_nWorkOrderID = id, m_sMaterialID = "PL1", m_sMaterialName = "Plan", m_dMaterialWidth = 50, m_nMaterialWidthUnitID = 1, m_dMaterialHeight = 30, m_nMaterialHeightUnitID = 4, m_sPmcRemarks = "" };
        Send(c => c.Web_PcSaveWorkOrderMaterialPlan(Hwnd, plan));
        Assert.Equal("R1", Rows(c => c.Web_PcGetWorkOrderMaterialCut(Hwnd, id)).Rows[0]["原料編碼"]);
        Assert.Equal("A1", Rows(c => c.Web_PcGetWorkOrderMaterialOut(Hwnd, id)).Rows[0]["指示位置"]);
        // The plan row's ID is read back so the update and delete that follow can address it. The
        // cast to int expects the column to arrive as an int.
        plan.m_nID = (int)Rows(c => c.Web_PcGetWorkOrderMaterialPlan(Hwnd, id)).Rows[0]["序號"];
        // Flag 3 updates the row named by m_nID, here renaming it; the read-back must show the new
        // name.
        plan.m_nFlag = 3;
        plan.m_sMaterialName = "Plan2";
        Send(c => c.Web_PcSaveWorkOrderMaterialPlan(Hwnd, plan));
        Assert.Equal("Plan2", Rows(c => c.Web_PcGetWorkOrderMaterialPlan(Hwnd, id)).Rows[0]["物料名稱"]);
        // Flag 2 deletes the same row, after which the order's plan list must be empty.
        plan.m_nFlag = 2;
        Send(c => c.Web_PcSaveWorkOrderMaterialPlan(Hwnd, plan));
        Assert.Empty(Rows(c => c.Web_PcGetWorkOrderMaterialPlan(Hwnd, id)).Rows);

        // FrmWorkOrderProcessEdit: next serial, save step 1, load it back
        Assert.Equal(1, ((WorkOrderProcessArgs)Send(c => c.Web_GetWorkOrderMaxSerial(Hwnd, id))).m_nProcessSerial);
        // ValueString1 carries the chosen process IDs as a comma-terminated list, here one ID
        // followed by a comma; ValueString2 is sent empty.
        Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.WorkOrderProcess, new WorkOrderProcessArgs { m_nWorkOrderID = id, m_nProcessSerial = 1, ValueString1 = process["序號"] + ",", ValueString2 = "" }));
        // The step reads back with ProcessName, so the saved ID has to join to the process made
        // above.
        Assert.Equal("P" + Stamp, Rows(c => c.Web_GetWorkOrderProcess(Hwnd, id)).Rows[0]["ProcessName"]);

        // a packing with only its remainder and a passed FQC without its whole quantity, as the handheld sends empty boxes
        using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1,1433;Initial Catalog=MES;User ID=sa;Password=RenriRo.MES"))
        {
            connection.Open();
            // Only WorkOrderID, RemainderQty and, for FQC, the unit and Qualified=1 are set. Every
            // other column is left to its default, which the production and signage reads below
            // must cope with.
            SqlCommand insert = new SqlCommand("INSERT INTO Packing(WorkOrderID,RemainderQty) VALUES(@wo,5); INSERT INTO FQC(WorkOrderID,FqcMultipleQtyUnitID,Qualified) VALUES(@wo,12,1)", connection);
            insert.Parameters.AddWithValue("@wo", id);
            insert.ExecuteNonQuery();
        }

        // FrmWorkOrder's production tabs, then the signage lists the order
        Assert.Equal(9, Send(c => c.Web_GetWorkOrderProduction(Hwnd, id.ToString())).ReturnData.Tables.Count);
        // The signage row is matched through its Master column to the master file number, which
        // links it to this order.
        Assert.Contains(Send(c => c.Web_GetSignage(Hwnd)).ReturnData.Tables["Signage"].Select(), r => r["Master"].ToString() == "MF" + Stamp);

        // The step is removed by order ID and serial 1 before the order itself. Each delete is
        // then confirmed by reading back an empty list.
        Send(c => c.Web_DeleteWorkOrderProcess(Hwnd, id, 1));
        Assert.Empty(Rows(c => c.Web_GetWorkOrderProcess(Hwnd, id)).Rows);
        Send(c => c.Web_DeleteData(Hwnd, emMainOperationFunction.WorkOrderManager, new WorkOrderArgs { m_nID = id }));
        Assert.Empty(Rows(c => c.Web_GetData(Hwnd, emMainOperationFunction.WorkOrderManager, emCompressType.None, "wo.ID=" + id, "002001")).Rows);
    }

    [Fact]
    public void MachineHaltsAndDeliveryOrders_ListAndDelete()
    {
        // Only the column sets are checked. With an empty condition under menu codes 002002 and
        // 003001, whatever rows exist do not affect the result.
        Assert.True(Rows(c => c.Web_GetData(Hwnd, emMainOperationFunction.MachineHalt, emCompressType.None, "", "002002")).Columns.Contains("停機原因"));
        Assert.True(Rows(c => c.Web_GetData(Hwnd, emMainOperationFunction.DeliveryOrderManager, emCompressType.None, "", "003001")).Columns.Contains("訂貨單號"));
        // Order "0" is passed here and only columns are checked, so any rows it may have do not
        // matter.
        Assert.True(Rows(c => c.Web_GetDeliveryDetails(Hwnd, "0")).Columns.Contains("收貨人"));
        Assert.True(Rows(c => c.Web_PcGetDeliveryReport(Hwnd, "0")).Columns.Contains("DeliveryYear"));

        // a delivery of a work order as the handheld records it, deleted as FrmDeliveryOrder deletes its selected details row
        string id;
        using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1,1433;Initial Catalog=MES;User ID=sa;Password=RenriRo.MES"))
        {
            connection.Open();
            // WorkOrderID is Stamp as a number rather than a work order this test made.
            // Web_GetDeliveryDetails(Stamp) below is therefore keyed on this run's tag.
            SqlCommand insert = new SqlCommand("INSERT INTO DeliveryBill(WorkOrderID,DeliveryNo,Receiver) VALUES(@wo,@no,'Lee')", connection);
            insert.Parameters.AddWithValue("@wo", Convert.ToInt32(Stamp));
            insert.Parameters.AddWithValue("@no", "D" + Stamp);
            insert.ExecuteNonQuery();
            // MAX(ID), read on the same connection right after the insert, is taken as the new
            // row's ID. The string serves both in the Select filter and as m_sID for the delete.
            id = new SqlCommand("SELECT MAX(ID) FROM DeliveryBill", connection).ExecuteScalar().ToString();
        }
        // Exactly one details row under this tag must carry that ID.
        Assert.Single(Rows(c => c.Web_GetDeliveryDetails(Hwnd, Stamp)).Select("序號=" + id));
        Send(c => c.Web_DeleteData(Hwnd, emMainOperationFunction.DeliveryOrderManager, new DeliveryOrderArgs { m_sID = id }));
        // After the delete, nothing is left under this tag.
        Assert.Empty(Rows(c => c.Web_GetDeliveryDetails(Hwnd, Stamp)).Rows);
    }

    [Fact]
    public void WorkOrderImport_SheetRowsAccepted()
    {
        // as FrmImporExcel (menu 002004) sends the rows it read: one table, the label template in ValueString
        DataTable rows = new DataTable();
        // One column, workorderid, and one row with an IMP-tagged value. The test checks only that
        // the server accepts the sheet, not what it stores.
        rows.Columns.Add("workorderid");
        rows.Rows.Add("IMP" + Stamp);
        DataSet ds = new DataSet();
        ds.Tables.Add(rows);
        // The import goes through Web_CustomFunc with WorkOrderManager: the sheet travels in DS
        // and the template name in ValueString.
        ArgsBase reply = Send(c => c.Web_CustomFunc(Hwnd, emMainOperationFunction.WorkOrderManager, new WorkOrderArgs { DS = ds, ValueString = "線圈標簽模板" }));
        Assert.True(reply.OperatorResult, reply.ReturnMsg);
    }

    [Fact]
    public void UpdateFile_PublishedIsListedAndDownloads()
    {
        string system = "test" + Stamp;
        byte[] content = { 1, 2, 3, 4 };
        // BeginStartUpdate opens a publishing round for the system name. The empty list from the
        // first GetFileList shows that files added during the round stay hidden until
        // BeginEndUpdate.
        Send(c => c.Web_BeginStartUpdate(Hwnd, system));
        Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.AutoUpdateManager, new FileArgs { SystemName = system, FileName = "a.dll", Dir = "APPTarget", isMain = "0", Status = "1", Photo = content }));
        using (Service service = new Service { Url = ConfigurationManager.AppSettings["WebServiceURL"] })
        {
            DataSet ds = null;
            string error = null;
            // The bool return is the success flag; on false, error holds the server's reason.
            Assert.True(service.GetFileList(system, 0, ref ds, ref error), error);
            Assert.Empty(ds.Tables[0].Rows);
            Send(c => c.Web_BeginEndUpdate(Hwnd, system));
            Assert.True(service.GetFileList(system, 0, ref ds, ref error), error);
            DataRow file = ds.Tables[0].Rows[0];
            Assert.Equal("a.dll", file["FileName"]);
            byte[] downloaded = null;
            // The FileID from the list selects the download, and the bytes must equal what was
            // uploaded.
            Assert.True(service.DownloadFile(system, Convert.ToInt32(file["FileID"]), ref downloaded, ref error), error);
            Assert.Equal(content, downloaded);
        }

        // an empty file published: the client's AutoUpdate reports it and hands nothing to Executor
        string empty = "empty" + Stamp;
        Send(c => c.Web_BeginStartUpdate(Hwnd, empty));
        Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.AutoUpdateManager, new FileArgs { SystemName = empty, FileName = empty + ".dll", Dir = "APPTarget", isMain = "0", Status = "1", Photo = new byte[0] }));
        Send(c => c.Web_BeginEndUpdate(Hwnd, empty));
        // The updater is pointed at the system whose only published file is empty. The test then
        // waits for whichever of its two events fires first.
        AutoUpdate au = new AutoUpdate { UpdateServerURL = ConfigurationManager.AppSettings["WebServiceURL"], SystemName = empty, TempPath = System.IO.Path.GetTempPath(), MainFileName = "x" };
        string message = null;
        ManualResetEvent done = new ManualResetEvent(false);
        // Both handlers set message and the event, so the wait ends on either outcome and the
        // message prefix tells the two apart.
        au.OnError += m => { message = m; done.Set(); };
        au.AfterNewFileDownloaded += () => { message = "handed on"; done.Set(); };
        au.Start();
        Assert.True(done.WaitOne(60000));
        // Stop(true) runs once the wait has ended, before the message is checked.
        au.Stop(true);
        Assert.StartsWith("下載文件出錯!", message);
    }
}
