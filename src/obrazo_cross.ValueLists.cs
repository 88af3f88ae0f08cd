/*
 * Lets the user pick a filter value for the data-side and control-side where conditions from the
 * distinct values of the chosen variable, and keeps the generated code in step with the filter
 * controls. Each value button is a two-state toggle keyed on its own caption. In the "..." state
 * it writes a SAS program to the path in pgm_sas, runs the batch file named in submit_bat, waits
 * for it, then loads the values SAS wrote into the shared varlistBox. In the "セット" state it copies
 * the picked value into the where-value box. Edits to a where variable, operator or value rerun
 * generate_code, and most of them also rerun hissu_chk.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class obrazo_cross
    {
        private void data_where_value_btn_Click(object sender, System.EventArgs e)
        {
            // Passes the clicked button to otherbtn_invisible, then moves focus to the previous
            // tab-stop control, wrapping around if needed.
            otherbtn_invisible(data_where_value_btn);
            this.SelectNextControl(ActiveControl, false, true, true, true);

            // The SAS file statement writes to this same path and the reader below reads it back,
            // so both sides always agree on the location under rootfolder.
            string root = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string temp_txt = root + @"\data_where_value.txt";

            // Single selection is set on every click, so the "セット" loop below sees at most one
            // selected item.
            varlistBox.SelectionMode = SelectionMode.One;

            if (data_where_value_btn.Text == "...")
            {
                // The libref points at datadir plus the dataset name. For example, datadir "C:\d"
                // and data "ds" give: libname data "C:\d\ds";
                string sas1 = string.Format("libname data \"{0}\";\r\n", datadir.Text + @"\" + data.Text);

                // tables/noprint with out=_contents writes one row per distinct value of the
                // variable. keep limits input and output to that column, and the empty format
                // statement drops the variable's format so raw values are written.
                string sas2 =
                "libname library (data);\r\n"
                + string.Format
                    ("proc freq data=data.{0}(keep={1});" +
                    "tables {1}/noprint " +
                    "out=_contents(keep={1});"
                    + "format {1};"
                    + "run;"
                    , data.Text, data_where_var.Text)
                    + "\r\n";

                // The data _null_ step writes each row of _contents as one line in the temp file,
                // in the order proc freq produced.
                string sas3 = string.Format
                    ("data _null_;set _contents;file '{0}';put {1};run;"
                    , temp_txt, data_where_var.Text);

                string c = sas1 + sas2 + sas3;

                //プログラムsas保存　→   一旦このSASファイルにSAS Codeを書く。
                var writer =
                new System.IO.StreamWriter(pgm_sas.Text);
                // The writer is closed before the batch starts, so the complete program is on disk
                // when the process runs.
                writer.WriteLine(c);
                writer.Close();

                System.Diagnostics.ProcessStartInfo processStartInfo1 = new System.Diagnostics.ProcessStartInfo();
                processStartInfo1.FileName = submit_bat.Text;
                processStartInfo1.CreateNoWindow = true;
                processStartInfo1.UseShellExecute = false;

                System.Diagnostics.Process process1 = System.Diagnostics.Process.Start(processStartInfo1);
                // This blocks the UI thread until the batch exits, and the temp file is only read
                // afterwards. A batch that never ends therefore freezes the form.
                process1.WaitForExit();

                varlistBox.Visible = true;
                string temp = "";
                System.Collections.ArrayList temp_list =
                new System.Collections.ArrayList();

                // The list is cleared first, so values from an earlier listing, including the
                // other button's, never mix in.
                varlistBox.Items.Clear();

                // If the run wrote no file, the list ends up holding only the clear entry. Lines
                // are decoded as Shift_JIS, and FileShare.ReadWrite lets the file open even if
                // another handle still has it.
                if (System.IO.File.Exists(temp_txt))
                using (System.IO.FileStream fs =
                    new System.IO.FileStream(temp_txt, System.IO.FileMode.Open,
                    System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr =
                    new System.IO.StreamReader(
                    fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    // Each line becomes one entry, and empty lines are kept as entries too.
                    while ((temp = sr.ReadLine()) != null)
                    {
                        temp_list.Add(temp);
                    }

                    for (int i = 0; i < temp_list.Count; i++)
                    {
                        varlistBox.Items.Add(temp_list[i]);
                    }

                    varlistBox.Refresh();

                }

                // The "[クリア]" entry is appended last on every listing, even an empty one; choosing
                // it in the second state empties the value box.
                varlistBox.Items.Add("[クリア]");

                // The caption is the state flag that the next click reads.
                data_where_value_btn.Text = "セット";

                // Deleting the file means a later run that writes nothing shows no leftover
                // values; File.Delete does not throw when the file is absent.
                System.IO.File.Delete(temp_txt);

            }
            else if (data_where_value_btn.Text == "セット")
            {
                // With single selection this runs at most once. If nothing is selected, the value
                // box is left as it was, but the toggle still resets below.
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    string value = varlistBox.SelectedItems[i].ToString();

                    if (value == "[クリア]")
                    {
                        data_where_value.Text = "";
                        break;
                    }

                    // A type of "N" pastes the value bare; any other type wraps it in double
                    // quotes, so abc becomes "abc".
                    if (data_where_vartype.Text == "N")
                    {
                        data_where_value.Text = value;
                    }
                    else
                    {
                        data_where_value.Text = string.Format("\"{0}\"", value);
                    }
                }

                data_where_value_btn.Text = "...";

                varlistBox.Visible = false;

                // The html control is shown only when the cross html file exists under rootfolder.
                if (System.IO.File.Exists(root + @"\html\cross\obrazo_cross.html"))
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }

                // Setting the value text fires data_where_value_TextChanged only when the text
                // actually changes, so these calls also cover an unchanged value.
                generate_code();

                hissu_chk();

            }

        }

        /// <summary>
        /// A new variable makes the old value meaningless, so the value is cleared; clearing a
        /// non-empty box also fires its TextChanged handler.
        /// </summary>
        private void data_where_var_TextChanged(object sender, System.EventArgs e)
        {
            data_where_value.Text = "";
            generate_code();
            hissu_chk();
        }

        private void control_where_value_btn_Click(object sender, System.EventArgs e)
        {
            otherbtn_invisible(control_where_value_btn);
            this.SelectNextControl(ActiveControl, false, true, true, true);

            string root = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // The control side uses its own temp file name, so its listing never reads the data
            // side's file.
            string temp_txt = root + @"\control_where_value.txt";

            varlistBox.SelectionMode = SelectionMode.One;

            if (control_where_value_btn.Text == "...")
            {

                // This builds the same libname as the data side but from the control dataset name;
                // the rest of this branch mirrors the data-side handler using the control_where_*
                // controls.
                string sas1 = string.Format("libname data \"{0}\";\r\n", datadir.Text + @"\" + control.Text);

                string sas2 =
                "libname library (data);\r\n"
                + string.Format
                    ("proc freq data=data.{0}(keep={1});" +
                    "tables {1}/noprint " +
                    "out=_contents(keep={1});"
                    + "format {1};"
                    + "run;"
                    , control.Text, control_where_var.Text)
                    + "\r\n";

                string sas3 = string.Format
                    ("data _null_;set _contents;file '{0}';put {1};run;"
                    , temp_txt, control_where_var.Text);

                string c = sas1 + sas2 + sas3;

                //プログラムsas保存　→   一旦このSASファイルにSAS Codeを書く。
                var writer =
                new System.IO.StreamWriter(pgm_sas.Text);
                writer.WriteLine(c);
                writer.Close();

                System.Diagnostics.ProcessStartInfo processStartInfo1
                = new System.Diagnostics.ProcessStartInfo();
                processStartInfo1.FileName = submit_bat.Text;
                processStartInfo1.CreateNoWindow = true;
                processStartInfo1.UseShellExecute = false;

                System.Diagnostics.Process process1 =
                System.Diagnostics.Process.Start(processStartInfo1);
                // Waits here just as the data side does, so the temp file is complete before it is
                // read.
                process1.WaitForExit();

                varlistBox.Visible = true;
                string temp = "";
                System.Collections.ArrayList temp_list =
                new System.Collections.ArrayList();

                varlistBox.Items.Clear();

                if (System.IO.File.Exists(temp_txt))
                using (System.IO.FileStream fs =
                    new System.IO.FileStream(temp_txt, System.IO.FileMode.Open,
                    System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr =
                    new System.IO.StreamReader(
                    fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    while ((temp = sr.ReadLine()) != null)
                    {
                        temp_list.Add(temp);
                    }

                    for (int i = 0; i < temp_list.Count; i++)
                    {
                        varlistBox.Items.Add(temp_list[i]);
                    }

                    varlistBox.Refresh();

                }

                varlistBox.Items.Add("[クリア]");

                control_where_value_btn.Text = "セット";

                System.IO.File.Delete(temp_txt);

            }
            else if (control_where_value_btn.Text == "セット")
            {
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    string value = varlistBox.SelectedItems[i].ToString();

                    if (value == "[クリア]")
                    {
                        control_where_value.Text = "";
                        break;
                    }

                    // The same "N" rule applies: numeric values stay bare and all others are
                    // quoted.
                    if (control_where_vartype.Text == "N")
                    {
                        control_where_value.Text = value;
                    }
                    else
                    {
                        control_where_value.Text = string.Format("\"{0}\"", value);
                    }

                }

                control_where_value_btn.Text = "...";

                varlistBox.Visible = false;

                if (System.IO.File.Exists(root + @"\html\cross\obrazo_cross.html"))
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
        /// Copies the chosen operator and regenerates the code; unlike the value and variable
        /// handlers, it does not rerun hissu_chk.
        /// </summary>
        private void data_where_hikaku_combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            data_where_hikaku.Text = data_where_hikaku_combo.Text;
            generate_code();
        }

        private void control_where_hikaku_combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The control side takes the operator from SelectedItem, whereas the data side reads
            // the combo's Text.
            control_where_hikaku.Text = control_where_hikaku_combo.SelectedItem.ToString();
            generate_code();
        }

        private void control_where_value_TextChanged(object sender, System.EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        private void data_where_value_TextChanged(object sender, System.EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        private void sasdisp_btn3_Click(object sender, System.EventArgs e)
        {

            DialogResult dialog;

            // "MAX" means the whole dataset; any other text is shown in the prompt as the row
            // count.
            if (disp_obs.Text == "MAX")
            {
                dialog =
                MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                dialog =
                MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text), "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            // Only a Yes answer proceeds, passing the relative path "data\" plus the control
            // dataset name, the name itself, and "Y".
            if (dialog == System.Windows.Forms.DialogResult.Yes)
            {
                sas_tools cls = new sas_tools();
                cls.Sasdisp("data" + @"\" + control.Text, control.Text, "Y");
            }
        }

        private void control_where_var_TextChanged(object sender, System.EventArgs e)
        {
            control_where_value.Text = "";
            generate_code();
            hissu_chk();
        }

        private void from_cross_to_tree_Click(object sender, System.EventArgs e)
        {
            // Save persists the flag before this form is closed and obrazo_tree is opened.
            Properties.Settings.Default.from_cross_to_tree = "Y";

            Properties.Settings.Default.Save();

            // The method keeps running after Close and Dispose. It creates obrazo_tree, shows it
            // modally, and disposes it when that dialog returns.
            this.Close();
            this.Dispose();
            obrazo_tree frm = new obrazo_tree();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it exists; the base call then
            // releases the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
