namespace RenriRo.MES.Client.UILayer.Workflow
{
    /// <summary>
    /// m_nFlag of the material cut/out/plan saves, as WorkOrderManager.PcSave* reads it.
    /// </summary>
    public enum emDataOperatorFlag
    {
        Append = 1,
        Delete = 2,
        Update = 3
    }
}
