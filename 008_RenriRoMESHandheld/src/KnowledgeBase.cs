using System.Collections.Generic;

/// <summary>
/// 知识库
/// </summary>
internal class KnowledgeBase
{
    /// <summary>
    /// Starts null, so readers must check for null before lookup.
    /// </summary>
    internal static Dictionary<string, int> TransactionItemNames = null;//事务项名称
}
