/*
 * Round-trips a generated DataSet through DataFormatter's two compressed forms and its plain XML
 * form, and checks the row count and a sample value after each trip. A separate test pins the MD5
 * string helper's output for a fixed password.
 */
using System.Data;
using Common.Data.Encrypt;
using Common.DataBase;
using Xunit;

public class DataFormatterTests
{
    /// <summary>
    /// Builds table "T" with n rows, where row i holds ID i and Name "名稱"+i.
    /// </summary>
    static DataSet Rows(int n)
    {
        DataSet ds = new DataSet("Data");
        DataTable t = ds.Tables.Add("T");
        t.Columns.Add("ID", typeof(int));
        t.Columns.Add("Name", typeof(string));
        for (int i = 0; i < n; i++) t.Rows.Add(i, "名稱" + i);
        return ds;
    }

    [Fact]
    public void SharpZipLibRoundTrip()
    {
        DataSet ds = DataFormatter.RetrieveDataSetForZip(DataFormatter.GetBinaryFormatDataForZip(Rows(200)));
        Assert.Equal(200, ds.Tables["T"].Rows.Count);
        Assert.Equal("名稱199", ds.Tables["T"].Rows[199]["Name"]);
    }

    [Fact]
    public void ZLibRoundTrip()
    {
        int len = 0;
        byte[] b = DataFormatter.Serialize(Rows(200), ref len);
        Assert.Equal(0x78, b[0]); // zlib header (RFC 1950)
        DataSet ds = DataFormatter.Deserialize(b);
        Assert.Equal(200, ds.Tables["T"].Rows.Count);
        Assert.Equal("名稱7", ds.Tables["T"].Rows[7]["Name"]);
    }

    [Fact]
    public void PlainXmlReadWhenNotZLib()
    {
        // The Serialize overload without len returns a MemoryStream of uncompressed XML, which
        // Deserialize must still read even though it carries no zlib header.
        byte[] xml = ((System.IO.MemoryStream)DataFormatter.Serialize(Rows(3))).ToArray();
        Assert.Equal(3, DataFormatter.Deserialize(xml).Tables["T"].Rows.Count);
    }

    [Fact]
    public void Md5PasswordHash()
    {
        Assert.Equal("77804d2ba1922c33", MD5.MD5EncryptString("888888"));
    }
}
