namespace Common.DataBase
{
    /// <summary>
    /// 常见数据类型
    /// </summary>
    public enum emDataBaseType
    {
        /// <summary>
        /// The explicit numbers let the type be stored as an integer; None (0) is the default value
        /// of an uninitialised field.
        /// </summary>
        None=0,
        SqlServer = 1, //SQL
        Oracle = 2, //Oracle
        OleDB  = 3, //Access/Excel/Txt
        SQLServer2005 = SqlServer
    }
}
