namespace CECommon.Controls
{
    /// <summary>
    /// The coredll GDI calls used by GradientButton; on this platform they go to the stand-in in
    /// stubs/Coredll, which draws them with System.Drawing.
    /// </summary>
    public class Win32 : Coredll.Gdi { }
}
