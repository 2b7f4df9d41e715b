// Stand-in for the maker's update notice: it names the newer version that the update list gives
// beside the running one, with an OK button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BLSoft
{
    public class FormUpdate : Form
    {
        public FormUpdate()
        {
            Text = Application.ProductName + " Update";
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;

            Controls.Add(new Label { Text = String.Format("Version {0} is available.\nYou are running version {1}.", CheckForUpdates.GetCurrentVersion(Application.ProductName), Application.ProductVersion), Location = new Point(12, 12), Size = new Size(296, 40) });

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(233, 72) };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
