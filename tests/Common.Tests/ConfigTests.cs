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
    }
}
