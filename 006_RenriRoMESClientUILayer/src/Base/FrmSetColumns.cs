/*
 * Lets the user choose which grid columns are shown and in what order. The caller sets
 * CustomDisplay first, which lists the saved field names on the right, and then DataGridView,
 * which lists the remaining column names on the left. The add and remove buttons, or a
 * double-click, move names between the lists, and the up and down buttons reorder the right list.
 * OK then rewrites dtCustomDisplay in that order, with each column's current grid width, and saves
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RenriRo.MES.Client.UILayer.Base
{
    public partial class FrmSetColumns : FrmBaseDialog
    {
        /// <summary>
        /// BtnOk_Click reads column widths through the DataGridView property, so that property must
        /// be set before OK is pressed.
        /// </summary>
        private DataGridView FDataGridView;

        private RenriRo.MES.Client.Logic.reportDataTable.CustomDisplay FCustomDisplay;

        public DataGridView DataGridView
        {
            get
            {
                return FDataGridView;
            }
            set
            {
                FDataGridView = value;
                // A column is offered only if it is not already in the chosen list, so
                // CustomDisplay must be set before this property for saved fields to stay off the
                // left side.
                foreach (DataGridViewColumn col in FDataGridView.Columns)
                {
                    if (!IsExistInListView(lv_DestFields, col.Name))
                        lv_SourceFields.Items.Add(col.Name);
                }
            }
        }

        public RenriRo.MES.Client.Logic.reportDataTable.CustomDisplay CustomDisplay
        {
            get
            {
                return FCustomDisplay;
            }
            set
            {
                FCustomDisplay = value;
                if (FCustomDisplay.dtCustomDisplay.Rows.Count > 0)
                {
                    // Each row's FieldName becomes one item, in table row order.
                    foreach (DataRow row in FCustomDisplay.dtCustomDisplay.Rows)
                    {
                        lv_DestFields.Items.Add(new ListViewItem(row["FieldName"].ToString()));
                    }
                }
            }
        }





        public FrmSetColumns()
        {
            InitializeComponent();
         

        }

        /// <summary>
        /// Looks for an exact, case-sensitive match on item text, which keeps a name from being
        /// listed twice.
        /// </summary>
        private bool IsExistInListView(ListView listview, string KeyValue)
        {
            foreach (ListViewItem item in listview.Items)
            {
                if (item.Text==KeyValue)
                {
                    return true ;
                }
            }
            return false;
        }

        /// <summary>
        /// With fields chosen, the table is cleared and rewritten in list order. With none chosen,
        /// the table is saved empty and DialogResult is not set, so the dialog stays open.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lv_DestFields.Items.Count > 0)
                {
                    FCustomDisplay.dtCustomDisplay.Clear();
                    foreach (ListViewItem item in lv_DestFields.Items)
                    {
                        try
                        {
                            // item.Index is the item's position in the chosen list, so the saved
                            // order follows what the user arranged. A failure for one field only
                            // skips that field.
                            FCustomDisplay.dtCustomDisplay.NewField(item.Text, DataGridView.Columns[item.Text].Width, item.Index);
                        }
                        catch
                        { }
                        
                    }
                    FCustomDisplay.dtCustomDisplay.Save();
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    FCustomDisplay.dtCustomDisplay.Clear();
                    FCustomDisplay.dtCustomDisplay.Save();
                    MessageBox.Show("您沒有設定顯示的字段，系統將默認顯示所有的字段!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }


        }

        /// <summary>
        /// 移動項目
        /// </summary>
        private void MoveItem(ListView lv_Source, ListView lv_Dest)
        {
            ListViewItem item;
            // A name already in the target is not added again but is still removed from the
            // source, so it ends up in one list only.
            foreach (ListViewItem lvi in lv_Source.SelectedItems)
            {
                if (!IsExistInListView(lv_Dest, lvi.Text))
                {
                    item = new ListViewItem(lvi.Text);
                    lv_Dest.Items.Add(item);

                }
                lvi.Remove();
            }
        }

        /// <summary>
        /// 上移
        /// </summary>
        private void MoveUp(ListView lv_Data, ListViewItem lvi)
        {
            if (lvi.Index == 0) return;


            // A ListViewItem can sit in only one place in a ListView, so the swap uses clones. For
            // [A,B,C] with B at 1, slot 1 gets a clone of A and slot 0 a clone of B, giving
            // [B,A,C].
            ListViewItem lvim = (ListViewItem)lvi.Clone();   //克隆选取项
            int index = lvi.Index;
            lv_Data.Items[index] = (ListViewItem)lv_Data.Items[index - 1].Clone();
            lv_Data.Items[index - 1] = lvim;
            lv_Data.Items[index - 1].Selected = true;
        }

        /// <summary>
        /// 下移
        /// </summary>
        private void MoveDown(ListView lv_Data, ListViewItem lvi)
        {

            if (lvi.Index == lv_Data.Items.Count - 1)
                return;


            ListViewItem lvim = (ListViewItem)lvi.Clone();   //克隆选取项
            int index = lvi.Index;
            // This is the same clone swap as MoveUp, one slot lower. Both original items leave the
            // list, and the moved clone is selected again.
            lv_Data.Items[index] = (ListViewItem)lv_Data.Items[index + 1].Clone();
            lv_Data.Items[index + 1] = lvim;
            lv_Data.Items[index + 1].Selected = true;
        }

      


        private void btn_ToRight_Click(object sender, EventArgs e)
        {
            MoveItem(lv_SourceFields, lv_DestFields);

        }

        private void btn_ToLeft_Click(object sender, EventArgs e)
        {
            MoveItem(lv_DestFields, lv_SourceFields);

        }




        private void btn_MoveUp_Click(object sender, EventArgs e)
        {
            if (this.lv_DestFields.SelectedItems.Count > 0)
            {
                foreach (ListViewItem li in this.lv_DestFields.SelectedItems)
                {
                    MoveUp(lv_DestFields, li);
                }
            }

            lv_DestFields.Focus();
        }

        private void btn_MoveDown_Click(object sender, EventArgs e)
        {
            if (this.lv_DestFields.SelectedItems.Count > 0)
            {
                ListViewItem[] selected = new ListViewItem[this.lv_DestFields.SelectedItems.Count];
                this.lv_DestFields.SelectedItems.CopyTo(selected, 0);
                // The loop runs bottom-up because each move replaces both swapped items with
                // clones. Moving an upper selected item first would push the original of the
                // selected item below it out of the list. For A,B,C,D with B and C selected, C
                // moves first (A,B,D,C), then B (A,D,B,C).
                for (int i = selected.Length - 1; i >= 0; i--)
                {
                    MoveDown(lv_DestFields, selected[i]);
                }
            }
            lv_DestFields.Focus();
        }



    }
}
