using System.Drawing;
using System.Windows.Forms;

namespace Finance
{
    /// <summary>
    /// 主窗体：打开邮编/区号查询与皮肤
    /// </summary>
    public class Frm_Main : JMControlsEx.FormEx
    {
        public Frm_Main()
        {
            Text = "个人理财";
            ClientSize = new Size(360, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Button btnLookup = new Button { Name = "btnLookup", Text = "邮编/区号查询", Bounds = new Rectangle(30, 40, 130, 30) };
            btnLookup.Click += (s, e) => new ggcx.Frm_youbian().Show(this);
            Button btnSkin = new Button { Name = "btnSkin", Text = "皮肤", Bounds = new Rectangle(200, 40, 130, 30) };
            btnSkin.Click += (s, e) => new norneto.Frm_Skin().Show(this);
            Controls.Add(btnLookup);
            Controls.Add(btnSkin);
        }
    }
}
