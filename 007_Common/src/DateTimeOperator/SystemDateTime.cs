/*
 * Wraps the Windows kernel calls that get and set the system clock, which works in UTC.
 * SetSystemTime(DateTime) turns a local time into UTC by subtracting a fixed eight hours. It then
 * fills a SystemTime struct field by field and passes it by reference to the native call, leaving
 * milliseconds at zero.
 */
namespace Common.DateTimeOperator 
{
	using System;
	using System.Runtime.InteropServices;

	//SYSTEMTIME结构，函数声明用到，进行Kernel类状态调用时使用结构
	public struct SystemTime
	{
		/// <summary>
		/// Field order matches the Win32 SYSTEMTIME layout, and the marshaller copies the fields in
		/// that order, so reordering them would scramble the date sent to the kernel.
		/// </summary>
		public ushort wYear;
		public ushort wMonth;
		public ushort wDayOfWeek;
		public ushort wDay;
		public ushort wHour;
		public ushort wMinute;
		public ushort wSecond;
		public ushort wMilliseconds;
	}

	/// <summary>
	/// 系统时间
	/// </summary>
	public class SystemDateTime
	{
		
		[DllImport("Kernel32.dll", EntryPoint="SetSystemTime")]
		public static extern bool SetSystemTime(ref SystemTime sysTime);
	
		[DllImport("Kernel32.dll", EntryPoint="GetSystemTime")]
		public static extern void GetSystemTime(ref SystemTime sysTime);

		
		/// <summary>
		/// 设置服务器系统时间，时间转换为的世界标准时间(UTC)
		/// </summary>
		/// <param name="newTime"></param>
		public static void SetSystemTime(System.DateTime newTime)
		{			
			//创建日期时间结构实例
			SystemTime sysTime = new SystemTime();
			//减去8小时, 转换为世界标准时间
			System.DateTime utcTime = newTime.AddHours(-8);
			// Every field, including day and day of week, comes from the shifted value. For
			// example, a local 07:30 becomes 23:30 on the previous day.
			sysTime.wYear = Convert.ToUInt16(utcTime.Year);
			sysTime.wMonth = Convert.ToUInt16(utcTime.Month);
			sysTime.wDay= Convert.ToUInt16(utcTime.Day);
			sysTime.wDayOfWeek = Convert.ToUInt16((int)utcTime.DayOfWeek);
			sysTime.wHour = Convert.ToUInt16(utcTime.Hour);
			sysTime.wMinute = Convert.ToUInt16(utcTime.Minute);
			sysTime.wSecond = Convert.ToUInt16(utcTime.Second);
			
			//设置系统时间
			SetSystemTime(ref sysTime);
		}

		/// <summary>
		/// 获取服务器系统时间（世界标准时间）
		/// </summary>
		/// <param name="sysTime"></param>
		public static void GetSystemTime(ref DateTime sysTime)
		{
			
		}
	}
}
