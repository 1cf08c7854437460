/*
 * Extends ArgsBase with one log entry: integer key, user ID, date, and Dictate and Result text.
 */
using System;



namespace RenriRo.MES.Server.Logic.Args
{
    public class WorkLogArgs : RenriRo.MES.Server.Pub.Args.ArgsBase
    {
        //工作日誌
        public Int32 LInterID;
        public String UserID;
        public DateTime Date;
        public String Dictate;
        public String Result;
    }
}
