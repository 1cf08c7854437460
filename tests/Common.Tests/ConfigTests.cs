using System;
using Common.Xml;
using Xunit;

public class ConfigTests
{
    [Fact]
    public void AppSettingReadAndWritten()
    {
        // Mono's ConfigurationManager.RefreshSection does nothing, so a changed value is read back
        // from the file, not through the cached AppSettings.
        string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        Assert.Equal(Config.GetExeUserConfig(file, "SocketPort"), Config.GetKeyValue("SocketPort"));
        string value = DateTime.Now.Ticks.ToString();
        Assert.True(Config.SetKeyValue("SocketPort", value));
        Assert.Equal(value, Config.GetExeUserConfig(file, "SocketPort"));
        // A key the file does not hold reads as null, and setting it adds it.
        Assert.Null(Config.GetKeyValue("Added" + value));
        Assert.True(Config.SetKeyValue("Added" + value, value));
        Assert.Equal(value, Config.GetExeUserConfig(file, "Added" + value));
    }
}
