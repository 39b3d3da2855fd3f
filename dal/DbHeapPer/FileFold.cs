namespace DbHeapPer
{
    /// <summary>
    /// 数据文件夹
    /// </summary>
    public static class FileFold
    {
        /// <summary>数据库与设置文件所在的文件夹</summary>
        public static string XmlPath;
    }
}
