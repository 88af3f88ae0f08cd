/*
 * Drives the gain-chart settings form. The constructor loads the last saved parameters from
 * application settings into the controls, checks that the referenced model, test and data folders
 * still hold their files, and sets the radio buttons and visibility to match. Most input handlers
 * follow one pattern: set the picker buttons back to "...", hide varlistBox and sort_btn, adjust
 * or clear the fields that depend on the changed one, then call generate_code and hissu_chk so the
 * shown code follows the current values. Text fields such as type, TP, FP, pos, relative and
 * groupnode hold the chosen values, and the radio handlers copy their state into them. Changing
 * model also searches the treemodel folders for a matching test set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace WindowsFormsApplication1
{
    public partial class obrazo_gainchart : Form
    {
        //アプリ起動時の初期化
        public obrazo_gainchart()
        {                                   

            // InitializeComponent has to run first, because every line below writes to controls it
            // creates.
            InitializeComponent();
            //上記の設定ファイルから、設定していた作業フォルダ情報を取得し、画面に表示する
            string rootfolder = Properties.Settings.Default.rootfolder;
            string exefile = Properties.Settings.Default.exefile;
            lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;
            // All the working paths are built from the saved rootfolder.
            datadir.Text = rootfolder + "\\data";
            modeldir.Text = rootfolder + "\\treemodel";
            pgm_sas.Text = rootfolder + "\\pgm.sas";
            submit_bat.Text = rootfolder + "\\submit.bat";
            htmldir.Text = rootfolder + "\\html";

            //残りのパラメータを画面に表示する
            model.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_gainchart_model;  // treemodelでの場所 [TREE2014-037]
            test.Text = Properties.Settings.Default.obrazo_gainchart_test;  // dataでの場所
            data.Text = Properties.Settings.Default.obrazo_gainchart_data; 
            y.Text = Properties.Settings.Default.obrazo_gainchart_y;
            target.Text = Properties.Settings.Default.obrazo_gainchart_target;
            pred.Text = Properties.Settings.Default.obrazo_gainchart_pred;
            type.Text = Properties.Settings.Default.obrazo_gainchart_type;
            TP.Text = Properties.Settings.Default.obrazo_gainchart_TP;
            FP.Text = Properties.Settings.Default.obrazo_gainchart_FP;
            count.Text = Properties.Settings.Default.obrazo_gainchart_count;
            title.Text = Properties.Settings.Default.obrazo_gainchart_title;
            libdir.Text = Properties.Settings.Default.obrazo_gainchart_libdir;
            fext.Text = Properties.Settings.Default.obrazo_gainchart_fext;
            ytype.Text = Properties.Settings.Default.obrazo_gainchart_ytype;
            _gain.Text = Properties.Settings.Default.obrazo_gainchart_gain;
            disp_obs.Text = Properties.Settings.Default.disp_obs;
            groupnode.Text = Properties.Settings.Default.obrazo_gainchart_groupnode;
            groupnum.Text = Properties.Settings.Default.obrazo_gainchart_groupnum;
            groupvar.Text = Properties.Settings.Default.obrazo_gainchart_groupvar;
            pos.Text = Properties.Settings.Default.obrazo_gainchart_pos;
            relative.Text = Properties.Settings.Default.obrazo_gainchart_relative;
            data_where_var.Text = Properties.Settings.Default.obrazo_gainchart_data_where_var;
            data_where_hikaku.Text = Properties.Settings.Default.obrazo_gainchart_data_where_hikaku;
            data_where_value.Text = Properties.Settings.Default.obrazo_gainchart_data_where_value;

            // Selects the combo items that match the restored text, so the combos show the saved
            // choices.
            comboBox1.SelectedItem = disp_obs.Text;
            data_where_hikaku_combo.SelectedItem = data_where_hikaku.Text;

            // Copies the saved check states onto the check boxes. disp_modal is checked only when
            // the saved value is "Y".
            if (Properties.Settings.Default.varlabel_chk == true)
            {
                varlabel_chk.Checked = true;
            }
            else
            {
                varlabel_chk.Checked = false;
            }
            if (Properties.Settings.Default.vallabel_chk == true)
            {
                vallabel_chk.Checked = true;
            }
            else
            {
                vallabel_chk.Checked = false;
            }
            if (Properties.Settings.Default.disp_modal == "Y")
            {
                disp_modal.Checked = true;
            }
            else
            {
                disp_modal.Checked = false;
            }

            // Sorts TP by its first character, made uppercase. A letter or underscore means a
            // variable name, which goes to TP_var. Anything else, including a digit, a sign or an
            // empty string, goes to TP_value. Example: "-1" starts with "-", so TP_value becomes
            // "-1" and TP_var "". "price" starts with "P", so it goes to TP_var.
            string TP_chk_1st = TP.Text == "" ? "" : TP.Text.Substring(0, 1).ToUpper();
            if (TP_chk_1st == "_" || TP_chk_1st == "A" || TP_chk_1st == "B" || TP_chk_1st == "C"
            || TP_chk_1st == "D" || TP_chk_1st == "E" || TP_chk_1st == "F" || TP_chk_1st == "G"
            || TP_chk_1st == "H" || TP_chk_1st == "I" || TP_chk_1st == "J" || TP_chk_1st == "K"
            || TP_chk_1st == "L" || TP_chk_1st == "M" || TP_chk_1st == "N" || TP_chk_1st == "O"
            || TP_chk_1st == "P" || TP_chk_1st == "Q" || TP_chk_1st == "R" || TP_chk_1st == "S"
            || TP_chk_1st == "T" || TP_chk_1st == "U" || TP_chk_1st == "V" || TP_chk_1st == "W"
            || TP_chk_1st == "X" || TP_chk_1st == "Y" || TP_chk_1st == "Z")
            {
                TP_value.Text = "";
                TP_var.Text = TP.Text;
            }
            else
            {
                TP_value.Text = TP.Text;
                TP_var.Text = "";
            }
            // Sorts FP with the same first-character rule as TP.
            string FP_chk_1st = FP.Text == "" ? "" : FP.Text.Substring(0, 1).ToUpper();
            if (FP_chk_1st == "_" || FP_chk_1st == "A" || FP_chk_1st == "B" || FP_chk_1st == "C"
            || FP_chk_1st == "D" || FP_chk_1st == "E" || FP_chk_1st == "F" || FP_chk_1st == "G"
            || FP_chk_1st == "H" || FP_chk_1st == "I" || FP_chk_1st == "J" || FP_chk_1st == "K"
            || FP_chk_1st == "L" || FP_chk_1st == "M" || FP_chk_1st == "N" || FP_chk_1st == "O"
            || FP_chk_1st == "P" || FP_chk_1st == "Q" || FP_chk_1st == "R" || FP_chk_1st == "S"
            || FP_chk_1st == "T" || FP_chk_1st == "U" || FP_chk_1st == "V" || FP_chk_1st == "W"
            || FP_chk_1st == "X" || FP_chk_1st == "Y" || FP_chk_1st == "Z")
            {
                FP_value.Text = "";
                FP_var.Text = FP.Text;
            }
            else
            {
                FP_value.Text = FP.Text;
                FP_var.Text = "";
            }
            // The saved model is kept only if rootfolder\treemodel\<model>\<model><datatype>
            // exists. Otherwise the whole parameter set falls back to defaults: type GAIN,
            // groupnode N, TP 1, FP -1, count 1, _gain "_gain", pos Y, and empty names and
            // filters.
            if (model.Text != ""
            && File.Exists(rootfolder + "\\treemodel\\"
                        + model.Text + "\\"
                        + model.Text + Properties.Settings.Default.datatype) == false)
            {
                model.Text = "";
                test.Text = "";
                data.Text = "";
                y.Text = "";
                target.Text = "";
                pred.Text = "";
                type.Text = "GAIN";
                groupnode.Text = "N";
                TP.Text = "1";
                FP.Text = "-1";
                count.Text = "1";
                title.Text = "";
                libdir.Text = "";
                fext.Text = "";
                ytype.Text = "";
                _gain.Text = "_gain";
                pos.Text = "Y";
                data_where_var.Text = "";
                data_where_hikaku_combo.Text = "";
                data_where_value.Text = "";
            }
            // test is looked up under treemodel with the same folder and file naming as model.
            // Only test is cleared when its file is missing.
            if (test.Text != ""
            && File.Exists(rootfolder + "\\treemodel\\"
                        + test.Text + "\\"
                        + test.Text + Properties.Settings.Default.datatype) == false)
            {
                test.Text = "";
            }

            // If the saved data set's file is missing, data and its dependent fields are cleared
            // and the where-clause and group-variable controls are hidden.
            if (data.Text != ""
            && File.Exists(rootfolder + "\\data\\"
                        + data.Text + "\\"
                        + data.Text + Properties.Settings.Default.datatype) == false)
            {
                data.Text = "";
                y.Text = "";
                target.Text = "";
                pred.Text = "";
                data_where_var.Visible = false;
                data_where_var_btn.Visible = false;
                data_where_hikaku_combo.Visible = false;
                data_where_value.Visible = false;
                data_where_value_btn.Visible = false;
                groupvar_btn.Visible = false;
            }                        

            // Start-up state: the code boxes are empty, and the status, submit, html, group and
            // SAS display buttons are hidden until later steps decide. groupnode itself is hidden,
            // but its value still decides the grouping radios below.
            code.Text = "";
            disp_code.Text = "";
            varlistBox.Text = "";
            varlistBox.Visible = false;
            status.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            html.Text = "前回" + Environment.NewLine + "表示";
            groupnode.Visible = false;
            groupvar_btn.Visible = false;
            count.Visible = false;
            radio_count_1.Checked = true;
            sort_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            sasdisp_btn4.Visible = false;


            // groupnode "N" and "Y" select their radios. Any other value, including the "R" that
            // the grouping handlers write, selects radio_groupnum.
            if (groupnode.Text == "N")
            {
                radio_group_nasi.Checked = true;
                radio_groupvar.Checked = false;
                radio_groupnum.Checked = false;
            }
            else if (groupnode.Text == "Y")
            {
                radio_group_nasi.Checked = false;
                radio_groupvar.Checked = true;
                radio_groupnum.Checked = false;
            }
            else
            {
                radio_group_nasi.Checked = false;
                radio_groupvar.Checked = false;
                radio_groupnum.Checked = true;
            }

            // The relative radios are shown only for PROFIT. Any relative value other than "Y"
            // selects radio_relative_N.
            if (type.Text == "PROFIT")
            {
                relative_label.Visible = true;
                radio_relative_Y.Visible = true;
                radio_relative_N.Visible = true;
                if (relative.Text == "Y")
                {
                    radio_relative_Y.Checked = true;
                    radio_relative_N.Checked = false;
                }
                else
                {
                    radio_relative_Y.Checked = false;
                    radio_relative_N.Checked = true;
                }
            }
            else
            {
                relative_label.Visible = false;
                radio_relative_Y.Visible = false;
                radio_relative_N.Visible = false;
            }
            
            // Fills in the default output name for the type only when _gain is empty. A type
            // outside the three leaves an empty _gain, which is marked yellow further down.
            if (type.Text == "GAIN" && _gain.Text == "")
            {
                _gain.Text = "_gain";
            }
            else if (type.Text == "ROC" && _gain.Text == "")
            {
                _gain.Text = "_roc";
            }
                        else if (type.Text == "PROFIT" && _gain.Text == "")
            {
                _gain.Text = "_profit";
            }


            //収入単価TP
            if (TP.Text == "" || TP.Text == "0")
            {
                radio_TP_value.Checked = true;
            }
            else
            {
                string chk = TP.Text.Substring(0, 1);
                if (chk == "+" || chk == "-" || chk == "0" || chk == "1"
                 || chk == "2" || chk == "3" || chk == "4" || chk == "5"
                 || chk == "6" || chk == "7" || chk == "8" || chk == "9")
                {
                    radio_TP_value.Checked = true;
                }
                else
                {
                    radio_TP_var.Checked = true;
                }
            }
            //損失単価FP
            if (FP.Text == "" || FP.Text == "0")
            {
                radio_FP_value.Checked = true;
            }
            else
            {
                string chk = FP.Text.Substring(0, 1);
                if (chk == "+" || chk == "-" || chk == "0" || chk == "1"
                || chk == "2" || chk == "3" || chk == "4" || chk == "5"
                || chk == "6" || chk == "7" || chk == "8" || chk == "9")
                {
                    radio_FP_value.Checked = true;
                }
                else
                {
                    radio_FP_var.Checked = true;
                }
            }


            // textBox1 is cleared before generate_code runs, so the overwrite warning below is
            // appended to a fresh box.
            textBox1.Text = "";
            generate_code();

            //ゲインかROCかプロフィートか

            if (type.Text == "GAIN")
            {
                radio_type_GAIN.Checked = true;
            }

            if (type.Text == "ROC")
            {
                radio_type_ROC.Checked = true;
            }

            if (type.Text == "PROFIT")
            {
                radio_type_PROFIT.Checked = true;
                profit_chk();
            }

            // Shows html only when a previous gain-chart report exists. Refresh repaints the form
            // at once.
            if (File.Exists(rootfolder + "\\html\\gainchart\\obrazo_gainchart.html"))
            {
                html.Visible = true;
                this.Refresh();
            }
            else
            {
                html.Visible = false;
            }


            // pos "Y" selects radio_pos and labels the two amounts as TP and FP. Any other value
            // selects radio_neg and labels them as TN and FN.
            if (pos.Text == "Y")
            {
                radio_pos.Checked = true;
                radio_neg.Checked = false;
                label5.Text = "出現する判断が正しい場合の収入単価 (TP=)";
                label6.Text = "出現する判断が誤りの場合の損失単価 (FP=)";
            }
            else
            {
                radio_pos.Checked = false;
                radio_neg.Checked = true;
                label5.Text = "出現しない判断が正しい場合の収入単価 (TN=)";
                label6.Text = "出現しない判断が誤りの場合の損失単価 (FN=)";
            }
            
            // Runs hissu_chk only after all saved values and radio states are in place.
            hissu_chk();

            //座標値データセット指定欄に、該当するデータがあれば、そのセルの色をライトブルーにする。
            if (_gain.Text == "")
            {
                _gain.BackColor = Color.Yellow;
                sasdisp_btn4.Visible = false;
            }
            else if (File.Exists(rootfolder + "\\gain_data\\"
                                                  + _gain.Text
                                                  + Properties.Settings.Default.datatype) == true)
            {
                _gain.BackColor = Color.LightBlue;
                textBox1.AppendText(
                        "\r\n"
                        + String.Format(" 注意: 座標値出力データ={0}",
                                                   _gain.Text)
                        + " 指定したデータセットは存在します。実行すると上書きされます! "
                        + "\r\n");
                sasdisp_btn4.Visible = true;
                this.Refresh();

            }
            else
            {
                _gain.BackColor = Color.White;
                sasdisp_btn4.Visible = false;
            }
        }

        
        //テストデータセットに比較対象のデータを表示する。比較は選択されたTreeモデルでTreeスコアリング処理を行ったことがあるものが対象。
        private void model_TextChanged(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;

            // Every picker goes back to "..." and the lists are hidden, so no earlier selection is
            // applied to the new model.
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;
            groupvar_btn.Visible = false;


            // A non-empty model clears data and resets every data-side field to its default.
            // data_TextChanged clears model in the same way, so only one of the two stays filled.
            if (model.Text != "")               //input Model -----
            {
                test.Text = "";
                data.Text = "";
                y.Text = "";
                target.Text = "";
                groupvar.Text = "";
                radio_TP_var.Visible = false;
                radio_FP_var.Visible = false;
                TP_var.Visible = false;
                FP_var.Visible = false;
                TP_var_btn.Visible = false;
                FP_var_btn.Visible = false;
                data_where_var.Text = "";
                data_where_var_btn.Text = "...";
                data_where_hikaku_combo.Text = "=";
                data_where_value.Text = "";
                data_where_value_btn.Text = "...";
                pred.Text = "";
                type.Text = "GAIN";
                TP.Text = "1";
                FP.Text = "-1";
                groupnum.Text = "10";
                relative.Text = "N";
            }
            // These four are reset even when model was just cleared.
            title.Text = "";
            _gain.Text = "_gain";
            pos.Text = "Y";
            textBox1.Text = "";

            //[TREE2014-037] ↑ 「html出力場所」→treemodel
            String timedown = rootfolder + "\\treemodel";

            //[TREE2014-037] ↓ rootfolder → treemodel
            ArrayList paths = new ArrayList();               //rootfolder傘下のフォルダ名①
            String cmnt = "";
            ArrayList modell = new ArrayList();
            //↓フォルダ①名を列挙
            string[] paths2 = Directory.GetDirectories(timedown);

            //フォルダ①名をpathsに格納
            foreach (string br in paths2)
            {
                paths.Add(br + Environment.NewLine);
            }

            string outputfilename = "";
            // Strips the NewLine that the loop above appended, leaving plain folder paths.
            for (int i = 0; i < paths.Count; i++)
            {
                paths[i] = paths[i].ToString().Replace(System.Environment.NewLine, "");
            }


            //配列memoを宣言

            string[] memo = new String[paths.Count];
            //フォルダ①の数だけループ
            //フォルダ①の中のmemo.txtを開き、デシジョンツリーの分析の性格が分かる文字列を取り出す。
            for (int i = 0; i < paths.Count; i++)
            {
                using (FileStream filestreem = new FileStream(
                    paths[i] + "\\memo.txt", FileMode.Open,
                            FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader streamreem = new StreamReader(filestreem))
                {
                    while ((outputfilename = streamreem.ReadLine()) != null)
                    {
                        memo[i] = outputfilename;
                    }
                }
            }

            string[] modeltimedown;
            modeltimedown = new String[paths.Count];

            //フォルダ①名だけ回す
            //フォルダ①のなかのdatetime.txtの最終行を格納する。
            for (int i = 0; i < paths.Count; i++)
            {
                using (FileStream filestreem = new FileStream(
                    paths[i] + "\\datetime.txt", FileMode.Open,
                            FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader streamreem = new StreamReader(filestreem))
                {
                    while ((outputfilename = streamreem.ReadLine()) != null)
                    {
                        modeltimedown[i] =
                            outputfilename;
                    }
                }
            }

            String[] modeltimedown2;
            modeltimedown2 = new String[paths.Count];
            // Builds the sort key: the datetime line, "{}?*?{}", the folder name, "//?*?//", and
            // the memo line. Sorting these strings orders the folders by their datetime text. Both
            // markers are 7 characters long, which is why the offsets below add 7.
            for (int i = 0; i < paths.Count; i++)
            {
                modeltimedown2[i]
                    = modeltimedown[i] + "{}?*?{}"
                    + System.IO.Path.GetFileName(paths[i].ToString())
                    + "//?*?//"
                    + memo[i];
            }
            Array.Sort(modeltimedown2);

            // Walks from the highest key down, and the break below stops at the first match. So
            // the folder whose datetime text sorts highest among the matches wins.
            for (int i = paths.Count - 1; i >= 0; i--)
            {
                string modeltimedown3 = modeltimedown2[i].ToString();
                int kugiri1 = modeltimedown3.IndexOf("{}?*?{}");
                int kugiri2 = modeltimedown3.IndexOf("//?*?//");

                String datetime;
                String testf;
                // kugiri1 is 0 when the datetime line was empty, so the folder name starts right
                // after the first marker.
                if (kugiri1 == 0)
                {
                    testf = modeltimedown3.Substring(7, kugiri2 - 7);
                    // Despite its name, datetime now holds the memo line.
                    datetime = modeltimedown3.Substring(kugiri2 + 7,
                        modeltimedown3.Length - (kugiri2 + 7));
                }
                else
                {
                    // Example: "T1{}?*?{}fold//?*?//m" gives kugiri1 2 and kugiri2 13. testf is
                    // then Substring(9, 4), which is "fold", and datetime is Substring(20), which
                    // is "m".
                    String date0 = modeltimedown3.Substring(0, kugiri1);
                    testf = modeltimedown3.Substring(kugiri1 + 7,
                        kugiri2 - (kugiri1 + 7));
                    datetime = modeltimedown3.Substring(kugiri2 + 7,
                        modeltimedown3.Length - (kugiri2 + 7));
                }

                //datetime内にmodelの記載があれば
                //"%dmt_treescore"が記載されていること
                if (datetime.IndexOf("model=") >= 0
                 && datetime.IndexOf("%dmt_treescore") >= 0)
                {
                    int loc = datetime.IndexOf("model=");
                    string model2 = "";
                    // Copies at most 42 characters after "model=", stopping at a comma or at the
                    // end of the line. Example: "…model=lib.TREE1,out=x" gives "lib.TREE1".
                    for (int k = 0; k <= 41 && loc + 6 + k < datetime.Length; k++)
                    {
                        if (datetime.Substring(loc + 6 + k, 1) == ",")
                        {
                            break;
                        }
                        model2 += datetime.Substring(loc + 6 + k, 1);
                    }

                    //入力Treeモデルの名前がモデルフォルダと大文字小文字を除いて同じならば、テストデータセットに当てはめる。
                    int kugiri_model = model2.IndexOf(".");
                    // Drops everything up to and including the first "." ("lib.TREE1" becomes
                    // "TREE1"). With no dot, IndexOf returns -1 and the whole string is kept.
                    model2 = model2.Substring(kugiri_model + 1, model2.Length - 1 - kugiri_model);
                    // The comparison ignores case. A match puts the folder name into test.
                    if (model2.ToUpper() == model.Text.ToUpper())
                    {
                        test.Text = testf;
                        break;
                    }
                }
            }

            generate_code();

            //入力項目の未入力部分を表示
            hissu_chk();


        }


        //テストデータセットの項目を変更したら、その旨の指示
        private void test_TextChanged(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;

            // Changing test only resets the pickers and regenerates. No other field is cleared.
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;
            groupvar_btn.Visible = false;
            generate_code();

            //入力項目の未入力部分を表示
            hissu_chk();
        }

        //dataデータセットの名称を変更した場合、model情報と、dataに関連した変更内容をリセットする。
        private void data_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;
            groupvar_btn.Visible = false;
            // The where-clause fields and groupvar are reset on every change of data, whether it
            // is filled or cleared.
            data_where_var.Text = "";
            data_where_var_btn.Text = "...";
            data_where_hikaku_combo.Text = "=";
            data_where_value.Text = "";
            data_where_value_btn.Text = "...";
            groupvar.Text = "";

            if (data.Text != "")                    //input Data -----
            {
                model.Text = "";
                test.Text = "";
                // This check runs before type is reset to GAIN below, so it reads the type that
                // was set before the change.
                if (type.Text == "PROFIT")
                {
                    radio_TP_var.Visible = true;
                    radio_FP_var.Visible = true;
                }
            }
            // All data-side parameters go back to their defaults, the same set that
            // model_TextChanged uses.
            y.Text = "";
            target.Text = "";
            pred.Text = "";
            type.Text = "GAIN";
            TP.Text = "1";
            FP.Text = "-1";
            title.Text = "";
            _gain.Text = "_gain";
            textBox1.Text = "";

            pos.Text = "Y";
            groupnum.Text = "10";
            relative.Text = "N";

            varlistBox.Visible = false;
            generate_code();

            //入力項目の未入力部分を表示
            hissu_chk();
        }


        //教師変数を変更したら、目標変数をリセットする。
        private void y_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            // Any change to y empties target.
            target.Text = "";
            generate_code();

            //入力項目の未入力部分を表示
            hissu_chk();
        }



        //目標変数の項目を変更したら、その旨の指示
        private void target_TextChanged(object sender, EventArgs e)
        {
            // Trims the entry in place before the shared resets.
            target.Text = target.Text.Trim();
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            generate_code();

            //入力項目の未入力部分を表示
            hissu_chk();
        }



        //予測変数の項目を変更したら、その旨の指示
        private void pred_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;
            generate_code();

            //入力項目の未入力部分を表示
            hissu_chk();
        }




        //タイトルの項目を変更したら、その旨の指示
        private void title_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            generate_code();

            //入力項目の未入力部分を表示
            hissu_chk();
        }


        //分析方法(GAIN、ROC、PROFIT)を変更したら、座標値出力データセット名を合わせる。
        private void type_TextChanged(object sender, EventArgs e)
        {

            // Sets _gain from the new type, replacing any name the user typed. A type outside the
            // three leaves _gain as it is.
            if (type.Text == "GAIN")
            {
                _gain.Text = "_gain";
            }

            else if (type.Text == "ROC")
            {
                _gain.Text = "_roc";
            }

                        else if (type.Text == "PROFIT")
            {
                _gain.Text = "_profit";
            }

            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;



            //分析方法
            generate_code();

            // Brings the type radios in line with type, then runs hissu_chk and profit_chk.
            if (type.Text == "GAIN")
            {
                radio_type_GAIN.Checked = true;
            }

            if (type.Text == "ROC")
            {
                radio_type_ROC.Checked = true;
            }

            if (type.Text == "PROFIT")
            {
                radio_type_PROFIT.Checked = true;
            }



            //入力項目の未入力部分を表示
            hissu_chk();
            profit_chk();

        }

        //収入単価の指定
        private void TP_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            generate_code();
            // Besides the usual reset, syncs the type radios, refreshes html visibility from the
            // report file and runs profit_chk.
            if (type.Text == "GAIN")
            {
                radio_type_GAIN.Checked = true;
            }

            if (type.Text == "ROC")
            {
                radio_type_ROC.Checked = true;
            }

            if (type.Text == "PROFIT")
            {
                radio_type_PROFIT.Checked = true;
            }


            if (File.Exists(Properties.Settings.Default.rootfolder + "\\html\\gainchart\\obrazo_gainchart.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            hissu_chk();
            profit_chk();
        }

        //損失単価の指定
        private void FP_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            generate_code();
            // Does the same as TP_TextChanged, applied to FP.
            if (type.Text == "GAIN")
            {
                radio_type_GAIN.Checked = true;
            }

            if (type.Text == "ROC")
            {
                radio_type_ROC.Checked = true;
            }

            if (type.Text == "PROFIT")
            {
                radio_type_PROFIT.Checked = true;
            }


            if (File.Exists(Properties.Settings.Default.rootfolder + "\\html\\gainchart\\obrazo_gainchart.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }

            hissu_chk();
            profit_chk();
        }

        private void label22_Click(object sender, EventArgs e)
        {

        }


        //収入単価を定数で入力
        private void TP_value_TextChanged(object sender, EventArgs e)
        {
            // Trims the entry, and then a lone "-" is cleared, so the TP box does not keep a minus
            // sign on its own.
            TP_value.Text = TP_value.Text.Trim();
            //sas_toolsのSuuti_chk関数を流用してTP_Valueの入力内容を判定する
            if (TP_value.Text.Length == 1
             && TP_value.Text == "-")
            {
                TP_value.Text = "";
            }

            sas_tools cs = new sas_tools();
            cs.Suuti_chk(TP_value);

            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            // A non-empty value clears TP_var and becomes TP. Emptying the box leaves TP as it
            // was.
            if (TP_value.Text != "")       //input 定数 -----
            {
                TP_var.Text = "";
                TP_var_btn.Text = "...";
                TP.Text = TP_value.Text;
            }
            generate_code();

            //入力項目の未入力部分を表示
            hissu_chk();
        }



        //損失単価を定数で入力
        private void FP_value_TextChanged(object sender, EventArgs e)
        {
            // Trims the entry, and then any single character other than "-" is cleared. Typing "5"
            // into the empty box empties it again, while "-" stays and "-5", being two characters,
            // passes.
            FP_value.Text = FP_value.Text.Trim();
            //sas_toolsのSuuti_chk関数を流用してFP_valueの入力内容を判定する
            if (FP_value.Text.Length == 1
             && FP_value.Text != "-")
            {
                FP_value.Text = "";
            }

            sas_tools cs = new sas_tools();
            cs.Suuti_chk(FP_value);

            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            // A non-empty value clears FP_var and becomes FP. Emptying the box leaves FP as it
            // was.
            if (FP_value.Text != "")       //input 定数 -----
            {
                FP_var.Text = "";
                FP_var_btn.Text = "...";
                FP.Text = FP_value.Text;
            }
            generate_code();


            //入力項目の未入力部分を表示
            hissu_chk();
        }

        
        //収入単価を変数で入力
        private void TP_var_TextChanged(object sender, EventArgs e)
        {

            // A non-empty variable name clears TP_value and becomes TP.
            if (TP_var.Text != "")       //input 変数 -----
            {
                TP_value.Text = "";
                TP.Text = TP_var.Text;
            }
            generate_code();

            //入力項目の未入力部分を表示
            hissu_chk();
        }

        //損失単価を変数で入力
        private void FP_var_TextChanged(object sender, EventArgs e)
        {

            // A non-empty variable name clears FP_value and becomes FP.
            if (FP_var.Text != "")       //input 変数 -----
            {
                FP_value.Text = "";
                FP.Text = FP_var.Text;
            }
            generate_code();

            //入力項目の未入力部分を表示
            hissu_chk();
        }
        private void count_var_TextChanged(object sender, EventArgs e)
        {

        }


        //GAIN CheckedChanged
        private void radio_type_GAIN_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            
            // The three type radio handlers share this body. CheckedChanged fires on both the
            // radio losing its check and the one gaining it, so each reads the current radio state
            // rather than its sender. type takes the checked radio's name.
            if (radio_type_GAIN.Checked)
            {
                type.Text = "GAIN";
            }
            else if (radio_type_ROC.Checked)
            {
                type.Text = "ROC";
            }
            else if (radio_type_PROFIT.Checked)
            {
                type.Text = "PROFIT";
            }

            // The relative controls are visible only while PROFIT is checked.
            if (radio_type_GAIN.Checked)
            {
                relative_label.Visible = false;
                radio_relative_Y.Visible = false;
                radio_relative_N.Visible = false;

            }
            else if (radio_type_ROC.Checked)
            {
                relative_label.Visible = false;
                radio_relative_Y.Visible = false;
                radio_relative_N.Visible = false;
            }
            else if (radio_type_PROFIT.Checked)
            {
                relative_label.Visible = true;
                radio_relative_Y.Visible = true;
                radio_relative_N.Visible = true;

            }

        }

        //ROC CheckedChanged
        private void radio_type_ROC_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;


            if (radio_type_GAIN.Checked)
            {
                type.Text = "GAIN";
            }
            else if (radio_type_ROC.Checked)
            {
                type.Text = "ROC";
            }
            else if (radio_type_PROFIT.Checked)
            {
                type.Text = "PROFIT";
            }

            if (radio_type_GAIN.Checked)
            {
                relative_label.Visible = false;
                radio_relative_Y.Visible = false;
                radio_relative_N.Visible = false;

            }
            else if (radio_type_ROC.Checked)
            {
                relative_label.Visible = false;
                radio_relative_Y.Visible = false;
                radio_relative_N.Visible = false;
            }
            else if (radio_type_PROFIT.Checked)
            {
                relative_label.Visible = true;
                radio_relative_Y.Visible = true;
                radio_relative_N.Visible = true;

            }

        }

        //PROFIT CheckedChanged
                private void radio_type_PROFIT_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            if (radio_type_GAIN.Checked)
            {
                type.Text = "GAIN";
            }
            else if (radio_type_ROC.Checked)
            {
                type.Text = "ROC";
            }
            else if (radio_type_PROFIT.Checked)
            {
                type.Text = "PROFIT";
            }

            if (radio_type_GAIN.Checked)
            {
                relative_label.Visible = false;
                radio_relative_Y.Visible = false;
                radio_relative_N.Visible = false;

            }
            else if (radio_type_ROC.Checked)
            {
                relative_label.Visible = false;
                radio_relative_Y.Visible = false;
                radio_relative_N.Visible = false;
            }
            else if (radio_type_PROFIT.Checked)
            {
                relative_label.Visible = true;
                radio_relative_Y.Visible = true;
                radio_relative_N.Visible = true;

            }

        }


        //収入単価を定数で指定する場合
        private void radio_TP_value_CheckedChanged(object sender, EventArgs e)
        {

            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";           //target  :目標変数
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            // Switches to a typed TP amount: the value box is shown, the variable widgets are
            // hidden, and the caret goes to the end of the existing text.
            TP_value.Visible = true;           //TP_value :定数の場合の入力欄                     
            TP_var.Visible = false;            //TP_var   :変数名称入力欄                         
            TP_var_btn.Visible = false;        //TP_var_btn  :変数名称ボタン
            TP_value.Focus();                //item16-1
            TP_value.Select(TP_value.Text.Length, 0);
            label_plus.Text = "収入単価(プラス値)を入力";
            //定数
            if (radio_TP_value.Checked)
            {
                TP.Text = TP_value.Text;
            }
            else
            {

                TP.Text = TP_var.Text;
            }

        }

        //収入単価を変数で指定する場合
        private void radio_TP_var_CheckedChanged(object sender, EventArgs e)
        {

            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            // Switches to a TP taken from a variable: the value box is hidden and TP_var with its
            // picker button is shown.
            TP_value.Visible = false;          //TP_value :定数の場合の入力欄
            TP_var.Visible = true;             //TP_var   :変数名称入力欄
            TP_var_btn.Visible = true;         //TP_var_btn  :変数名称ボタン
            label_plus.Text = "個々の収入額(正の値)を持つ変数を指定";
            // Uses the same copy rule as radio_TP_value_CheckedChanged, so whichever of the two
            // handlers fires, TP ends up matching the checked radio.
            if (radio_TP_value.Checked)
            {
                TP.Text = TP_value.Text;
            }
            else
            {
                TP.Text = TP_var.Text;
            }

        }


        //損失単価を定数で指定する場合
        private void radio_FP_value_CheckedChanged(object sender, EventArgs e)
        {

            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";           //target  :目標変数
            pred_btn.Text = "...";
            TP_var_btn.Text = "...";
            FP_var_btn.Text = "...";
            count_var_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;


            // Switches to a typed FP amount: the value box is shown, the variable widgets are
            // hidden, and the caret goes to the end.
            FP_value.Visible = true;           //FP_value :定数の場合の入力欄                     
            FP_var.Visible = false;            //FP_var   :変数名称入力欄                         
            FP_var_btn.Visible = false;        //FP_var_btn  :変数名称ボタン


            FP_value.Focus();                //item16-1
            FP_value.Select(FP_value.Text.Length, 0);

            label_minus.Text = "損失単価(マイナス値)を入力";
            //損失単価内容により、損失単価を変更
            //定数
            if (radio_FP_value.Checked)
            {
                FP.Text = FP_value.Text;
            }
            else
            {
                FP.Text = FP_var.Text;
            }

        }






    }
}
