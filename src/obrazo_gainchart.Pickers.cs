/*
 * Event handlers that let the user pick the model, test and analysis data sets and the variables
 * for a gain chart, writing each choice into a text field on the form. The three data-set pickers
 * open a modal dialog and pass the current value in and out through the shared setting
 * selected_item1. Each variable picker is a two-state button: the "..." click fills the shared
 * varlistBox from the chosen data set's varlist.txt, or from a SAS run for target values, and the
 * second click copies the selection into the field. varlistBox, varlistBox1, varlistBox2 and
 * sort_btn are shared by all pickers, and most handlers end by updating the html button and
 * calling hissu_chk. The data set must be picked before any variable, and y before target, because
 * later pickers build paths and SAS code from data.Text, y.Text and ytype.Text.
 */
using System;

namespace WindowsFormsApplication1
{
    public partial class obrazo_gainchart : System.Windows.Forms.Form
    {
        #region フォームに対する設定と操作

        #region イベント
        /// <summary>
        /// 変数で指定する（指定した変数はPCT等第２段階で作成済みの理論損益額が入っているものを想定）
        /// </summary>
        private void radio_FP_var_CheckedChanged(object sender, EventArgs e)
        {
            // Puts every picker button back into its "..." state, so any list another picker left
            // open is abandoned and the next click on any of them starts by reloading a fresh
            // list.
            this.model_btn.Text = "...";
            this.test_btn.Text = "...";
            this.data_btn.Text = "...";
            this.y_btn.Text = "...";
            this.target_btn.Text = "...";
            this.pred_btn.Text = "...";
            this.TP_var_btn.Text = "...";
            this.FP_var_btn.Text = "...";
            this.count_var_btn.Text = "...";
            this.data_where_var_btn.Text = "...";
            this.data_where_value_btn.Text = "...";

            // With no picker open after the reset, the shared list and its sort button are hidden,
            // and the fixed-amount box is swapped for the variable-name box and its button.
            this.sort_btn.Visible = false;
            this.varlistBox.Visible = false;
            this.FP_value.Visible = false;
            this.FP_var.Visible = true;
            this.FP_var_btn.Visible = true;
            this.label_minus.Text = "個々の損失額(負の値)を持つ変数を指定";
            // FP receives whichever source is active: the fixed value when radio_FP_value is
            // checked, otherwise the variable name; FP_var_btn_Click does not update FP, so FP
            // only changes here.
            if (radio_FP_value.Checked == true)
            {
                FP.Text = FP_value.Text;
            }
            else
            {
                FP.Text = FP_var.Text;
            }
        }

