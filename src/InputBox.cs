/*
 * Builds a small fixed-size modal form at run time with a prompt label, a text box filled from
 * value, and OK and Abbrechen buttons, shows it, and copies the typed text back into value only
 * when OK closed it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace mxLASER
{
    /// <summary>
    /// Kleiner Dialog zur Eingabe eines Textes.
    /// </summary>
    public static class InputBox
    {
        /// <summary>
        /// Zeigt den Dialog; value ist der Vorgabewert und bei OK die Eingabe.
        /// </summary>
        public static DialogResult Execute(string title, string prompt, ref string value)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases it once the result has been read.
            using (Form form = new Form())
            {
                Label label = new Label();
                label.Text = prompt;
                label.SetBounds(9, 12, 272, 16);
                TextBox textBox = new TextBox();
                textBox.Text = value;
                textBox.SetBounds(12, 32, 270, 20);
                Button buttonOk = new Button();
                buttonOk.Text = "OK";
                buttonOk.DialogResult = DialogResult.OK;
                buttonOk.SetBounds(126, 64, 75, 23);
                Button buttonCancel = new Button();
                buttonCancel.Text = "Abbrechen";
                buttonCancel.DialogResult = DialogResult.Cancel;
                buttonCancel.SetBounds(207, 64, 75, 23);

                form.Text = title;
                form.ClientSize = new Size(294, 99);
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                // Enter presses OK and Esc presses Abbrechen, and each button's DialogResult
                // closes the dialog with that result.
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                DialogResult result = form.ShowDialog();
                // On Cancel or on closing the window, value keeps the default it came in with.
                if (result == DialogResult.OK)
                    value = textBox.Text;
                return result;
            }
        }
    }
}
