/*
 * Static string helpers that test whether text is a number, integer or non-negative number by
 * regular expression, and split text into alternating runs of digits and non-digits. The methods
 * keep no shared state and can be called in any order.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Common.Text
{
    public class DataType
    {
        /// <summary>
        /// 检查数据是否为一个数值型
        /// </summary>
        /// <param name="value">要检查的字符串</param>
        /// <returns>正确返回真</returns>
        public static bool IsNumeric(string value)
        {
            // An empty string is rejected here because the pattern below needs at least one digit
            // anyway.
            if (value == string.Empty)
                return false;
            else
            {
                // Any character that takes more than one byte in Encoding.Default makes the byte
                // count differ from the character count, so such input returns false before the
                // regex runs.
                byte[] tbyte = System.Text.Encoding.Default.GetBytes(value);
                if (tbyte.Length != value.Length)
                    return false;
                else
                    return Regex.IsMatch(value, @"^[+-]?(\d+[.]?\d*|[.]\d+)$");
            }
        }
        /// <summary>
        /// 检查数据是否为一个整数型
        /// </summary>
        /// <param name="value">要检查的字符串</param>
        /// <returns>正确返回真</returns>
        public static bool IsInt(string value)
        {
            // An optional sign and digits only, so "-42" matches and "4.0" does not.
            return Regex.IsMatch(value, @"^[+-]?\d+$");
        }
        /// <summary>
        /// 检查数据是否为一个非负数
        /// </summary>
        /// <param name="value">要检查的字符串</param>
        /// <returns>正确返回真</returns>
        public static bool IsUnsign(string value)
        {
            // Same shape as IsNumeric's pattern without the sign, so "-1" fails while "0.5" and
            // "7." match.
            return Regex.IsMatch(value, @"^(\d+[.]?\d*|[.]\d+)$");
        }
        /// <summary>
        /// 根据输入的数据分离数据型和非数据型
        /// 返回字符串数组类型
        /// </summary>
        public static String[] SplitString(string Value)
        {
            // Input "ab12c3" yields ["ab", "12", "c", "3"], and empty input yields an empty array.
            ArrayList SplitedString = new ArrayList();
            string Buffer_Num = string.Empty;
            string Buffer_String = string.Empty;
            bool IsInNumTag = false;
            foreach (char Char in Value)
            {
                if (Char.IsDigit(Char))
                {
                    if (!IsInNumTag)
                    {
                        IsInNumTag = true;
                        // A run is added only when the other kind of character starts, so each
                        // element holds one unbroken run.
                        if (Buffer_String != string.Empty)
                            SplitedString.Add(Buffer_String);
                        Buffer_String = string.Empty;
                    }
                    Buffer_Num = Buffer_Num + Char.ToString();
                }
                else
                {
                    if (IsInNumTag)
                    {
                        IsInNumTag = false;
                        if (Buffer_Num != string.Empty)
                            SplitedString.Add(Buffer_Num);
                        Buffer_Num = string.Empty;
                    }
                    Buffer_String = Buffer_String + Char.ToString();
                }
            }
            // At most one buffer is non-empty here, because switching runs clears the other one.
            if (Buffer_Num != string.Empty)
                SplitedString.Add(Buffer_Num);
            if (Buffer_String != string.Empty)
                SplitedString.Add(Buffer_String);
            return (string[])SplitedString.ToArray(System.Type.GetType("System.String"));
        }
        /// <summary>
        /// 根据输入的数据分离数据型
        /// 返回long类型的数组
        /// </summary>
        public static long[] SplitNumericInString(string Value)
        {
            ArrayList SplitedString = new ArrayList();
            string Buffer_Num = string.Empty;
            bool IsInNumTag = false;
            foreach (char Char in Value)
            {
                // Signs and decimal points count as separators, so "a1.5b-3" yields [1, 5, 3].
                if (Char.IsDigit(Char))
                {
                    IsInNumTag = true;
                    Buffer_Num = Buffer_Num + Char.ToString();
                }
                else
                {
                    if (IsInNumTag)
                    {
                        IsInNumTag = false;
                        // Convert.ToInt64 throws OverflowException on a run longer than a long can
                        // hold.
                        SplitedString.Add(Convert.ToInt64(Buffer_Num));
                        Buffer_Num = string.Empty;
                    }
                }
            }
            if (Buffer_Num != string.Empty)
                SplitedString.Add(Convert.ToInt64(Buffer_Num));
            // The ArrayList holds boxed longs, so ToArray with the Int64 type builds the typed
            // array the cast needs.
            return (long[])SplitedString.ToArray(System.Type.GetType("System.Int64"));
        }
    }
}
