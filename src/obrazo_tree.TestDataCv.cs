/*
 * Event handlers on the decision-tree form that build two filter conditions, one on the test
 * dataset and one on the control dataset, and that set the cross-validation options. Each
 * condition is a variable, a comparison operator and a value. The variable and value buttons work
 * as two-step toggles whose caption holds the state: "..." fills the shared varlistBox with
 * choices, and "セット" copies the selected choice into a text field. Variable choices come from a
 * varlist.txt file. Value choices come from a generated program written to pgm_sas.Text and run
 * synchronously through submit_bat.Text; its output file is read and then deleted. Most edits end
 * with generate_code and hissu_chk, so those calls see the updated fields.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApplication1.Properties;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// デシジョンツリー作成を表すクラスです。
    /// </summary>
    public partial class obrazo_tree : Form
    {
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer added no components, so this check must come
            // before the Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form dispose runs in both cases, after the managed components are released.
            base.Dispose(disposing);
        }

        /*▼▼▼　追加モジュール開始　▼▼▼*/
        private void testdata_where_var_btn_Click(object sender, EventArgs e)
        {
            // The root folder from application settings is the base of every path below: the
            // variable list, the temporary value file and the four result HTML files.
            string genepara = Settings.Default.rootfolder;
            otherbtn_invisible(testdata_where_var_btn);
            // With forward set to false, focus moves back to the previous tab-stop control and
            // wraps at the ends, so focus leaves the clicked button.
            SelectNextControl(this.ActiveControl, false, true, true, true);
            string PARA_FILE = genepara + "\\testdata_where_var.txt";

            // Single selection means the loops over SelectedItems in the "セット" branch run at most
            // once.
            varlistBox.SelectionMode = SelectionMode.One;
            // The button caption is the only state. "..." opens the picker, and "セット" applies the
            // pick and resets the caption to "...".
            if (testdata_where_var_btn.Text == "...")
            {
                // The variable list belongs to the chosen test dataset:
                // rootfolder\data\<testdata>\varlist.txt.
                PARA_FILE = genepara + "\\data\\" + testdata.Text + "\\varlist.txt";

                varlistBox.Visible = true;
                string inputLine = "";
                ArrayList ARL = new ArrayList();
                // varlistBox is the visible list. varlistBox1 keeps the entries in file order, and
                // varlistBox2 gets the same entries sorted by variable name. All three are
                // refilled on each open.
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                try
                {
                    // FileShare.ReadWrite lets the file be read even while another process has it
                    // open for writing. The StreamReader's using block also closes this stream.
                    FileStream FS = new FileStream(PARA_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    using (StreamReader SR = new StreamReader(FS, Encoding.GetEncoding("Shift_JIS")))
                    {
                        // Every line is read into ARL before filtering, so the file is released
                        // before the list boxes are filled.
                        while ((inputLine = SR.ReadLine()) != null)
                        {
                            ARL.Add(inputLine);
                        }
                    }
                    for (int i = 0; i < ARL.Count; i++)
                    {
                        // Field 1 of a space-separated line is the variable name. Entries whose
                        // name equals y.Text are left out. A line without a space has no field 1,
                        // so the empty catch ends the filling at that line and leaves the lists
                        // partly filled.
                        string[] st = ARL[i].ToString().Split(' ');
                        //目的変数は選択肢から除外
                        if (st[1] != y.Text)
                        {
                            varlistBox.Items.Add(ARL[i]);
                            varlistBox1.Items.Add(ARL[i]);
                        }
                    }

                    // varlist_ST has one slot per entry that was kept. It is filled only when at
                    // least one entry survived the filter.
                    string[] varlist_ST = new string[varlistBox.Items.Count];
                    if (varlistBox.Items.Count >= 1)
                    {
                        for (int i = 0; i < varlistBox.Items.Count; i++)
                        {
                            // Fields 0 and 1 are swapped so that sorting orders by name. For
                            // example, "3 age N 8" splits into [3, age, N, 8] and becomes "age 3 N
                            // 8".
                            string[] tempString = varlistBox1.Items[i].ToString().Split(' ');
                            //1~末尾までの配列要素を結合して変数名と変数情報の表示を可能にする
                            varlist_ST[i] = tempString[1];
                            for (int r = 0; r < tempString.Length; r++)
                            {
                                if (r != 1)
                                {
                                    varlist_ST[i] = varlist_ST[i] + " " + tempString[r];
                                }
                            }
                        }

                        // The default string comparison is used here. Because the name now leads,
                        // entries are ordered by name first and by the remaining fields after
                        // that.
                        Array.Sort(varlist_ST);
                        for (int i = 0; i < varlistBox.Items.Count; i++)
                        {
                            // The same swap restores the original field order. For example, "age 3
                            // N 8" returns to "3 age N 8", so varlistBox2 matches the file format,
                            // only in name order.
                            string[] tempString = varlist_ST[i].Split(' ');
                            //1~末尾までの配列要素を結合して変数名と変数情報の表示を可能にする
                            varlist_ST[i] = tempString[1];
                            for (int r = 0; r < tempString.Length; r++)
                            {
                                if (r != 1)
                                {
                                    varlist_ST[i] = varlist_ST[i] + " " + tempString[r];
                                }
                            }
                            varlistBox2.Items.Add(varlist_ST[i]);
                        }
                    }

                }
                catch
                {
                }

                // "[クリア]" is added after sorting, so it is always the last item of each list, even
                // when reading failed. Selecting it clears the field.
                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");
                // From here, the next click on this button takes the "セット" branch.
                testdata_where_var_btn.Text = "セット";
                // The sort button appears only while a variable list is open. It is hidden again
                // in the "セット" branch.
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();
            }
            else if (testdata_where_var_btn.Text == "セット")
            {
                int pos;
                string account_number;
                string account_var;

                // If nothing is selected, the loop is skipped: the field keeps its old value, but
                // the picker still closes.
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    account_number = varlistBox.SelectedItems[i].ToString();
                    account_number = varlistBox.SelectedItems[i].ToString();
                    // Selecting "[クリア]" empties the variable but leaves testdata_where_vartype as
                    // it was.
                    if (account_number == "[クリア]")
                    {
                        testdata_where_var.Text = "";
                        break;
                    }
                    // The name is the second field, and the type is the first character of the
                    // third field. For example, "3 age N 8" gives account_number2 "age N 8",
                    // account_var "age" and vartype "N". Each item must have at least three
                    // fields.
                    pos = account_number.IndexOf(" ");
                    string account_number2 = account_number.Substring(pos + 1);
                    pos = account_number2.IndexOf(" ");
                    account_var = account_number2.Substring(0, pos);
                    testdata_where_var.Text = account_var;
                    testdata_where_vartype.Text = account_number2.Substring(pos + 1, 1);
                }
                // The state returns to "...", and the shared list is hidden so that another picker
                // can use it.
                testdata_where_var_btn.Text = "...";
                varlistBox.Visible = false;
                // html is shown if any of the four result pages exists. These checks only ever set
                // Visible to true and never hide it.
                if (File.Exists(genepara + "\\html\\tree_treetab\\obrazo_treetab.html"))
                {
                    html.Visible = true;
                }
                if (File.Exists(genepara + "\\html\\tree_gainchart\\obrazo_gainchart.html"))
                {
                    html.Visible = true;
                }
                if (File.Exists(genepara + "\\html\\tree_compareplot\\obrazo_compareplot.html"))
                {
                    html.Visible = true;
                }
                if (File.Exists(genepara + "\\html\\tree_upliftchart\\obrazo_upliftchart.html"))
                {
                    html.Visible = true;
                }
                // Both calls come after testdata_where_var and its type are set, so they use the
                // new selection.
                generate_code();
                hissu_chk();
                sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// Copies the chosen operator into the text field and regenerates the code. Unlike the
        /// value handler, it does not call hissu_chk.
        /// </summary>
        private void testdata_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            testdata_where_hikaku.Text = testdata_where_hikaku_combo.SelectedItem.ToString();
            generate_code();
        }

        /// <summary>
        /// Runs on every edit, both typed and set by the value picker.
        /// </summary>
        private void testdata_where_value_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Lists the distinct values of the chosen test-data variable by running a generated
        /// program, then lets the user pick one.
        /// </summary>
        private void testdata_where_value_btn_Click(object sender, EventArgs e)
        {
            string genepara = Settings.Default.rootfolder;
            otherbtn_invisible(testdata_where_value_btn);
            SelectNextControl(this.ActiveControl, false, true, true, true);
            // The temporary file that the generated program writes and this handler reads. It is
            // deleted after each read.
            string PARA_FILE = genepara + "\\testdata_where_value.txt";
            varlistBox.SelectionMode = SelectionMode.One;

            if (testdata_where_value_btn.Text == "...")
            {
                // The generated program needs testdata_where_var set first. For testdata "train"
                // and variable "age", the freq step is "proc freq data=data.train(keep=age);tables
                // age/noprint out=_contents(keep=age);format age;run;", and a data _null_ step
                // then puts each row of _contents on its own line of PARA_FILE.
                string setliblref = "libname data " + "\"" + datadir.Text + "\\" + testdata.Text + "\"" + ";" + "\r\n";
                string setlib = "libname library (data);" + "\r\n";
                string varlistset = "proc freq data=data." + testdata.Text + "(keep=" + testdata_where_var.Text + ")" + ";" +
                    "tables " + testdata_where_var.Text + "/noprint" + " out=_contents(keep=" + testdata_where_var.Text + ");" + "format " + testdata_where_var.Text + ";" + "run" + ";" + "\r\n";
                string exportsetting = "data _null_;" + "set _contents;" + "file " + "'" + PARA_FILE + "'" + ";" +
                    "put " + testdata_where_var.Text + ";" + "run" + ";";
                string test = setliblref + setlib + varlistset + exportsetting;
                // ファイルをStreamWriterクラスに渡す
                StreamWriter sw = new StreamWriter(pgm_sas.Text,
                    false, Encoding.GetEncoding("shift_jis"));
                // The program file at pgm_sas.Text is overwritten, not appended (the false
                // argument), in Shift_JIS.
                sw.WriteLine(test);
                sw.Close();

                /*▼▼▼EXE呼び出し（同期処理）部▼▼▼*/
                ProcessStartInfo startInfo = new ProcessStartInfo();
                // UseShellExecute must be false for CreateNoWindow to take effect. WaitForExit
                // blocks the UI thread until the batch file finishes, so PARA_FILE is complete
                // before it is read.
                startInfo.FileName = submit_bat.Text;
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                Process p = Process.Start(startInfo);
                p.WaitForExit();

                /*▲▲▲EXE呼び出し（同期処理）部▲▲▲*/

                /*▼▼▼変数名表参照処理部▼▼▼*/
                varlistBox.Visible = true;
                string inputLine = "";
                ArrayList ARL = new ArrayList();
                varlistBox.Items.Clear();

                // If the program wrote no file, the list holds only "[クリア]".
                if (File.Exists(PARA_FILE))
                {
                    FileStream FS = new FileStream(PARA_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    using (StreamReader SR = new StreamReader(FS, Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((inputLine = SR.ReadLine()) != null)
                        {
                            ARL.Add(inputLine);
                        }

                    }
                }
                for (int i = 0; i < ARL.Count; i++)
                {
                    // Each output line becomes one selectable value, unchanged.
                    varlistBox.Items.Add(ARL[i]);
                }
                varlistBox.Refresh();
                /*▲▲▲変数名参照処理部▲▲▲*/

                varlistBox.Items.Add("[クリア]");
                testdata_where_value_btn.Text = "セット";
                // Deleting the file means the next File.Exists check sees only the output of that
                // run.
                File.Delete(PARA_FILE);
            }
            else if (testdata_where_value_btn.Text == "セット")
            {
                string account_var;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    account_var = varlistBox.SelectedItems[i].ToString();

                    if (account_var == "[クリア]")
                    {
                        testdata_where_value.Text = "";
                        break;
                    }
                    // Only the type letter "N" leaves the value bare. Any other type, or an empty
                    // one, is wrapped in double quotes, so abc becomes "abc".
                    if (testdata_where_vartype.Text == "N")
                    {
                        testdata_where_value.Text = account_var;
                    }
                    else
                    {
                        testdata_where_value.Text = "\"" + account_var + "\"";
                    }
                }

                testdata_where_value_btn.Text = "...";
                varlistBox.Visible = false;
                // The same visibility checks on the result pages as in the variable picker.
                if (File.Exists(genepara + "\\html\\tree_treetab\\obrazo_treetab.html"))
                {
                    html.Visible = true;
                }
                if (File.Exists(genepara + "\\html\\tree_gainchart\\obrazo_gainchart.html"))
                {
                    html.Visible = true;
                }
                if (File.Exists(genepara + "\\html\\tree_compareplot\\obrazo_compareplot.html"))
                {
                    html.Visible = true;
                }
                if (File.Exists(genepara + "\\html\\tree_upliftchart\\obrazo_upliftchart.html"))
                {
                    html.Visible = true;
                }
                generate_code();
                hissu_chk();
            }
        }
        /// <summary>
        /// Changing the control dataset resets its whole condition, so a variable or value from the
        /// previous dataset is not carried over. Clearing testcontrol_where_var also triggers its
        /// TextChanged handler.
        /// </summary>
        private void testcontrol_TextChanged(object sender, EventArgs e)
        {
            testcontrol_btn.Text = "...";
            varlistBox.Visible = false;
            testcontrol_where_var.Text = "";
            testcontrol_where_var_btn.Text = "...";
            testcontrol_where_hikaku.Text = "=";
            testcontrol_where_value.Text = "";
            testcontrol_where_value_btn.Text = "...";
            generate_code();
            hissu_chk();
        }

        private void testcontrol_btn_Click(object sender, EventArgs e)
        {
            // The modal dialog must close before the chosen dataset name is read back from
            // Settings.Default.selected_item1.
            loaddata frm = new loaddata(' ');
            frm.ShowDialog();
            frm.Dispose();
            // If the name changes, testcontrol_TextChanged runs and resets the control condition.
            testcontrol.Text = Settings.Default.selected_item1;

            // html is shown again only when the status line holds that exact completion text.
            if (status.Text == "実行が終了しました")
            {
                html.Visible = true;
            }
            cancel.Visible = true;
            hissu_chk();
        }

        private void sasdisp_btn5_Click(object sender, EventArgs e)
        {
            DialogResult YN;
            // A disp_obs value of "MAX" changes only the prompt wording. The row limit itself is
            // not passed to Sasdisp here.
            if (disp_obs.Text == "MAX")
            {
                YN = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                YN = MessageBox.Show("コンテンツ情報と最初の " + disp_obs.Text + " 件のデータを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (YN == DialogResult.Yes)
            {
                sas_tools Cls = new sas_tools();
                // The dataset is addressed by its folder under data plus its name.
                Cls.Sasdisp("data\\" + testcontrol.Text, testcontrol.Text, "Y");
            }
        }

        /// <summary>
        /// A value picked for the old variable is cleared. Emptying it also fires
        /// testcontrol_where_value_TextChanged, which runs generate_code and hissu_chk again.
        /// </summary>
        private void testcontrol_where_var_TextChanged(object sender, EventArgs e)
        {
            this.testcontrol_where_value.Text = "";
            this.generate_code();
            this.hissu_chk();
        }

        /// <summary>
        /// Works like testdata_where_var_btn_Click, but reads the variable list of the control
        /// dataset into testcontrol_where_var and testcontrol_where_vartype.
        /// </summary>
        private void testcontrol_where_var_btn_Click(object sender, EventArgs e)
        {
            string genepara = Settings.Default.rootfolder;
            this.otherbtn_invisible(this.testcontrol_where_var_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string path = genepara + "\\testcontrol_where_var.txt";
            this.varlistBox.SelectionMode = SelectionMode.One;
            if (testcontrol_where_var_btn.Text == "...")
            {
                // rootfolder\data\<testcontrol>\varlist.txt. This replaces the path assigned just
                // above.
                path = genepara + "\\data\\" + testcontrol.Text + "\\varlist.txt";
                varlistBox.Visible = true;
                string inputLine = "";
                ArrayList inputData = new ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                try
                {
                    FileStream fileStream = new FileStream(path, FileMode.Open,
                        FileAccess.Read, FileShare.ReadWrite);

                    using (StreamReader sr = new StreamReader(fileStream,
                        Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((inputLine = sr.ReadLine()) != null)
                        {
                            inputData.Add(inputLine);
                        }
                    }
                    for (int i = 0; i < inputData.Count; i++)
                    {
                        // Field 1 is the name. The entry equal to y.Text is dropped, and a line
                        // without a space stops the filling through the empty catch.
                        string[] symbol = inputData[i].ToString().Split(' ');

                        //目的変数は選択肢から除外
                        if (symbol[1] != this.y.Text)
                        {
                            this.varlistBox.Items.Add(inputData[i]);
                            this.varlistBox1.Items.Add(inputData[i]);
                        }
                    }

                    string[] varlist = new string[varlistBox.Items.Count];
                    if (varlistBox.Items.Count >= 1)
                    {
                        for (int i = 0; i < varlistBox.Items.Count; i++)
                        {
                            // Fields 0 and 1 are swapped before sorting so that the order follows
                            // the name, as in the test-data picker.
                            string[] tempString = varlistBox1.Items[i].ToString().Split(' ');
                            //1~末尾までの配列要素を結合して変数名と変数情報の表示を可能にする
                            varlist[i] = tempString[1];
                            for (int r = 0; r < tempString.Length; r++)
                            {
                                if (r != 1)
                                {
                                    varlist[i] = varlist[i] + " " + tempString[r];
                                }
                            }
                        }

                        Array.Sort(varlist);
                        for (int i = 0; i < varlistBox.Items.Count; i++)
                        {
                            // The second swap restores the file's field order in the sorted copy.
                            string[] tempString = varlist[i].Split(' ');
                            //1~末尾までの配列要素を結合して変数名と変数情報の表示を可能にする
                            varlist[i] = tempString[1];
                            for (int r = 0; r < tempString.Length; r++)
                            {
                                if (r != 1)
                                {
                                    varlist[i] = varlist[i] + " " + tempString[r];
                                }
                            }
                            varlistBox2.Items.Add(varlist[i]);
                        }
                    }
                }
                catch
                {
                }

                // "[クリア]" is always added last, after sorting and after any failed read.
                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");
                testcontrol_where_var_btn.Text = "セット";
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();
            }
            else
            {
                if (testcontrol_where_var_btn.Text == "セット")
                {
                    for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                    {
                        string account_number = varlistBox.SelectedItems[i].ToString();
                        account_number = varlistBox.SelectedItems[i].ToString();
                        if (account_number == "[クリア]")
                        {
                            testcontrol_where_var.Text = "";
                            break;
                        }
                        // As in the test-data picker, the second field is the name and the first
                        // character of the third field is the type. Items need at least three
                        // fields.
                        int pos = account_number.IndexOf(" ");
                        string account_number2 = account_number.Substring(pos + 1);
                        pos = account_number2.IndexOf(" ");
                        string account_var = account_number2.Substring(0, pos);
                        testcontrol_where_var.Text = account_var;
                        testcontrol_where_vartype.Text = account_number2.Substring(pos + 1, 1);
                    }
                    testcontrol_where_var_btn.Text = "...";
                    varlistBox.Visible = false;
                    // Any one of the four result pages existing is enough to show html.
                    if (File.Exists(genepara + "\\html\\tree_treetab\\obrazo_treetab.html"))
                    {
                        html.Visible = true;
                    }
                    if (File.Exists(genepara + "\\html\\tree_gainchart\\obrazo_gainchart.html"))
                    {
                        html.Visible = true;
                    }
                    if (File.Exists(genepara + "\\html\\tree_compareplot\\obrazo_compareplot.html"))
                    {
                        html.Visible = true;
                    }
                    if (File.Exists(genepara + "\\html\\tree_upliftchart\\obrazo_upliftchart.html"))
                    {
                        html.Visible = true;
                    }
                    generate_code();
                    hissu_chk();
                    sort_btn.Visible = false;
                }
            }
        }

        private void testcontrol_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen operator and regenerates the code only.
            testcontrol_where_hikaku.Text = testcontrol_where_hikaku_combo.SelectedItem.ToString();
            generate_code();
        }

        private void testcontrol_where_value_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Lists the distinct values of the chosen control-data variable through the generated
        /// program, then sets testcontrol_where_value from the pick.
        /// </summary>
        private void testcontrol_where_value_btn_Click(object sender, EventArgs e)
        {
            string genepara = Settings.Default.rootfolder;
            otherbtn_invisible(testcontrol_where_value_btn);
            SelectNextControl(this.ActiveControl, false, true, true, true);
            string PARA_FILE = genepara + "\\testcontrol_where_value.txt";
            varlistBox.SelectionMode = SelectionMode.One;

            if (testcontrol_where_value_btn.Text == "...")
            {
                // The library points at datadir\<testcontrol>, and testcontrol_where_var must
                // already be set for the freq and put statements to name a variable.
                string setliblref = "libname data " + "\"" + datadir.Text + "\\" + testcontrol.Text + "\"" + ";" + "\r\n";
                string setlib = "libname library (data);" + "\r\n";
                string varlistset = "proc freq data=data." + testcontrol.Text + "(keep=" + testcontrol_where_var.Text + ")" + ";" +
                    "tables " + testcontrol_where_var.Text + "/noprint" + " out=_contents(keep=" + testcontrol_where_var.Text + ");" + "format " + testcontrol_where_var.Text + ";" + "run" + ";" + "\r\n";
                string exportsetting = "data _null_;" + "set _contents;" + "file " + "'" + PARA_FILE + "'" + ";" +
                    "put " + testcontrol_where_var.Text + ";" + "run" + ";";
                string test = setliblref + setlib + varlistset + exportsetting;
                // ファイルをStreamWriterクラスに渡す
                StreamWriter sw = new StreamWriter(pgm_sas.Text,
                    false, Encoding.GetEncoding("shift_jis"));
                // Overwrites the program file that submit_bat.Text runs.
                sw.WriteLine(test);
                sw.Close();

                /*▼▼▼EXE呼び出し（同期処理）部▼▼▼*/
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = submit_bat.Text;
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                // Blocks until the batch file ends, so the value file is complete before it is
                // read below.
                Process p = Process.Start(startInfo);
                p.WaitForExit();

                /*▲▲▲EXE呼び出し（同期処理）部▲▲▲*/

                /*▼▼▼変数名表参照処理部▼▼▼*/
                varlistBox.Visible = true;
                string inputLine = "";
                ArrayList ARL = new ArrayList();
                varlistBox.Items.Clear();

                // If the run produced nothing, only "[クリア]" is offered.
                if (File.Exists(PARA_FILE))
                {
                    FileStream FS = new FileStream(PARA_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    using (StreamReader SR = new StreamReader(FS, Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((inputLine = SR.ReadLine()) != null)
                        {
                            ARL.Add(inputLine);
                        }

                    }
                }
                for (int i = 0; i < ARL.Count; i++)
                {
                    varlistBox.Items.Add(ARL[i]);
                }
                varlistBox.Refresh();
                /*▲▲▲変数名参照処理部▲▲▲*/

                varlistBox.Items.Add("[クリア]");
                testcontrol_where_value_btn.Text = "セット";
                // Removes the output so that a later run cannot show these values again.
                File.Delete(PARA_FILE);
            }
            else if (testcontrol_where_value_btn.Text == "セット")
            {
                string account_var;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    account_var = varlistBox.SelectedItems[i].ToString();
                    if (account_var == "[クリア]")
                    {
                        testcontrol_where_value.Text = "";
                        break;
                    }
                    // The type letter was stored when the variable was picked. "N" keeps the value
                    // bare, and every other type gets double quotes.
                    if (testcontrol_where_vartype.Text == "N")
                    {
                        testcontrol_where_value.Text = account_var;
                    }
                    else
                    {
                        testcontrol_where_value.Text = "\"" + account_var + "\"";
                    }
                }

                testcontrol_where_value_btn.Text = "...";
                varlistBox.Visible = false;
                if (File.Exists(genepara + "\\html\\tree_treetab\\obrazo_treetab.html"))
                {
                    html.Visible = true;
                }
                if (File.Exists(genepara + "\\html\\tree_gainchart\\obrazo_gainchart.html"))
                {
                    html.Visible = true;
                }
                if (File.Exists(genepara + "\\html\\tree_compareplot\\obrazo_compareplot.html"))
                {
                    html.Visible = true;
                }
                if (File.Exists(genepara + "\\html\\tree_upliftchart\\obrazo_upliftchart.html"))
                {
                    html.Visible = true;
                }
                generate_code();
                hissu_chk();
            }
        }

        private void radio_CV_Y_CheckedChanged(object sender, EventArgs e)
        {
            // The main buttons go back to "...", and the list is hidden, which abandons any
            // half-finished pick. The test and control where buttons are not reset here.
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            control_where_var_btn.Text = "...";
            control_where_value_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            // Switching the radio pair fires this handler and radio_CV_N_CheckedChanged, one for
            // each button. Both read the same Checked states, so the flag ends up the same either
            // way.
            if (radio_CV_Y.Checked)
            {
                // Setting the flag fires testdata_CV_flg_TextChanged when its text changes, which
                // regenerates the code.
                testdata_CV_flg.Text = "Y";
            }
            if (radio_CV_N.Checked)
            {
                testdata_CV_flg.Text = "N";
            }
            hissu_chk();
        }

        private void radio_CV_N_CheckedChanged(object sender, EventArgs e)
        {
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            control_where_var_btn.Text = "...";
            control_where_value_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            // Same logic as the Y handler. Whichever of the pair fires, the flag follows the
            // button that is now checked.
            if (radio_CV_Y.Checked)
            {
                testdata_CV_flg.Text = "Y";
            }
            if (radio_CV_N.Checked)
            {
                testdata_CV_flg.Text = "N";
            }
            hissu_chk();
        }

        private void testdata_CV_flg_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// A new fold count resets the main pickers but not the where-condition buttons, then
        /// regenerates the code and rechecks.
        /// </summary>
        private void cv_fold_SelectedIndexChanged(object sender, EventArgs e)
        {
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void save_CV_model_Y_CheckedChanged(object sender, EventArgs e)
        {
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            control_where_var_btn.Text = "...";
            control_where_value_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            // The flag follows only save_CV_models_Y. Any state other than checked gives "N".
            // These handlers do not call generate_code or hissu_chk.
            if (save_CV_models_Y.Checked)
            {
                save_CV_models.Text = "Y";
            }
            else
            {
                save_CV_models.Text = "N";
            }
        }

        private void save_CV_model_N_CheckedChanged(object sender, EventArgs e)
        {
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            control_where_var_btn.Text = "...";
            control_where_value_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            // Same rule as the Y handler, so either radio event gives the same flag.
            if (save_CV_models_Y.Checked)
            {
                save_CV_models.Text = "Y";
            }
            else
            {
                save_CV_models.Text = "N";
            }
        }
        /*▲▲▲　追加モジュール終了　▲▲▲*/
    }
}
