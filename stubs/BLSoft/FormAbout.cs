// Stand-in for the maker's about box: the product's name and version and an OK button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BLSoft
{
    public class FormAbout : Form
    {
        public FormAbout()
        {
            Text = "About " + Application.ProductName;
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;

            Controls.Add(new Label { Text = String.Format("{0}\nVersion {1}", Application.ProductName, Application.ProductVersion), Location = new Point(12, 12), Size = new Size(296, 40) });

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(233, 72) };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
