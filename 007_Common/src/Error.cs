/*
 * Defines the numeric codes 50 to 55 for database failures, which DataObjectBase stores in
 * ErrCodeID, and maps each of them to Chinese message text.
 */
namespace Common
{
    public class Error
    {
        /// <summary>
        /// //50 数据库未打开
        /// </summary>
        public const int ERR_DATABASE_NOTOPEN = 50;

        /// <summary>
        /// 51 数据库关闭失败
        /// </summary>
        public const int ERR_DATABASE_CLOSEFAIL = 51;

        /// <summary>
        /// 52 数据库事物操作失败
        /// </summary>
        public const int ERR_DATABASE_TRANSFAIL = 52;

        /// <summary>
        /// 53 执行SQL语句失败
        /// </summary>
        public const int ERR_DATABASE_EXECUTEFAIL = 53;

        /// <summary>
        /// 54 执行存储过程失败
        /// </summary>
        public const int ERR_DATABASE_EXECPROCFAIL = 54;

        /// <summary>
        /// 55 影响到的行数为0 
        /// </summary>
        public const int ERR_DATABASE_CHANGEROWSZERO = 55;

        /// <summary>
        /// 给定错误Id,得到该错误Id的Message
        /// </summary>
        /// <param name="iErrCodeID">错误Id</param>
        /// <returns>该错误id的说明</returns>
        public static string Description(int iErrCodeID)
        {
            // Any code outside 50 to 55 gives an empty string and not an exception.
            switch (iErrCodeID)
            {
                case Error.ERR_DATABASE_NOTOPEN:
                    return "数据库未打开";

                case Error.ERR_DATABASE_CLOSEFAIL:
                    return "数据库关闭失败";

                case Error.ERR_DATABASE_TRANSFAIL:
                    return "数据库事物操作失败";

                case Error.ERR_DATABASE_EXECUTEFAIL:
                    return "执行SQL语句失败";

                case Error.ERR_DATABASE_EXECPROCFAIL:
                    return "执行存储过程失败";

                case Error.ERR_DATABASE_CHANGEROWSZERO:
                    return "影响到的行数为0";
                default:
                    return string.Empty;
            }
        }
    }
}
