/*
 * Maps numeric error codes to user-facing messages; only the web-service timeout code (-100) has
 * text.
 */
namespace RenriRo.MES.Client.Logic
{
    /// <summary>
    /// 錯誤代碼定義類
    /// </summary>
    public class ErrorCode
    {
        //WebService超時
        public const int EC_WebServiceTimeOut = -100;

        /// <summary>
        /// 依據錯誤代碼查詢所對應的錯誤描述
        /// </summary>
        /// <param name="ErrorCode">錯誤代碼</param>
        /// <returns>錯誤代碼所對應的錯誤描述</returns>
        public static string GetErrorMsg(int ErrorCode)
        {
            switch (ErrorCode)
            {
                case EC_WebServiceTimeOut:
                    return "服務器調用超時!";
                // Any other code, including 0, yields an empty string rather than an exception, so
                // callers should test for empty text.
                default:
                    return string.Empty;
            }
        }
    }
}
