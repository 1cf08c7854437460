namespace RenriRo.MES.Client.UILayer.Base
{
    /// <summary>
    /// FrmImporExcel 的導入種類。
    /// </summary>
    public enum emImportKind
    {
        ikNone,
        ikCustomerInfo,
        ikPicture,
        ikWorkOrder
    }

    public delegate void OnLogDelegate(string Msg);
}
