/*
 * Drives the postcode lookup form Frm_youbian against a fresh database. The tests check the
 * province list and the first page of rows, then filter by province and by text and read the grid
 * back. A search counts as finished once pictureBox1 is hidden again.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ggcx;
using JMControlsEx;
using Xunit;

namespace Tests
{
    public class LookupTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own data folder;
        /// Pim.Start only launches the server on its first call.
        /// </summary>
        public LookupTests()
        {
            Db.Fresh();
            Pim.Start();
        }

        private static string[][] Rows(Form form)
        {
            // Reads each row as strings in the order of these five columns, so a row compares
            // directly with a string array.
            return Ui.Find<JMDataGridView>(form, "jm_dgv").Rows.Cast<DataGridViewRow>()
                .Select(r => new[] { "ProvinceID", "Province", "CityName", "Code", "Postcode" }.Select(c => (string)r.Cells[c].Value).ToArray()).ToArray();
        }

        private static void Search(Form form)
        {
            Ui.Click(Ui.Find<JMButton>(form, "jm_btn_Select"));
            Ui.WaitFor(() => !Ui.Find<PictureBox>(form, "pictureBox1").Visible);
        }

        [Fact]
        public void Lookup_ListsProvincesAndFiltersByProvinceAndCity()
        {
            Ui.Run(() =>
            {
                Frm_youbian form = new Frm_youbian();
                form.Show();
                JMComboBox provinces = Ui.Find<JMComboBox>(form, "jm_cbox_Province");
                Assert.Equal(32, provinces.Items.Count);
                Assert.Equal("北京", ((DataRowView)provinces.Items[0])["Province"]);
                // Ten rows are not enough: the tenth row's first cell must also hold a value
                // before the rows are compared.
                Ui.WaitFor(() => Rows(form).Length == 10 && Rows(form)[9][0] != null);
                Assert.Equal(new[] { "01", "北京", "东城区", "010", "100010" }, Rows(form)[0]);
                Assert.Equal(new[] { "23", "四川", "成都", "028", "610000" }, Rows(form)[9]);

                provinces.SelectedValue = "19";
                Search(form);
                Assert.Equal(new[] { "广州", "深圳", "东莞" }, Rows(form).Select(r => r[2]).ToArray());

                // With the text option checked, the text is matched inside city names: one
                // character gives four cities, and text holding an apostrophe must simply give an
                // empty grid.
                Ui.Find<JMRadioButton>(form, "jm_rb_Code").Checked = true;
                Ui.Find<JMTextBox>(form, "jm_txt_Code").Text = "区";
                Search(form);
                Assert.Equal(new[] { "东城区", "朝阳区", "黄浦区", "浦东新区" }, Rows(form).Select(r => r[2]).ToArray());
                Ui.Find<JMTextBox>(form, "jm_txt_Code").Text = "O'Hare";
                Search(form);
                Assert.Empty(Rows(form));
                form.Close();
            });
        }

        [Fact]
        public void Lookup_NoProvinceChosenShowsItsMessage()
        {
            Ui.Run(() =>
            {
                Frm_youbian form = new Frm_youbian();
                form.Show();
                Ui.WaitFor(() => Rows(form).Length == 10 && Rows(form)[9][0] != null);
                // With no province selected, the button must show the prompt and leave the ten
                // starting rows as they were.
                Ui.Find<JMComboBox>(form, "jm_cbox_Province").SelectedIndex = -1;
                Assert.Equal("请选择省份！", Ui.Message(() => Ui.Click(Ui.Find<JMButton>(form, "jm_btn_Select"))));
                Assert.Equal(10, Rows(form).Length);
                form.Close();
            });
        }
    }
}
