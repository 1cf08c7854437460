using System.Windows.Forms;

using PT.Barcode;
using RenriRo.MES.Handheld.CE_Common;
using RenriRo.MES.Handheld.Logic;
using System.Web.Services.Protocols;
using System.Web.Services;

namespace RenriRo.MES.Handheld
{
    /// <summary>
    /// Receives the raw scanned text only; Delegate_OnScanData also passes the code kind and a
    /// window handle.
    /// </summary>
    public delegate void delegate_OnScand(string Data);//扫描回调
    public delegate void delegate_OnError(string ErrDescrition);//信息提示回调
    /// <summary>
    /// 出货库 类型
    /// </summary>
    public enum emBarcodeType
    {
        /// <summary>
        /// Zero is the default for an unset field, so an unassigned barcode type reads as wsNone
        /// rather than a real code kind.
        /// </summary>
        wsNone = 0,

        /// <summary>
        /// Later members take implicit values counting up from zero, so inserting or reordering
        /// them changes stored numbers.
        /// </summary>
        MaterielCodeID,

        CYCBoxID,

        WorkPositionID,

        ProductBigPackID,

        ProductPackID,

        UserCardID,
    }
    /// <summary>
    /// 扫描数据回调
    /// </summary>
    public delegate void Delegate_OnScanData(emBarcodeType BarcodeType, string ReaderData, int Hwnd);
    /// <summary>
    /// 有新的更新数据回调
    /// </summary>
    /// <param name="Msg">提示信息</param>
    public delegate void OnNewUpdateDelegate(string Msg);

    /// <summary>
    /// 文件下载成功，通知更新
    /// </summary>
    ///  <param name="filename">文件名称</param>
    public delegate void OnDownloadFileDelegate(string filename);

    /// <summary>
    /// 文件更新出错
    /// </summary>
    /// <param name="Msg">错误提示</param>
    public delegate void OnErrorDelegate(string Msg);

    /// <summary>
    /// 下载新文件时调用，用于结束当前文件 
    /// </summary>
    public delegate void AfterNewFileDownloadedDelegate();
}
