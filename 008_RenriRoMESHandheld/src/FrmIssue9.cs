namespace RenriRo.MES.Handheld
{
    // Menu screens 800001, 800003, 800009, 800010, 800012 that the first commit names (FrmMain)
    // but does not hold. They are written with the shop-floor screens (issue 9); until then each
    // opens as an empty screen so that the menu compiles. Replace a line by its real file.
    public class FrmMaterialCut : FrmBase { }
    public class FrmMaterialOutConfirm : FrmBase { }
    public class FrmMaterialBackQC : FrmBase { }
    public class FrmMaterialBackIn : FrmBase { }
    public class FrmStockGoods : FrmBase { }
}
