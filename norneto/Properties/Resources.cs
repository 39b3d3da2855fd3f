/*
 * Each read makes a new blank 32×32 bitmap, which the caller owns.
 */
namespace norneto.Properties
{
    /// <summary>
    /// 资源：加载中的图片（空白占位图）
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap loading
        {
            get { return new System.Drawing.Bitmap(32, 32); }
        }
    }
}
