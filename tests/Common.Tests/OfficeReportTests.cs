/*
 * Exercises three output helpers against temporary files. A spreadsheet reader is fed a workbook
 * built with NPOI. A report-definition editor fills a minimal template with one table column, and
 * the saved XML is queried back. A label printer writes its command text to an ordinary file that
 * stands in for its port. Each test builds its own input, so none depends on another's output.
 */
using System.IO;
using System.Xml;
using Common.BarCode;
using Common.Office;
using Common.Report;
using NPOI.XSSF.UserModel;
using Xunit;

public class OfficeReportTests
{
    [Fact]
    public void Excel1ReadsWorkbookCells()
    {
        string path = Path.Combine(Path.GetTempPath(), "excel1_test.xlsx");
        XSSFWorkbook wb = new XSSFWorkbook();
        var sheet = wb.CreateSheet("工單");
        sheet.CreateRow(0).CreateCell(0).SetCellValue("workorderid");
        var row = sheet.CreateRow(1);
        row.CreateCell(0).SetCellValue("WO-001");
        row.CreateCell(2).SetCellValue(12.5);
        // The workbook is written and the stream closed before Excel1 opens the same path, so the
        // reader sees a complete file.
        using (FileStream fs = File.Create(path)) wb.Write(fs);

        Excel1 excel = new Excel1();
        try
        {
            Assert.True(excel.Open(path), excel.LastError);
            Assert.True(excel.SelectWorkSheet("工單"), excel.LastError);
            // ReadCell takes a 1-based row then column: (2, 1) is the second row's first cell,
            // which holds WO-001. The string form "2,3" reaches the numeric cell created at index
            // 2, and it comes back as text.
            Assert.Equal("WO-001", excel.ReadCell(2, 1));
            Assert.Equal("12.5", excel.ReadCell("2,3"));
            // A row that was never created reads as an empty string rather than failing.
            Assert.Equal("", excel.ReadCell(3, 1));
        }
        finally
        {
            excel.Dispose();
        }
    }

    [Fact]
    public void DynamicRdlcWritesTableColumns()
    {
        string ns = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";
        string template = Path.Combine(Path.GetTempPath(), "rdlc_template.rdlc");
        string saved = Path.Combine(Path.GetTempPath(), "rdlc_saved.rdlc");
        // The template's table has no cells, columns or fields, so every count asserted below
        // comes only from the calls that follow.
        File.WriteAllText(template, "<Report xmlns=\"" + ns + "\"><DataSets><DataSet Name=\"DS\"><Fields/></DataSet></DataSets>"
            + "<Body><ColumnSpacing>1cm</ColumnSpacing><ReportItems><Table Name=\"table1\">"
            + "<Header><TableRows><TableRow><TableCells/></TableRow></TableRows></Header>"
            + "<Details><TableRows><TableRow><TableCells/></TableRow></TableRows></Details>"
            + "<TableColumns/></Table></ReportItems></Body></Report>");
        DynamicRDLC rdlc = new DynamicRDLC { Path = template };
        Assert.True(rdlc.Load());
        rdlc.AddHeadElement(new CellStyle { Value = "工單號", Width = 3F });
        rdlc.AddDetailsElement(new CellStyle { Value = "=Fields!WorkOrderID.Value", FieldName = "WorkOrderID" });
        // A non-null return is required before the saved file is inspected.
        Assert.NotNull(rdlc.AddTableNode("table1", "DS_WorkOrder", true, saved));

        XmlDocument doc = new XmlDocument();
        doc.Load(saved);
        // The report uses a default namespace, so XPath needs a prefix mapped to it; unprefixed
        // names would match nothing.
        XmlNamespaceManager m = new XmlNamespaceManager(doc.NameTable);
        m.AddNamespace("r", ns);
        Assert.Equal("DS_WorkOrder", doc.SelectSingleNode("//r:Table/r:DataSetName", m).InnerText);
        // One head element paired with one detail element yields exactly one column.
        Assert.Equal(1, doc.SelectNodes("//r:TableColumns/r:TableColumn", m).Count);
        Assert.Equal("工單號", doc.SelectSingleNode("//r:Header//r:TableCell//r:Value", m).InnerText);
        // The detail element's FieldName also adds a matching Field to the dataset's Fields list.
        Assert.NotNull(doc.SelectSingleNode("//r:Fields/r:Field[@Name='WorkOrderID']", m));
    }

    [Fact]
    public void Zebra888LabelCopiedToPortFile()
    {
        string port = Path.Combine(Path.GetTempPath(), "zebra_port.txt");
        // Deleting first ensures the lines read back come only from this print.
        File.Delete(port);
        Printer printer = new Printer { PortName = port };
        PrintData data = new PrintData { Data = "WO-001", BarCodeCoordinat = new System.Drawing.Point(10, 20) };
        Assert.True(printer.AddPrintData(data));
        Assert.True(printer.Print(PrintBarTypeForZebra888.Code128), printer.ErrorMsg);
        string[] lines = File.ReadAllLines(port);
        Assert.Equal("N", lines[0]);
        // The barcode line carries the coordinates 10,20 from BarCodeCoordinat, then the data in
        // quotes.
        Assert.StartsWith("B10,20,0,1,3,8,10,N,\"WO-001\"", lines[1]);
        Assert.Equal("P1", lines[lines.Length - 1]);
    }
}
