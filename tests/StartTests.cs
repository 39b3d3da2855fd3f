using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindow_OpensLookupAndSkinChooserOwnedByIt()
        {
            Db.Fresh();
            Pim.Start();
            Ui.Run(() =>
            {
                Finance.Frm_Main main = new Finance.Frm_Main();
                main.Show();
                ((Button)main.Controls["btnLookup"]).PerformClick();
                ggcx.Frm_youbian lookup = Application.OpenForms.OfType<ggcx.Frm_youbian>().Single();
                Ui.WaitFor(() => Ui.Find<JMControlsEx.JMDataGridView>(lookup, "jm_dgv").Rows.Count == 10);
                ((Button)main.Controls["btnSkin"]).PerformClick();
                norneto.Frm_Skin skin = Application.OpenForms.OfType<norneto.Frm_Skin>().Single();
                Assert.Same(main, skin.Owner);
                Ui.WaitFor(() => Ui.Find<JMControlsEx.JPictureBoxData>(skin, "jPictureBoxData1").Controls.Count == 20);
                skin.Close();
                lookup.Close();
                main.Close();
            });
        }
    }
}
