/*
 * Adds a work log entry to ArgsBase: an int ID, a date and two strings, exchanged through GetData.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class WorkLogArgs : ArgsBase
    {
        public int LInterID;
        public DateTime Date;
        public string Dictate;
        public string Result;
    }
}
