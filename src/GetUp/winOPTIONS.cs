/*
 * Lets the user choose custom alarm and event sound files or keep the defaults, then writes that
 * choice into the main window's registry key and has the main window reload its sounds. Each
 * checkbox turns its path box and browse button on or off. Both browse buttons share one file
 * dialog. Saving calls Melodies only after both settings are written.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace GetUp
{
    public partial class winOPTIONS : Form
    {
        /// <summary>
        /// Supplies the registry key that saving writes to, plus Register and Melodies.
        /// </summary>
        winMAIN mainWIN;

        public winOPTIONS(winMAIN winm)
        {
            InitializeComponent();
            mainWIN = winm;
        }

        private void btn_opt_OK_Click(object sender, EventArgs e)
        {
            // A path is stored with flag "0" only when the box is unchecked and holds more than
            // two characters. Otherwise the flag is "1" and any earlier path value is left in
            // place. For example, an empty box that is unchecked still writes "1".
            if (chkAMELODY.Checked == false && boxAMELODY.Text.Length > 2)
            {
                mainWIN.Register(0);
                mainWIN.registry.SetValue("amelody", boxAMELODY.Text, Microsoft.Win32.RegistryValueKind.String);
                mainWIN.registry.SetValue("check1", "0", Microsoft.Win32.RegistryValueKind.String);
            }
            else
            {
                mainWIN.registry.SetValue("check1", "1", Microsoft.Win32.RegistryValueKind.String);
            }
            if (chkEMELODY.Checked == false && boxEMELODY.Text.Length > 2)
            {
                mainWIN.Register(0);
                mainWIN.registry.SetValue("emelody", boxEMELODY.Text, Microsoft.Win32.RegistryValueKind.String);
                mainWIN.registry.SetValue("check2", "0", Microsoft.Win32.RegistryValueKind.String);
            }
            else
            {
                mainWIN.registry.SetValue("check2", "1", Microsoft.Win32.RegistryValueKind.String);
            }
            // Runs after both flags are written, so it sees the new values.
            mainWIN.Melodies();
            this.Close();
        }

        private void btn_opt_CANCEL_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAMELODY_Click(object sender, EventArgs e)
        {
            if (frmMELODY.ShowDialog() == DialogResult.OK)
            {
                boxAMELODY.Text = frmMELODY.FileName;
            }
        }

        private void btnEMELODY_Click(object sender, EventArgs e)
        {
            if (frmMELODY.ShowDialog() == DialogResult.OK)
            {
                boxEMELODY.Text = frmMELODY.FileName;
            }
        }

        private void chkAMELODY_Click(object sender, EventArgs e)
        {
            // Checked already holds the toggled state when Click fires.
            if (chkAMELODY.Checked == true)
            {
                boxAMELODY.Enabled = false;
                btnAMELODY.Enabled = false;
            }
            else
            {
                boxAMELODY.Enabled = true;
                btnAMELODY.Enabled = true;
            }
        }

        private void chkEMELODY_Click(object sender, EventArgs e)
        {
            if (chkEMELODY.Checked == true)
            {
                boxEMELODY.Enabled = false;
                btnEMELODY.Enabled = false;
            }
            else
            {
                boxEMELODY.Enabled = true;
                btnEMELODY.Enabled = true;
            }
        }

    }
}
