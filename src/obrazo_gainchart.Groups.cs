/*
 * Lets the user fill the where-value and group-variable fields by picking from varlistBox, and
 * keeps the grouping and relative settings in step with their radio buttons. Each picker button
 * works as a two-state toggle kept in its own Text. On "..." it fills and shows varlistBox. On
 * "セット" it copies the selected entry into the target field, hides the list, sets the button back
 * to "..." and calls generate_code and hissu_chk. The radio and groupnum handlers set every picker
 * button back to "..." and hide varlistBox and sort_btn, so no half-finished pick outlives a
 * settings change, and then they regenerate the code.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class obrazo_gainchart : Form
    {

        /// <summary>
        /// Works in two clicks. The first click writes a small SAS program that lists the distinct
        /// values of data_where_var in the chosen data set, runs it through submit_bat and loads
        /// the result into varlistBox. The second click copies the chosen value into
        /// data_where_value.
        /// </summary>
        private void data_where_value_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(data_where_value_btn);
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // The values come back through this file in rootfolder, and it is deleted after it has
            // been read further down.
            string output = rootfolder + @"\data_where_value.txt";
            // Single selection, so the "セット" branch below sees at most one selected item.
            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;
            if (data_where_value_btn.Text == "...")
            {
                // Points the libref data at the data set's folder, and {1} supplies the line
                // break. Example: datadir "C:\w\data" and data "D1" give libname data
                // "C:\w\data\D1"; followed by CRLF.
                string datalib = String.Format(@"libname data ""{0}"";{1}", datadir.Text + @"\" + data.Text, "\r\n");
                string libs = "libname library (data);\r\n";
                // proc freq with noprint and out=_contents writes one row per distinct value of
                // the variable. The bare format statement removes any format attached to it, so
                // the raw values are written out.
                string freq = String.Format(@"proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;", data.Text, data_where_var.Text) + "\r\n";
                // data _null_ puts each value from _contents on its own line of the output file.
                string file = String.Format(@"data _null_;set _contents;file '{0}';put {1};run;", output, data_where_var.Text);
                string pgm = datalib + libs + freq + file;
                // The program file at pgm_sas is overwritten on each click, before submit_bat is
                // started.
                StreamWriter sw = new StreamWriter(pgm_sas.Text);
                sw.WriteLine(pgm);
                sw.Close();
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo();
                processStartInfo.FileName = submit_bat.Text;
                processStartInfo.CreateNoWindow = true;
                processStartInfo.UseShellExecute = false;
                process.StartInfo = processStartInfo;
                // WaitForExit blocks this handler until the batch ends, so the output file is
                // complete before it is read below.
                process.Start();
                process.WaitForExit();
                varlistBox.Visible = true;
                string encod = "";
                var save_list = new ArrayList();
                varlistBox.Items.Clear();
                // If the run produced no file, the reading is skipped and the list ends up holding
                // only the clear entry. The file is read as Shift_JIS, with ReadWrite sharing.
                if (File.Exists(output))
                using (FileStream fs = new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr = new StreamReader(fs, System.Text.UnicodeEncoding.GetEncoding("shift_jis")))
                {
                    while ((encod = sr.ReadLine()) != null)
                    {
                        save_list.Add(encod);
                    }

                }
                for (int i = 0; i < save_list.Count; i++)
                {
                    varlistBox.Items.Add(save_list[i]);
                }
                varlistBox.Refresh();
                // The "[クリア]" entry always goes last. Choosing it empties data_where_value instead
                // of setting a value.
                varlistBox.Items.Add("[クリア]");
                data_where_value_btn.Text = "セット";
                File.Delete(output);
            }
            else if (data_where_value_btn.Text == "セット")
            {
                // With SelectionMode.One this loop runs at most once. If nothing is selected the
                // field keeps its value, but the button still goes back to "...".
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    string line = varlistBox.SelectedItems[i].ToString();

                    if (line == "[クリア]")
                    {
                        data_where_value.Text = "";
                        break;
                    }
                    // A data_where_vartype of "N" puts the value in as it stands. Any other type
                    // wraps it in double quotes, so ABC becomes "ABC".
                    if (data_where_vartype.Text == "N")
                    {
                        data_where_value.Text = line;
                    }
                    else
                    {
                        data_where_value.Text = @"""" + line + @"""";
                    }
                }
                data_where_value_btn.Text = "...";
                varlistBox.Visible = false;
                // The html button is shown only while the previous report file exists.
                if (File.Exists(rootfolder + @"\html\gainchart\obrazo_gainchart.html") == true)
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }
                generate_code();
                hissu_chk();
            }

        }

        /// <summary>
        /// Follows the same two-click pattern for groupvar, but the list is read from the data
        /// set's varlist.txt instead of from a SAS run. Three copies are kept: varlistBox and
        /// varlistBox1 in file order, and varlistBox2 ordered by each line's second space-separated
        /// token. sort_btn is shown alongside them.
        /// </summary>
        private void groupvar_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(groupvar_btn);
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string output = rootfolder + @"\groupvar.txt";
            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;
            if (groupvar_btn.Text == "...")
            {
                output = rootfolder + @"\data\" + data.Text + @"\varlist.txt";
                varlistBox.Visible = true;
                string encod = "";
                var save_list = new ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                // Any exception in this block, such as a missing file or a line without a second
                // token, goes to the empty catch. The lists then keep whatever was added before
                // it, and the clear entries are still appended.
                try
                {
                    using (FileStream fs = new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs, System.Text.UnicodeEncoding.GetEncoding("shift_jis")))
                    {
                        while ((encod = sr.ReadLine()) != null)
                        {
                            save_list.Add(encod);
                        }

                    }

                    for (int i = 0; i < save_list.Count; i++)
                    {
                        varlistBox.Items.Add(save_list[i]);
                        varlistBox1.Items.Add(save_list[i]);
                    }
                    string[] save = new string[varlistBox.Items.Count];
                    if (varlistBox.Items.Count >= 1)
                    {

                        for (int i = 0; i < varlistBox.Items.Count; i++)
                        {
                            // Moves the second token to the front so that Array.Sort orders lines
                            // by it. "3 AGE N 8" splits into {3, AGE, N, 8} and becomes "AGE 3 N
                            // 8".
                            string[] col2 = varlistBox1.Items[i].ToString().Split(' ');
                            save[i] = col2[1];
                            for (int j = 0; j < col2.Length; j++)
                            {
                                if (j != 1)
                                {
                                    save[i] = save[i] + " " + col2[j];
                                }
                            }
                        }
                        Array.Sort(save);
                        for (int i = 0; i < varlistBox.Items.Count; i++)
                        {
                            // Swaps the first two tokens back again. "AGE 3 N 8" becomes "3 AGE N
                            // 8" again, now in sorted position.
                            string[] col2 = save[i].Split(' ');
                            save[i] = col2[1];
                            for (int j = 0; j < col2.Length; j++)
                            {
                                if (j != 1)
                                {
                                    save[i] = save[i] + " " + col2[j];
                                }
                            }
                            varlistBox2.Items.Add(save[i]);
                        }
                    }

                }

                catch
                {
                }
                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");
                groupvar_btn.Text = "セット";
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();
            }
            else if (groupvar_btn.Text == "セット")
            {
                int pos;
                string line;
                string fnam;
                // Stops at the clear entry. Otherwise groupvar takes the second space-separated
                // token of the selected line.
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    line = varlistBox.SelectedItems[i].ToString();
                    line = varlistBox.SelectedItems[i].ToString();

                    if (line == "[クリア]")
                    {
                        groupvar.Text = "";
                        break;
                    }
                    // "3 AGE N 8" gives "AGE N 8" after the first space and then "AGE" up to the
                    // next space. The line needs at least two spaces for the second Substring to
                    // succeed.
                    pos = line.IndexOf(" ");
                    string save = line.Substring(pos + 1);
                    pos = save.IndexOf(" ");
                    fnam = save.Substring(0, pos);
                    groupvar.Text = fnam;
                }
                groupvar_btn.Text = "...";
                varlistBox.Visible = false;
                if (File.Exists(rootfolder + @"\html\gainchart\obrazo_gainchart.html") == true)
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }
                generate_code();
                hissu_chk();
                sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// The three grouping radio handlers share this body. Whichever one fires, groupnode is
        /// worked out from the current radio state: Y for radio_groupvar, N for radio_group_nasi
        /// and R otherwise, which is the radio_groupnum case.
        /// </summary>
        private void radio_group_nasi_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            groupvar_btn.Text = "...";

            if (radio_groupvar.Checked == true)
            {
                groupnode.Text = "Y";
            }
            else if (radio_group_nasi.Checked == true)
            {
                groupnode.Text = "N";
            }
            else
            {
                groupnode.Text = "R";
            }
            generate_code();
            hissu_chk();
        }

        private void radio_groupnum_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            groupvar_btn.Text = "...";

            if (radio_groupvar.Checked == true)
            {
                groupnode.Text = "Y";
            }
            else if (radio_group_nasi.Checked == true)
            {
                groupnode.Text = "N";
            }
            else
            {
                groupnode.Text = "R";
            }
            generate_code();
            hissu_chk();
        }

        private void radio_groupvar_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            groupvar_btn.Text = "...";
            if (radio_groupvar.Checked == true)
            {
                groupnode.Text = "Y";
            }
            else if (radio_group_nasi.Checked == true)
            {
                groupnode.Text = "N";
            }
            else
            {
                groupnode.Text = "R";
            }
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Also passes groupnum to sas_tools.Seisupos_chk before resetting the pickers. groupnode
        /// is left unchanged here.
        /// </summary>
        private void groupnum_TextChanged(object sender, EventArgs e)
        {
            sas_tools Cls = new sas_tools();
            Cls.Seisupos_chk(groupnum);
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            groupvar_btn.Text = "...";
            generate_code();
            hissu_chk();
        }

        private void radio_relative_Y_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            groupvar_btn.Text = "...";
            // Both checks run on their own, so relative follows whichever relative radio is
            // checked. If neither is checked, relative keeps its value.
            if (radio_relative_Y.Checked == true)
            {
                relative.Text = "Y";
            }
            if (radio_relative_N.Checked == true)
            {
                relative.Text = "N";
            }
            generate_code();
        }

        private void radio_relative_N_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            groupvar_btn.Text = "...";
            if (radio_relative_Y.Checked == true)
            {
                relative.Text = "Y";
            }
            if (radio_relative_N.Checked == true)
            {
                relative.Text = "N";
            }
            generate_code();
        }
        #region コンポーネント デザイナーで生成されたコード

        // 使用されているリソースに後処理を実行します。
        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, and then
            // lets the base form clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
