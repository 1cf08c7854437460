/*
 * ErrConstant turns the codes stored in ArgsBase.ErrCodeID into display text, and ArgsBase.ErrMsg
 * calls Description on every read. A new code needs both a constant here and a matching case in
 * Description, or it will display as empty text.
 */
namespace RenriRo.MES.Server.Pub
{
    /// <summary>
    /// 錯誤常量
    /// </summary>
    public class ErrConstant
    {
        #region "常量定義"
        /// <summary>
        /// 沒有任何錯誤
        /// </summary>
        public const int CON_ERROR_NONE = 0;
        /// <summary>
        /// 數據集為空
        /// </summary>
        public const int CON_ERROR_DATABASE_DATASETNOTISNULL = 100;
        /// <summary>
        /// 數據集沒有包含任何表
        /// </summary>
        public const int CON_ERROR_DATABASE_DATASETNOTFINDTABLE = 101;
        /// <summary>
        /// 獲取基礎數據信息失敗
        /// </summary>
        public const int CON_ERROR_DATABASE_GETBASEDATAFAIL = 150;
        /// <summary>
        /// WEBSERVICE訪問時出現異常
        /// </summary>
        public const int CON_ERROR_WEBSERVICE_ACTIONFAIL = 400;
        #endregion

        /// <summary>
        /// 描述錯誤
        /// </summary>
        /// <param name="iErrCode"></param>
        /// <returns></returns>
        public static string Description(int iErrCode)
        {
            // Codes with no matching case keep this empty string, just like CON_ERROR_NONE, so
            // empty text alone does not show that the code was 0.
            string sResult = string.Empty;
            switch (iErrCode)
            {
                case CON_ERROR_NONE:
                    sResult = string.Empty;
                    break;
                case CON_ERROR_DATABASE_DATASETNOTISNULL:
                    sResult = "數據集不能為空";
                    break;
                case CON_ERROR_DATABASE_DATASETNOTFINDTABLE:
                    sResult = "數據集沒有包含任何表";
                    break;
                case CON_ERROR_DATABASE_GETBASEDATAFAIL:
                    sResult = "獲取基礎信息數據失敗";
                    break;
                case CON_ERROR_WEBSERVICE_ACTIONFAIL:
                    sResult = "WebService訪問失敗";
                    break;
            }

            return sResult;
        }
    }
}
