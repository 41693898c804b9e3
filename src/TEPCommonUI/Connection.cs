/*
 * Asks the user, through small modal WinForms dialogs built on the fly, for either TEP credentials
 * or a global signature location. EnableByAnyMethod offers a Yes/No/Cancel choice and calls one of
 * the two getters, each of which seeds text boxes from its ref arguments and hands them to Prompt
 * for layout and display. No state is kept between calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TEPCommonUI
{
    // Modal dialogs: the ref values are the fields' starting text and are written back only on OK.
    public class Connection
    {
        /// <summary>
        /// Shared title pattern: the dialog's purpose, then id, date1 and date2 in parentheses.
        /// </summary>
        private const string TitleFormat = "{0} ({1}, {2}, {3})";

        public bool GetTEPUsernamePassword(ref string Username, ref string pwd, string id, string date1, string date2)
        {
            TextBox user = new TextBox { Tag = "User name:", Text = Username };
            TextBox password = new TextBox { Tag = "Password:", Text = pwd, UseSystemPasswordChar = true };
            // On Cancel or close the method returns before assigning, so Username and pwd keep
            // their incoming values.
            if (!Prompt(String.Format(TitleFormat, "TEP user name and password", id, date1, date2), user, password))
            {
                return false;
            }
            Username = user.Text;
            pwd = password.Text;
            return true;
        }

        public bool GetGlobalSigLocation(ref string Path, string id, string date1, string date2)
        {
            TextBox location = new TextBox { Tag = "Location:", Text = Path };
            if (!Prompt(String.Format(TitleFormat, "Global signature location", id, date1, date2), location))
            {
                return false;
            }
            Path = location.Text;
            return true;
        }

        // Yes: TEP user name and password, after which Path is String.Empty; No: global signature location.
        public bool EnableByAnyMethod(ref string Path, ref string Username, ref string pwd, string id, string date1, string date2)
        {
            DialogResult method = MessageBox.Show("Yes: TEP user name and password\nNo: global signature location",
                String.Format(TitleFormat, "Choose a method", id, date1, date2), MessageBoxButtons.YesNoCancel);
            // Short-circuiting opens the credential dialog only for Yes; if that dialog is
            // cancelled, the line below yields false because method is not No.
            if (method == DialogResult.Yes && GetTEPUsernamePassword(ref Username, ref pwd, id, date1, date2))
            {
                Path = String.Empty;
                return true;
            }
            return method == DialogResult.No && GetGlobalSigLocation(ref Path, id, date1, date2);
        }

        // Shows a dialog with one labelled row per box (its Tag is the label); true when OK is pressed.
        private static bool Prompt(string title, params TextBox[] boxes)
        {
            Form form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog };
            // y is the current row's top; each box adds 30, so two boxes place the buttons at y =
            // 72 and make the client area 107 high.
            int y = 12;
            foreach (TextBox box in boxes)
            {
                // The cast expects every box's Tag to be a string.
                form.Controls.Add(new Label { Text = (string)box.Tag, Location = new Point(12, y + 3), AutoSize = true });
                box.SetBounds(100, y, 280, 20);
                form.Controls.Add(box);
                y += 30;
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(224, y) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(305, y) };
            form.Controls.AddRange(new Control[] { ok, cancel });
            // Enter and Escape then act as OK and Cancel.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.ClientSize = new Size(392, y + 35);
            return form.ShowDialog() == DialogResult.OK;
        }
    }
}
