using System.Windows.Forms;

namespace JMControlsEx
{
    /// <summary>
    /// 窗体基类：程序的窗体都由此派生，皮肤设置在它的背景色和背景图上
    /// </summary>
    public class FormEx : Form
    {
    }
}
