/*
 * Carries one machine stoppage record for a work order: machine, halt reason ID, start and end
 * time, remarks and the operator. Only the end time and the remarks have is-null flags, so the end
 * time can be marked empty while the start time cannot.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    public class MachineHaltArgs : ArgsBase
    {
        //机器停机缺损信息标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
        //机器编号
        public int m_nMachineID;
        //不良原因编号(停机原因编号)
        public int m_nHaltReasonID;
        //不良开始时间(停机开始时间)
        public DateTime m_dtStartTime;
        //不良结束时间(停机结束时间)
        public DateTime m_dtEndTime;
        //不良结束时间(停机结束时间)是否为空标识
        public bool m_bIsEndTimeNull;
        //记录操作用户编号
        public int m_nOperateUserID;
        //记录最后操作时间
        public DateTime m_dtOperateTime;
        //备注
        public string m_sRemarks;
        //备注是否为空标识
        public bool m_bIsRemarksNull;
    }
}
