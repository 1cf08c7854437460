/*
 * Holds public fields describing one report cell: text value, width, border flag, horizontal and
 * vertical alignment, font name, padding, a growth flag, background colour, and the bound field's
 * type and name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Common.Report 
{
    /// <summary>
    /// 报表单元格样式
    /// </summary>
    public class CellStyle
    {

        public string Value = string.Empty;

        public float Width = 1F;

        public bool IsShowBorder = true;

        public System.Windows.Forms.HorizontalAlignment TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

        public string VerticalAlign = "Middle";

        public string FontName = "宋体";

        public RectangleF PaddingRect = new RectangleF(2f, 2f, 0f, 0f);

        public bool CanGrow = true;

        public string BackgroundColor = string.Empty;

        /// <summary>
        /// Stores a type's full name as text, such as "System.String", not a Type object.
        /// </summary>
        public string FieldType = typeof(System.String).ToString();

        public string FieldName = "";
 
    }


}
