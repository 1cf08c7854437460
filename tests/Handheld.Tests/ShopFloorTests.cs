/*
 * Drives each handheld shop-floor step through CommandSet against a running server, with direct
 * SQL access for seeding and checks. Sql seeds rows and reads values with positional parameters.
 * NewWorkOrder inserts a fresh open work order with a unique number. Call sends one request and
 * blocks until its reply. Ok, Lists and Row assert success and pick rows from the first returned
 * table. A test usually lists open orders, loads one by number, saves through an args object whose
 * m_nFlag picks the action, and reads the result back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer.WebService;
using Xunit;

// The shop-floor steps (menu 800001-800014) through 012 CommandSet against the running server:
// list the open work orders, load one, save a record, read it back. The work order and the rows
// the desktop would plan (material out/cut, production) are seeded by SQL INSERTs.
public class ShopFloorTests
{
    /// <summary>
    /// Used only for seeding and direct checks; the handheld calls reach the database through the
    /// server.
    /// </summary>
    private const string Conn = "Data Source=127.0.0.1,1433;Initial Catalog=MES;User ID=sa;Password=RenriRo.MES";

    private static object Sql(string sql, params object[] values)
    {
        using (SqlConnection conn = new SqlConnection(Conn))
        using (SqlCommand cmd = new SqlCommand(sql, conn))
        {
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            conn.Open();
            return cmd.ExecuteScalar();
        }
    }

    /// <summary>A new open production work order (admin logged in as the operator); returns its ID.</summary>
    private static int NewWorkOrder(out string no)
    {
        // Manager.m_mySelfStatus is static, so this operator holds for every later call in the
        // process. The confirm step's expected admin comes from here.
        Manager.m_mySelfStatus.UserID = "1";
        Manager.m_mySelfStatus.UserCard = "admin";
        // Ticks make the number unique per run, so Lists finds exactly one match.
        no = "HT" + DateTime.Now.Ticks;
        // The ID is chosen here because the INSERT supplies it explicitly: if the highest ID is
        // 40, the new order gets 41.
        int id = Convert.ToInt32(Sql("SELECT ISNULL(MAX(ID),0)+1 FROM WorkOrder"));
        // Type 1, not finished, with cavities 2 and 3; the production load later reads
        // MouldCavityA back as 2.
        Sql("INSERT INTO WorkOrder(ID, WorkOrderNo, WorkOrderType, WorkOrderDate, Finished, MouldCavityA, MouldCavityB) VALUES(@p0, @p1, 1, @p2, 0, 2, 3)", id, no, DateTime.Now);
        return id;
    }

    /// <summary>Sends one request through 012 CommandSet and waits for its reply.</summary>
    private static ArgsBase Call(Action<CommandSet, IntPtr> send)
    {
        CommandSet cmdSet = new CommandSet();
        ArgsBase reply = null;
        ManualResetEvent done = new ManualResetEvent(false);
        // Either event releases the wait. After an exception, reply stays null and the NotNull
        // check below fails.
        cmdSet.dgWebServiceResult += delegate(ArgsBase args) { reply = args; done.Set(); };
        cmdSet.OnWebServiceException += delegate(string msg) { done.Set(); };
        try
        {
            Assert.True(cmdSet.OpenWebService());
            send(cmdSet, new IntPtr(7));
            // The 60-second limit bounds each call; Dispose in finally runs even on a timeout.
            Assert.True(done.WaitOne(60000));
        }
        finally
        {
            cmdSet.Dispose();
        }
        Assert.NotNull(reply);
        return reply;
    }

    private static ArgsBase Ok(ArgsBase reply)
    {
        // ReturnMsg becomes the assertion message, so a server refusal shows its reason.
        Assert.True(reply.OperatorResult, reply.ReturnMsg);
        return reply;
    }

    private static bool Lists(ArgsBase reply, string no)
    {
        // The number is quoted straight into the filter; NewWorkOrder builds it from letters and
        // digits only, so no escaping is needed.
        return Ok(reply).ReturnData.Tables[0].Select("WorkOrderNo='" + no + "'").Length == 1;
    }

    private static DataRow Row(ArgsBase reply, int nID)
    {
        // 序號 holds the record ID. Indexing [0] throws when the ID is absent, which fails the test.
        return Ok(reply).ReturnData.Tables[0].Select("序號=" + nID)[0];
    }

    [Fact]
    public void MaterialOut_IssueThenConfirm()
    {
        string no;
        int wo = NewWorkOrder(out no);
        // This is the planned issue row the desktop would create; its ID is read back afterwards
        // because the table assigns it.
        Sql("INSERT INTO MaterialOut(WorkOrderID, MaterialID, MaterialName, Quantity, PmcPosition) VALUES(@p0, 'M1', 'Paper', 5, 'A1')", wo);
        int id = Convert.ToInt32(Sql("SELECT MAX(ID) FROM MaterialOut WHERE WorkOrderID=@p0", wo));
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetMaterialOutWorkOrder(h)), no));
        // Records actual position B2, which the load below must show in the 實際位置 column.
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderMaterialOut(h, id.ToString(), "B2", "moved")));
        Assert.Equal("B2", Row(Call((c, h) => c.Web_PdaGetWorkOrderMaterialOut(h, no)), id)["實際位置"]);

        // After the issue, the same work order is expected in the confirm list.
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetMaterialOutConfirmWorkOrder(h)), no));
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderMaterialOutConfirm(h, id.ToString(), "got it")));
        DataRow row = Row(Call((c, h) => c.Web_PdaGetWorkOrderMaterialOutConfirm(h, no)), id);
        // The receiver recorded is the card set in NewWorkOrder.
        Assert.Equal("admin", row["生產收料"]);
        Assert.Equal("got it", row["生產Remarks"]);
    }

    [Fact]
    public void MaterialCut_RecordsTimes()
    {
        string no;
        int wo = NewWorkOrder(out no);
        Sql("INSERT INTO MaterialCut(WorkOrderID, MaterialID, Quantity, IsBack) VALUES(@p0, 'M1', 3, 0)", wo);
        int id = Convert.ToInt32(Sql("SELECT MAX(ID) FROM MaterialCut WHERE WorkOrderID=@p0", wo));
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetMaterialCutWorkOrder(h)), no));
        // Only the end time and the remarks are asserted; 9:30 must come back as an equal
        // DateTime.
        MaterialCutArgs args = new MaterialCutArgs { m_nID = id, m_dtStartTime = new DateTime(2026, 1, 2, 8, 0, 0), m_dtEndTime = new DateTime(2026, 1, 2, 9, 30, 0), m_sCutRemarks = "cut" };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderMaterialCut(h, args)));
        DataRow row = Row(Call((c, h) => c.Web_PdaGetWorkOrderMaterialCut(h, no)), id);
        Assert.Equal(new DateTime(2026, 1, 2, 9, 30, 0), row["完成時間"]);
        Assert.Equal("cut", row["分切Remarks"]);
    }

    [Fact]
    public void MaterialBack_AppendUpdateThenQCAndStockConfirm()
    {
        string no;
        NewWorkOrder(out no);
        // Loading by number returns the work order ID in ValueString even before any back-material
        // row exists; that ID feeds the add below.
        ArgsBase order = Ok(Call((c, h) => c.Web_PdaGetWorkOrderMaterialBack(h, no)));
        MaterialBackArgs args = new MaterialBackArgs { m_nFlag = 1, m_nWorkOrderID = Convert.ToInt32(order.ValueString), m_nBackType = 1, m_sMaterialID = "M9", m_sMaterialName = "Film", m_dLabelWidth = 10, m_nLabelWidthUnitID = 1, m_dLabelHeight = 20, m_nLabelHeightUnitID = 4, m_dQuantity = 2.5m, m_nQuantityUnitID = 13, m_sProductRemarks = "back" };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderMaterialBack(h, args)));
        DataTable rows = Ok(Call((c, h) => c.Web_PdaGetWorkOrderMaterialBack(h, no))).ReturnData.Tables[0];
        Assert.Equal(1, rows.Rows.Count);
        int id = Convert.ToInt32(rows.Rows[0]["序號"]);
        // Flag 2 updates row id. Type 2 must read back as 剩料, where the add used type 1.
        args = new MaterialBackArgs { m_nFlag = 2, m_nID = id, m_nBackType = 2, m_sMaterialID = "M9", m_sMaterialName = "Film", m_dQuantity = 3, m_nQuantityUnitID = 13 };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderMaterialBack(h, args)));
        Assert.Equal("剩料", Row(Call((c, h) => c.Web_PdaGetWorkOrderMaterialBack(h, no)), id)["類型"]);

        Assert.True(Lists(Call((c, h) => c.Web_PdaGetMaterialBackQCWorkOrder(h)), no));
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderMaterialBackQC(h, id.ToString(), "qc ok")));
        Assert.Equal("qc ok", Row(Call((c, h) => c.Web_PdaGetWorkOrderMaterialBackQC(h, no)), id)["QCRemarks"]);
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetMaterialBackInWorkOrder(h)), no));
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderMaterialBackIn(h, id.ToString(), "in stock")));
        Assert.Equal("in stock", Row(Call((c, h) => c.Web_PdaGetWorkOrderMaterialBackIn(h, no)), id)["庫房Remarks"]);
        // confirmed by QC: no longer deleted
        args = new MaterialBackArgs { m_nFlag = 3, m_nID = id };
        // Call is used without Ok because a refused result is the expected outcome here.
        Assert.False(Call((c, h) => c.Web_PdaSaveWorkOrderMaterialBack(h, args)).OperatorResult);
    }

    [Fact]
    public void Production_AppendQCThenFinish()
    {
        string no;
        int wo = NewWorkOrder(out no);
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetProductionWorkOrder(h)), no));
        // The null flags make this first row store no end time and no remarks.
        ProductionArgs args = new ProductionArgs { m_nFlag = 1, m_nWorkOrderID = wo, m_nSerial = 1, m_dtSetupTime = DateTime.Now, m_dtStartTime = DateTime.Now, m_bCutted = false, m_bIsEndTimeNull = true, m_nFinished = 0, m_bIsProductionRemarksNull = true };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderProduction(h, args)));
        ArgsBase load = Ok(Call((c, h) => c.Web_PdaGetWorkOrderProduction(h, no)));
        Assert.Equal(1, load.ReturnData.Tables["Production"].Rows.Count);
        // The load also returns a MouldCavity table carrying the seeded cavity A of 2.
        Assert.Equal(2, Convert.ToInt32(load.ReturnData.Tables["MouldCavity"].Rows[0]["MouldCavityA"]));
        int id = Convert.ToInt32(load.ReturnData.Tables["Production"].Rows[0]["序號"]);

        Assert.True(Lists(Call((c, h) => c.Web_PdaGetQCConfirmWorkOrder(h)), no));
        // No flag is set, because the QC save uses only the ID and the inspection fields.
        // m_nQualified 1 reads back as 合格.
        args = new ProductionArgs { m_nID = id, m_dSimpleQty = 5, m_nSimpleQtyUnitID = 11, m_nQualified = 1, m_dtInspectStartTime = DateTime.Now, m_dtInspectEndTime = DateTime.Now, m_sInspectRemarks = "first piece ok" };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderQCConfirm(h, args)));
        Assert.Equal("合格", Row(Call((c, h) => c.Web_PdaGetWorkOrderQCConfirm(h, no)), id)["檢驗結果"]);

        // Flag 4 closes the row with counts and Finished 1; this is checked directly in the
        // database rather than through a load.
        args = new ProductionArgs { m_nFlag = 4, m_nID = id, m_dtEndTime = DateTime.Now, m_nCountType = 1, m_dCountQuantity = 7, m_nCountQuantityUnitID = 12, m_dProductQuantity = 7, m_nProductQuantityUnitID = 12, m_nFinished = 1, m_sProductionRemarks = "done" };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderProduction(h, args)));
        Assert.Equal(1, Convert.ToInt32(Sql("SELECT Finished FROM Production WHERE ID=@p0", id)));
    }

    [Fact]
    public void SeparateGoods_AppendUpdateDelete()
    {
        string no;
        NewWorkOrder(out no);
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetSeparateGoodsWorkOrder(h)), no));
        // ValueString carries the work order ID needed to add a row.
        int wo = Convert.ToInt32(Ok(Call((c, h) => c.Web_PdaGetWorkOrderSeparateGoods(h, no))).ValueString);
        SeparateGoodsArgs args = new SeparateGoodsArgs { m_nFlag = 1, m_nWorkOrderID = wo, m_dtStartTime = new DateTime(2026, 3, 4, 10, 0, 0), m_dtEndTime = new DateTime(2026, 3, 4, 11, 0, 0), m_dQuantity = 12.5m, m_nQuantityUnitID = 12, m_sRemarks = "sep" };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderSeparateGoods(h, args)));
        DataTable rows = Ok(Call((c, h) => c.Web_PdaGetWorkOrderSeparateGoods(h, no))).ReturnData.Tables[0];
        Assert.Equal(12.5m, Convert.ToDecimal(rows.Rows[0]["分貨數量"]));
        Assert.Equal(new DateTime(2026, 3, 4, 10, 0, 0), rows.Rows[0]["開始時間"]);
        // The same args object is reused: setting the flag and ID turns the add into an update of
        // that row, and then into a delete.
        args.m_nFlag = 2;
        args.m_nID = Convert.ToInt32(rows.Rows[0]["序號"]);
        args.m_dQuantity = 20;
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderSeparateGoods(h, args)));
        Assert.Equal(20m, Convert.ToDecimal(Row(Call((c, h) => c.Web_PdaGetWorkOrderSeparateGoods(h, no)), args.m_nID)["分貨數量"]));
        args.m_nFlag = 3;
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderSeparateGoods(h, args)));
        // After flag 3 the load returns no rows for this work order.
        Assert.Equal(0, Ok(Call((c, h) => c.Web_PdaGetWorkOrderSeparateGoods(h, no))).ReturnData.Tables[0].Rows.Count);
    }

    [Fact]
    public void FQC_AppendReadBack()
    {
        string no;
        NewWorkOrder(out no);
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetFQCWorkOrder(h)), no));
        int wo = Convert.ToInt32(Ok(Call((c, h) => c.Web_PdaGetWorkOrderFQC(h, no))).ValueString);
        // Each optional quantity has its own null flag; true leaves that column empty.
        // m_bQualified true reads back as 合格.
        FQCArgs args = new FQCArgs { m_nFlag = 1, m_nWorkOrderID = wo, m_dtStartTime = DateTime.Now, m_dtEndTime = DateTime.Now, m_dFqcMultipleQty = 100, m_nFqcMultipleQtyUnitID = 12, m_bIsFqcRemainderQtyNull = true, m_bIsFqcRemainderQtyUnitIDNull = true, m_bIsOutQtyNull = true, m_bIsOutQtyUnitIDNull = true, m_bIsRemainderQtyNull = true, m_bIsRemainderQtyUnitIDNull = true, m_sBackMaterialPosition = "R1", m_bQualified = true, m_sRemarks = "fqc" };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderFQC(h, args)));
        DataRow row = Ok(Call((c, h) => c.Web_PdaGetWorkOrderFQC(h, no))).ReturnData.Tables[0].Rows[0];
        Assert.Equal("合格", row["結果"]);
        Assert.Equal("R1", row["回料區位置"]);
    }

    [Fact]
    public void StockGoods_SaveThenDelete()
    {
        string no;
        NewWorkOrder(out no);
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetStockGoodsWorkOrder(h)), no));
        int wo = Convert.ToInt32(Ok(Call((c, h) => c.Web_PdaGetWorkOrderStockGoods(h, no))).ValueString);
        StockGoodsArgs args = new StockGoodsArgs { m_nFlag = 1, m_nWorkOrderID = wo, m_dStockQty = 30, m_nStockQtyUnitID = 12, m_sStockPosition = "S3", m_sRemarks = "stock" };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderStockGoods(h, args)));
        DataRow row = Ok(Call((c, h) => c.Web_PdaGetWorkOrderStockGoods(h, no))).ReturnData.Tables[0].Rows[0];
        Assert.Equal("S3", row["位置"]);
        // A delete needs only the flag and the ID.
        args = new StockGoodsArgs { m_nFlag = 3, m_nID = Convert.ToInt32(row["序號"]) };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderStockGoods(h, args)));
        Assert.Equal(0, Ok(Call((c, h) => c.Web_PdaGetWorkOrderStockGoods(h, no))).ReturnData.Tables[0].Rows.Count);
    }

    [Fact]
    public void Packing_AppendReadBack()
    {
        string no;
        NewWorkOrder(out no);
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetPackingWorkOrder(h)), no));
        int wo = Convert.ToInt32(Ok(Call((c, h) => c.Web_PdaGetWorkOrderPacking(h, no))).ValueString);
        PackingArgs args = new PackingArgs { m_nFlag = 1, m_nWorkOrderID = wo, m_dtStartTime = DateTime.Now, m_dtEndTime = DateTime.Now, m_dMultipleQty = 40, m_nMultipleQtyUnitID = 12, m_bIsRemainderQtyNull = true, m_bIsRemainderQtyUnitIDNull = true, m_bIsFqcIDNull = true, m_sRemarks = "pack" };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderPacking(h, args)));
        DataRow row = Ok(Call((c, h) => c.Web_PdaGetWorkOrderPacking(h, no))).ReturnData.Tables[0].Rows[0];
        Assert.Equal(40m, Convert.ToDecimal(row["整數數量"]));
        Assert.Equal("pack", row["Remarks"]);
    }

    [Fact]
    public void MachineHalt_AppendThenEnd()
    {
        string no;
        int wo = NewWorkOrder(out no);
        // The guarded inserts let the test rerun without key clashes; Press 1 comes back in the 機臺
        // column.
        Sql("IF NOT EXISTS(SELECT ID FROM Machines WHERE ID=901) INSERT INTO Machines(ID, MachineName) VALUES(901, 'Press 1')");
        Sql("IF NOT EXISTS(SELECT ID FROM HaltReason WHERE ID=901) INSERT INTO HaltReason(ID, HaltReason) VALUES(901, 'Jam')");
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetMachineHaltWorkOrder(h)), no));
        // The remarks include the work order number, so the row can be picked out even if other
        // halts are returned.
        MachineHaltArgs args = new MachineHaltArgs { m_nFlag = 1, m_nWorkOrderID = wo, m_nMachineID = 901, m_nHaltReasonID = 901, m_dtStartTime = DateTime.Now, m_bIsEndTimeNull = true, m_sRemarks = "halt " + no };
        Ok(Call((c, h) => c.Web_PdaSaveMachineHalt(h, args)));
        DataRow row = Ok(Call((c, h) => c.Web_PdaGetWorkOrderMachineHalt(h, no))).ReturnData.Tables[0].Select("Remarks='halt " + no + "'")[0];
        Assert.Equal("Press 1", row["機臺"]);
        args.m_nFlag = 2;
        args.m_nID = Convert.ToInt32(row["序號"]);
        // Clearing the null flag and giving an end time closes the halt; EndTime is then read
        // directly from the database.
        args.m_bIsEndTimeNull = false;
        args.m_dtEndTime = DateTime.Now;
        Ok(Call((c, h) => c.Web_PdaSaveMachineHalt(h, args)));
        Assert.NotEqual(DBNull.Value, Sql("SELECT EndTime FROM MachineHalt WHERE ID=@p0", args.m_nID));
    }

    [Fact]
    public void DeliveryBill_AppendNumbersTheBill()
    {
        string no;
        NewWorkOrder(out no);
        Assert.True(Lists(Call((c, h) => c.Web_PdaGetDeliveryBillWorkOrder(h)), no));
        int wo = Convert.ToInt32(Ok(Call((c, h) => c.Web_PdaGetWorkOrderDeliveryBill(h, no))).ValueString);
        // Cartons are sent with unit ID 21, and the read-back expects 箱 in that unit column.
        DeliveryBillArgs args = new DeliveryBillArgs { m_nFlag = 1, m_nWorkOrderID = wo, m_dtDeliveryDate = DateTime.Today, m_dMultipleQty = 500, m_nMultipleQtyUnitID = 12, m_bIsRemainderQtyNull = true, m_bIsRemainderQtyUnitIDNull = true, m_bIsMultiplePerCartonNull = true, m_bIsMultiplePerCartonUnitIDNull = true, m_dMultipleCartons = 2, m_nMultipleCartonsUnitID = 21, m_bIsRemainderPerCartonNull = true, m_bIsRemainderPerCartonUnitIDNull = true, m_bIsRemainderCartonsNull = true, m_bIsRemainderCartonsUnitIDNull = true, m_sReceiver = "Lee", m_sRemarks = "deliver" };
        Ok(Call((c, h) => c.Web_PdaSaveWorkOrderDeliveryBill(h, args)));
        DataRow row = Ok(Call((c, h) => c.Web_PdaGetWorkOrderDeliveryBill(h, no))).ReturnData.Tables[0].Rows[0];
        Assert.Equal("Lee", row["收貨人"]);
        Assert.Equal("箱", row["整數箱數量單位"]); // the carton unit FrmDeliveryBill sends
        // The server numbers the bill: one capital letter then four digits, such as A0001.
        Assert.Matches("^[A-Z][0-9]{4}$", row["單號"].ToString());
    }
}
