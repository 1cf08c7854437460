/*
 * Holds an integer ID and a name as plain get/set properties, with no validation of either value.
 */
using System;

namespace RenriRo.MES.Handheld
{
    public class ProductionSerial
    {
        private int id;
        public System.Int32 m_nID
        {
            get { return id; }
            set { id = value; }
        }
        private string name;
        public string m_sName
        {
            get { return name; }
            set { name = value; }
        }
    }
}
