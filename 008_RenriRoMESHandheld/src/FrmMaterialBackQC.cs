/*
 * QC check of material returns, reusing the FrmMaterialOutConfirm screen. The constructor sets
 * that base's fields: three sub-function codes, the grid column names and the captions. The three
 * overrides send the matching list, read and save requests, each with the form's Handle so the
 * replies can be matched to it.
 */
using System;
using RenriRo.MES.Handheld.Logic;
using WebService = RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld {
    /// <summary>
    /// 退料品檢 (800009): QC confirms the material returns recorded in FrmMaterialBack, before the
    /// stock takes them in (FrmMaterialBackIn). Same screen as FrmMaterialOutConfirm.
    /// </summary>
    public class FrmMaterialBackQC : FrmMaterialOutConfirm {
        public FrmMaterialBackQC() {
            m_subList = WebService.emSubOperationFunction.PdaGetMaterialBackQCWorkOrder;
            m_subGet = WebService.emSubOperationFunction.PdaGetWorkOrderMaterialBackQC;
            // Each code pairs with one override below: list with GetWorkOrderList, get with
            // GetWorkOrderData, save with SaveConfirm.
            m_subSave = WebService.emSubOperationFunction.PdaSaveWorkOrderMaterialBackQC;
            m_sDoneColumn = "QC確認";
            m_sLastRemarksColumn = "回料Remarks";
            // This step writes QCRemarks, which FrmMaterialBackIn then shows as its earlier
            // remarks.
            m_sRemarksColumn = "QCRemarks";
            lbLastRemarks.Text = "回料備注";
            lbRemarks.Text = "QC備注";
            btnSave.Text = "確認";
            Text = "退料品檢";
        }

        protected override void GetWorkOrderList() {
            Manager.CmdSet.Web_PdaGetMaterialBackQCWorkOrder( Handle );
        }

        protected override void GetWorkOrderData( String sWorkOrder ) {
            Manager.CmdSet.Web_PdaGetWorkOrderMaterialBackQC( Handle, sWorkOrder );
        }

        protected override void SaveConfirm( String sID, String sRemarks ) {
            Manager.CmdSet.Web_PdaSaveWorkOrderMaterialBackQC( Handle, sID, sRemarks );
        }
    }
}
