using System.Data;
using System.Windows.Forms;

namespace RenriRo.MES.Client.UILayer
{
    /// <summary>
    /// 由 (ID, 名稱, ..., 上級ID) 表建樹：節點 Tag=ID、Text=名稱。
    /// </summary>
    public class SetAdvTree
    {
        public static void AddAdvTree(TreeView tree, string parentID, TreeNode parentNode, DataTable dt, bool checkBoxes)
        {
            tree.CheckBoxes = checkBoxes;
            int parentCol = dt.Columns.Count - 1;
            for (int i = 2; i < dt.Columns.Count; i++)
            {
                // 上級部門編號 / 上級部門ID; the 上級…名稱 column holds a name, not the key.
                if (dt.Columns[i].ColumnName.StartsWith("上級") && !dt.Columns[i].ColumnName.EndsWith("名稱"))
                {
                    parentCol = i;
                }
            }
            foreach (DataRow row in dt.Rows)
            {
                // a top-level row's parent may come back empty (NULL) where the caller asks for "0"
                string rowParent = row[parentCol].ToString().Trim();
                if (rowParent != parentID && !(rowParent == "" && parentID == "0"))
                {
                    continue;
                }
                TreeNode node = new TreeNode(row[1].ToString());
                node.Tag = row[0].ToString();
                if (parentNode == null)
                {
                    tree.Nodes.Add(node);
                }
                else
                {
                    parentNode.Nodes.Add(node);
                }
                if (node.Tag.ToString() != parentID)
                {
                    AddAdvTree(tree, node.Tag.ToString(), node, dt, checkBoxes);
                }
            }
        }
    }
}
