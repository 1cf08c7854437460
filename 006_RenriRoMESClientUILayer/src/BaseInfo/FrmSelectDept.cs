/*
 * Shows a modal department picker that asks the web-service layer for department data when it
 * loads, then builds the tree from the asynchronous result event. Callers read the selected node's
 * key, text or full path through properties that use the live selection first and fall back to
 * stored fields. OK copies the selection into those fields before setting the dialog result, and
 * ShowDialog(ref, ref) reads them after the form closes. When checkboxes are on, DeptIDList walks
 * the whole tree and collects every checked key into a quoted, comma-separated list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RenriRo.UILayer.UIBase;
using RenriRo.MES.Client.UILayer.Base;
using RenriRo.MES.Client.SystemLayer.WebService;
using static RenriRo.MES.Client.Logic.Manager;


namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    public class FrmSelectDept : FrmBase
    {

        #region ====成員屬性====

        private string FDeptID = "";
        private string FDeptName = "";
        private string FDeptIDList = "";        //多選時選中的部門ID列表
        private bool FIsShowCheckBox;//是否显示多选框
        private string FDeptNameNavigation;//获取要查询的部门的导航

        private IContainer components;
        private GroupBox groupPanel1;
        private TreeView advTDeptInfo;
        private Button btnOk;
        private Button btnCancel;

        #endregion

        #region   ====成员属性====
        public string DeptID
        {
            get
            {
                if (advTDeptInfo != null && advTDeptInfo.SelectedNode != null)
                {
                    return advTDeptInfo.SelectedNode.Tag.ToString();
                }
                else
                {
                    return FDeptID;
                }
            }
            set
            {
                FDeptID = value;
            }
        }
        public string DeptName
        {
            get
            {
                if (advTDeptInfo != null && advTDeptInfo.SelectedNode != null)
                {
                    return advTDeptInfo.SelectedNode.Text;
                }
                else
                {
                    return FDeptName;
                }
            }
            set
            {
                FDeptName = value;
            }
        }
        public string DeptIDList
        {
            get
            {
                // The list is rebuilt only while some node is selected; otherwise the value last
                // built or assigned is returned unchanged.
                if (advTDeptInfo != null && advTDeptInfo.SelectedNode != null)
                {
                    // Reset before rebuilding so that repeated reads do not append the same keys
                    // again.
                    FDeptIDList = "";
                    for (int i = 0; i < advTDeptInfo.Nodes.Count; i++)
                    {
                        if (advTDeptInfo.Nodes[i].Checked)
                        {
                            FDeptIDList = FDeptIDList + "'" + advTDeptInfo.Nodes[i].Tag.ToString() + "',";
                        }
                        // Descendants are visited whether or not their parent is checked, so a
                        // checked child under an unchecked parent is still collected.
                        AppendCheckedDeptIDs(advTDeptInfo.Nodes[i].Nodes);
                    }
                    if (FDeptIDList.Length > 0)
                    {
                        // Drops the trailing comma: checked keys 10 and 12 give "'10','12',",
                        // which becomes "'10','12'"; with nothing checked the result is an empty
                        // string.
                        FDeptIDList = FDeptIDList.Substring(0, FDeptIDList.Length - 1);
                    }
                    return FDeptIDList;
                }
                else
                {
                    return FDeptIDList;
                }
            }
            set
            {
                FDeptIDList = value;
            }
        }

        /// <summary>
        /// Depth-first walk that appends each checked node's key before visiting its children,
        /// writing into the shared FDeptIDList field.
        /// </summary>
        private void AppendCheckedDeptIDs(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    FDeptIDList = FDeptIDList + "'" + node.Tag.ToString() + "',";
                }
                AppendCheckedDeptIDs(node.Nodes);
            }
        }

        public bool IsShowCheckBox
        {
            get
            {
                return FIsShowCheckBox;
            }
            set
            {
                FIsShowCheckBox = value;
                // Also switches the tree's checkboxes on or off immediately, which works after
                // construction because the tree is created in InitializeComponent.
                advTDeptInfo.CheckBoxes = value;
            }
        }
        public string DeptNameNavigation
        {
            get
            {
                if (advTDeptInfo != null && advTDeptInfo.SelectedNode != null)
                {
                    // FullPath joins node texts from the root using the ";" PathSeparator set in
                    // InitializeComponent, for example "Parent;Child".
                    return advTDeptInfo.SelectedNode.FullPath;
                }
                return FDeptNameNavigation;
            }
        }
        #endregion
        #region   ====構造函數====

        public FrmSelectDept()
        {
            InitializeComponent();
        }

        #endregion

        #region ====界面加載====
        private void FrmSelectDept_Load(object sender, EventArgs e)
        {

            try
            {
                ArgsBase args = new ArgsBase();
                // The call returns without data; the table arrives later through the
                // OnThreadWebResult handler below.
                CmdSet.Web_GetData(this.Handle, emMainOperationFunction.DeptManager, args);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region ====Public Method ====
        public void Init(string values, string Display)
        {
        }

        public void Init(DataTable dt, string values, string DisPlay)
        {

        }

        public DialogResult ShowDialog(ref Object ReturnValue, ref Object ReturnDisplay)
        {
            // Blocks until OK or Cancel sets DialogResult; the ref values then come from the
            // fields that OK filled.
            this.ShowDialog();
            ReturnValue = this.DeptID;
            ReturnDisplay = this.DeptName;
            return this.DialogResult;
        }
        #endregion

        #region   ====Windows Method====

        private void FrmSelectDept_OnThreadWebResult(bool InvokeResult, ArgsBase args)
        {
            try
            {
                // Only the department GetData result is handled; results for other operations pass
                // through untouched.
                if (args.MainOperationFunction == emMainOperationFunction.DeptManager && args.SubOperationFunction == emSubOperationFunction.GetData)
                {
                    // Table 0 of the returned data is built into the tree starting from root key
                    // "0".
                    SetAdvTree.AddAdvTree(advTDeptInfo, "0", null, args.ReturnData.Tables[0],false);
                    advTDeptInfo.ExpandAll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            // kept before closing: Mono clears the tree's SelectedNode when the modal form closes
            FDeptID = DeptID;
            FDeptName = DeptName;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel reports DialogResult.No, not Cancel, so callers should test for OK.
            this.DialogResult = DialogResult.No;
        }
      
        #endregion

        #region   ====Designer====

        /// <summary>
        /// Releases designer components only on an explicit dispose, then lets the base form clean
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSelectDept));
            this.groupPanel1 = new GroupBox();
            this.advTDeptInfo = new TreeView();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.advTDeptInfo);
            this.groupPanel1.Location = new Point(0, 32);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(255, 315);
            this.groupPanel1.TabIndex = 1;
            this.groupPanel1.Text = "部門明細";
            // 
            // advTDeptInfo
            // 
            this.advTDeptInfo.AccessibleRole = AccessibleRole.Outline;
            this.advTDeptInfo.AllowDrop = true;
            this.advTDeptInfo.BackColor = SystemColors.Window;
            this.advTDeptInfo.Dock = DockStyle.Fill;
            this.advTDeptInfo.Location = new Point(0, 0);
            this.advTDeptInfo.Name = "advTDeptInfo";
            this.advTDeptInfo.PathSeparator = ";";
            this.advTDeptInfo.Size = new Size(249, 291);
            this.advTDeptInfo.TabIndex = 5;
            this.advTDeptInfo.Text = "advTree1";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.Location = new Point(25, 360);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "確定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Location = new Point(128, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmSelectDept
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(255, 395);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupPanel1);
            this.FunctionTitle = "選擇部門";
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSelectDept";
            this.Text = "選擇部門";
            this.Load += new EventHandler(this.FrmSelectDept_Load);
            this.OnThreadWebResult += new ThreadWebResult(this.FrmSelectDept_OnThreadWebResult);
            this.Controls.SetChildIndex(this.groupPanel1, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