        private void radio_count_1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radio_count_var_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// モデルデータセット（.sasbdat）を呼び出す
        /// </summary>
        private void model_btn_Click(object sender, EventArgs e)
        {
            string root = Properties.Settings.Default.rootfolder;
            // The current model name is handed to the dialog through the shared setting, and the
            // same setting is read back after the dialog closes, so if loadmodel leaves it
            // unchanged the old name is kept.
            Properties.Settings.Default.selected_item1 = this.model.Text;

            loadmodel lmodel = new loadmodel('O');
            lmodel.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here,
            // after ShowDialog has returned and before the setting is read.
            lmodel.Dispose();

            this.model.Text = Properties.Settings.Default.selected_item1;

            //html
            if (System.IO.File.Exists(root + @"\html\gainchart\obrazo_gainchart.html") == true)
            {
                // The html button is shown only while the gain chart report file exists under the
                // root folder, and this is checked again after every pick.
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            // After a data set is chosen the cancel button is shown and hissu_chk is run again
            // against the new field value.
            cancel.Visible = true;
            hissu_chk();
        }

        /// <summary>
        /// テストデータセット（.sasbdat）を呼び出す
        /// </summary>
        private void test_btn_Click(object sender, EventArgs e)
        {
            string root = Properties.Settings.Default.rootfolder;
            // Same exchange through selected_item1 as the model picker, using the same
            // loadmodel('O') dialog, but the result goes into the test field.
            Properties.Settings.Default.selected_item1 = this.test.Text;

            loadmodel lmodel = new loadmodel('O');
            lmodel.ShowDialog();
            lmodel.Dispose();

            this.test.Text = Properties.Settings.Default.selected_item1;

            //html
            if (System.IO.File.Exists(root + @"\html\gainchart\obrazo_gainchart.html") == true)
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            cancel.Visible = true;
            hissu_chk();
        }

        /// <summary>
        /// 分析用データセット（.sas7bdat等）を呼び出す
        /// </summary>
        private void data_btn_Click(object sender, EventArgs e)
        {
            string root = Properties.Settings.Default.rootfolder;
            // Uses the loaddata dialog. The name it leaves becomes data.Text, which the variable
            // pickers later use as the folder holding varlist.txt and as the member name in the
            // generated SAS code.
            Properties.Settings.Default.selected_item1 = this.data.Text;

            loaddata ldata = new loaddata(' ');
            ldata.ShowDialog();
            ldata.Dispose();

            this.data.Text = Properties.Settings.Default.selected_item1;

            //html
            if (System.IO.File.Exists(root + @"\html\gainchart\obrazo_gainchart.html") == true)
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            cancel.Visible = true;
            hissu_chk();
        }

        /// <summary>
        /// 「...」ボタンクリックでは、変数名を取得する。
        /// 「セット」ボタンクリックで y に変数名を入れる。
        /// </summary>
        private void y_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(y_btn);
            // Moves focus to the previous control in tab order (forward is false), wrapping around
            // at the start.
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string root = Properties.Settings.Default.rootfolder;
            string ini_file = root + @"\y.txt";
            // Single selection, because y holds exactly one variable.
            this.varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;

            // The button text is the picker's state: "..." fills and shows the list and switches
            // to "セット"; "セット" commits the selection and switches back, so one pick takes two
            // clicks.
            if (this.y_btn.Text == "...")
            {
                // Each line of varlist.txt is split on spaces: the code treats field 1 as the
                // variable name and field 2 as a type letter, e.g. "3 AGE N 8" names AGE of type
                // N.
                ini_file = root + @"\data\" + this.data.Text + @"\varlist.txt";
                this.varlistBox.Visible = true;
                string lne = "";
                System.Collections.ArrayList ABC = new System.Collections.ArrayList();
                // All three lists are cleared together so they stay parallel: varlistBox is the
                // one shown, varlistBox1 keeps file order and varlistBox2 receives name order.
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();

                // Any read or parse error lands in the empty catch: items added before the error
                // stay, the rest are dropped, and the [クリア] entry is still appended below; a
                // missing file gives a list holding only [クリア].
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(ini_file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((lne = sr.ReadLine()) != null)
                        {
                            ABC.Add(lne);
                        }
                    }
                    for (int i = 0; i < ABC.Count; i++)
                    {
                        // Skips the variable already chosen as y; a line with no space has no
                        // field 1, so indexing it throws and ends the listing at that line.
                        if (ABC[i].ToString().Split(new Char[] { ' ' })[1] != this.y.Text)
                        {
                            this.varlistBox.Items.Add(ABC[i]);
                            this.varlistBox1.Items.Add(ABC[i]);
                        }
                    }
                    //ABC順に書き換える
                    string[] varlistBox1_OBS = new string[this.varlistBox.Items.Count];
                    // The array is sized from varlistBox, which always has the same count as
                    // varlistBox1 because both receive the same lines.
                    if (this.varlistBox.Items.Count >= 1)
                    {
                        for (int i = 0; i < this.varlistBox.Items.Count; i++)
                        {
                            // Moves the name field to the front so a plain string sort orders by
                            // name: "3 AGE N 8" becomes "AGE 3 N 8".
                            string[] iniItems1 = varlistBox1.Items[i].ToString().Split(new Char[] { ' ' });
                            // 最初の文字列
                            varlistBox1_OBS[i] = iniItems1[1];

                            // 続けて文字列を結合
                            for (int j = 0; j < iniItems1.Length; j++)
                            {
                                if (j != 1)
                                {
                                    varlistBox1_OBS[i] = varlistBox1_OBS[i] + " " + iniItems1[j];
                                }
                            }
                        }
                        // Array.Sort on strings uses the default, culture-sensitive string
                        // comparison.
                        Array.Sort(varlistBox1_OBS);
                        for (int i = 0; i < this.varlistBox.Items.Count; i++)
                        {
                            // Applies the same swap again, which restores the original layout:
                            // "AGE 3 N 8" goes back to "3 AGE N 8", so varlistBox2 holds
                            // file-format lines in name order.
                            string[] iniItems1 = varlistBox1_OBS[i].Split(new Char[] { ' ' });
                            // 最初の文字列
                            varlistBox1_OBS[i] = iniItems1[1];

                            // 続けて文字列を結合
                            for (int j = 0; j < iniItems1.Length; j++)
                            {
                                if (j != 1)
                                {
                                    varlistBox1_OBS[i] = varlistBox1_OBS[i] + " " + iniItems1[j];
                                }
                            }
                            this.varlistBox2.Items.Add(varlistBox1_OBS[i]);
                        }
                    }
                }
                catch
                {
                }
                // Appended after the try so the clear entry is always the last item in each list,
                // even when reading failed.
                this.varlistBox.Items.Add("[クリア]");
                this.varlistBox1.Items.Add("[クリア]");
                this.varlistBox2.Items.Add("[クリア]");

                this.y_btn.Text = "セット";
                this.sort_btn.Text = "ABC順に並べ替え";
                this.sort_btn.Visible = true; ;

                varlistBox.Refresh(); //ちらつき防止

            }
            else if (this.y_btn.Text == "セット")
            {
                int j;
                string ini;
                string ini_tmp;
                // With single selection there is at most one item; if none is selected, y and
                // ytype keep their values but the list is still closed.
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    ini = this.varlistBox.SelectedItems[i].ToString();
                    if (ini == "[クリア]")
                    {
                        y.Text = "";
                        break;
                    }
                    // Takes the text between the first and second spaces as the name and the next
                    // character as the type: "3 AGE N 8" gives ini2 "AGE N 8", y "AGE", ytype "N".
                    // An item with no space after the name makes IndexOf return -1, and Substring
                    // then throws.
                    j = ini.IndexOf(" ");
                    string ini2 = ini.Substring(j + 1);
                    j = ini2.IndexOf(" ");
                    ini_tmp = ini2.Substring(0, j);
                    y.Text = ini_tmp;
                    // Only one letter is kept; target_btn_Click reads it to decide whether target
                    // values need quotes.
                    ytype.Text = ini2.Substring(j + 1, 1);
                }
                y_btn.Text = "...";
                varlistBox.Visible = false;

