/*
 * Mirrors the Win32 SYSTEMTIME layout as eight 16-bit fields in declared order, so it can be
 * marshalled to native time functions.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Common.DateTimeOperator
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SystemTime
    {
        public UInt16 wYear;
        public UInt16 wMonth;
        public UInt16 wDayOfWeek;
        public UInt16 wDay;
        public UInt16 wHour;
        public UInt16 wMinute;
        public UInt16 wSecond;
        public UInt16 wMiliseconds;
    }

}
