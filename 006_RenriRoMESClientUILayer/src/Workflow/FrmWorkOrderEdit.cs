/*
 * Declares the controls and state of a Windows Forms editor for a work order, built on
 * FrmBaseEdit. Header fields (order numbers, date, quantities, label sizes, mould cavities,
 * remarks) sit above a tab control. Its tabs cover material plan, material out, material cut and
 * work-order process. The three material tabs each pair a DataGridView with an entry panel and
 * append, update and delete buttons, and the process tab pairs a grid with those three buttons
 * alone. Dispose releases the component container before handing off to the base form.
 */
using System.Windows.Forms;

using RenriRo.MES.Client.Logic;


namespace RenriRo.MES.Client.UILayer.Workflow
{
    public partial class FrmWorkOrderEdit : RenriRo.MES.Client.UILayer.Base.FrmBaseEdit
    {
       
        /// <summary>
        /// Container for non-visual components owned by the form; it may stay null, so Dispose
        /// checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts the four tab pages declared below: material plan, material out, material cut and
        /// work-order process.
        /// </summary>
        private TabControl tabControl1;
        /// <summary>
        /// The material plan tab: dgvMaterialPlan shows rows, and panel3 holds the material ID,
        /// name, label width and height with unit boxes, and remarks used by the append, update and
        /// delete buttons.
        /// </summary>
        private TabPage tbMaterialPlan;
        private DataGridView dgvMaterialPlan;
        private Panel panel3;
        private TextBox tbPmcPlanRemarks;
        private Label labelX20;
        private Button btnAppendMaterialPlan;
        private ComboBox cbPlanHeightUnitID;
        private ComboBox cbPlanWidthUnitID;
        private TextBox tbPlanMaterialName;
        private Label labelX33;
        private TextBox tbPlanLabelWidth;
        private Label labelX34;
        private TextBox tbPlanMaterialID;
        private Label labelX35;
        private Button btnDeleteMaterialPlan;
        private Button btnUpdateMaterialPlan;
        private TextBox tbPlanLabelHeight;
        private Label labelX36;
        /// <summary>
        /// Material out and material cut tabs follow the same grid plus entry panel layout as the
        /// plan tab, with quantity fields and units added.
        /// </summary>
        private TabPage tpMaterialOut;
        private TabPage tpMaterialCut;
        private DataGridView dgvMaterialOut;
        private Panel panel4;
        private TextBox tbPmcOutRemarks;
        private Label labelX19;
        private Button btnAppendMaterialOut;
        private ComboBox cbOutQuantityUnitID;
        private ComboBox cbOutHeightUnitID;
        private ComboBox cbOutWidthUnitID;
        private TextBox tbOutMaterialName;
        private Label labelX22;
        private TextBox tbOutLabelWidth;
        private Label labelX21;
        private TextBox tbOutMaterialID;
        private Button btnDeleteMaterialOut;
        private Button btnUpdateMaterialOut;
        private TextBox tbOutLabelHeight;
        private Label labelX24;
        private TextBox tbOutQuantity;
        private Label labelX17;
        private Label labelX18;
        private DataGridView dgvMaterialCut;
        private Panel panel2;
        private TextBox tbRawMaterialName;
        private Label labelX30;
        private TextBox tbPmcCutRemarks;
        private Label labelX32;
        private ComboBox cbMaterialHeightUnitID;
        private ComboBox cbMaterialWidthUnitID;
        private TextBox tbMaterialWidth;
        private Label labelX23;
        private TextBox tbMaterialHeight;
        private Label labelX28;
        private Button btnAppendMaterialCut;
        /// <summary>
        /// Check box on the material cut panel, alongside the raw material size and cut label size
        /// inputs.
        /// </summary>
        private CheckBox cbIsBack;
        private ComboBox cbCutQuantityUnitID;
        private TextBox tbCutQuantity;
        private Label labelX16;
        private ComboBox cbCutLabelHeightUnitID;
        private ComboBox cbCutLabelWidthUnitID;
        private TextBox tbCutLabelWidth;
        private Label labelX14;
        private TextBox tbCutLabelHeight;
        private Label labelX15;
        private TextBox tbRawMaterialID;
        private Button btnDeleteMaterialCut;
        private Button btnUpdateMaterialCut;
        private Label labelX13;
        /// <summary>
        /// Panel holding the work order header inputs such as customer and order numbers,
        /// quantities with unit boxes, label size, spot inventory and position, and mould cavity
        /// fields.
        /// </summary>
        private Panel groupPanel2;
        private TextBox tbMaterialID;
        private Label labelX31;
        private Label labelX29;
        private TextBox tbMouldCavityB;
        private TextBox tbMouldCavityA;
        /// <summary>
        /// Three radio buttons on the header panel, near the two mould cavity text boxes.
        /// </summary>
        private RadioButton rbC;
        private RadioButton rbB;
        private RadioButton rbA;
        private TextBox tbRemarks;
        private Label labelX27;
        private Label labelX25;
        private Label labelX12;
        private ComboBox cbMachineQuantityUnitID;
        private TextBox tbMachineQuantity;
        private Label labelX11;
        private ComboBox cbQuantityUnitID;
        private TextBox tbQuantity;
        private Label labelX10;
        private TextBox tbSpotPosition;
        private Label labelX9;
        private ComboBox cbSpotInventoryUnitID;
        private TextBox tbSpotInventory;
        private Label labelX8;
        private Label labelX7;
        private ComboBox cbHeightUnitID;
        private ComboBox cbWidthUnitID;
        private TextBox tbLabelWidth;
        private Label labelX4;
        private TextBox tbLabelHeight;
        private Label labelX6;
        private ComboBox cbOrderQuantityUnitID;
        private TextBox tbOrderQuantity;
        private Label labelX3;
        private Label labelX26;
        private TextBox tbCustomerOrderNo;
        private Label labelX2;
        private TextBox tbCustomerNo;
        private TextBox tbWorkOrderNo;
        private Label labelX1;
        private Label labelX5;
        private DateTimePicker dtWorkOrderDate;
        private TextBox tbPmcPosition;
        private Label label1;
        private TextBox tbExpectedTime;
        private Label label2;
        private ComboBox cbMasterFileNo;
        private TabPage tpWorkOrderProcess;
        private DataGridView dgvWorkOrderProcess;
        private Panel panel5;
        private Button btnAppendWorkOrderProcess;
        private Button btnDeleteWorkOrderProcess;
        private Button btnUpdateWorkOrderProcess;
        /// <summary>
        /// Explicitly initialised to false, so the flag is clear when the form is constructed.
        /// </summary>
        private bool m_bInternalBind = false;
        /// <summary>
        /// These key and ID fields start at 0, and m_sKeyNo starts null, until code assigns them.
        /// </summary>
        private int m_nKeyID;
        private string m_sKeyNo;
        private int m_nMaterialCutID;
        private int m_nMaterialOutID;
        private int m_nMaterialPlanID;

        /// <summary>
        /// Standard dispose pattern: disposing is true on an explicit Dispose call and false from a
        /// finalizer.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Releases the component container only on an explicit dispose, and only if one was
            // created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs on both paths so the base form can release its own resources.
            base.Dispose(disposing);
        }
    }
}
