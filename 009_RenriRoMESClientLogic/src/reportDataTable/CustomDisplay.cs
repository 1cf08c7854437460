/*
 * Keeps a form's field layout (name, width, index) in the one table of a DataSet named
 * CustomDisplay. Load remembers the path, empties the table and reads the XML only if that file
 * exists. Save writes back to the remembered path with the schema, and does nothing until Load has
 * been called.
 */
using System.Data;
using System.IO;

namespace RenriRo.MES.Client.Logic.reportDataTable
{
    /// <summary>
    /// 窗體的字段定制（顯示哪些字段、寬度、順序），每個窗體存一個 XML 檔。
    /// </summary>
    public class CustomDisplay : DataSet
    {
        public CustomDisplayDataTable dtCustomDisplay = new CustomDisplayDataTable();

        public CustomDisplay()
        {
            DataSetName = "CustomDisplay";
            Tables.Add(dtCustomDisplay);
        }

        public class CustomDisplayDataTable : DataTable
        {
            private string FFileName;

            public CustomDisplayDataTable() : base("dtCustomDisplay")
            {
                Columns.Add("FieldName", typeof(string));
                Columns.Add("Width", typeof(int));
                Columns.Add("Index", typeof(int));
            }

            public void NewField(string FieldName, int Width, int Index)
            {
                Rows.Add(FieldName, Width, Index);
            }

            public void Load(string FileName)
            {
                FFileName = FileName;
                // The table is emptied first because ReadXml adds to the rows already present, so
                // loading again would otherwise repeat every field.
                Clear();
                if (File.Exists(FileName)) ReadXml(FileName);
            }

            public void Save()
            {
                if (FFileName != null) WriteXml(FFileName, XmlWriteMode.WriteSchema);
            }
        }
    }
}
