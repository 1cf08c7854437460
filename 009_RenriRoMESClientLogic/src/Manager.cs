using System.Data;

namespace RenriRo.MES.Client.Logic
{
    /// <summary>
    /// The client's shared state: the one CommandSet of the process and the signed-in user.
    /// </summary>
    public static class Manager
    {
        public static CommandSet CmdSet;
        public static MySelfStatus m_mySelfStatus;

        /// <summary>
        /// True when the login reply's FunFormInfo (FunID, FormName, ControlName) grants the
        /// control funKey on the form formName.
        /// </summary>
        public static bool CheckHaveFun(string formName, string funKey)
        {
            return m_mySelfStatus.PopedomDataSet.Tables["FunFormInfo"].Select(
                string.Format("FormName='{0}' AND ControlName='{1}'", formName, funKey)).Length > 0;
        }
    }

    /// <summary>
    /// The signed-in user; UserID and UserCard come from the login reply's UserInfo row.
    /// </summary>
    public class MySelfStatus
    {
        private DataSet m_popedomDataSet;
        public string UserID;
        public string UserCard;

        public DataSet PopedomDataSet
        {
            get { return m_popedomDataSet; }
            set
            {
                m_popedomDataSet = value;
                DataRow row = value.Tables["UserInfo"].Rows[0];
                UserID = row["userid"].ToString();
                UserCard = row["usercardid"].ToString();
            }
        }
    }
}
