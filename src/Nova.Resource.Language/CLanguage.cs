namespace Nova.Resource.Language
{
    /// <summary>
    /// 语言文件节点命名
    /// </summary>
    public static class CLanguage
    {
        /// <summary>
        /// 窗口字符串节点名：窗口类名 + "_String"(如FormMain_String)
        /// </summary>
        public static string GetWindowNodeName(string windowTypeName)
        {
            // Concatenation treats a null type name as empty, so null yields just "_String".
            return windowTypeName + "_String";
        }
    }
}
