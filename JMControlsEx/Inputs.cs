/*
 * Declares control subclasses that only add settable properties for colors, lengths, formats and
 * column indexes. No code in this file reads those properties, so by themselves they change no
 * drawing or behavior.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JMControlsEx
{
    /// <summary>表格：行与表头的配色</summary>
    public class JMDataGridView : DataGridView
    {
        public Color ColumnHeaderColorBegin { get; set; }
        public Color ColumnHeaderColorEnd { get; set; }
        public Color PrimaryRowcolorBegin { get; set; }
        public Color PrimaryRowcolorEnd { get; set; }
        public Color SecondaryRowColorBegin { get; set; }
        public Color SecondaryRowColorEnd { get; set; }
        public Color SelectedRowColor1 { get; set; }
        public Color SelectedRowColor2 { get; set; }
        public int SecondaryLength { get; set; }
        public int[] SxColumnsIndex { get; set; }
        public int[] SxColumnsIndexLen { get; set; }
        public string Zxmlname { get; set; }
    }

    public class JMRadioButton : RadioButton
    {
    }

    public class JMComboBox : ComboBox
    {
    }

    /// <summary>文本框：最大长度、底色与日期格式</summary>
    public class JMTextBox : TextBox
    {
        /// <summary>
        /// MaxLen is separate from TextBox.MaxLength, and setting it does not limit input in this
        /// code.
        /// </summary>
        public int MaxLen { get; set; }
        public Color ZBlackColor { get; set; }
        public string ZFormat { get; set; }
    }

    /// <summary>按钮：两种底色</summary>
    public class JMButton : Button
    {
        public Color JMBaseColor { get; set; }
        public Color JMBaseColorTwo { get; set; }
    }
}
