/*
 * Edits one identity record: its name, mnemonic and remark, plus the function, department,
 * warehouse and bill-type entries it is granted, which are shown as checkable trees. When the form
 * opens or a new record starts, it requests the function and department trees from the web layer.
 * The replies arrive through FrmIdentityEdit_OnThreadWebResult, which rebuilds each tree and
 * checks the nodes whose Tag is in the ID lists that FrmIdentityEdit_AfterDataLoaded stored. On
 * save, FrmIdentityEdit_BeforeSaveData reads the text boxes and collects the Tag of every checked
 * node from all four trees into an IdentityArgs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.Logic;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    public class FrmIdentityEdit : FrmBaseEdit
    {
        public FrmIdentityEdit()
        {
            InitializeComponent();
            // Setting Parent to null takes the bill-type and warehouse pages off the tab control,
            // so only the department page is shown. Their trees still exist, and
            // FrmIdentityEdit_BeforeSaveData still reads them.
            tpBillType.Parent = null;
            tpWarehouse.Parent = null;
        }

        /// <summary>
        /// ID strings from the loaded record. ProcessTreeView compares them with node Tag strings
        /// to decide which nodes start checked.
        /// </summary>
        private object[] FunList;
        private object[] StockList;
        private object[] DeptList;
        private object[] BillTypeList;

        /// <summary>
        /// Guard flags for the AfterCheck handlers. Each is set false around a check change the
        /// handler makes itself.
        /// </summary>
        bool IsCanCheck = true;
        bool IsCanCheckDept = true;
        bool IsCanCheckStock = true;
        bool IsCanCheckBT = true;
        #region Web处理
        /// <summary>
        /// 加载功能列表
        /// </summary>
        private void LoadFunInfo(ArgsBase Args)
        {
            try
            {
                if (Args.ReturnData.Tables.Count > 0)
                {
                    // The handler is detached while the tree is rebuilt and pre-checked, so
                    // ProcessTreeView's Checked changes do not cascade to parents or raise
                    // ControlChanged. On the first load the -= does nothing, and the finally block
                    // adds the only subscription.
                    advTFun.AfterCheck -= new TreeViewEventHandler(tv_Fun_AfterCheck);
                    try
                    {
                        SetAdvTree.AddAdvTree(advTFun, "", null, Args.ReturnData.Tables[0], true);

                        // FunList is null after NewData, so a new record's tree is neither checked
                        // nor expanded here.
                        if (FunList != null)
                        {
                            ProcessTreeView(advTFun.Nodes, FunList);
                            if (advTFun.Nodes.Count > 0)
                            {
                                advTFun.ExpandAll();
                                advTFun.SelectedNode = advTFun.Nodes[0];
                            }
                        }
                    }
                    finally
                    {
                        // Runs even if building the tree throws, so the handler is always attached
                        // again. If no table came back, the whole block is skipped and the handler
                        // is not attached.
                        advTFun.AfterCheck += new TreeViewEventHandler(tv_Fun_AfterCheck);
                    }
                }
            }
            catch (Exception)
            { }
        }

        private void LoadDeptInfo(ArgsBase Args)
        {
            try
            {
                if (Args.ReturnData.Tables.Count > 0)
                {
                    advTDept.AfterCheck -= new TreeViewEventHandler(tvDept_AfterCheck);
                    try
                    {
                        // Differs from the function tree only in the root key "0" and the last
                        // flag passed to AddAdvTree.
                        SetAdvTree.AddAdvTree(advTDept, "0", null, Args.ReturnData.Tables[0], false);

                        if (DeptList != null)
                        {
                            ProcessTreeView(advTDept.Nodes, DeptList);
                            if (advTDept.Nodes.Count > 0)
                            {
                                advTDept.ExpandAll();
                                advTDept.SelectedNode = advTDept.Nodes[0];
                            }
                        }
                    }
                    finally
                    {
                        advTDept.AfterCheck += new TreeViewEventHandler(tvDept_AfterCheck);
                    }
                }
            }
            catch (Exception)
            { }
        }

        #endregion

        #region 控制
        private void FrmIdentityEdit_AfterSaveData(ArgsBase Args)
        {
            // Stores the ID returned by the save in both KeyValue and the read-only box, so later
            // loads and saves use that ID.
            this.KeyValue = txtIdentityID.Text = ((IdentityArgs)Args).IdentityID.ToString();
        }

        private ArgsBase FrmIdentityEdit_BeforeDataLoaded()
        {
            ArgsBase Args = new IdentityArgs();
            ((IdentityArgs)Args).IdentityID = Convert.ToInt32(this.KeyValue.ToString());
            return Args;
        }

        private void FrmIdentityEdit_AfterDataLoaded(ArgsBase Args)
        {
            try
            {
                txtIdentityID.Text = ((IdentityArgs)Args).IdentityID.ToString();
                txtIdentityName.Text = ((IdentityArgs)Args).IdentityName;
                txtMnemonic.Text = ((IdentityArgs)Args).Mnemonic;
                txtRemark.Text = ((IdentityArgs)Args).Remark;
                // The four lists are only stored here. The trees are checked from them when the
                // matching web result arrives and calls LoadFunInfo or LoadDeptInfo.
                FunList = ((IdentityArgs)Args).FunInfoList;
                StockList = ((IdentityArgs)Args).StockList;
                DeptList = ((IdentityArgs)Args).DeptList;
                BillTypeList = ((IdentityArgs)Args).BillTypeList;
            }
            catch (Exception)
            { }
        }

        private ArgsBase FrmIdentityEdit_BeforeSaveData()
        {
            ArgsBase Args = new IdentityArgs();
            // A new record leaves IdentityID at its default, and the key comes back through
            // FrmIdentityEdit_AfterSaveData.
            if (!this.IsInsert)
            {
                ((IdentityArgs)Args).IdentityID = Convert.ToInt32(this.KeyValue.ToString());
            }
            Args.FunID = "001001";
            ((IdentityArgs)Args).IdentityName = txtIdentityName.Text.Trim();
            ((IdentityArgs)Args).Mnemonic = txtMnemonic.Text.Trim();
            ((IdentityArgs)Args).Remark = txtRemark.Text.Trim();
            ((IdentityArgs)Args).IDType = "0";
            //保存功能配置
            ArrayList arrayList = new ArrayList();
            // Each tree adds the Tag strings of its checked nodes, in depth-first order. A tree
            // that was never filled gives an empty array.
            this.GetCheckedNode(this.advTFun.Nodes, ref arrayList);
            ((IdentityArgs)Args).FunInfoList = arrayList.ToArray();
            //保存倉庫配置
            ArrayList arrayListStock = new ArrayList();
            this.GetCheckedNode(this.advTtvStock.Nodes, ref arrayListStock);
            ((IdentityArgs)Args).StockList = arrayListStock.ToArray();
            //保存部門配置
            ArrayList arrayListDept = new ArrayList();
            this.GetCheckedNode(this.advTDept.Nodes, ref arrayListDept);
            ((IdentityArgs)Args).DeptList = arrayListDept.ToArray();
            //保存單據類型配置
            ArrayList arrayListBillType = new ArrayList();
            this.GetCheckedNode(this.advTBillType.Nodes, ref arrayListBillType);
            ((IdentityArgs)Args).BillTypeList = arrayListBillType.ToArray();

            ((IdentityArgs)Args).WorkLogUser = Manager.m_mySelfStatus.PopedomDataSet.Tables["UserInfo"].Rows[0]["UserName"].ToString();
            return Args;
        }

        private void FrmIdentityEdit_Load(object sender, EventArgs e)
        {
            try
            {
                // Both requests run asynchronously. Their data is handled in
                // FrmIdentityEdit_OnThreadWebResult, not here.
                Manager.CmdSet.Web_GetData(this.Handle, emMainOperationFunction.FunManager, emCompressType.None, "", "");
                Manager.CmdSet.Web_GetData(this.Handle, emMainOperationFunction.IdentityDeptManager, emCompressType.None, "", "");
                IsBusy = true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }


        private bool FrmIdentityEdit_OnCheckInput()
        {
            try
            {
                // Both checks compare the trimmed name, so a name of only spaces counts as empty.
                if (this.txtIdentityName.Text.Trim().Length == 0)
                {
                    this.txtIdentityName.Focus();
                    MessageBox.Show("請輸入身份名稱!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return false;
                }
                // Exact, case-sensitive match with the reserved super-administrator name. Names
                // that differ only by inner spacing pass.
                if (txtIdentityName.Text.Trim() == "超級管理員")
                {
                    this.txtIdentityName.Focus();
                    MessageBox.Show("系統已經存在超級管理員，不能繼續添加!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
                return true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
                return false;
            }
        }

        private void FrmIdentityEdit_OnThreadWebResult(bool InvokeResult, ArgsBase args)
        {
            try
            {
                // Each reply clears its tree first, because AddAdvTree adds to the existing nodes.
                // Modified is then reset so that filling the tree does not mark the form as
                // edited.
                if (args.MainOperationFunction == emMainOperationFunction.FunManager && args.SubOperationFunction ==
                    emSubOperationFunction.GetData)
                {
                    this.advTFun.Nodes.Clear();
                    this.LoadFunInfo(args);
                    this.Modified = false;
                }
                if (args.MainOperationFunction == emMainOperationFunction.IdentityDeptManager && args.SubOperationFunction ==
                    emSubOperationFunction.GetData)
                {
                    this.advTDept.Nodes.Clear();
                    this.LoadDeptInfo(args);
                    this.Modified = false;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Walks the tree pre-order, so a parent's ID comes before its children's. Example: checked
        /// root A with checked child B and unchecked child C gives [A, B]. A node with a null Tag
        /// throws, and the catch ends the walk, keeping the IDs already added.
        /// </summary>
        private void GetCheckedNode(TreeNodeCollection nodes, ref ArrayList CheckNodes)
        {
            try
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i].Checked)
                    {
                        CheckNodes.Add(nodes[i].Tag.ToString());
                    }
                    if (nodes[i].Nodes.Count > 0)
                    {
                        GetCheckedNode(nodes[i].Nodes, ref CheckNodes);
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Sets every node, checked or not, so nodes missing from the list are cleared too. An
        /// exception stops the walk and leaves the remaining nodes unchanged.
        /// </summary>
        private void ProcessTreeView(TreeNodeCollection nodes, object[] list)
        {
            try
            {
                foreach (TreeNode node in nodes)
                {
                    node.Checked = FindInList(node.Tag.ToString(), list);
                    ProcessTreeView(node.Nodes, list);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Linear, case-sensitive search. Example: list {"3","7"} with itemID "7" returns true. A
        /// null list, or an element that is not a string, throws inside the loop and gives false.
        /// </summary>
        private bool FindInList(string itemID, object[] list)
        {
            try
            {
                foreach (string a in list)
                {
                    if (a == itemID)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        #region Events

        /// <summary>
        /// Whether the node is being checked or unchecked, an unchecked parent is checked. Setting
        /// the parent's Checked raises AfterCheck again for that parent, so the change climbs to
        /// the root. Example: checking leaf L under unchecked branch B under unchecked root R
        /// checks B, then R, and stops at R because R has no parent.
        /// </summary>
        private void tv_Fun_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Parent != null)
                {
                    if (!e.Node.Parent.Checked)
                    {
                        IsCanCheck = false;
                        e.Node.Parent.Checked = true;
                    }
                }
                IsCanCheck = true;
                this.ControlChanged(sender, new EventArgs());
            }
            catch (Exception)
            { }
        }

        private void tvDept_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // When the flag is set, the new state is copied to every sibling of the changed
                // node, the node included. The flag is cleared before each sibling so the nested
                // AfterCheck does not copy again.
                if (IsCanCheckDept)
                {
                    if (e.Node.Parent.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in e.Node.Parent.Nodes)
                        {
                            IsCanCheckDept = false;
                            node.Checked = e.Node.Checked;
                        }
                    }
                }
                // A checked parent with a grandparent also checks the grandparent, which lifts the
                // check one level further through the nested event.
                if (e.Node.Parent.Checked)
                {
                    if (e.Node.Parent.Parent != null)
                    {
                        IsCanCheckDept = false;
                        e.Node.Parent.Parent.Checked = true;
                    }
                }
                // Reset after the nested events so the next change made by the user copies to
                // siblings again.
                IsCanCheckDept = true;
                this.ControlChanged(sender, new EventArgs());
            }
            catch (Exception)
            { }
        }
        private void tvStock_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Same sibling and grandparent rule as tvDept_AfterCheck. Here the flag is not
                // cleared inside the sibling loop, so each nested event runs the sibling copy as
                // well.
                if (IsCanCheckStock)
                {
                    if (e.Node.Parent.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in e.Node.Parent.Nodes)
                        {
                            node.Checked = e.Node.Checked;
                        }
                    }
                }
                if (e.Node.Parent.Checked)
                {
                    if (e.Node.Parent.Parent != null)
                    {
                        IsCanCheckStock = false;
                        e.Node.Parent.Parent.Checked = true;
                    }
                }
                IsCanCheckStock = true;
                this.ControlChanged(sender, new EventArgs());
            }
            catch (Exception)
            { }
        }
        private void tvBillType_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Same pattern as tvStock_AfterCheck, using the bill-type flag.
                if (IsCanCheckBT)
                {
                    if (e.Node.Parent.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in e.Node.Parent.Nodes)
                        {
                            node.Checked = e.Node.Checked;
                        }
                    }
                }
                if (e.Node.Parent.Checked)
                {
                    if (e.Node.Parent.Parent != null)
                    {
                        IsCanCheckBT = false;
                        e.Node.Parent.Parent.Checked = true;
                    }
                }
                IsCanCheckBT = true;
                this.ControlChanged(sender, new EventArgs());
            }
            catch (Exception)
            { }
        }
        #endregion

        protected override void NewData()
        {
            try
            {
                base.NewData();
                // Clearing the lists makes the reloaded trees come up unchecked for the new
                // record. StockList and BillTypeList are left as they are.
                FunList = null;
                DeptList = null;
                // Sends the same two requests as FrmIdentityEdit_Load, so the trees are rebuilt
                // when the replies arrive.
                Manager.CmdSet.Web_GetData(this.Handle, emMainOperationFunction.FunManager, emCompressType.None, "", "");
                Manager.CmdSet.Web_GetData(this.Handle, emMainOperationFunction.IdentityDeptManager, emCompressType.None, "", "");
                IsBusy = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + e.StackTrace);
            }
        }

        #region Designer

        /// <summary>
        /// Designer container. Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and connects the base form's load, save and check hooks to this
        /// form's handlers. No AfterCheck handler is connected here: LoadFunInfo and LoadDeptInfo
        /// attach them after a tree is built.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIdentityEdit));
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.labelX1 = new System.Windows.Forms.Label();
            this.txtMnemonic = new System.Windows.Forms.TextBox();
            this.labelX2 = new System.Windows.Forms.Label();
            this.txtIdentityName = new System.Windows.Forms.TextBox();
            this.labelX3 = new System.Windows.Forms.Label();
            this.txtIdentityID = new System.Windows.Forms.TextBox();
            this.labelX5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.advTFun = new System.Windows.Forms.TreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpWarehouse = new System.Windows.Forms.TabPage();
            this.advTtvStock = new System.Windows.Forms.TreeView();
            this.tpDepartment = new System.Windows.Forms.TabPage();
            this.advTDept = new System.Windows.Forms.TreeView();
            this.tpBillType = new System.Windows.Forms.TabPage();
            this.advTBillType = new System.Windows.Forms.TreeView();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpWarehouse.SuspendLayout();
            this.tpDepartment.SuspendLayout();
            this.tpBillType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 525);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel1.Size = new System.Drawing.Size(712, 66);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabControl1);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.txtRemark);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.txtMnemonic);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.txtIdentityName);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.txtIdentityID);
            this.groupBox1.Controls.Add(this.labelX5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(712, 525);
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.Location = new System.Drawing.Point(448, 54);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(212, 23);
            this.txtRemark.TabIndex = 33;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.Location = new System.Drawing.Point(378, 56);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(87, 29);
            this.labelX1.TabIndex = 32;
            this.labelX1.Text = "備注";
            // 
            // txtMnemonic
            // 
            this.txtMnemonic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMnemonic.Location = new System.Drawing.Point(110, 54);
            this.txtMnemonic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMnemonic.Name = "txtMnemonic";
            this.txtMnemonic.Size = new System.Drawing.Size(212, 23);
            this.txtMnemonic.TabIndex = 31;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.Location = new System.Drawing.Point(40, 56);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(87, 29);
            this.labelX2.TabIndex = 30;
            this.labelX2.Text = "助記符";
            // 
            // txtIdentityName
            // 
            this.txtIdentityName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIdentityName.Location = new System.Drawing.Point(448, 18);
            this.txtIdentityName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIdentityName.Name = "txtIdentityName";
            this.txtIdentityName.Size = new System.Drawing.Size(212, 23);
            this.txtIdentityName.TabIndex = 29;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX3.Location = new System.Drawing.Point(378, 20);
            this.labelX3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(87, 29);
            this.labelX3.TabIndex = 28;
            this.labelX3.Text = "身份名稱";
            // 
            // txtIdentityID
            // 
            this.txtIdentityID.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIdentityID.Location = new System.Drawing.Point(110, 18);
            this.txtIdentityID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIdentityID.Name = "txtIdentityID";
            this.txtIdentityID.ReadOnly = true;
            this.txtIdentityID.Size = new System.Drawing.Size(212, 23);
            this.txtIdentityID.TabIndex = 27;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.Location = new System.Drawing.Point(40, 20);
            this.labelX5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(87, 29);
            this.labelX5.TabIndex = 26;
            this.labelX5.Text = "身份ID";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.advTFun);
            this.groupBox2.Location = new System.Drawing.Point(40, 96);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(282, 364);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "所有功能";
            // 
            // advTFun
            // 
            this.advTFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTFun.Location = new System.Drawing.Point(3, 17);
            this.advTFun.Name = "advTFun";
            this.advTFun.Size = new System.Drawing.Size(276, 344);
            this.advTFun.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpDepartment);
            this.tabControl1.Controls.Add(this.tpWarehouse);
            this.tabControl1.Controls.Add(this.tpBillType);
            this.tabControl1.Location = new System.Drawing.Point(382, 100);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(278, 360);
            this.tabControl1.TabIndex = 37;
            // 
            // tpWarehouse
            // 
            this.tpWarehouse.Controls.Add(this.advTtvStock);
            this.tpWarehouse.Location = new System.Drawing.Point(4, 24);
            this.tpWarehouse.Name = "tpWarehouse";
            this.tpWarehouse.Padding = new System.Windows.Forms.Padding(3);
            this.tpWarehouse.Size = new System.Drawing.Size(270, 332);
            this.tpWarehouse.TabIndex = 0;
            this.tpWarehouse.Text = "倉庫";
            this.tpWarehouse.UseVisualStyleBackColor = true;
            // 
            // advTtvStock
            // 
            this.advTtvStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTtvStock.Location = new System.Drawing.Point(3, 3);
            this.advTtvStock.Name = "advTtvStock";
            this.advTtvStock.Size = new System.Drawing.Size(264, 326);
            this.advTtvStock.TabIndex = 1;
            // 
            // tpDepartment
            // 
            this.tpDepartment.Controls.Add(this.advTDept);
            this.tpDepartment.Location = new System.Drawing.Point(4, 24);
            this.tpDepartment.Name = "tpDepartment";
            this.tpDepartment.Padding = new System.Windows.Forms.Padding(3);
            this.tpDepartment.Size = new System.Drawing.Size(270, 332);
            this.tpDepartment.TabIndex = 1;
            this.tpDepartment.Text = "部門";
            this.tpDepartment.UseVisualStyleBackColor = true;
            // 
            // advTDept
            // 
            this.advTDept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTDept.Location = new System.Drawing.Point(3, 3);
            this.advTDept.Name = "advTDept";
            this.advTDept.Size = new System.Drawing.Size(264, 326);
            this.advTDept.TabIndex = 1;
            // 
            // tpBillType
            // 
            this.tpBillType.Controls.Add(this.advTBillType);
            this.tpBillType.Location = new System.Drawing.Point(4, 24);
            this.tpBillType.Name = "tpBillType";
            this.tpBillType.Padding = new System.Windows.Forms.Padding(3);
            this.tpBillType.Size = new System.Drawing.Size(270, 332);
            this.tpBillType.TabIndex = 2;
            this.tpBillType.Text = "單據類型";
            this.tpBillType.UseVisualStyleBackColor = true;
            // 
            // advTBillType
            // 
            this.advTBillType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTBillType.Location = new System.Drawing.Point(3, 3);
            this.advTBillType.Name = "advTBillType";
            this.advTBillType.Size = new System.Drawing.Size(264, 326);
            this.advTBillType.TabIndex = 1;
            // 
            // FrmIdentityEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 591);
            this.FunctionKind = emMainOperationFunction.IdentityManager;
            this.FunctionTitle = "身份配置詳細";
            this.HaveEditRight = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmIdentityEdit";
            this.Text = "身份配置詳細";
            this.Load += new System.EventHandler(this.FrmIdentityEdit_Load);
            this.BeforeSaveData += new Delegate_BeforeSaveData(this.FrmIdentityEdit_BeforeSaveData);
            this.BeforeDataLoaded += new Delegate_BeforeLoadData(this.FrmIdentityEdit_BeforeDataLoaded);
            this.AfterSaveData += new Delegate_AfterSaveData(this.FrmIdentityEdit_AfterSaveData);
            this.OnCheckInput += new Delegate_OnCheckInput(this.FrmIdentityEdit_OnCheckInput);
            this.AfterDataLoaded += new Delegate_AfterDataLoaded(this.FrmIdentityEdit_AfterDataLoaded);
            this.OnThreadWebResult += new ThreadWebResult(this.FrmIdentityEdit_OnThreadWebResult);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpWarehouse.ResumeLayout(false);
            this.tpDepartment.ResumeLayout(false);
            this.tpBillType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label labelX1;
        private System.Windows.Forms.TextBox txtMnemonic;
        private System.Windows.Forms.Label labelX2;
        private System.Windows.Forms.TextBox txtIdentityName;
        private System.Windows.Forms.Label labelX3;
        private System.Windows.Forms.TextBox txtIdentityID;
        private System.Windows.Forms.Label labelX5;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Function tree. Each node's Tag holds the ID that is matched against FunList and
        /// collected on save.
        /// </summary>
        private System.Windows.Forms.TreeView advTFun;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpWarehouse;
        private System.Windows.Forms.TabPage tpDepartment;
        private System.Windows.Forms.TabPage tpBillType;
        private System.Windows.Forms.TreeView advTtvStock;
        private System.Windows.Forms.TreeView advTDept;
        private System.Windows.Forms.TreeView advTBillType;

        #endregion
    }
}
