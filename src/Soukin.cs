/*
 * Dialog that shows the install ID it was given and, on OK, saves that ID together with the typed
 * activation code to regist.dat. Clicking the link passes its text to the shell.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
namespace ixtevik
{
    public partial class Soukin : Form
    {
        /// <summary>
        /// Must be set before the dialog is shown, because Soukin_Load reads it.
        /// </summary>
        public string sInstID;
        public Soukin()
        {
            InitializeComponent();
        }

        private void Soukin_Load(object sender, EventArgs e)
        {
            lblInstID.Text = "インストールＩＤ は「" + sInstID + "」です。";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // CreateText replaces any existing file. The file gets two lines: the ID, then the
            // trimmed code.
            StreamWriter sw = File.CreateText(".\\regist.dat");
            sw.WriteLine(sInstID);
            sw.WriteLine(txtActCode.Text.Trim());
            sw.Close();
            Close();
        }

        private void lnkMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(lnkMail.Text);
        }

    }
}
