/*
 * Shows one message in a fixed-size modal dialog with an OK button. Callers reach it only through
 * the static Show, which builds the dialog, waits for it to close and disposes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace norneto
{
    /// <summary>
    /// 程序的提示框
    /// </summary>
    public class MessageBoxJ : FormFather
    {
        private readonly Label lblText = new Label { Name = "lblText", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(12, 12, 296, 60) };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "确定", DialogResult = DialogResult.OK, Bounds = new Rectangle(122, 80, 75, 25) };

        private MessageBoxJ(string text)
        {
            Text = "提示";
            ClientSize = new Size(320, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            lblText.Text = text;
            Controls.Add(lblText);
            Controls.Add(btnOK);
            // Enter triggers OK through AcceptButton, and the button's DialogResult closes the
            // dialog when clicked.
            AcceptButton = btnOK;
        }

        public static DialogResult Show(string text)
        {
            using (MessageBoxJ box = new MessageBoxJ(text))
            {
                // Returns OK after the button or Enter; closing from the title bar gives Cancel.
                return box.ShowDialog();
            }
        }
    }
}