                //html
                if (System.IO.File.Exists(root + @"\html\gainchart\obrazo_gainchart.html") == true)
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }

                hissu_chk();
                sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// 「...」ボタンクリックでは、変数名を取得する。
        /// 「セット」ボタンクリックで target に変数名を入れる。
        /// </summary>
        private void target_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(target_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

            string root = Properties.Settings.Default.rootfolder;
            // target.txt is written by the SAS run below, read into the list, then deleted.
            string ini_file = root + @"\target.txt";
            this.varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;
            if (this.target_btn.Text == "...")
            {
                // Points the SAS library "data" at the folder formed from datadir and the chosen
                // data set name.
                string d = "libname data \"" + datadir.Text + @"\" + data.Text + "\";\r\n";
                // proc freq writes one row per distinct value of y to _contents; the format
                // statement with no format name removes any format from y so the raw values are
                // written out.
                string f = @"libname library (data);" + "\r\n" + @"proc freq data=data." + data.Text + @"(keep=" + y.Text + @");tables " + y.Text + @"/noprint out=_contents(keep=" + y.Text + ");format " + y.Text + @";run;" + "\r\n";
                // A data _null_ step writes each value of y on its own line into target.txt.
                string g = @"data _null_;set _contents;file '" + ini_file + @"';put " + y.Text + @";run;";
                string input_h = d + f + g;
                // The generated program overwrites the file named in pgm_sas, then the batch named
                // in submit_bat is started without a window.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text))
                {
                    sw.WriteLine(input_h);
                }

                System.Diagnostics.ProcessStartInfo px = new System.Diagnostics.ProcessStartInfo();
                px.FileName = submit_bat.Text;
                px.CreateNoWindow = true;
                px.UseShellExecute = false;
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(px);
                // Blocks the UI thread until the batch exits, with no timeout, so the values file
                // is read only after the process has ended.
                p.WaitForExit();

                {
                    this.varlistBox.Visible = true;
                    string lne = "";
                    System.Collections.ArrayList ABC = new System.Collections.ArrayList();
                    varlistBox.Items.Clear();
                    // If the run produced no file, the list ends up holding only [クリア]; this
                    // picker has no try/catch around the read.
                    if (System.IO.File.Exists(ini_file))
                    using (System.IO.FileStream fs = new System.IO.FileStream(ini_file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((lne = sr.ReadLine()) != null)
                        {
                            ABC.Add(lne);
                        }
                    }
                    for (int i = 0; i < ABC.Count; i++)
                    {
                        // Values are listed as read; varlistBox1, varlistBox2 and the sort button
                        // are not filled for this picker.
                        varlistBox.Items.Add(ABC[i]);
                    }
                    varlistBox.Refresh(); //ちらつき防止
                }

                varlistBox.Items.Add("[クリア]");

                target_btn.Text = "セット";
                // Deleting the file means a later run that fails to write it leaves an empty list
                // instead of these old values; File.Delete does not throw when the file is absent.
                System.IO.File.Delete(ini_file);
            }
            else if (this.target_btn.Text == "セット")
            {
                string ini;
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    ini = this.varlistBox.SelectedItems[i].ToString();
                    if (ini == "[クリア]")
                    {
                        target.Text = "";
                        break;
                    }
                    // A numeric y (ytype "N") takes the value bare; any other ytype, including an
                    // empty one, wraps it in double quotes, e.g. value abc becomes "abc".
                    if (ytype.Text == "N")
                    {
                        target.Text = ini;
                    }
                    else
                    {
                        target.Text = "\"" + ini + "\"";
                    }
                }
                target_btn.Text = "...";
                varlistBox.Visible = false;

                //html
                if (System.IO.File.Exists(root + @"\html\gainchart\obrazo_gainchart.html") == true)
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }

                hissu_chk();
            }
            // Runs after either state. incpgm.log and incpgm.lst are relative names, resolved
            // against the process's current directory.
            System.IO.FileInfo fil2 = new System.IO.FileInfo("incpgm.log");
            if (fil2.Exists)
            {
                fil2.Delete();
            }
            System.IO.FileInfo fil3 = new System.IO.FileInfo("incpgm.lst");
            if (fil3.Exists)
            {
                fil3.Delete();
            }
        }

        /// <summary>
        /// 「...」ボタンクリックでは、変数名を取得する。
        /// 「追加」ボタンクリックで pred に変数名を入れる。
        /// </summary>
        private void pred_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(pred_btn);
            string root = Properties.Settings.Default.rootfolder;
            string ini_file = root + @"\target.txt";
            // Extended multi-selection lets several predictors be chosen with Shift or Ctrl.
            this.varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            if (this.pred_btn.Text == "...")
            {
                ini_file = root + @"\data\" + this.data.Text + @"\varlist.txt";
                this.varlistBox.Visible = true;
                string lne = "";
                System.Collections.ArrayList ABC = new System.Collections.ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(ini_file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((lne = sr.ReadLine()) != null)
                        {
                            // Keeps only lines whose type is "N". A line with fewer than three
                            // fields throws here, before anything is added to the lists, so the
                            // catch leaves a list holding only [クリア].
                            if (lne.Split(new Char[] { ' ' })[2] == "N")
                            {
                                ABC.Add(lne);
                            }
                        }
                    }
                    for (int i = 0; i < ABC.Count; i++)
                    {
                        string[] ABC2 = ABC[i].ToString().Split(new Char[] { ' ' });
                        // The chosen y is never offered as a predictor.
                        if (ABC2[1] != this.y.Text)
                        {
                            if (ABC2[2] == "N")
                            {
                                this.varlistBox.Items.Add(ABC[i]);
                                this.varlistBox1.Items.Add(ABC[i]);
                            }
                        }
                    }
                    //ABC順に書き換える
                    string[] varlistBox1_OBS = new string[this.varlistBox.Items.Count];
                    if (this.varlistBox.Items.Count >= 1)
                    {
                        for (int i = 0; i < this.varlistBox.Items.Count; i++)
                        {
                            string[] iniItems1 = varlistBox1.Items[i].ToString().Split(new Char[] { ' ' });
                            // 最初の文字列
                            varlistBox1_OBS[i] = iniItems1[1];

                            // 続けて文字列を結合
                            for (int j = 0; j < iniItems1.Length; j++)
                            {
                                if (j != 1)
                                {
                                    varlistBox1_OBS[i] = varlistBox1_OBS[i] + " " + iniItems1[j];
                                }
                            }
                        }
                        // Same swap, sort and swap-back as the y picker, so varlistBox2 holds the
                        // lines in name order.
                        Array.Sort(varlistBox1_OBS);
                        for (int i = 0; i < this.varlistBox.Items.Count; i++)
                        {
                            string[] iniItems1 = varlistBox1_OBS[i].Split(new Char[] { ' ' });
                            // 最初の文字列
                            varlistBox1_OBS[i] = iniItems1[1];

                            // 続けて文字列を結合
                            for (int j = 0; j < iniItems1.Length; j++)
                            {
                                if (j != 1)
                                {
                                    varlistBox1_OBS[i] = varlistBox1_OBS[i] + " " + iniItems1[j];
                                }
                            }
                            this.varlistBox2.Items.Add(varlistBox1_OBS[i]);
                        }
                    }
                }
                catch
                {
                }
                this.varlistBox.Items.Add("[クリア]");
                this.varlistBox1.Items.Add("[クリア]");
                this.varlistBox2.Items.Add("[クリア]");

                this.pred_btn.Text = "追加";
                this.sort_btn.Text = "ABC順に並べ替え";
                this.sort_btn.Visible = true;
                varlistBox.Refresh(); //ちらつき防止
            }
            else if (this.pred_btn.Text == "追加")
            {
                int j;
                string ini;
                string ini_tmp;
                // SelectedItems follow list order and [クリア] is the last item, so it is reached
                // after any other selected names and empties pred; selecting it together with
                // others still leaves pred empty.
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    ini = this.varlistBox.SelectedItems[i].ToString();
                    if (ini == "[クリア]")
                    {
                        pred.Text = "";
                        break;
                    }
                    j = ini.IndexOf(" ");
                    string ini2 = ini.Substring(j + 1);
                    j = ini2.IndexOf(" ");
                    ini_tmp = ini2.Substring(0, j);
                    // Names are appended with single spaces and existing ones are not checked:
                    // pred "AGE" plus a selection of AGE and SEX gives "AGE AGE SEX".
                    if (pred.Text == "")
                    {
                        pred.Text = ini_tmp;
                    }
                    else
                    {
                        pred.Text = pred.Text + " " + ini_tmp;
                    }
                }

                pred_btn.Text = "...";
                varlistBox.Visible = false;

                //html
                if (System.IO.File.Exists(root + @"\html\gainchart\obrazo_gainchart.html") == true)
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }

                hissu_chk();
                sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// 「...」ボタンクリックでは、変数名を取得する。
        /// 「セット」ボタンクリックで TP_var に変数名を入れる。
        /// </summary>
        private void TP_var_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(TP_var_btn);
            string root = Properties.Settings.Default.rootfolder;
            string ini_file = root + @"\target.txt";
            this.varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;
            if (this.TP_var_btn.Text == "...")
            {
                ini_file = root + @"\data\" + this.data.Text + @"\varlist.txt";
                this.varlistBox.Visible = true;
                string lne = "";
                System.Collections.ArrayList ABC = new System.Collections.ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(ini_file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((lne = sr.ReadLine()) != null)
                        {
                            // Only type "N" variables are offered, and y is excluded below, as in
                            // the predictor picker.
                            if (lne.Split(new Char[] { ' ' })[2] == "N")
                            {
                                ABC.Add(lne);
                            }
                        }
                    }
                    for (int i = 0; i < ABC.Count; i++)
                    {
                        string[] ABC2 = ABC[i].ToString().Split(new Char[] { ' ' });
                        if (ABC2[1] != this.y.Text)
                        {
                            if (ABC2[2] == "N")
                            {
                                this.varlistBox.Items.Add(ABC[i]);
                                this.varlistBox1.Items.Add(ABC[i]);
                            }
                        }
                    }
                    //ABC順に書き換える
                    string[] varlistBox1_OBS = new string[this.varlistBox.Items.Count];
                    if (this.varlistBox.Items.Count >= 1)
                    {
                        for (int i = 0; i < this.varlistBox.Items.Count; i++)
                        {
                            string[] iniItems1 = varlistBox1.Items[i].ToString().Split(new Char[] { ' ' });
                            // 最初の文字列
                            varlistBox1_OBS[i] = iniItems1[1];

                            // 続けて文字列を結合
                            for (int j = 0; j < iniItems1.Length; j++)
                            {
                                if (j != 1)
                                {
                                    varlistBox1_OBS[i] = varlistBox1_OBS[i] + " " + iniItems1[j];
                                }
                            }
                        }
                        Array.Sort(varlistBox1_OBS);
                        for (int i = 0; i < this.varlistBox.Items.Count; i++)
                        {
                            string[] iniItems1 = varlistBox1_OBS[i].Split(new Char[] { ' ' });
                            // 最初の文字列
                            varlistBox1_OBS[i] = iniItems1[1];

                            // 続けて文字列を結合
                            for (int j = 0; j < iniItems1.Length; j++)
                            {
                                if (j != 1)
                                {
                                    varlistBox1_OBS[i] = varlistBox1_OBS[i] + " " + iniItems1[j];
                                }
                            }
                            this.varlistBox2.Items.Add(varlistBox1_OBS[i]);
                        }
                    }
                }
                catch
                {
                }
                this.varlistBox.Items.Add("[クリア]");
                this.varlistBox1.Items.Add("[クリア]");
                this.varlistBox2.Items.Add("[クリア]");

                this.TP_var_btn.Text = "セット";
                this.sort_btn.Text = "ABC順に並べ替え";
                this.sort_btn.Visible = true;
                varlistBox.Refresh(); //ちらつき防止
            }
            else if (this.TP_var_btn.Text == "セット")
            {
                int j;
                string ini;
                string ini_tmp;
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    ini = this.varlistBox.SelectedItems[i].ToString();
                    if (ini == "[クリア]")
                    {
                        TP_var.Text = "";
                        break;
                    }
                    j = ini.IndexOf(" ");
                    string ini2 = ini.Substring(j + 1);
                    j = ini2.IndexOf(" ");
                    ini_tmp = ini2.Substring(0, j);
                    // Only the name is stored; the type letter is not kept for TP_var.
                    TP_var.Text = ini_tmp;
                }

                TP_var_btn.Text = "...";
                varlistBox.Visible = false;

                //html
                if (System.IO.File.Exists(root + @"\html\correcttab\obrazo_correcttab.html") == true)
                {
                    // Here the html button follows whether the correcttab report file exists.
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }

                hissu_chk();
                sort_btn.Visible = false;
            }

        }

        /// <summary>
        /// 「...」ボタンクリックでは、変数名を取得する。
        /// 「セット」ボタンクリックで FP_var に変数名を入れる。
        /// </summary>
        private void FP_var_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(FP_var_btn);
            string root = Properties.Settings.Default.rootfolder;
            string ini_file = root + @"\target.txt";
            this.varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;
            if (this.FP_var_btn.Text == "...")
            {
                ini_file = root + @"\data\" + this.data.Text + @"\varlist.txt";
                this.varlistBox.Visible = true;
                string lne = "";
                System.Collections.ArrayList ABC = new System.Collections.ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();

                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(ini_file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((lne = sr.ReadLine()) != null)
                        {
                            // Same numeric-only list, parsing and name-order sort as
                            // TP_var_btn_Click.
                            if (lne.Split(new Char[] { ' ' })[2] == "N")
                            {
                                ABC.Add(lne);
                            }
                        }
                    }
                    for (int i = 0; i < ABC.Count; i++)
                    {
                        string[] ABC2 = ABC[i].ToString().Split(new Char[] { ' ' });
                        if (ABC2[1] != this.y.Text)
                        {
                            if (ABC2[2] == "N")
                            {
                                this.varlistBox.Items.Add(ABC[i]);
                                this.varlistBox1.Items.Add(ABC[i]);
                            }
                        }
                    }
                    //ABC順に書き換える
                    string[] varlistBox1_OBS = new string[this.varlistBox.Items.Count];
                    if (this.varlistBox.Items.Count >= 1)
                    {
                        for (int i = 0; i < this.varlistBox.Items.Count; i++)
                        {
                            string[] iniItems1 = varlistBox1.Items[i].ToString().Split(new Char[] { ' ' });
                            // 最初の文字列
                            varlistBox1_OBS[i] = iniItems1[1];

                            // 続けて文字列を結合
                            for (int j = 0; j < iniItems1.Length; j++)
                            {
                                if (j != 1)
                                {
                                    varlistBox1_OBS[i] = varlistBox1_OBS[i] + " " + iniItems1[j];
                                }
                            }
                        }
                        Array.Sort(varlistBox1_OBS);
                        for (int i = 0; i < this.varlistBox.Items.Count; i++)
                        {
                            string[] iniItems1 = varlistBox1_OBS[i].Split(new Char[] { ' ' });
                            // 最初の文字列
                            varlistBox1_OBS[i] = iniItems1[1];

                            // 続けて文字列を結合
                            for (int j = 0; j < iniItems1.Length; j++)
                            {
                                if (j != 1)
                                {
                                    varlistBox1_OBS[i] = varlistBox1_OBS[i] + " " + iniItems1[j];
                                }
                            }
                            this.varlistBox2.Items.Add(varlistBox1_OBS[i]);
                        }
                    }
                }
                catch
                {
                }
                this.varlistBox.Items.Add("[クリア]");
                this.varlistBox1.Items.Add("[クリア]");
                this.varlistBox2.Items.Add("[クリア]");

                this.FP_var_btn.Text = "セット";
                this.sort_btn.Text = "ABC順に並べ替え";
                this.sort_btn.Visible = true;
                varlistBox.Refresh(); //ちらつき防止
            }
            else if (this.FP_var_btn.Text == "セット")
            {
                int j;
                string ini;
                string ini_tmp;
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    ini = this.varlistBox.SelectedItems[i].ToString();
                    if (ini == "[クリア]")
                    {
                        FP_var.Text = "";
                        break;
                    }
                    j = ini.IndexOf(" ");
                    string ini2 = ini.Substring(j + 1);
                    j = ini2.IndexOf(" ");
                    ini_tmp = ini2.Substring(0, j);
                    // Only FP_var changes; FP itself is updated from FP_var only by
                    // radio_FP_var_CheckedChanged.
                    FP_var.Text = ini_tmp;
                }

                FP_var_btn.Text = "...";
                varlistBox.Visible = false;

                //html
                if (System.IO.File.Exists(root + @"\html\correcttab\obrazo_correcttab.html") == true)
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }

                hissu_chk();
                sort_btn.Visible = false;

            }
        }

        private void count_var_btn_Click(object sender, EventArgs e)
        {
        }
        #endregion /イベント
        #endregion /フォームに対する設定と操作

        #region プロパティ
        /// <summary>
        /// 共有の obrazo_gainchart インスタンスを取得・設定する。
        /// </summary>
        public static obrazo_gainchart crossInstance
        {
            // Reads and writes the static _crossInstance field, so the whole type shares one slot
            // and each set replaces the previous instance.
            get { return _crossInstance; }
            set { _crossInstance = value; }
        }

        /// <summary>
        /// 「result」ラベルの文字列を取得・設定する。
        /// </summary>
        public string textBoxText
        {
            set
            {
                // Has no storage of its own: setting and getting go straight to result.Text.
                result.Text = value;
            }
            get
            {
                return result.Text;
            }
        }

        #endregion
    }
}
