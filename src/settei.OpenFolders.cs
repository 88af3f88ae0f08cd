/*
 * Holds the settings form's event handlers. Cancel closes the form, and each folder button starts
 * Explorer rooted at a fixed subfolder under the path typed in rootdir. One toggle button switches
 * the path fields between read-only and editable. The handlers share no state except the form's
 * controls: rootdir's text is read every time a folder button is clicked, so edits made after
 * unlocking take effect on the next click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    public partial class settei : Form
    {
        /// <summary>
        /// Closes the form without saving anything, since nothing here writes settings.
        /// </summary>
        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataset_data_btn_Click(object sender, EventArgs e)
        {
            // A new Process is built on each click, so repeated clicks open separate Explorer
            // windows.
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            // The "/e" and "/root" switches make Explorer open with the folder tree rooted at the
            // target. For example, rootdir "C:\work" gives "/e,/root,C:\work\data\". The path is
            // not validated or quoted, so its contents pass straight into the argument string.
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\data\\";
            p.Start();
            // WaitForExit blocks this handler, and so the form's UI thread, until the started
            // Explorer process ends.
            p.WaitForExit();           
        }

        private void html_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            // Same pattern as the data button, with the html subfolder.
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\html\\";
            p.Start();
            p.WaitForExit();
        }

        private void cross_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\cross\\";
            p.Start();
            p.WaitForExit();
        }

        private void treemodel_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            // Rooted at rootdir's treemodel subfolder; the handlers differ only in the folder name
            // appended.
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\treemodel\\";
            p.Start();
            p.WaitForExit();
        }

        private void statmodel_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\statmodel\\";
            p.Start();
            p.WaitForExit();
        }

        private void scorecode_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\scorecode\\";
            p.Start();
            p.WaitForExit();
        }

        private void treetab_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            // Folder names do not always match the button name: this one appends "treetab_data",
            // and the gain, uplift, compare and correct buttons use "_data" names too.
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\treetab_data\\";
            p.Start();
            p.WaitForExit();
        }

        private void nodetab_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\nodetab_data\\";
            p.Start();
            p.WaitForExit();
        }

        private void gainchart_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            // The gainchart button opens "gain_data", not a folder named after the chart.
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\gain_data\\";
            p.Start();
            p.WaitForExit();
        }

        private void upliftchart_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\uplift_data\\";
            p.Start();
            p.WaitForExit();
        }

        private void compareplot_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\compare_data\\";
            p.Start();
            p.WaitForExit();
        }

        private void correcttab_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\correct_data\\";
            p.Start();
            p.WaitForExit();
        }

        private void parmset_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\parmset\\";
            p.Start();
            p.WaitForExit();
        }

        private void sample_data_btn_Click(object sender, EventArgs e)
        {
            Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = @"EXPLORER.EXE";
            // The sample button opens the sample subfolder; its code matches the other folder
            // buttons.
            p.StartInfo.Arguments = @"/e,/root," + rootdir.Text + "\\sample\\";
            p.Start();
            p.WaitForExit();
        }

        /// <summary>
        /// Uses the button's own caption as the toggle state: "直接入力を許す" (allow direct input)
        /// unlocks the fields, and "直接入力を禁止する" (forbid direct input) locks them again.
        /// </summary>
        private void direct_input_Click(object sender, EventArgs e)
        {
            // A caption matching neither string changes nothing, because the else branch also
            // tests the exact text.
            if (direct_input.Text == "直接入力を許す")
            {
                // Makes the root folder, executable location and SASMACR fields editable by hand.
                rootdir.ReadOnly = false;
                exe_loc.ReadOnly = false;
                SASMACR.ReadOnly = false;
                // Shows the three helper buttons only while direct input is allowed.
                button1.Visible = true;
                button2.Visible = true;
                button3.Visible = true;
                // Flips the caption so the next click takes the other branch.
                direct_input.Text = "直接入力を禁止する";
            }
            else if(direct_input.Text == "直接入力を禁止する")
            {
                // Restores read-only on the same three fields unlocked above, keeping both
                // branches symmetric.
                rootdir.ReadOnly = true;
                exe_loc.ReadOnly = true;
                SASMACR.ReadOnly = true;
                button1.Visible = false;
                button2.Visible = false;
                button3.Visible = false;
                // Resets the caption to the unlock text, completing the two-state cycle.
                direct_input.Text = "直接入力を許す";
            }
        }
    }
}
