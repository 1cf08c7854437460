/*
 * Lets the user move users from a department tree into three role lists (super administrator,
 * administrator, operator) and save the result. On load the form sends two requests tagged with
 * its window handle, and FrmUserSetRight_OnThreadWebResult later builds the tree and fills the
 * lists from the replies. The Add buttons copy checked tree nodes into a list as rows (Tag as user
 * ID, Text as name, parent Text as department) and uncheck them. The delete buttons remove the
 * selected row and put a matching node back under each tree node named like its department. btnOK
 * turns all three lists into one table with degree codes and sends it, along with the tags of the
 * nodes still checked; nearly every handler swallows exceptions, so a failure ends the step
 * silently.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using RenriRo.MES.Client.UILayer.Base;
using RenriRo.MES.Client.Logic;
using RenriRo.MES.Client.SystemLayer.WebService;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    /// <summary>
    /// 員工權限設置界面
    /// </summary>
    public partial class FrmUserSetRight : FrmBaseEdit
    {
        /// <summary>
        /// TreeNodes collected by the most recent Add click; each Add handler replaces it with a
        /// new ArrayList before filling it, so it only ever holds that click's nodes.
        /// </summary>
        ArrayList list;
        /// <summary>
        /// Tags of the tree nodes that were checked when btnOK last ran, sent together with the
        /// role table.
        /// </summary>
        ArrayList list2;
        /// <summary>
        /// The signed-in user's degree, read once when the form is built from row 0 of the UserInfo
        /// table. It uses the same codes btnOK writes: "1" for the super administrator list, "2"
        /// for the administrator list, "3" for the operator list.
        /// </summary>
        string strdegree = Manager.m_mySelfStatus.PopedomDataSet.Tables["UserInfo"].Rows[0]["degree"].ToString();

        public FrmUserSetRight()
        {
            InitializeComponent();
        }
        #region 事件處理
        private ArgsBase FrmUserSetRight_BeforeDataLoaded()
        {
            return null;
        }
        private void FrmUserSetRight_Load(object sender, EventArgs e)
        {
            // The base form's Save and Cancel buttons are hidden because btnOK and btnCancel2 take
            // their place in the bottom panel.
            BtnSave.Visible = false;
            BtnCancel.Visible = false;
            // Degree "2" may not change super administrators, and degree "3" may change neither
            // super administrators nor administrators. Any other value, including "1", leaves
            // every button enabled.
            if (strdegree == "2")
            {
                btnAddSuperAdmin.Enabled = false;
                btnDeleteSuperAdmin.Enabled = false;
            }
            else if (strdegree == "3")
            {
                btnAddSuperAdmin.Enabled = false;
                btnDeleteSuperAdmin.Enabled = false;
                btnAddAdmin.Enabled = false;
                btnDelAdmin.Enabled = false;
            }
            // Both requests carry this form's handle, so FrmUserSetRight_OnThreadWebResult can
            // pick out their replies. The first reply fills the tree and the second fills the
            // three lists.
            Manager.CmdSet.Web_ComMandGetData(this.Handle,
                emMainOperationFunction.UserManager);
            Manager.CmdSet.Web_UserPropedomGetData(this.Handle, emMainOperationFunction.UserManager);
        }
        /// <summary>
        /// Runs once for each web reply. The three ifs are independent and are chosen by
        /// SubOperationFunction: GetAdvTree builds the tree, SaveUserSetRight reports a save, and
        /// UserPropedomGetData fills the lists.
        /// </summary>
        private void FrmUserSetRight_OnThreadWebResult(bool InvokeResult, ArgsBase args)
        {
            // Any exception, such as a missing table or column in a reply, is caught by the empty
            // handler below, and whatever was filled before it stays on screen.
            try
            {
                // 比較消息Handle，確保是該窗體內部（包括其子窗體）的消息
                if (args.Hwnd == this.Handle.ToInt32())
                {
                    // 獲取部門員工數據結果
                    if (args.MainOperationFunction == emMainOperationFunction.UserManager &&
                    args.SubOperationFunction == emSubOperationFunction.GetAdvTree &&
                    args.ReturnData != null && args.ReturnData.Tables.Count > 0)
                    {
                        // An empty first table leaves the tree empty, and the first node is
                        // selected only when the tree was built.
                        if (args.ReturnData.Tables[0].Rows.Count > 0)
                        {
                            // The tree is built from the first returned table, starting from
                            // parent key "0".
                            SetAdvTree.AddAdvTree(advTDeptWorkUser, "0", null, args.ReturnData.Tables[0], true);
                            advTDeptWorkUser.ExpandAll();
                            // Nodes[0] exists here because the table had at least one row.
                            advTDeptWorkUser.SelectedNode = advTDeptWorkUser.Nodes[0];
                        }

                    }
                    //保存數據結果
                    if (args.MainOperationFunction == emMainOperationFunction.UserManager &&
                        args.SubOperationFunction == emSubOperationFunction.SaveUserSetRight &&
                        args.OperatorResult)
                    {
                        // A failed save (OperatorResult false) gets no message.
                        MessageBox.Show("保存成功！", "Information", MessageBoxButtons.OK,
                           MessageBoxIcon.Information);
                    }
                    //查詢授權信息結果
                    if (args.MainOperationFunction == emMainOperationFunction.UserManager &&
                        args.SubOperationFunction == emSubOperationFunction.UserPropedomGetData &&
                        args.ReturnData != null && args.ReturnData.Tables.Count > 0)
                    {
                        // The reply tables are looked up by the names of the list views. If a name
                        // is missing, the lookup yields null, the exception ends this handler, and
                        // the lists after it stay unfilled.
                        if (args.ReturnData.Tables["listVSuperAdmin"].Rows.Count > 0)
                        {
                            for (int i = 0; i < args.ReturnData.Tables["listVSuperAdmin"].Rows.Count; i++)
                            {
                                // Rows are appended to whatever the list already holds.
                                ListViewItem item = new ListViewItem();
                                item.Text = args.ReturnData.Tables[0].Rows[i]["userid"].ToString();
                                item.SubItems.Add(args.ReturnData.Tables["listVSuperAdmin"].Rows[i]["username"].ToString());
                                item.SubItems.Add(args.ReturnData.Tables["listVSuperAdmin"].Rows[i]["DeptName"].ToString());
                                // Loaded rows get the same red first column as rows added with the
                                // Add buttons.
                                item.SubItems[0].ForeColor = System.Drawing.Color.Red;
                                listVSuperAdmin.Items.Add(item);
                            }
                        }
                        if (args.ReturnData.Tables["listVAdmin"].Rows.Count > 0)
                        {
                            for (int i = 0; i < args.ReturnData.Tables["listVAdmin"].Rows.Count; i++)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = args.ReturnData.Tables["listVAdmin"].Rows[i]["userid"].ToString();
                                item.SubItems.Add(args.ReturnData.Tables["listVAdmin"].Rows[i]["username"].ToString());
                                item.SubItems.Add(args.ReturnData.Tables["listVAdmin"].Rows[i]["DeptName"].ToString());
                                item.SubItems[0].ForeColor = System.Drawing.Color.Red;
                                listVAdmin.Items.Add(item);
                            }
                        }
                        if (args.ReturnData.Tables["listVOperator"].Rows.Count > 0)
                        {
                            for (int i = 0; i < args.ReturnData.Tables["listVOperator"].Rows.Count; i++)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = args.ReturnData.Tables["listVOperator"].Rows[i]["userid"].ToString();
                                item.SubItems.Add(args.ReturnData.Tables["listVOperator"].Rows[i]["username"].ToString());
                                item.SubItems.Add(args.ReturnData.Tables["listVOperator"].Rows[i]["DeptName"].ToString());
                                item.SubItems[0].ForeColor = System.Drawing.Color.Red;
                                listVOperator.Items.Add(item);
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
            }

        }

        #endregion


        /// <summary>
        /// 將選中的節點添加到超級管理員清單
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSuperAdmin_Click(object sender, EventArgs e)
        {
            // With no node checked, the count check passes and nothing is added.
            try
            {
                // Adding is refused when the list would then hold more than one entry, counting
                // every checked node.
                ArrayList checkedNodes = new ArrayList();
                FindNodeInTree(advTDeptWorkUser.Nodes, ref checkedNodes);
                // Example: one row already listed plus one checked node gives 2 > 1, so the add is
                // refused. An empty list with one checked node gives 1 and the add goes ahead.
                if (listVSuperAdmin.Items.Count + checkedNodes.Count > 1)
                {
                    MessageBox.Show("對不起，超級管理員的權限只有一個，不能再添加！");
                    return;
                }
                else
                {
                    // The check above counted every checked node; the same set is collected here
                    // as TreeNode objects, and each one is unchecked as it is collected.
                    list = new ArrayList();
                    AddSuperAdmin(advTDeptWorkUser.Nodes, ref list);
                    // Redraws the tree so the cleared checkboxes show.
                    advTDeptWorkUser.Refresh();
                    for (int i = 0; i < list.Count; i++)
                    {
                        ListViewItem item = new ListViewItem();
                        // Tag holds the user ID that the tree builder stored on the node; this
                        // column becomes UserID when btnOK saves.
                        item.Text = ((TreeNode)list[i]).Tag.ToString();
                        item.SubItems.Add(((TreeNode)list[i]).Text.ToString());
                        //一個員工只是屬於一個部門，所以只需找到其直屬父部門的name
                        item.SubItems.Add(((TreeNode)list[i]).Parent.Text);
                        //使增加的數據顯示為紅色：
                        item.SubItems[0].ForeColor = System.Drawing.Color.Red;
                        listVSuperAdmin.Items.Add(item);

                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 將選中的節點添加到管理員清單
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddAdmin_Click(object sender, EventArgs e)
        {
            // The node stays in the tree and only its checkbox is cleared, so another Add click
            // does not pick it up again.
            try
            {
                list = new ArrayList();
                // Unlike the super administrator add, there is no limit on how many administrators
                // can be added.
                AddAdmin(advTDeptWorkUser.Nodes, ref list);
                for (int i = 0; i < list.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = ((TreeNode)list[i]).Tag.ToString();
                    item.SubItems.Add(((TreeNode)list[i]).Text.ToString());
                    // A checked node with no parent (a root node) throws here. The catch ends the
                    // loop, so rows added before it stay.
                    item.SubItems.Add(((TreeNode)list[i]).Parent.Text);
                    //使增加的數據顯示為紅色：
                    item.SubItems[0].ForeColor = System.Drawing.Color.Red;
                    listVAdmin.Items.Add(item);
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 將選中的節點添加到操作員清單
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddOperator_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as btnAddAdmin_Click, with rows added to the operator list.
                list = new ArrayList();
                AddOperator(advTDeptWorkUser.Nodes, ref list);
                for (int i = 0; i < list.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = ((TreeNode)list[i]).Tag.ToString();
                    item.SubItems.Add(((TreeNode)list[i]).Text.ToString());
                    // The department column comes from the node's parent, so it is only meaningful
                    // for a node one level below its department node.
                    item.SubItems.Add(((TreeNode)list[i]).Parent.Text);
                    //使增加的數據顯示為紅色：
                    item.SubItems[0].ForeColor = System.Drawing.Color.Red;
                    listVOperator.Items.Add(item);
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 循環判斷樹的節點是否選中：
        /// </summary>
        /// <param name="node"></param>
        /// <param name="list"></param>
        private void AddSuperAdmin(TreeNodeCollection node, ref ArrayList list)
        {
            try
            {
                // Walks the tree depth first, taking a parent before its children. Any checked
                // node is collected, whether it is a department or a user, and it is unchecked as
                // it is taken.
                int count = node.Count;
                for (   int i = 0; i < count; i++)
                {
                    if ((node[i].Checked) && (node[i].Checked))
                    {
                        list.Add(node[i]);
                        node[i].Checked = false;
                    }
                    // The search goes into the children whether or not the parent was checked, so
                    // a checked user under an unchecked department is still found.
                    if (node[i].Nodes.Count > 0)
                    {
                        AddSuperAdmin(node[i].Nodes, ref list);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 循環判斷樹的節點是否選中：
        /// </summary>
        /// <param name="node"></param>
        /// <param name="list"></param>
        private void AddAdmin(TreeNodeCollection node, ref ArrayList list)
        {
            try
            {
                // Same pre-order walk as AddSuperAdmin. Clearing each checkbox means that checked
                // nodes are consumed by the first Add button pressed.
                int count = node.Count;
                for (int i = 0; i < count; i++)
                {
                    if ((node[i].Checked) && (node[i].Checked))
                    {
                        list.Add(node[i]);
                        node[i].Checked = false;//把節點的復選框狀態還原
                    }
                    if (node[i].Nodes.Count > 0)
                    {
                        AddAdmin(node[i].Nodes, ref list);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 循環判斷樹的節點是否選中：
        /// </summary>
        /// <param name="node"></param>
        /// <param name="list"></param>
        private void AddOperator(TreeNodeCollection node, ref ArrayList list)
        {
            try
            {
                // Same pre-order walk as AddSuperAdmin, used by the operator Add button.
                int count = node.Count;
                for (int i = 0; i < count; i++)
                {
                    if ((node[i].Checked) && (node[i].Checked))
                    {
                        list.Add(node[i]);
                        node[i].Checked = false;//把節點的復選框狀態還原
                    }
                    if (node[i].Nodes.Count > 0)
                    {
                        AddOperator(node[i].Nodes, ref list);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 將選中的超級管理員節點刪除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteSuperAdmin_Click(object sender, EventArgs e)
        {
            // With an empty list the else branch runs; SelectedIndices[0] then throws, and the
            // catch leaves everything unchanged.
            try
            {
                //只有一個超級管理員時，沒法刪除
                if (listVSuperAdmin.Items.Count == 1)
                {
                    MessageBox.Show("對不起，超級管理員的權限只有一個，不能減少！");
                    return;
                }
                else
                {
                    // With rows but none selected, indexing SelectedIndices throws, and the
                    // handler ends through the catch.
                    if (Convert.ToInt32(listVSuperAdmin.SelectedIndices[0]) < 0)
                    {
                        return;
                    }
                    // A one-row DataSet carries UserID, UserName and DeptName from the selected
                    // row to DelSuperAdmin.
                    DataSet ds = new DataSet();
                    DataTable dt = new DataTable();
                    dt.Columns.Add("UserID", System.Type.GetType("System.String"));
                    dt.Columns.Add("UserName", System.Type.GetType("System.String"));
                    dt.Columns.Add("DeptName", System.Type.GetType("System.String"));
                    DataRow dr = dt.NewRow();
                    dr["UserID"] = listVSuperAdmin.Items[Convert.ToInt32
                                                (listVSuperAdmin.SelectedIndices[0])].SubItems[0].Text.ToString();
                    dr["UserName"] = listVSuperAdmin.Items[Convert.ToInt32
                                                (listVSuperAdmin.SelectedIndices[0])].SubItems[1].Text.ToString();
                    dr["DeptName"] = listVSuperAdmin.Items[Convert.ToInt32
                                                (listVSuperAdmin.SelectedIndices[0])].SubItems[2].Text.ToString();
                    dt.Rows.Add(dr);
                    if (dt.Rows.Count == 0)
                    {
                        return;
                    }
                    ds.Tables.Add(dt);
                    // The row is removed before the tree is updated; its values are already copied
                    // into the DataSet.
                    listVSuperAdmin.Items[Convert.ToInt32(listVSuperAdmin.SelectedIndices[0])].Remove();
                    // Puts the user back under every tree node whose text equals the row's
                    // department.
                    DelSuperAdmin(advTDeptWorkUser.Nodes, ds);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 將選種的管理員節點刪除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteAdmin_Click(object sender, EventArgs e)
        {
            try
            {
                // There is no minimum count here: the last administrator can be removed, unlike
                // the super administrator.
                if (Convert.ToInt32(listVAdmin.SelectedIndices[0]) < 0)
                {
                    return;
                }
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                dt.Columns.Add("UserID", System.Type.GetType("System.String"));
                dt.Columns.Add("UserName", System.Type.GetType("System.String"));
                dt.Columns.Add("DeptName", System.Type.GetType("System.String"));
                DataRow dr = dt.NewRow();
                // The three subitems map to the list's columns in order: user ID, user name,
                // department.
                dr["UserID"] = listVAdmin.Items[Convert.ToInt32
                                            (listVAdmin.SelectedIndices[0])].SubItems[0].Text.ToString();
                dr["UserName"] = listVAdmin.Items[Convert.ToInt32
                                            (listVAdmin.SelectedIndices[0])].SubItems[1].Text.ToString();
                dr["DeptName"] = listVAdmin.Items[Convert.ToInt32
                                            (listVAdmin.SelectedIndices[0])].SubItems[2].Text.ToString();
                dt.Rows.Add(dr);
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                ds.Tables.Add(dt);
                listVAdmin.Items[Convert.ToInt32(listVAdmin.SelectedIndices[0])].Remove();
                // If no tree node's text equals the department, the user is only removed from the
                // list and does not show up in the tree.
                DelAdmin(advTDeptWorkUser.Nodes, ds);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 將選種的操作員節點刪除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteOperator_Click(object sender, EventArgs e)
        {
            try
            {
                // Same steps as btnDeleteAdmin_Click, for the operator list.
                if (Convert.ToInt32(listVOperator.SelectedIndices[0]) < 0)
                {
                    return;
                }
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                dt.Columns.Add("UserID", System.Type.GetType("System.String"));
                dt.Columns.Add("UserName", System.Type.GetType("System.String"));
                dt.Columns.Add("DeptName", System.Type.GetType("System.String"));
                DataRow dr = dt.NewRow();
                dr["UserID"] = listVOperator.Items[Convert.ToInt32
                                            (listVOperator.SelectedIndices[0])].SubItems[0].Text.ToString();
                dr["UserName"] = listVOperator.Items[Convert.ToInt32
                                            (listVOperator.SelectedIndices[0])].SubItems[1].Text.ToString();
                dr["DeptName"] = listVOperator.Items[Convert.ToInt32
                                            (listVOperator.SelectedIndices[0])].SubItems[2].Text.ToString();
                dt.Rows.Add(dr);
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                ds.Tables.Add(dt);
                listVOperator.Items[Convert.ToInt32(listVOperator.SelectedIndices[0])].Remove();
                // After this the tree holds a node for the user again, which can be checked and
                // added to any list.
                DelOperator(advTDeptWorkUser.Nodes, ds);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 刪除超級管理員時，將刪除的數據顯示到樹中的直屬部門節點中
        /// </summary>
        /// <param name="node"></param>
        /// <param name="ds"></param>
        private void DelSuperAdmin(TreeNodeCollection node, DataSet ds)
        {
            try
            {
                // The department is matched by node Text across the whole tree. Example: two
                // department nodes both named "A" each get a new child for a user from "A".
                int count = node.Count;
                for (int i = 0; i < count; i++)
                {
                    if (node[i].Text == ds.Tables[0].Rows[0]["DeptName"].ToString())
                    {
                        TreeNode tn = new TreeNode();
                        tn.Tag = ds.Tables[0].Rows[0]["UserID"].ToString();
                        tn.Text = ds.Tables[0].Rows[0]["UserName"].ToString();
                        // The new child goes into node[i].Nodes, not into the collection being
                        // looped over, so the captured count stays valid.
                        node[i].Nodes.Add(tn);
                    }
                    // This recursion also visits the child just added, since it runs after the
                    // add.
                    if (node[i].Nodes.Count > 0)
                    {
                        DelSuperAdmin(node[i].Nodes, ds);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 刪除管理員時，將刪除的數據顯示到樹中的直屬部門節點中
        /// </summary>
        /// <param name="node"></param>
        /// <param name="ds"></param>
        private void DelAdmin(TreeNodeCollection node, DataSet ds)
        {
            try
            {
                // Same tree search as DelSuperAdmin, using the row removed from the administrator
                // list.
                int count = node.Count;
                for (int i = 0; i < count; i++)
                {
                    if (node[i].Text == ds.Tables[0].Rows[0]["DeptName"].ToString())
                    {
                        TreeNode tn = new TreeNode();
                        tn.Tag = ds.Tables[0].Rows[0]["UserID"].ToString();
                        tn.Text = ds.Tables[0].Rows[0]["UserName"].ToString();
                        node[i].Nodes.Add(tn);
                    }
                    if (node[i].Nodes.Count > 0)
                    {
                        DelAdmin(node[i].Nodes, ds);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 刪除操作員時，將刪除的數據顯示到樹中的直屬部門節點中
        /// </summary>
        /// <param name="node"></param>
        /// <param name="ds"></param>
        private void DelOperator(TreeNodeCollection node, DataSet ds)
        {
            try
            {
                // Same tree search as DelSuperAdmin, using the row removed from the operator list.
                int count = node.Count;
                for (int i = 0; i < count; i++)
                {
                    if (node[i].Text == ds.Tables[0].Rows[0]["DeptName"].ToString())
                    {
                        TreeNode tn = new TreeNode();
                        tn.Tag = ds.Tables[0].Rows[0]["UserID"].ToString();
                        tn.Text = ds.Tables[0].Rows[0]["UserName"].ToString();
                        node[i].Nodes.Add(tn);
                    }
                    if (node[i].Nodes.Count > 0)
                    {
                        DelOperator(node[i].Nodes, ds);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 保存授權的信息到數據庫
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The lists are flattened into one table whose Degree column records which list a
                // row came from. Example: one super administrator and two administrators give
                // three rows with degrees "1", "2", "2".
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                dt.Columns.Add("UserID", System.Type.GetType("System.String"));
                dt.Columns.Add("UserName", System.Type.GetType("System.String"));
                dt.Columns.Add("Degree", System.Type.GetType("System.String"));
                //插入超級管理員:
                for (int i = 0; i < listVSuperAdmin.Items.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["UserID"] = listVSuperAdmin.Items[i].SubItems[0].Text.ToString();
                    dr["UserName"] = listVSuperAdmin.Items[i].SubItems[1].Text.ToString();
                    dr["Degree"] = "1";
                    dt.Rows.Add(dr);
                }
                //插入管理員：
                for (int i = 0; i < listVAdmin.Items.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["UserID"] = listVAdmin.Items[i].SubItems[0].Text.ToString();
                    dr["UserName"] = listVAdmin.Items[i].SubItems[1].Text.ToString();
                    dr["Degree"] = "2";
                    dt.Rows.Add(dr);
                }
                //插入操作員
                for (int i = 0; i < listVOperator.Items.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["UserID"] = listVOperator.Items[i].SubItems[0].Text.ToString();
                    dr["UserName"] = listVOperator.Items[i].SubItems[1].Text.ToString();
                    dr["Degree"] = "3";
                    dt.Rows.Add(dr);
                }
                // With all three lists empty nothing is sent and no message is shown.
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                ds.Tables.Add(dt);

                // Tags of the nodes still checked in the tree are sent along with the table. Nodes
                // already moved into a list were unchecked, so they are not included.
                list2 = new ArrayList();
                FindNodeInTree(advTDeptWorkUser.Nodes, ref list2);
                // The reply returns through FrmUserSetRight_OnThreadWebResult, which shows the
                // success message.
                Manager.CmdSet.Web_SaveUserSetRight(this.Handle, ds, list2);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 循環判斷樹的節點是否被選中
        /// </summary>
        /// <param name="node"></param>
        /// <param name="li"></param>
        private void FindNodeInTree(TreeNodeCollection node, ref  ArrayList li)
        {
            // Collects the Tag of each checked node at any depth, in pre-order. Unlike the Add
            // helpers, it leaves the checkboxes as they are.
            try
            {
                int count = node.Count;
                for (int i = 0; i < count; i++)
                {
                    if (node[i].Checked)
                    {
                        li.Add(node[i].Tag);
                    }
                    if (node[i].Nodes.Count > 0)
                    {
                        FindNodeInTree(node[i].Nodes, ref li);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
       
        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel2_Click(object sender, EventArgs e)
        {
            // Closes without sending anything, so list changes made since the last save are not
            // stored.
            this.Close();
        }
    }
}
