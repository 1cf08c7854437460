/*
 * Department browse window that shows a department tree beside the inherited grid and narrows the
 * grid to the selected branch. On load it moves the tree and splitter into panel1 and requests the
 * tree data. The answer arrives later through FrmDeptInfo_OnThreadWebResult, which handles only
 * results addressed to this window's handle. Selecting a node sends a grid query covering that
 * node and all its descendants. After a new, edit or delete action the tree is requested again so
 * it shows the change. BeforeViewDetail supplies FrmDeptEdit as the edit window, and BeforeDelete
 * builds the delete arguments from the current row.
 */
using System;
using System.Windows.Forms;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    public partial class FrmDeptInfo : RenriRo.MES.Client.UILayer.Base.FrmBaseBrowse
    {
        public FrmDeptInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 編輯窗體的創建
        /// </summary>
        /// <returns></returns>
        Base.FrmBaseEdit FrmDeptInfo_BeforeViewDetail()
        {
            // A fresh edit window is created on every call.
            return new FrmDeptEdit();
        }

        RenriRo.MES.Client.SystemLayer.WebService.ArgsBase FrmDeptInfo_BeforeDelete()
        {
            // Returns null when no grid row is current, so no delete arguments are built.
            if (dataGridView1.CurrentRow == null)
            {
                return null;
            }

            RenriRo.MES.Client.SystemLayer.WebService.ArgsBase args
                    = new RenriRo.MES.Client.SystemLayer.WebService.DeptArgs();
            //刪除的KEY的值
            ((RenriRo.MES.Client.SystemLayer.WebService.DeptArgs)(args)).DeptID = this.ToDeleteKeyValue.ToString();

            // DeptName comes from the current row's 部門名稱 column, while DeptID comes from the
            // inherited ToDeleteKeyValue.
            if (dataGridView1.Rows.Count > 0)
                ((RenriRo.MES.Client.SystemLayer.WebService.DeptArgs)(args)).DeptName
                    = dataGridView1.CurrentRow.Cells["部門名稱"].Value.ToString();

            return args;
        }

        void FrmDeptInfo_OnThreadWebResult(bool InvokeResult, RenriRo.MES.Client.SystemLayer.WebService.ArgsBase args)
        {
            try
            {
                // Only results that match all of these are handled: this window's handle,
                // DeptManager, GetAdvTree, and at least one row. Any other result leaves the
                // existing tree untouched, including an empty one.
                if ((args.Hwnd == this.Handle.ToInt32())
                    && (args.MainOperationFunction == RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.DeptManager)
                    && (args.SubOperationFunction == RenriRo.MES.Client.SystemLayer.WebService.emSubOperationFunction.GetAdvTree)
                    && args.ReturnData != null
                    && args.ReturnData.Tables.Count > 0
                    && args.ReturnData.Tables[0].Rows.Count > 0)
                {
                    // The tree is rebuilt from scratch under a root labelled 所有部門 with Tag "0".
                    // The same "0" is passed to SetAdvTree.AddAdvTree together with the root node
                    // and the returned table.
                    advTDeptInfo.Nodes.Clear();
                    System.Windows.Forms.TreeNode ObjTreeNode = new System.Windows.Forms.TreeNode();
                    ObjTreeNode.Text = "所有部門";
                    ObjTreeNode.Tag = "0";
                    advTDeptInfo.Nodes.Add(ObjTreeNode);
                    SetAdvTree.AddAdvTree(this.advTDeptInfo, "0", ObjTreeNode, args.ReturnData.Tables[0], false);
                    this.advTDeptInfo.ExpandAll();
                    // Selecting the root raises AfterSelect, which runs
                    // advTDeptInfo_AfterNodeSelect and queries the grid for every department in
                    // the new tree.
                    this.advTDeptInfo.SelectedNode = this.advTDeptInfo.Nodes[0];
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 窗體加載事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmDeptInfo_Load(object sender, EventArgs e)
        {
            try
            {
                //把獨有控件從文件層面上移到panel1上
                this.splitter1.Parent = this.panel1;
                this.gpbDept.Parent = this.panel1;

                // Both controls dock Left; docking follows child order, so the index changes below
                // decide which one sits at the far left.
                this.gpbDept.Dock = DockStyle.Left;
                this.splitter1.Dock = DockStyle.Left;
                this.splitter1.Left = 0;

                //調整控件的層次
                this.panel1.Controls.SetChildIndex(dataGridView1, 0);
                // An index beyond the collection moves the control to the end. Moving splitter1
                // first and gpbDept second leaves gpbDept last, so it docks first at the far left,
                // the splitter docks beside it, and dataGridView1 at index 0 takes the remaining
                // space.
                this.panel1.Controls.SetChildIndex(splitter1, 99);
                this.panel1.Controls.SetChildIndex(gpbDept, 98);
            }
            catch (Exception y)
            {
                MessageBox.Show(y.Message);
            }

            // Runs even if the layout step threw. The reply comes back asynchronously and is
            // matched by this.Handle in FrmDeptInfo_OnThreadWebResult.
            Client.Logic.Manager.CmdSet.Web_ComMandGetData(this.Handle, RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.DeptManager);
        }

        /// <summary>
        /// tree的選擇事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void advTDeptInfo_AfterNodeSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (e.Node != null)
                {
                    string csql = "";
                    // The selected node's own Tag is quoted first, with single quotes doubled;
                    // SelectedNodeTag then appends its descendants.
                    string str = "'" + advTDeptInfo.SelectedNode.Tag.ToString().Replace("'", "''") + "'";

                    SelectedNodeTag(advTDeptInfo.SelectedNode, ref str);

                    //選擇某個Tree Node 時，刷新grid內容
                    if (str != "" && str != null && str != "1")
                    {
                        // Example: selecting a node tagged 3 whose child 5 has a child 7 gives
                        // di.DeptID in('3','5','7'); selecting the root puts '0' ahead of every
                        // department ID.
                        csql = csql + "di.DeptID in(" + str + ")";
                    }

                    Client.Logic.Manager.CmdSet.Web_GetData(this.Handle, RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.DeptManager,
                        Client.SystemLayer.WebService.emCompressType.None,
                        csql,
                        "");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Walks the subtree depth first, appending each child's quoted Tag before descending into
        /// that child, so a parent's ID always comes before its children's IDs in the list.
        /// </summary>
        private void SelectedNodeTag(TreeNode node, ref string strsql)
        {
            try
            {
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    strsql += ",'" + node.Nodes[i].Tag.ToString().Replace("'", "''") + "'";

                    if (node.Nodes[i].Nodes.Count > 0)
                    {
                        SelectedNodeTag(node.Nodes[i], ref strsql);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        protected override void OnNewButoonClick()
        {
            try
            {
                base.OnNewButoonClick();
                // The base action runs first, then the tree is requested again so it includes the
                // added department.
                Client.Logic.Manager.CmdSet.Web_ComMandGetData(this.Handle, RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.DeptManager);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message + e.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void OnEditButoonClick()
        {
            try
            {
                base.OnEditButoonClick();
                // Re-requests the tree after the edit so changes made there show in the tree.
                Client.Logic.Manager.CmdSet.Web_ComMandGetData(this.Handle, RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.DeptManager);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message + e.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void OnDeleteButtonClick(bool IsConfirm)
        {
            try
            {
                base.OnDeleteButtonClick(IsConfirm);
                // Re-requests the tree after the delete; IsConfirm is passed through unchanged to
                // the base.
                Client.Logic.Manager.CmdSet.Web_ComMandGetData(this.Handle, RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.DeptManager);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message + e.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
