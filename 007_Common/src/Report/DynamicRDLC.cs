/*
 * Fills a table in an existing RDLC report definition. Load reads the XML from Path into
 * m_document, and AddHeadElement and AddDetailsElement queue CellStyle items in two synchronized
 * lists. AddTableNode then finds the named table, sets its DataSetName and its header and detail
 * row heights, and optionally clears the old cells. It appends one textbox cell per queued style,
 * one column width per header style, and a Field declaration for each new detail field name. Load
 * must succeed first, because AddTableNode works on m_document. The edited document is saved to
 * savePath and also returned as an XML stream. A missing DataSets or Fields element or any
 * exception gives null instead.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;


namespace Common.Report
{
    /// <summary>
    /// 动态创建RDLC报表文件 【创建新文件】
    /// </summary>
    public class DynamicRDLC
    {
        #region 私有变量

        /// <summary>
        /// 表头列集合
        /// </summary>
        private ArrayList objHeadList = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// 明细列集合
        /// </summary>
        private ArrayList objDetailsList = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// 命名空间
        /// </summary>
        private string xmlns = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";
        /// <summary>
        /// 命名空间
        /// </summary>
        private string xmlnsRD = "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner";
        #endregion

        #region 属性

        /// <summary>
        /// 文件路径
        /// </summary>
        private string m_path = string.Empty;
        /// <summary>
        /// 文件路径 [文件路径必须是完整的文件名[路径+文件名]]
        /// </summary>
        public string Path
        {
            // Must be a full file name, path included, because Load passes it directly to
            // XmlDocument.Load.
            set { m_path = value; }
            get { return m_path; }
        }

        /// <summary>
        /// 记录当前列标识
        /// </summary>
        private int m_currentNum = 0;

        /// <summary>
        /// Null until the first Load. If AddTableNode is called before that, it fails with a
        /// NullReferenceException, which it catches and turns into null.
        /// </summary>
        private XmlDocument m_document = null;

        #endregion

        /// <summary>
        /// 加载文件 默认加载路径下的模板文件
        /// </summary>
        /// <returns>返回boo类型值 成功返回true 失败返回false</returns>
        public bool Load()
        {
            try
            {
                // The same XmlDocument is reused across calls; each Load replaces its whole
                // content, so unsaved edits from an earlier AddTableNode are discarded.
                if (m_document == null)
                {
                    m_document = new XmlDocument();
                }
                // A missing file or malformed XML throws here, and the method returns false.
                m_document.Load(m_path);
            }
            catch
            {
                return false;
            }
            return true;
        }

        #region 列高度
        /// <summary>
        /// 标题行高度
        /// </summary>
        private float m_headCellHeight = (float)0.75;
        /// <summary>
        /// 标题行高度
        /// </summary>
        public float HeadCellHeight
        {
            // Written as the header row's Height in centimetres; the default is 0.75.
            set { m_headCellHeight = value; }
            get { return m_headCellHeight; }
        }

        /// <summary>
        /// 明细行高度
        /// </summary>
        private float m_detailsCellHeight = (float)0.75;
        /// <summary>
        /// 明细行高度
        /// </summary>
        public float DetailsCellHeight
        {
            set { m_detailsCellHeight = value; }
            get { return m_detailsCellHeight; }
        }
        #endregion

        #region 表头
        /// <summary>
        /// 添加标题行
        /// </summary>
        /// <param name="cell">列样式</param>
        public void AddHeadElement(CellStyle cell)
        {
            // Order matters: cells and column widths are emitted in the order they were added.
            objHeadList.Add(cell);
        }
        /// <summary>
        /// 清空当前标题行
        /// </summary>
        public void ClearAllHeadElement()
        {
            objHeadList.Clear();
        }
        #endregion

        #region 明细
        /// <summary>
        /// 添加明细列
        /// </summary>
        /// <param name="cell">列样式</param>
        public void AddDetailsElement(CellStyle cell)
        {
            // Each detail style adds a cell and may add a dataset Field (see AddTableNode); detail
            // styles add no column widths.
            objDetailsList.Add(cell);
        }
        /// <summary>
        /// 清空所有明细列
        /// </summary>
        public void ClearAllDetailsElement()
        {
            objDetailsList.Clear();
        }
        #endregion

        /// <summary>
        /// 保存时 保存路径属性和标题属性
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="dataSetName"></param>
        /// <param name="IsDelOldData">是否删除旧表头和旧明细</param>
        public MemoryStream AddTableNode(string tableName, string dataSetName, bool IsDelOldData,string savePath)
        {
            try
            {
                #region 初使化

                XmlNode nodeReportItems = GetReportItems();//取列集合
                XmlNode nodeDataSetName = null;
                XmlElement ele = null;
                // LastChild is taken as the root report element. Only the first child of DataSets
                // is searched for its Fields element.
                XmlNode nodeFields = IsExistsNode(m_document.LastChild, "DataSets");
                if (nodeFields == null)
                {
                    return null;
                }
                nodeFields = IsExistsNode(nodeFields.ChildNodes[0], "Fields");
                if (nodeFields == null)
                {
                    return null;
                }
                
                #endregion

                // Each lookup returns null when no table has this name. The ParentNode access
                // below then throws, and the catch returns null.
                XmlNode nodeDetails = GetDetails(nodeReportItems, tableName, "Details");//明细节点
                XmlNode nodeHeader = GetDetails(nodeReportItems, tableName, "Header");//表头节点
                XmlNode nodeColumns = GetDetails(nodeReportItems, tableName, "TableColumns"); //列Columns集合节点

                // nodeDetails.ParentNode is the table element itself, so DataSetName is either
                // created or overwritten directly under the table.
                nodeDataSetName = IsExistsNode(nodeDetails.ParentNode, "DataSetName");
                if (nodeDataSetName == null)
                {
                    ele = m_document.CreateElement("DataSetName", xmlns);
                    ele.InnerText = dataSetName;
                    nodeDetails.ParentNode.AppendChild(ele);
                }
                else
                {
                    nodeDataSetName.InnerText = dataSetName;
                }

                // Takes the first child at each of three levels below Header and below Details.
                // The template's first row must therefore have its cell container as the first
                // child at each level. New cells go into that node, and its parent receives the
                // Height element.
                XmlNode nodeHeadRow = nodeHeader.ChildNodes[0].ChildNodes[0].ChildNodes[0];//头所在NODE[式]
                XmlNode nodeDetailsRow = nodeDetails.ChildNodes[0].ChildNodes[0].ChildNodes[0];//明细所在NODE[式]

                #region 删除原有节点
                if (IsDelOldData)
                {
                    // XmlNode.RemoveAll drops both the child nodes and the attributes. Without
                    // this step the new cells and widths are appended after the existing ones.
                    DeleteSubNode(nodeDetailsRow);//删除明细列
                    DeleteSubNode(nodeHeadRow);//删除标题行
                    DeleteSubNode(nodeColumns);    //删除列宽
                }
                #endregion //删除节点

                #region 添加行高
                nodeDataSetName = IsExistsNode(nodeHeadRow.ParentNode, "Height");
                if (nodeDataSetName == null)
                {
                    ele = m_document.CreateElement("Height", xmlns);
                    // float.ToString uses the current culture: 0.75 gives "0.75cm" in most
                    // cultures but "0,75cm" where the decimal separator is a comma.
                    ele.InnerText = m_headCellHeight.ToString() + "cm";
                    nodeHeadRow.ParentNode.AppendChild(ele);
                }
                else
                {
                    nodeDataSetName.InnerText = m_headCellHeight.ToString() + "cm";
                }

                nodeDataSetName = IsExistsNode(nodeDetailsRow.ParentNode, "Height");
                if (nodeDataSetName == null)
                {
                    ele = m_document.CreateElement("Height", xmlns);
                    ele.InnerText = m_detailsCellHeight.ToString() + "cm";
                    nodeDetailsRow.ParentNode.AppendChild(ele);
                }
                else
                {
                    nodeDataSetName.InnerText = m_detailsCellHeight.ToString() + "cm";
                }
                #endregion

                #region 开始添加列节点

                // Numbering restarts at 100 on every call and drives both the textbox names and
                // the ZIndex. For example, 3 header styles give textbox100 to textbox102, and 2
                // detail styles then give textbox103 and textbox104.
                m_currentNum = 100;

                if (objHeadList.Count > 0)
                {
                    for (int i = 0; i < objHeadList.Count; i++)
                    {
                        AddSubNode(nodeHeadRow, (CellStyle)objHeadList[i]);//添加标题
                        // One TableColumn is added per header style, so the number of column
                        // widths follows the header list.
                        AddSubNode(nodeColumns, ((CellStyle)objHeadList[i]).Width);//添加标题列宽

                        m_currentNum++;
                    }
                }

                if (objDetailsList.Count > 0)
                {
                    #region 添加明细节点
                    for (int i = 0; i < objDetailsList.Count; i++)
                    {
                        AddSubNode(nodeDetailsRow, (CellStyle)objDetailsList[i]);//明细

                        // A Field is added only when FieldName is non-empty and Fields has no
                        // child whose Name attribute matches it, ignoring case. Repeated calls or
                        // duplicate detail names therefore add each field only once.
                        if (((CellStyle)objDetailsList[i]).FieldName != string.Empty && IsExistsNode(nodeFields, "Name", ((CellStyle)objDetailsList[i]).FieldName) == null)
                        {//如果字段名不为空字符串[说明明细FIELD需要外部赋值]
                            AddSubNode(nodeFields, ((CellStyle)objDetailsList[i]).FieldName, ((CellStyle)objDetailsList[i]).FieldType);//添加值
                        }

                        m_currentNum++;
                    }
                    #endregion

                }
                #endregion

                // If the save fails, the exception skips the stream creation and the method
                // returns null.
                m_document.Save(savePath);

                MemoryStream resultStream = new MemoryStream();
                // Serializing an XmlDocument with XmlSerializer writes out the document's XML,
                // including the edits made above.
                XmlSerializer ser = new XmlSerializer(typeof(XmlDocument));
                ser.Serialize(resultStream, m_document);

                // Rewound so that the caller reads from the beginning rather than from the end of
                // what was written.
                resultStream.Position = 0;
                return resultStream;

            }
            catch (Exception)
            {

            } 
            // Reached only after an exception; the early returns above give null for a missing
            // DataSets or Fields element.
            return null;
        }

        /// <summary>
        /// 添加列标题
        /// </summary>
        /// <param name="ParentNode">父节点 如Details等</param>
        /// <param name="name">字段名</param>
        /// <param name="value">值</param>
        private void AddSubNode(XmlNode ParentNode, string name, string value)
        {
            XmlElement ele = null;

            // The Field is placed in the report namespace. The rd prefix on TypeName is bound to
            // the designer namespace, which is why CreateElement is given the prefix, name and
            // namespace.
            ele = m_document.CreateElement("Field", xmlns);
            ele.SetAttribute("Name", name);
            XmlNode node = ParentNode.AppendChild(ele);

            ele = m_document.CreateElement("rd", "TypeName", xmlnsRD);
            ele.InnerText = value;
            node.AppendChild(ele);

            ele = m_document.CreateElement("DataField", xmlns);
            ele.InnerText = name;
            node.AppendChild(ele);

            //节点<Field Name="Text"/>
            //节点值<rd:TypeName>System.String</rd:TypeName>
            //节点值<DataField>Text</DataField>
        }

        /// <summary>
        /// 添加列宽
        /// </summary>
        /// <param name="ParentNode"></param>
        /// <param name="Width"></param>
        private void AddSubNode(XmlNode ParentNode, float Width)
        {
            XmlElement ele = null;

            // Width is written in centimetres with the same culture-dependent formatting as the
            // row heights.
            ele = m_document.CreateElement("TableColumn", xmlns);
            XmlNode node = ParentNode.AppendChild(ele);

            ele = m_document.CreateElement("Width", xmlns);
            ele.InnerText = Width.ToString() + "cm";
            node.AppendChild(ele);
        }

        /// <summary>
        /// 添加一列
        /// </summary>
        /// <param name="ParentNode">TableCell</param>
        /// <param name="cell">列样式</param>
        private void AddSubNode(XmlNode ParentNode, CellStyle cell)
        {
            // The name comes from the shared counter, for example 102 gives "textbox102".
            // AddTableNode increments the counter after each cell, so the names stay distinct
            // within one call.
            string strTextboxName = "textbox" + m_currentNum.ToString();
            XmlElement ele = null;


            ele = m_document.CreateElement("TableCell", xmlns);
            XmlNode nodeTableCell = ParentNode.AppendChild(ele);

                ele = m_document.CreateElement("ReportItems", xmlns);
                XmlNode nodeReportItems = nodeTableCell.AppendChild(ele);

                    ele = m_document.CreateElement("Textbox", xmlns);
                    ele.SetAttribute("Name", strTextboxName);
                    XmlNode nodeTextbox = nodeReportItems.AppendChild(ele);

                        ele = m_document.CreateElement("rd", "DefaultName", xmlnsRD);
                        ele.InnerText = strTextboxName;
                        nodeTextbox.AppendChild(ele);

                        // The same counter value doubles as the stacking order.
                        ele = m_document.CreateElement("ZIndex", xmlns);
                        ele.InnerText = m_currentNum.ToString();
                        nodeTextbox.AppendChild(ele);


                        ele = m_document.CreateElement("Value", xmlns);
                        // The value is written as text, so whatever cell.Value converts to becomes
                        // the textbox's content or expression.
                        ele.InnerText = cell.Value.ToString();
                        nodeTextbox.AppendChild(ele);


                        ele = m_document.CreateElement("Style", xmlns);
                        XmlNode nodeStyle = nodeTextbox.AppendChild(ele);
                        //以上为列开始

                            #region 列边框样式
                            if (cell.IsShowBorder)
                            {//如果显示边框
                                // A solid default border is written only when IsShowBorder is set;
                                // otherwise no BorderStyle element is emitted.
                                ele = m_document.CreateElement("BorderStyle", xmlns);
                                XmlNode nodeBorderStyle = nodeStyle.AppendChild(ele);

                                ele = m_document.CreateElement("Default", xmlns);
                                ele.InnerText = "Solid";
                                nodeBorderStyle.AppendChild(ele);
                            }
                            #endregion

                            #region 列水平对齐方式
                            ele = m_document.CreateElement("TextAlign", xmlns);
                            // TextAlign, FontFamily and VerticalAlign are always written from the
                            // CellStyle, so empty values produce empty elements.
                            ele.InnerText = cell.TextAlign.ToString();
                            nodeStyle.AppendChild(ele);
                            #endregion

                            #region 列字体
                            ele = m_document.CreateElement("FontFamily", xmlns);
                            ele.InnerText = cell.FontName;
                            nodeStyle.AppendChild(ele);
                            #endregion

                            #region 列垂直对齐方式
                            ele = m_document.CreateElement("VerticalAlign", xmlns);
                            ele.InnerText = cell.VerticalAlign;
                            nodeStyle.AppendChild(ele);
                            #endregion

                            
                            // BackgroundColor is omitted entirely when the style's colour is an
                            // empty string.
                            if (cell.BackgroundColor != string.Empty)
                            {
                                //添加背景色
                                ele = m_document.CreateElement("BackgroundColor", xmlns);
                                ele.InnerText = cell.BackgroundColor;
                                nodeStyle.AppendChild(ele);
                            }
                            #region 边框内边距

                            // Each PaddingRect side becomes a padding value in points, in the
                            // order left, bottom, top, right.
                            ele = m_document.CreateElement("PaddingLeft", xmlns);
                            ele.InnerText = cell.PaddingRect.Left.ToString() + "pt";
                            nodeStyle.AppendChild(ele);

                            ele = m_document.CreateElement("PaddingBottom", xmlns);
                            ele.InnerText = cell.PaddingRect.Bottom.ToString() + "pt";
                            nodeStyle.AppendChild(ele);

                            ele = m_document.CreateElement("PaddingTop", xmlns);
                            ele.InnerText = cell.PaddingRect.Top.ToString() + "pt";
                            nodeStyle.AppendChild(ele);

                            ele = m_document.CreateElement("PaddingRight", xmlns);
                            ele.InnerText = cell.PaddingRect.Right.ToString() + "pt";
                            nodeStyle.AppendChild(ele);
                            #endregion

        }

        /// <summary>
        /// 删除某个节点下的子节点
        /// </summary>
        /// <param name="node"></param>
        private void DeleteSubNode(XmlNode node)
        {
            // Removes the child nodes and the attributes; the node itself stays in place.
            node.RemoveAll();
        }

        /// <summary>
        /// 判断是否存在节点[用名称判断]
        /// </summary>
        /// <param name="node"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        private XmlNode IsExistsNode(XmlNode node, string nodeName)
        {
            // Checks direct children only, comparing element names case-insensitively, and returns
            // the first match or null.
            if (node.HasChildNodes)
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    if (node.ChildNodes[i].Name.ToUpper() == nodeName.ToUpper())
                    {
                        return node.ChildNodes[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 判断是否存在节点[用属性名称和值判断]
        /// </summary>
        /// <param name="node"></param>
        /// <param name="attrName"></param>
        /// <param name="attrValue"></param>
        /// <returns></returns>
        private XmlNode IsExistsNode(XmlNode node, string attrName, string attrValue)
        {
            if (node.HasChildNodes)
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    // Every child examined must carry the attribute attrName. The value is
                    // compared case-insensitively, and the first match is returned.
                    if (node.ChildNodes[i].Attributes[attrName].Value.ToUpper() == attrValue.ToUpper())
                    {
                        return node.ChildNodes[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 用父节点名称和表格名称获取Details节点
        /// </summary>
        /// <param name="ParentNode"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private XmlNode GetDetails(XmlNode ParentNode, string tableName, string nodeName)
        {
            // Scans the direct children of ReportItems for an item whose Name attribute equals
            // tableName, ignoring case. It returns that item's first direct child named nodeName,
            // or null if none is found.
            for (int i = 0; i < ParentNode.ChildNodes.Count; i++)
            {
                XmlNode node = ParentNode.ChildNodes[i];

                // Precondition: each child of ReportItems carries a Name attribute.
                if (node.Attributes["Name"].Value.ToUpper() == tableName.ToUpper())
                {
                    for (int j = 0; j < node.ChildNodes.Count; j++)
                    {
                        if (node.ChildNodes[j].Name.ToUpper() == nodeName.ToUpper())
                        {
                            return node.ChildNodes[j];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取列集合
        /// </summary>
        /// <returns></returns>
        private XmlNode GetReportItems()
        {
            // Looks for the first child of the root whose own first child is named ColumnSpacing,
            // and returns that element's second child as the report items container. If no such
            // element exists it returns null.
            XmlNode body = m_document.LastChild;
            XmlNodeList cl = body.ChildNodes;
            for (int i = 0; i < cl.Count; i++)
            {
                if (cl[i].ChildNodes[0].Name == "ColumnSpacing")
                {
                    return cl[i].ChildNodes[1];
                }
            }

            return null;
        }
    }
}
