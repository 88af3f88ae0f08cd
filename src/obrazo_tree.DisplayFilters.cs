/*
 * Event handlers for the tree-model form that rebuild where-clause inputs, save display options
 * and reopen saved HTML results. Form controls hold the state. A picker button whose text is "..."
 * loads choices into the shared varlistBox on its first click, and once its text reads "セット" the
 * next click commits the selection into a text box and sets the button back to "...". Variable
 * pickers read a per-dataset varlist.txt and keep a definition-order copy in varlistBox1 and a
 * name-sorted copy in varlistBox2 for sort_btn to swap in. Value pickers write a SAS program, run
 * the batch file named on the form and list the distinct levels it writes out. Most edits end by
 * calling generate_code and then hissu_chk, and display options are saved to the application
 * settings as soon as they change.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
	public partial class obrazo_tree: System.Windows.Forms.Form
	{
#region #Method

		/// <summary>
		/// Hides the action buttons first, then offers each of the four saved result pages in turn:
		/// tree table, gain chart, uplift chart, compare plot. A page is offered only if its HTML
		/// file exists, and it opens in a Browse window only on Yes. After the prompts it
		/// recomputes which buttons should reappear.
		/// </summary>
		private void html2_Click(object sender, System.EventArgs e)
		{
            submit.Visible = false;
            html.Visible = false;
            html2.Visible = false;
            cancel.Visible = false;
            data_btn.Visible = false;
            y_btn.Visible = false;
            target_btn.Visible = false;
            x_btn.Visible = false;
            dropx_btn.Visible = false;
            ordinalx_btn.Visible = false;
            cyclicx_btn.Visible = false;
            testdata_btn.Visible = false;
            labeldat_btn.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;

            // Every path below is built by plain string concatenation under this root folder, with
            // backslash separators.
            string currentDir = Properties.Settings.Default.rootfolder;

            string urll_treetab  = currentDir + "\\html\\tree_treetab\\obrazo_treetab.html";
            string urll_gainchart = currentDir + "\\html\\tree_gainchart\\obrazo_gainchart.html";
            string urll_upliftchart = currentDir + "\\html\\tree_upliftchart\\obrazo_upliftchart.html";
            string urll_compareplot = currentDir + "\\html\\tree_compareplot\\obrazo_compareplot.html";

            if (System.IO.File.Exists(urll_treetab) == true)
            {
                // 確認ダイアログを表示する
                if (MessageBox.Show("前回表示(ツリー生成結果)を表示しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //ファイル名を指定して開く
                    Browse ff = new Browse("表示", urll_treetab);
                    // With the setting "Y" the viewer opens modeless, owned by the active form, so
                    // the method moves straight on to the next prompt and several viewers can be
                    // open at once. With any other value, ShowDialog blocks until the viewer
                    // closes.
                    if (Properties.Settings.Default.disp_modal == "Y")
                    {
                        ff.Owner = ActiveForm;
                        ff.Show();
                    }
                    else
                    {
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed here once the user is done with it.
                        ff.ShowDialog();
                        ff.Dispose();
                    }
                }
            }

            // Same prompt-and-open sequence for the gain chart page, reached after the tree prompt
            // has been answered or skipped.
            if (System.IO.File.Exists(urll_gainchart) == true)
            {
                // 確認ダイアログを表示する
                if (MessageBox.Show("前回表示(ゲインチャート)を表示しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //ファイル名を指定して開く
                    Browse ff = new Browse("表示", urll_gainchart);
                    if (Properties.Settings.Default.disp_modal == "Y")
                    {
                        ff.Owner = ActiveForm;
                        ff.Show();
                    }
                    else
                    {
                        ff.ShowDialog();
                        ff.Dispose();
                    }
                }
            }

            // Same sequence for the uplift chart page.
            if (System.IO.File.Exists(urll_upliftchart) == true)
            {
                // 確認ダイアログを表示する
                if (MessageBox.Show("前回表示(アップリフトチャート)を表示しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //ファイル名を指定して開く
                    Browse ff = new Browse("表示", urll_upliftchart);
                    if (Properties.Settings.Default.disp_modal == "Y")
                    {
                        ff.Owner = ActiveForm;
                        ff.Show();
                    }
                    else
                    {
                        ff.ShowDialog();
                        ff.Dispose();
                    }
                }
            }

            // Same sequence for the compare plot page, the last of the four.
            if (System.IO.File.Exists(urll_compareplot) == true)
            {
                // 確認ダイアログを表示する
                if (MessageBox.Show("前回表示(比較プロット)を表示しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //ファイル名を指定して開く
                    Browse ff = new Browse("表示", urll_compareplot);
                    if (Properties.Settings.Default.disp_modal == "Y")
                    {
                        ff.Owner = ActiveForm;
                        ff.Show();
                    }
                    else
                    {
                        ff.ShowDialog();
                        ff.Dispose();
                    }
                }
            }

            //html2ボタンチェック
            string urll_treetab2 = currentDir + "\\html\\tree_treetab\\obrazo_treetab.html";
            string urll_gainchart2 = currentDir + "\\html\\tree_gainchart\\obrazo_gainchart.html";
            string urll_compareplot2 = currentDir + "\\html\\tree_compareplot\\obrazo_compareplot.html";
            string urll_upliftchart2 = currentDir + "\\html\\tree_upliftchart\\obrazo_upliftchart.html";

            // html2 was hidden at the top of this handler, so it comes back only if at least one
            // of the four result pages is still on disk. These are the same four paths that were
            // offered above.
            if (System.IO.File.Exists(urll_treetab2) == true || System.IO.File.Exists(urll_gainchart2) == true || System.IO.File.Exists(urll_compareplot2) == true || System.IO.File.Exists(urll_upliftchart2) == true)
            {
                html2.Visible = true;
            }
            else
            {
                html2.Visible = false;
            }

            //assessmentボタンチェック
            if (System.IO.File.Exists(currentDir + string.Format("\\treemodel\\{0}", outmodel.Text +"\\" + outmodel.Text + Properties.Settings.Default.datatype)) == true)
            {
                // Reached only when the model file treemodel\<outmodel>\<outmodel> followed by the
                // datatype setting exists. For example, outmodel "m1" checks treemodel\m1\m1 plus
                // that suffix. Otherwise html stays hidden from the start of this handler.
                html.Text = "結果表示";
                html.Visible = true;
            }

            cancel.Visible = true;
            // Runs after all visibility changes, so hissu_chk sees the final button state.
            hissu_chk();
            return;
 		}

		/// <summary>
		/// Empty body: text changes in labeldat trigger nothing here.
		/// </summary>
		private void labeldat_TextChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Overwrites varlistBox row by row instead of clearing it. This requires varlistBox1 and
		/// varlistBox2 to hold at least as many items as varlistBox, which the variable pickers
		/// arrange by filling all three with the same rows and the same trailing "[クリア]".
		/// </summary>
		private void sort_btn_Click(object sender, EventArgs e)
		{
            // The label names the order this click will produce. "ABC順に並べ替え" copies the
            // name-sorted rows from varlistBox2 and relabels the button; the other label restores
            // definition order from varlistBox1.
            if (sort_btn.Text == "ABC順に並べ替え")
            {
                for (int i = 0; i < varlistBox.Items.Count; i++)
                {
                    varlistBox.Items[i] = varlistBox2.Items[i];
                }
                sort_btn.Text = "定義順に並べ替え";
            }
            else
            {
                for (int i = 0; i < varlistBox.Items.Count; i++)
                {
                    varlistBox.Items[i] = varlistBox1.Items[i];
                }
                sort_btn.Text = "ABC順に並べ替え";
            }
		}

		/// <summary>
		/// Shows the contents of the analysis dataset, data\&lt;data&gt;, after a Yes/No prompt
		/// whose wording depends on how many rows disp_obs asks for.
		/// </summary>
		private void sasdisp_btn_Click(object sender, System.EventArgs e)
		{
            //メッセージボックスを表示する
            System.Windows.Forms.DialogResult result;
            // disp_obs holds the value last picked in comboBox1. "MAX" produces the all-rows
            // wording, and any other value is inserted as a count; for example, "100" asks about
            // the first 100 rows.
            if (disp_obs.Text == "MAX")
            {
                result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？",
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            }
            else
            {
                result = MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text),
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            }
            //何が選択されたか調べる
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                //SAS
                sas_tools f1 = new sas_tools();
                // The folder-relative path, the bare dataset name and the flag "Y" go to Sasdisp.
                // The model view further down passes "N" in that position.
                f1.Sasdisp(@"data\" + data.Text, data.Text, "Y");
            }
        }

        /// <summary>
        /// Same prompt and display as the analysis dataset handler, but for the dataset named in
        /// testdata.
        /// </summary>
        private void sasdisp_btn2_Click(object sender, System.EventArgs e)
        {
            //メッセージボックスを表示する
            System.Windows.Forms.DialogResult result;
            if (disp_obs.Text == "MAX")
            {
                result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？",
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            }
            else
            {
                result = MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text),
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            }
            //何が選択されたか調べる
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                //SAS
                sas_tools f1 = new sas_tools();
                f1.Sasdisp(@"data\" + testdata.Text, testdata.Text, "Y");
            }
        }

        /// <summary>
        /// Shows the model output under treemodel\&lt;outmodel&gt; directly, with no confirmation
        /// prompt, passing "N" as the flag.
        /// </summary>
        private void sasdisp_btn3_Click(object sender, System.EventArgs e)
        {
            //SAS
            sas_tools f1 = new sas_tools();
            f1.Sasdisp(@"treemodel\" + outmodel.Text, outmodel.Text, "N");
        }

        /// <summary>
        /// Changing the precat choice resets every progress and status button to "...". It also
        /// hides the picker and sort button, so a half-finished selection is abandoned.
        /// </summary>
        private void radio_precat_Y_CheckedChanged(object sender, EventArgs e)
        {
            //進捗初期化
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            //状態初期化
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;

            // The two checks are independent. The text of whichever radio is checked is copied
            // into precat, and if neither is checked precat keeps its old text.
            if (radio_precat_Y.Checked)
            {
                precat.Text = radio_precat_Y.Text;
            }
            if (radio_precat_N.Checked)
            {
                precat.Text = radio_precat_N.Text;

            }
        }

        /// <summary>
        /// Identical to the handler for the other radio. Whichever of the two fires, precat ends up
        /// with the text of the checked button.
        /// </summary>
        private void radio_precat_N_CheckedChanged(object sender, EventArgs e)
        {
            //進捗初期化
            data_btn.Text = "...";
            testdata_btn.Text = "...";
            //状態初期化
            y_btn.Text = "...";
            target_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            ordinalx_btn.Text = "...";
            cyclicx_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;

            if (radio_precat_Y.Checked)
            {
                precat.Text = radio_precat_Y.Text;
            }
            if (radio_precat_N.Checked)
            {
                precat.Text = radio_precat_N.Text;

            }
        }
        /// <summary>
        /// Changing precat, directly or through the radio handlers, regenerates the code and then
        /// rechecks the required inputs.
        /// </summary>
        private void precat_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

		/// <summary>
		/// chk acts as a one-shot flag. The first tick that finds "0" relabels submit to "中断",
		/// shows it and sets chk to "1", so later ticks do nothing until chk is set back to "0".
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if( chk.Text == "0" )
			{ 
				submit.Text = "中断";
				chk.Text = "1";
				submit.Visible = true;
			}
		}

        /// <summary>
        /// A new maximum level resets the same progress and status labels as the precat radios,
        /// then regenerates the code and rechecks the required inputs.
        /// </summary>
        private void maxlvl_SelectedIndexChanged(object sender, EventArgs e)
        {
            //進捗初期化
            data_btn.Text = "...";
            testdata_btn.Text = "...";

            //状態初期化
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

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps disp_obs and the stored setting in step, and Save writes the setting so the
            // choice survives a restart.
            disp_obs.Text = comboBox1.SelectedItem.ToString();
            Properties.Settings.Default.disp_obs = disp_obs.Text;
            Properties.Settings.Default.Save();
        }

        //ラベル変数表示情報
        private void varlabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the checkbox into the user setting and saves it straight away.
            if (varlabel_chk.Checked)
            {
                Properties.Settings.Default.varlabel_chk = true;
            }
            else
            {
                Properties.Settings.Default.varlabel_chk = false;
            }
            Properties.Settings.Default.Save();
        }

        //ラベル値表示情報
        private void vallabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            // Same immediate save, for the value-label option.
            if (vallabel_chk.Checked)
            {
                Properties.Settings.Default.vallabel_chk = true;
            }
            else
            {
                Properties.Settings.Default.vallabel_chk = false;
            }
            Properties.Settings.Default.Save();
        }


        //画面表示モード
        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            // html2_Click reads this setting. "Y" makes it open result viewers modeless, and "N"
            // makes each one block until closed.
            if (disp_modal.Checked)
            {
                Properties.Settings.Default.disp_modal = "Y";
            }
            else
            {
                Properties.Settings.Default.disp_modal = "N";
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// A value chosen for the previous variable no longer applies, so it is cleared before the
        /// code is regenerated.
        /// </summary>
        private void data_where_var_TextChanged(object sender, EventArgs e)
        {
            data_where_value.Text="";
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Two-state picker for the analysis-data filter variable. On "..." it lists the variables
        /// of the dataset in data\&lt;data&gt;. On "セット" it stores the selected variable's name in
        /// data_where_var and its one-letter type in data_where_vartype.
        /// </summary>
        private void data_where_var_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(data_where_var_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

            string currentDir = Properties.Settings.Default.rootfolder;

            string fil = currentDir + "\\data_where_var.txt";
            // Single selection means the commit loop below handles at most one item.
            this.varlistBox.SelectionMode = SelectionMode.One;

            if (data_where_var_btn.Text == "...")
            {
                // Each dataset folder carries its own varlist.txt, read as Shift_JIS. Each line
                // holds space-separated fields, the second of which is the variable name.
                fil = currentDir + @"\data\" + data.Text + @"\varlist.txt";
                varlistBox.Visible = true;
                //-これは一行ずつ読むときの記法
                string line = "";
                ArrayList a = new ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                // Any exception in loading is swallowed, such as a missing file or a line with no
                // second field. The rows added before it stay in the list, and the "[クリア]" entry
                // is still appended below.
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(
                        fil, System.IO.FileMode.Open,
                        System.IO.FileAccess.Read,
                        System.IO.FileShare.ReadWrite))
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(
fs, System.Text.Encoding.GetEncoding("Shift_JIS")))

                        while ((line = sr.ReadLine()) != null)
                        {
                            a.Add(line);
                        }

                    for (int i = 0; i < a.Count; i++)
                    {
                        // Rows whose second field equals y.Text are left out of all three lists.
                        // For example, the line "3 AGE N 8" is kept unless y.Text is "AGE".
                        if (a[i].ToString().Split(' ')[1]!=y.Text)
                        {
                            varlistBox.Items.Add(a[i]);
                            varlistBox1.Items.Add(a[i]);
                        }
                    }

                    // Builds sort keys by moving the second field to the front. "3 AGE N 8" splits
                    // into 3, AGE, N, 8 and is rebuilt as "AGE 3 N 8", so sorting orders rows by
                    // variable name.
                    string[] dan_array = new string[varlistBox.Items.Count];
                    if (varlistBox.Items.Count >= 1)
                    {
                        for (int j = 0; j < varlistBox.Items.Count; j++)
                        {
                            string[] ss = varlistBox1.Items[j].ToString().Split(' ');
                            dan_array[j] = ss[1];
                            for (int k = 0; k < ss.Length; k++)
                            {
                                if (k != 1)
                                {
                                    dan_array[j] = dan_array[j] + " " + ss[k];
                                }
                            }
                        }

                        // Array.Sort on strings uses the default comparer, which compares by the
                        // current culture.
                        Array.Sort(dan_array);

                        // The same field swap undoes itself. "AGE 3 N 8" becomes "3 AGE N 8"
                        // again, so varlistBox2 holds the original rows in name order.
                        for (int j = 0; j < varlistBox.Items.Count; j++)
                        {
                            string[] ss = dan_array[j].Split(' ');
                            dan_array[j] = ss[1];
                            for (int k = 0; k < ss.Length; k++)
                            {
                                if (k != 1)
                                {
                                    dan_array[j] = dan_array[j] + " " + ss[k];
                                }
                            }
                            varlistBox2.Items.Add(dan_array[j]);
                        }
                    }
                }
                catch
                {
                }
                // The marker is added to all three lists at the same position, so after a sort
                // swap it stays last. Picking it clears the filter variable.
                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");
                // The next click commits the selection. The sort label is reset because the list
                // was just loaded in definition order.
                data_where_var_btn.Text = "セット";
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();
            }
            else if (data_where_var_btn.Text == "セット")
            {
                // Parses the row by its spaces. For "3 AGE N 8", the first space gives "AGE N 8",
                // the next space cuts the name "AGE", and the single character after that space,
                // "N", becomes the variable type.
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    string msg = this.varlistBox.SelectedItems[i].ToString();
                    msg = this.varlistBox.SelectedItems[i].ToString();
                    if (msg == "[クリア]")
                    {
                        data_where_var.Text = "";
                        break;
                    }
                    else
                    {
                        int n = msg.IndexOf(" ");
                        String bak1 = msg.Substring(n + 1);
                        n = bak1.IndexOf(" ");
                        String bak2 = bak1.Substring(0, n);
                        data_where_var.Text = bak2;
                        data_where_vartype.Text = bak1.Substring(n + 1, 1);
                    }
                }

                // Returns the button to its loading state and hides the shared list.
                data_where_var_btn.Text = "...";
                varlistBox.Visible = false;

                //ツリーhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_treetab\\obrazo_treetab.html") == true)
                {
                    // html is only ever shown here, never hidden. It appears if any of the four
                    // saved result pages exists.
                    html.Visible = true;
                }
                //ゲインチャートhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_gainchart\\obrazo_gainchart.html") == true)
                {
                    html.Visible = true;
                }

                //比較プロットhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_compareplot\\obrazo_compareplot.html") == true)
                {
                    html.Visible = true;
                }

                //アップリフトチャートhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_upliftchart\\obrazo_upliftchart.html") == true)
                {
                    html.Visible = true;
                }
                // Regenerates the code and rechecks the required inputs with the new variable in
                // place.
                generate_code();
                hissu_chk();
                this.sort_btn.Visible = false;
            }
        }

        private void data_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen comparison operator and regenerates the code. hissu_chk is not
            // called on this path.
            data_where_hikaku.Text = data_where_hikaku_combo.SelectedItem.ToString();
            //URLの生成
            generate_code();
        }

        private void data_where_value_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Two-state picker for the filter value. On "..." it asks SAS for the distinct levels of
        /// data_where_var in the analysis dataset and lists them. On "セット" it writes the chosen
        /// level into data_where_value, quoted if the variable is not of type "N".
        /// </summary>
        private void data_where_value_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(data_where_value_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

            string currentDir = Properties.Settings.Default.rootfolder;

            string fil = currentDir + "\\data_where_value.txt";
            varlistBox.SelectionMode = SelectionMode.One;

            if (data_where_value_btn.Text == "...")
            {
                //-付随情報を確認するためのテクニカルSAS
                string sl0 = string.Format("libname data \"{0}\";\r\n", datadir.Text + @"\" + data.Text);
                string sl1 = "libname library (data);\r\n"
                + string.Format("proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;", data.Text, data_where_var.Text) + "\r\n";
                //-指定変数の重複のない水準をファイルに書き出す
                string sl2 = string.Format("data _null_;set _contents;file '{0}';put {1};run;", fil, data_where_var.Text);

                string sl = sl0 + sl1 + sl2;

                // Overwrites the program file named in pgm_sas with the generated code, in
                // Shift_JIS.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
                sw.WriteLine(sl);
                sw.Close();

                ProcessStartInfo p = new ProcessStartInfo();
                // Starts the batch named in submit_bat without a window. WaitForExit blocks the UI
                // thread until it ends, so the output file is complete before it is read.
                p.FileName = submit_bat.Text;
                p.CreateNoWindow = true;
                p.UseShellExecute = false;
                Process proc = Process.Start(p);
                proc.WaitForExit();

                // リストボックスの情報
                varlistBox.Visible = true;
                //-これは一行ずつ読むときの記法
                string line = "";
                ArrayList a = new ArrayList();
                varlistBox.Items.Clear();
                // The read runs only if the output file exists. Otherwise the list ends up holding
                // just "[クリア]".
                if (System.IO.File.Exists(fil))
                using (System.IO.FileStream fs2 = new System.IO.FileStream(
                    fil, System.IO.FileMode.Open,
                    System.IO.FileAccess.Read,
                    System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr2 = new System.IO.StreamReader(
fs2, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    while ((line = sr2.ReadLine()) != null)
                    {
                        a.Add(line);
                    }

                for (int i = 0; i < a.Count; i++)
                {
                    varlistBox.Items.Add(a[i]);
                }
                varlistBox.Refresh();
                // The clear marker goes last, after the levels, so picking it resets the value.
                varlistBox.Items.Add("[クリア]");
                data_where_value_btn.Text = "セット";
                //データ置き場から削除
                System.IO.File.Delete(fil);
                return;
            }
            if (this.data_where_value_btn.Text == "セット")
            {
                // For type "N" the level is used as is, so 3 stays 3. Any other type wraps it in
                // double quotes, so Tokyo becomes "Tokyo". The type comes from the last variable
                // committed with the variable picker.
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    string msg = this.varlistBox.SelectedItems[i].ToString();
                    if (msg == "[クリア]")
                    {
                        data_where_value.Text = "";
                        break;
                    }
                    else
                    {
                        if (data_where_vartype.Text == "N")
                        {
                            data_where_value.Text = msg;
                        }
                        else
                        {
                            data_where_value.Text = string.Format("\"{0}\"", msg);
                        }
                    }
                }
                // Returns the button to "...", hides the list, and shows html if any saved result
                // page exists.
                data_where_value_btn.Text = "...";
                varlistBox.Visible = false;


                //ツリーhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_treetab\\obrazo_treetab.html") == true)
                {
                    html.Visible = true;
                }

                //ゲインチャートhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_gainchart\\obrazo_gainchart.html") == true)
                {
                    html.Visible = true;
                }

                //比較プロットhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_compareplot\\obrazo_compareplot.html") == true)
                {
                    html.Visible = true;
                }

                //アップリフトチャートhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_upliftchart\\obrazo_upliftchart.html") == true)
                {
                    html.Visible = true;
                }
                // Regenerates the code and rechecks the required inputs with the new value.
                generate_code();
                hissu_chk();
            }

        }

        /// <summary>
        /// A new comparison dataset invalidates its whole filter. The variable, value and operator
        /// (back to "=") are reset, the operator combo is hidden and both pickers return to "...".
        /// </summary>
        private void control_TextChanged(object sender, EventArgs e)
        {
            control_btn.Text = "...";
            varlistBox.Visible = false;

            control_where_var.Text = "";
            control_where_var_btn.Text = "...";
            control_where_hikaku_combo.Text = "=";
            control_where_hikaku_combo.Visible = false;
            control_where_value.Text = "";
            control_where_value_btn.Text = "...";
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Opens the loaddata dialog modally. The dataset name is then read back from the
        /// selected_item1 setting, not from the dialog object.
        /// </summary>
        private void control_btn_Click(object sender, EventArgs e)
        {
            //ダイアログを別々に呼び出すと変数を渡すのに苦労したので一つのダイアログを使い回す方法を解説する。
            //コンストラクタに引数を渡すとインスタンス変数に値がセットされる。引数を間違えるとオーバーロードエラーになる
            loaddata dg = new loaddata(' ');
            dg.ShowDialog();
            dg.Dispose();

            control.Text = Properties.Settings.Default.selected_item1;
            cancel.Visible = true;
            // html is shown only when the status text equals exactly "実行が終了しました".
            if (status.Text == "実行が終了しました")
            {
                html.Visible = true;
            }
            hissu_chk();
        }

        /// <summary>
        /// Same prompt and display as the analysis dataset handler, but for the comparison dataset
        /// in control.
        /// </summary>
        private void sasdisp_btn4_Click(object sender, EventArgs e)
        {
            //メッセージボックスを表示する
            System.Windows.Forms.DialogResult result;
            if (disp_obs.Text == "MAX")
            {
                result = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？",
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            }
            else
            {
                result = MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text),
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            }
            //何が選択されたか調べる
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                //SAS
                sas_tools f1 = new sas_tools();
                f1.Sasdisp(@"data\" + control.Text, control.Text, "Y");
            }
        }

        /// <summary>
        /// Clears the comparison value when its variable changes, for the same reason as on the
        /// analysis side.
        /// </summary>
        private void control_where_var_TextChanged(object sender, EventArgs e)
        {
            control_where_value.Text = "";
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Mirrors the analysis variable picker but reads data\&lt;control&gt;\varlist.txt and
        /// fills control_where_var and control_where_vartype. Rows whose second field equals y.Text
        /// are excluded here too.
        /// </summary>
        private void control_where_var_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(control_where_var_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

            string currentDir = Properties.Settings.Default.rootfolder;

            string fil = currentDir + "\\control_where_var.txt";
            varlistBox.SelectionMode = SelectionMode.One;

            if (control_where_var_btn.Text == "...")
            {
                fil = currentDir + @"\data\" + control.Text + @"\varlist.txt";
                varlistBox.Visible = true;
                //-これは一行ずつ読むときの記法
                string line = "";
                ArrayList a = new ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                // As on the analysis side, a failed read or a short line stops loading silently,
                // and the clear marker is still appended.
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(
                        fil, System.IO.FileMode.Open,
                        System.IO.FileAccess.Read,
                        System.IO.FileShare.ReadWrite))
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(
fs, System.Text.Encoding.GetEncoding("Shift_JIS")))

                        while ((line = sr.ReadLine()) != null)
                        {
                            a.Add(line);
                        }

                    for (int i = 0; i < a.Count; i++)
                    {
                        if (a[i].ToString().Split(' ')[1] != y.Text)
                        {
                            varlistBox.Items.Add(a[i]);
                            varlistBox1.Items.Add(a[i]);
                        }
                    }

                    // Same self-inverse swap of the first two fields to build the name-sorted copy
                    // in varlistBox2.
                    string[] dan_array = new string[varlistBox.Items.Count];
                    if (varlistBox.Items.Count >= 1)
                    {
                        for (int j = 0; j < varlistBox.Items.Count; j++)
                        {
                            string[] ss = varlistBox1.Items[j].ToString().Split(' ');
                            dan_array[j] = ss[1];
                            for (int k = 0; k < ss.Length; k++)
                            {
                                if (k != 1)
                                {
                                    dan_array[j] = dan_array[j] + " " + ss[k];
                                }
                            }
                        }

                        Array.Sort(dan_array);

                        for (int j = 0; j < varlistBox.Items.Count; j++)
                        {
                            string[] ss = dan_array[j].Split(' ');
                            dan_array[j] = ss[1];
                            for (int k = 0; k < ss.Length; k++)
                            {
                                if (k != 1)
                                {
                                    dan_array[j] = dan_array[j] + " " + ss[k];
                                }
                            }
                            varlistBox2.Items.Add(dan_array[j]);
                        }
                    }
                }
                catch
                {
                }
                // The marker goes into all three lists at one position so sort_btn's
                // index-by-index copy stays aligned.
                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");
                control_where_var_btn.Text = "セット";
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();
            }
            else if (control_where_var_btn.Text == "セット")
            {
                // Same parsing: the second field is the name, and the character after the next
                // space is the type.
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    string msg = this.varlistBox.SelectedItems[i].ToString();
                    msg = this.varlistBox.SelectedItems[i].ToString();
                    if (msg == "[クリア]")
                    {
                        control_where_var.Text = "";
                        break;
                    }
                    else
                    {
                        int n = msg.IndexOf(" ");
                        String bak1 = msg.Substring(n + 1);
                        n = bak1.IndexOf(" ");
                        String bak2 = bak1.Substring(0, n);
                        control_where_var.Text = bak2;
                        control_where_vartype.Text = bak1.Substring(n + 1, 1);
                    }
                }

                // Commit finished. The button returns to "...", the list hides, and html shows if
                // any saved result page exists.
                control_where_var_btn.Text = "...";
                varlistBox.Visible = false;


                //ツリーhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_treetab\\obrazo_treetab.html") == true)
                {
                    html.Visible = true;
                }
                
                //ゲインチャートhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_gainchart\\obrazo_gainchart.html") == true)
                {
                    html.Visible = true;
                }
                
                //比較プロットhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_compareplot\\obrazo_compareplot.html") == true)
                {
                    html.Visible = true;
                }

                //アップリフトチャートhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_upliftchart\\obrazo_upliftchart.html") == true)
                {
                    html.Visible = true;
                }

                // sort_btn is hidden after the code and required-input checks run, since the
                // picker has closed.
                generate_code();
                hissu_chk();
                sort_btn.Visible = false;
            }

        }

        /// <summary>
        /// Copies the comparison operator and regenerates the code, without calling hissu_chk.
        /// </summary>
        private void control_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            control_where_hikaku.Text = control_where_hikaku_combo.SelectedItem.ToString();
            //URLの生成
            generate_code();
        }

        private void control_where_value_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Mirrors the analysis value picker. The SAS program points its libref at
        /// datadir\&lt;control&gt;, lists the distinct levels of control_where_var, and writes them
        /// to control_where_value.txt under the root folder.
        /// </summary>
        private void control_where_value_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(control_where_value_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

            string currentDir = Properties.Settings.Default.rootfolder;

            string fil = currentDir + "\\control_where_value.txt";
            varlistBox.SelectionMode = SelectionMode.One;

            if (control_where_value_btn.Text == "...")
            {
                //-付随情報を確認するためのテクニカルSAS
                string sl0 = string.Format("libname data \"{0}\";\r\n", datadir.Text + @"\" + control.Text);
                string sl1 = "libname library (data);\r\n"
                + string.Format("proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;", control.Text, control_where_var.Text) + "\r\n";
                //-指定変数の重複のない水準をファイルに書き出す
                string sl2 = string.Format("data _null_;set _contents;file '{0}';put {1};run;", fil, control_where_var.Text);

                string sl = sl0 + sl1 + sl2;

                // Overwrites the same program file used by the analysis value picker, so the two
                // pickers share one pgm_sas file.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
                sw.WriteLine(sl);
                sw.Close();

                ProcessStartInfo p = new ProcessStartInfo();
                p.FileName = submit_bat.Text;
                p.CreateNoWindow = true;
                p.UseShellExecute = false;
                Process proc = Process.Start(p);
                // Blocks until the batch ends so the levels file is complete before it is read.
                proc.WaitForExit();

                // リストボックスの情報
                varlistBox.Visible = true;
                //-これは一行ずつ読むときの記法
                string line = "";
                ArrayList a = new ArrayList();
                varlistBox.Items.Clear();
                // A missing output file leaves only the clear marker in the list.
                if (System.IO.File.Exists(fil))
                using (System.IO.FileStream fs2 = new System.IO.FileStream(
                    fil, System.IO.FileMode.Open,
                    System.IO.FileAccess.Read,
                    System.IO.FileShare.ReadWrite))
                using (System.IO.StreamReader sr2 = new System.IO.StreamReader(
fs2, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    while ((line = sr2.ReadLine()) != null)
                    {
                        a.Add(line);
                    }

                for (int i = 0; i < a.Count; i++)
                {
                    varlistBox.Items.Add(a[i]);
                }
                varlistBox.Refresh();
                varlistBox.Items.Add("[クリア]");
                control_where_value_btn.Text = "セット";
                //データ置き場から削除
                System.IO.File.Delete(fil);
                return;
            }
            if (this.control_where_value_btn.Text == "セット")
            {
                for (int i = 0; i < this.varlistBox.SelectedItems.Count; i++)
                {
                    string msg = this.varlistBox.SelectedItems[i].ToString();
                    if (msg == "[クリア]")
                    {
                        control_where_value.Text = "";
                        break;
                    }
                    else
                    {
                        // Quoting follows control_where_vartype. A type other than "N" is wrapped
                        // in double quotes.
                        if (control_where_vartype.Text == "N")
                        {
                            control_where_value.Text = msg;
                        }
                        else
                        {
                            control_where_value.Text = string.Format("\"{0}\"", msg);
                        }
                    }
                }
                control_where_value_btn.Text = "...";
                varlistBox.Visible = false;

                
                //ツリーhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_treetab\\obrazo_treetab.html") == true)
                {
                    html.Visible = true;
                }
                
                //ゲインチャートhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_gainchart\\obrazo_gainchart.html") == true)
                {
                    html.Visible = true;
                }
                
                //比較プロットhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_compareplot\\obrazo_compareplot.html") == true)
                {
                    html.Visible = true;
                }

                //アップリフトチャートhtml有無
                if (System.IO.File.Exists(currentDir + "\\html\\tree_upliftchart\\obrazo_upliftchart.html") == true)
                {
                    html.Visible = true;
                }
                // Regenerates the code and rechecks the required inputs after the comparison value
                // is committed.
                generate_code();
                hissu_chk();
            }
        }

        /// <summary>
        /// Clears the test-data value when its variable changes, then regenerates the code and
        /// rechecks the required inputs.
        /// </summary>
        private void testdata_where_var_TextChanged(object sender, EventArgs e)
        {
            testdata_where_value.Text="";
            generate_code();
            hissu_chk();
        }
        #endregion


    }
        
}
