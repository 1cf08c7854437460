/*
 * Checks that CheckLicence.IsOK returns false when the expected licence file is absent from its
 * own assembly's folder.
 */
using System.IO;
using LicenceCheckRight;
using Xunit;

public class LicenceTests
{
    [Fact]
    public void IsOK_RefusesWithoutLicenceFile()
    {
        string dir = Path.GetDirectoryName(typeof(CheckLicence).Assembly.Location);
        Assert.False(File.Exists(Path.Combine(dir, "RenriRo.dll")));
        Assert.False(CheckLicence.IsOK());
    }
}
