/*
 * Links a work order to one process step: the step's position in the sequence, the process ID and
 * the machine that runs it, all as plain ints.
 */
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    public class WorkOrderProcessArgs : ArgsBase
    {
        //工单工序标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
        //工序顺序
        public int m_nProcessSerial;
        //工序编号
        public int m_nProcessID;
        //机器编号
        public int m_nMachineID;
    }
}
