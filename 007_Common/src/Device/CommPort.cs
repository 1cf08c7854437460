/*
 * Keeps a list of serial port settings, opens one SerialPortByAPI per setting, and forwards each
 * port's data and error callbacks to two event pairs: one passing the port name and one passing
 * the matching ComPortSetting. Settings must be added with AddComPort before Open, since Open only
 * opens what is in the list at that moment.
 */
using System.IO.Ports;

namespace Common.Device
{
    public class SerialPortManager
    {

        public event DataReceivedNew OnDataReceivedNew;
        public event DataReceived OnDataReceived;

        public event ErrorReceivedNew OnErrorReceivedNew;
        public event ErrorReceived OnErrorReceived;

        //**************************************************************************
        //串口列表
        //com list
        System.Collections.ArrayList FComPortList = new System.Collections.ArrayList();

        //运行中的串口列表
        //com list running
        System.Collections.ArrayList FSerialPortList = new System.Collections.ArrayList();

        private bool FIsOpened=false;

        public void AddComPort(ComPortSetting ComPort)
        {
            // A second setting with the same PortName is silently ignored, so the first one
            // registered wins.
            if (FindComPort(ComPort.PortName, false) == null) {
                FComPortList.Add(ComPort);
            }
        }


        public void Open()
        {
            // Reopening closes the running ports and drops them, so the running list is rebuilt
            // from the current settings without duplicates.
            if (FIsOpened) {
                Close();
                FSerialPortList.Clear();
            }

            foreach (ComPortSetting comPort in FComPortList) {
                SerialPortByAPI serialPort = new SerialPortByAPI();
                serialPort.OnDataReceived += this.FOnDataReceived;
                serialPort.OnErrorReceived += this.FOnErrorReceived;
                serialPort.OpenPort(comPort.PortName, comPort.BaudRate, comPort.Parity, comPort.Bits, comPort.StopBits);

                FSerialPortList.Add(serialPort);
            } 

            FIsOpened = true;
        }

        public void Close()
        {
            foreach (SerialPortByAPI serialPort in FSerialPortList) {
                // Only ports that report Opened are closed; the running list and FIsOpened are
                // left unchanged.
                if (serialPort.Opened) {
                    serialPort.ClosePort();
                }
            }
        }

        private ComPortSetting FindComPort(string PortName, bool NoFindCreateNew)
        {
            
            foreach (ComPortSetting comPort in FComPortList) {
                if (comPort.PortName == PortName) {
                    return comPort;
                }
            }
            
            // With true, callers always get a setting object, a blank one for an unregistered
            // name, so the New events never receive null.
            if (NoFindCreateNew)
                return new ComPortSetting();
            else
                return null;
        }

        private void FOnDataReceived(string sPortName, string sValue)
        {
            // The setting-based event fires first, then the name-based one.
            if (OnDataReceivedNew != null) { OnDataReceivedNew(FindComPort(sPortName, true), sValue); }
            if (OnDataReceived != null) { OnDataReceived(sPortName, sValue); }
        }

        private void FOnErrorReceived(string sPortName, string sValue)
        {
            if (OnErrorReceivedNew != null) { OnErrorReceivedNew(FindComPort(sPortName, true), sValue); }
            if (OnErrorReceived != null) { OnErrorReceived(sPortName, sValue); }
        }

    }

    public class ComPortSetting
    {
        public string PortName;
        public int BaudRate;
        public int Bits;
        public CommBase.Parity Parity;
        public CommBase.StopBits StopBits;

    }

}
