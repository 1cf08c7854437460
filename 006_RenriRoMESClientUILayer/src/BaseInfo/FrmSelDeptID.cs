/*
 * Shows a modal department picker. On load it asks the web service layer for department data, and
 * the tree is built only when the matching reply event arrives. While a node is selected, DeptID,
 * DeptName and DeptNameNavigation read it straight from the tree; otherwise they return their
 * backing fields, which btnOk_Click fills just before the dialog closes. ShowDialog(ref, ref)
 * depends on that order, because it reads the properties after the modal loop ends. With
 * IsShowCheckBox on, DeptIDList collects the Tags of every checked node in the tree into a quoted,
 * comma-separated list.
 */
using System;
using System.Windows.Forms;
using System.Data;


using RenriRo.UILayer.UIBase;
using static RenriRo.MES.Client.Logic.Manager;
using RenriRo.MES.Client.SystemLayer.WebService;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    public partial class FrmSelDeptID : RenriRo.MES.Client.UILayer.Base.FrmBase, IDialog
    {
        #region 声明
        /// <summary>
        /// These are what the properties return when the tree has no selected node; a caller may
        /// preset them, and btnOk_Click overwrites the first two.
        /// </summary>
        private string FDeptID = "";
        private string FDeptName = "";
        private string FDeptIDList = "";
        private bool FIsShowCheckBox = false;
        /// <summary>
        /// 导航全名称
        /// </summary>
        private string FDeptNameNavigation;
        #endregion

        #region 属性
        /// <summary>
        /// 返回部门ID
        /// </summary>
        public string DeptID
        {
            get
            {
                if (advTDeptInfo != null && advTDeptInfo.SelectedNode != null)
                {
                    // Tag holds the department ID stored when the tree is built, so every
                    // selectable node needs a non-null Tag.
                    return advTDeptInfo.SelectedNode.Tag.ToString();
                }
                return FDeptID;
            }
            set { FDeptID = value; }
        }
        /// <summary>
        /// 返回部门名称
        /// </summary>
        public string DeptName
        {
            get
            {
                if (advTDeptInfo != null && advTDeptInfo.SelectedNode != null)
                {
                    return advTDeptInfo.SelectedNode.Text;
                }
                return FDeptName;
            }
            set { FDeptName = value; }
        }

        public string DeptIDList
        {
            get
            {
                // The list is rebuilt only while some node is selected; with no selection, the
                // last built or preset value comes back unchanged, even if boxes are checked.
                if (advTDeptInfo != null && advTDeptInfo.SelectedNode != null)
                {
                    FDeptIDList = "";
                    // Visits each root and then its descendants depth-first, so IDs come out in
                    // tree order. For example, checked nodes tagged 01 and 03 give "'01','03'",
                    // and nothing checked gives "".
                    for (int i = 0; i < advTDeptInfo.Nodes.Count; i++)
                    {
                        if (advTDeptInfo.Nodes[i].Checked)
                        {
                            FDeptIDList += "'" + advTDeptInfo.Nodes[i].Tag.ToString() + "',";
                        }
                        AppendCheckedDeptIDs(advTDeptInfo.Nodes[i].Nodes);
                    }
                    if (FDeptIDList.EndsWith(","))
                    {
                        FDeptIDList = FDeptIDList.Substring(0, FDeptIDList.Length - 1); //去掉最后一个逗号
                    }
                    return FDeptIDList;
                }
                return FDeptIDList;
            }
            set { FDeptIDList = value; }
        }

        /// <summary>
        /// Appends to FDeptIDList rather than returning a value, so it must run only after the
        /// getter has cleared that field.
        /// </summary>
        private void AppendCheckedDeptIDs(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    FDeptIDList += "'" + node.Tag.ToString() + "',";
                }
                AppendCheckedDeptIDs(node.Nodes);
            }
        }

        public bool IsShowCheckBox
        {
            get { return FIsShowCheckBox; }
            // Keeps the flag and the tree's check boxes in step; it can be set before the form is
            // shown because the constructor has already created the tree.
            set { FIsShowCheckBox = value; advTDeptInfo.CheckBoxes = value; }
        }

        /// <summary>
        /// 用于TreeView导航的节点的全名称
        /// </summary>
        public string DeptNameNavigation
        {
            get
            {
                if (this.advTDeptInfo != null && this.advTDeptInfo.SelectedNode != null)
                {
                    // FullPath joins the node texts with the tree's PathSeparator ";", so a root
                    // "Plant" with a child "QA" gives "Plant;QA".
                    return this.advTDeptInfo.SelectedNode.FullPath;
                }
                return FDeptNameNavigation;
                
            }
        }
        #endregion

        public FrmSelDeptID()
        {
            InitializeComponent();
        }

        #region private --> void FrmSelDeptID_Load(object sender, EventArgs e)
        /// <summary>
        /// init some data for load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSelDeptID_Load(object sender, EventArgs e)
        {
            try
            {
                // The arguments are empty: the request is defined by the DeptManager operation,
                // and the Handle passed with it identifies this form as the requester.
                ArgsBase _ArgsBase = new ArgsBase();
                // The tree is filled only when the GetData reply for DeptManager
                // is handled in FrmSelDeptID_OnThreadWebResult.
                CmdSet.Web_GetData(Handle, (emMainOperationFunction.DeptManager),_ArgsBase);
            }
            catch (Exception _e)
            {
                MessageBox.Show(_e.Message + _e.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }    
        }
        #endregion

        public void Init(string values,string Display)
        {
        }

        public void Init(DataTable dt,string values,string DisPlay)
        {
        }

        #region ShowDialog
        /// <summary>
        /// show form
        /// </summary>
        /// <param name="ReturnValue">Node.value</param> 
        /// <param name="ReturnDisplay">Node.name</param> 
        /// <returns></returns>
        public DialogResult ShowDialog(ref object ReturnValue, ref object ReturnDisplay)
        {
            // Blocks until a button sets DialogResult, so the properties below are read after
            // closing and may return the backing fields rather than a live selection.
            this.ShowDialog();
            ReturnValue = this.DeptID;
            // Cancel does not update the fields, so callers must check the returned DialogResult
            // before trusting these values.
            ReturnDisplay = this.DeptName;

            return this.DialogResult;
        }
        #endregion

        #region private --> ThreadWebResult
        /// <summary>
        /// Do with WebService return event
        /// </summary>
        private void FrmSelDeptID_OnThreadWebResult(bool InvokeResult, ArgsBase args)
        {

            try
            {
                // Replies for other operations also reach this handler and are ignored.
                if (args.MainOperationFunction == emMainOperationFunction.DeptManager &&
                    args.SubOperationFunction == emSubOperationFunction.GetData)
                {
                    // Builds the tree from the first returned table, starting at parent key "0";
                    // ExpandAll shows every level so nested departments can be picked directly.
                    SetAdvTree.AddAdvTree(advTDeptInfo, "0", null, args.ReturnData.Tables[0], false);
                    advTDeptInfo.ExpandAll();
                }
                else
                {
                    return;
                }
            }
            catch (Exception _e)
            {
                MessageBox.Show(_e.Message + _e.StackTrace, "提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region private --> void btnOK_Click
        /// <summary>
        /// form closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // kept before closing: Mono clears the tree's SelectedNode when the modal form closes
            FDeptID = DeptID;
            FDeptName = DeptName;
            // Assigning DialogResult on a modal form closes it and ends ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region private --> void btnCancel_Click
        /// <summary>
        /// no select
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The caller sees No, not Cancel, when nothing is chosen; the assignment also closes
            // the form.
            this.DialogResult = DialogResult.No;
        }
        #endregion
    }
}
