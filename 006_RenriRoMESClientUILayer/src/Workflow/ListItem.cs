/*
 * Pairs a display text with a value object of any type. The constructor sets both, and the
 * properties let callers read or replace them later.
 */
using System.Windows.Forms;
using static RenriRo.MES.Client.Logic.Manager;
using RenriRo.MES.Client.SystemLayer.WebService;

namespace RenriRo.MES.Client.UILayer.Workflow
{  
    public class ListItem
    {
        private string _Text = null;
        private object _Value = null; public string Text { get { return _Text; } set { _Text = value; } } public object Value { get { return _Value; } set { _Value = value; } } public ListItem(string sText, object value) { this._Text = sText; this._Value = value; }
    }
}
