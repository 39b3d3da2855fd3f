/*
 * Each read makes a new blank 60×60 bitmap, which the caller owns.
 */
namespace ggcx.Properties
{
    /// <summary>
    /// 资源：加载数据中的图片（空白占位图）
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap loadingData
        {
            get { return new System.Drawing.Bitmap(60, 60); }
        }
    }
}
