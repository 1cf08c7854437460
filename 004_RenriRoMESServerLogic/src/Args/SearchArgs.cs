/*
 * Extends ArgsBase with two integer identifiers: SQLItemID and SearchFieldID.
 */
using System;

namespace RenriRo.MES.Server.Logic.Args
{
    public class SearchArgs : RenriRo.MES.Server.Pub.Args.ArgsBase
    {
        //查詢配置
        public Int32 SQLItemID;
        public Int32 SearchFieldID;
    }
}
