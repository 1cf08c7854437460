using System;

namespace Common.Device
{
    /// <summary>
    /// 串口异常 Serial port exception
    /// </summary>
    public class CommPortException : ApplicationException
    {
        /// <summary>
        /// 构造函数 Constructor
        /// </summary>
        /// <param name="desc">描述 Description</param>
        public CommPortException(string desc) : base(desc)
        {
        }

        /// <summary>
        /// 构造函数 Constructor
        /// </summary>
        /// <param name="e">异常 Exception</param>
        public CommPortException(Exception e) : base("Receive Thread Exception", e)
        {
        }
    }
}
