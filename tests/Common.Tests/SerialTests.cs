/*
 * Opens a pseudo-terminal through libc and hands its slave device to SerialPortByAPI as if it were
 * a serial port. Bytes written on the master side should be raised as one event per
 * carriage-return-terminated line, tagged with the port name. Runs only where libc provides these
 * calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Common.Device;
using Xunit;

public class SerialTests
{
    [DllImport("libc")] static extern int posix_openpt(int flags);
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
    [DllImport("libc")] static extern int close(int fd);

    [Fact]
    public void LinesSplitAtCarriageReturn()
    {
        int master = posix_openpt(2 | 0x100); // O_RDWR | O_NOCTTY
        // grantpt and unlockpt must both succeed before the slave side can be opened by name.
        Assert.True(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
        string slave = Marshal.PtrToStringAnsi(ptsname(master));
        SerialPortByAPI port = new SerialPortByAPI();
        var lines = new System.Collections.Generic.List<string>();
        // The handler runs on the port's reading thread, so the list is locked on both sides.
        port.OnDataReceived += (name, line) => { lock (lines) lines.Add(name + "=" + line); };
        try
        {
            Assert.True(port.OpenPort(slave, 9600, Common.CommBase.Parity.none, 8, Common.CommBase.StopBits.one));
            byte[] data = Encoding.ASCII.GetBytes("12.5kg\r7.0");
            write(master, data, (IntPtr)data.Length);
            // The pause lets the reading thread deliver. "7.0" has no carriage return after it, so
            // it is not reported, and exactly one line is expected.
            Thread.Sleep(1000);
            lock (lines) Assert.Equal(new[] { slave + "=12.5kg" }, lines);
        }
        finally
        {
            port.ClosePort();
            close(master);
        }
    }
}
