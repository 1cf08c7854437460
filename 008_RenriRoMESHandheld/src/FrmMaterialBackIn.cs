/*
 * Material returns taken into stock, reusing the FrmMaterialOutConfirm screen. The constructor
 * sets that base's fields: three sub-function codes, the grid column names and the captions. The
 * three overrides send the matching list, read and save requests, each with the form's Handle so
 * the replies can be matched to it.
 */
using System;
using RenriRo.MES.Handheld.Logic;
using WebService = RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld {
    /// <summary>
    /// 退料入庫 (800010): the stock takes in the material returns that QC confirmed (FrmMaterialBackQC). Same
    /// screen as FrmMaterialOutConfirm.
    /// </summary>
    public class FrmMaterialBackIn : FrmMaterialOutConfirm {
        public FrmMaterialBackIn() {
            // Each code pairs with one override below: list with GetWorkOrderList, get with
            // GetWorkOrderData, save with SaveConfirm.
            m_subList = WebService.emSubOperationFunction.PdaGetMaterialBackInWorkOrder;
            m_subGet = WebService.emSubOperationFunction.PdaGetWorkOrderMaterialBackIn;
            m_subSave = WebService.emSubOperationFunction.PdaSaveWorkOrderMaterialBackIn;
            m_sDoneColumn = "庫房確認";
            // Earlier remarks come from QCRemarks, the column FrmMaterialBackQC writes; this step
            // writes 庫房Remarks.
            m_sLastRemarksColumn = "QCRemarks";
            m_sRemarksColumn = "庫房Remarks";
            lbLastRemarks.Text = "QC備注";
            lbRemarks.Text = "入庫備注";
            btnSave.Text = "入庫";
            Text = "退料入庫";
        }

        protected override void GetWorkOrderList() {
            Manager.CmdSet.Web_PdaGetMaterialBackInWorkOrder( Handle );
        }

        protected override void GetWorkOrderData( String sWorkOrder ) {
            Manager.CmdSet.Web_PdaGetWorkOrderMaterialBackIn( Handle, sWorkOrder );
        }

        protected override void SaveConfirm( String sID, String sRemarks ) {
            Manager.CmdSet.Web_PdaSaveWorkOrderMaterialBackIn( Handle, sID, sRemarks );
        }
    }
}
