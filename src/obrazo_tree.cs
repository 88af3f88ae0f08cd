/*
 * Fills a tree-model parameter form from saved application settings, then decides which result
 * buttons to show from files under the configured root folder. A "Y" handoff flag makes the
 * constructor take most fields from the cross-tabulation settings and clear the test-data fields.
 * Otherwise it restores the form's own saved tree settings. After loading, it clears fields that
 * point at a dataset file that is gone, syncs radio buttons with their hidden text fields, calls
 * generate_code and hissu_chk once every field holds its final value, and marks an outmodel that
 * would be overwritten. Two properties expose a static shared instance and the result control's
 * text.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;


namespace WindowsFormsApplication1
{
    public partial class obrazo_tree : Form
    {
        /// <summary>
        /// All work happens here in a fixed order: load fields, reset fields whose dataset file is
        /// missing, adjust visibility, generate code, then check outputs. Moving generate_code or
        /// hissu_chk earlier would make them see values that have not been loaded or reset yet.
        /// </summary>
        public obrazo_tree()
        {
            InitializeComponent();
            // root is joined to fixed subfolders with a backslash, so a root of R gives R\data,
            // R\pgm.sas, R\submit.bat and R\html; a trailing backslash in the setting would give a
            // doubled separator.
            string root = Properties.Settings.Default.rootfolder;
            string exe = Properties.Settings.Default.exefile;
            lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;

            datadir.Text = root + "\\data";
            pgm_sas.Text = root + "\\pgm.sas";
            submit_bat.Text = root + "\\submit.bat";
            htmldir.Text = root + "\\html";


            /**外部からの呼び出しなら**/
            if (Properties.Settings.Default.from_cross_to_tree == "Y")
            {
                /**普通に書く**/
                data.Text = Properties.Settings.Default.obrazo_cross_data;
                // In the handoff branch only the model inputs come from obrazo_cross_* settings.
                // The ordinal, cyclic and test fields are blanked and outmodel is fixed to
                // "_tree", so test settings saved for the tree form are not carried into a handoff
                // run.
                y.Text = Properties.Settings.Default.obrazo_cross_y;
                target.Text = Properties.Settings.Default.obrazo_cross_target;
                x.Text = Properties.Settings.Default.obrazo_cross_x;

                lastcatm.Text = Properties.Settings.Default.obrazo_cross_lastcatm;
                maxcatn.Text = Properties.Settings.Default.obrazo_cross_maxcatn;
                nomergen.Text = Properties.Settings.Default.obrazo_cross_nomergen;
                libdir.Text = Properties.Settings.Default.obrazo_cross_libdir;
                fext.Text = Properties.Settings.Default.obrazo_cross_fext;
                lablibdir.Text = Properties.Settings.Default.obrazo_cross_lablibdir;
                labfext.Text = Properties.Settings.Default.obrazo_cross_labfext;
                ytype.Text = Properties.Settings.Default.obrazo_cross_ytype;
                control.Text = Properties.Settings.Default.obrazo_cross_control;
                data_where_var.Text = Properties.Settings.Default.obrazo_cross_data_where_var;
                data_where_hikaku.Text = Properties.Settings.Default.obrazo_cross_data_where_hikaku;
                data_where_value.Text = Properties.Settings.Default.obrazo_cross_data_where_value;
                control_where_var.Text = Properties.Settings.Default.obrazo_cross_control_where_var;
                control_where_hikaku.Text = Properties.Settings.Default.obrazo_cross_control_where_hikaku;
                control_where_value.Text = Properties.Settings.Default.obrazo_cross_control_where_value;

                // dropx starts from the cross setting here and is extended further down with the
                // names read from XDEL.txt.
                dropx.Text = Properties.Settings.Default.obrazo_cross_dropx;
                ordinalx.Text = "";
                cyclicx.Text = "";
                outmodel.Text = "_tree";
                testdata.Text = "";
                testdir.Text = "";
                tfext.Text = "";
                labeldat.Text = Properties.Settings.Default.obrazo_cross_labeldat;
                // precat, cv_fold and cv_seed still come from the tree's own settings in this
                // branch, because the cross settings hold no such values.
                precat.Text = Properties.Settings.Default.obrazo_tree_precat;
                testcontrol.Text = "";
                testdata_where_var.Text = "";
                // The comparison fields default to "=", so a blank test where-clause still holds a
                // valid operator.
                testdata_where_hikaku.Text = "=";
                testdata_where_value.Text = "";
                testcontrol_where_var.Text = "";
                testcontrol_where_hikaku.Text = "=";
                testcontrol_where_value.Text = "";
                testdata_CV_flg.Text = "";
                cv_fold.Text = Properties.Settings.Default.obrazo_tree_cv_fold;
                cv_seed.Text = Properties.Settings.Default.obrazo_tree_cv_seed;
                disp_obs.Text = Properties.Settings.Default.disp_obs;
                data_where_hikaku_combo.SelectedItem = data_where_hikaku.Text;
                control_where_hikaku_combo.SelectedItem = control_where_hikaku.Text;
                testdata_where_hikaku_combo.SelectedItem = testdata_where_hikaku.Text;
                testcontrol_where_hikaku_combo.SelectedItem = testcontrol_where_hikaku.Text;

                textBox1.Text = "";

                /**削除変数の補正**/
                string path2 = Properties.Settings.Default.rootfolder + @"\cross\" + Properties.Settings.Default.obrazo_cross_outcross;
                // XDEL.txt is looked for in R\cross\<obrazo_cross_outcross>. When the file is
                // absent, line stays "" and dropx ends up only trimmed.
                string line = "";
                if (File.Exists(path2 + "\\"+ "XDEL.txt")) {
                    // The whole file is read as UTF-8, and each "\r\n" is then removed without
                    // putting a space in its place.
                    StreamReader sr = new System.IO.StreamReader(path2 + "\\"+ "XDEL.txt", System.Text.Encoding.GetEncoding("utf-8") );
                    line = sr.ReadToEnd();
                    sr.Close();
                }

                // Worked example: dropx "a b" and a file holding "c d\r\n" give "a b" + " " + "c
                // d" = "a b c d". An empty dropx takes the file text alone.
                if(dropx.Text == ""){
                    dropx.Text = (line.Replace("\r\n", ""));
                }else{
                    dropx.Text = dropx.Text.Trim()+" "+(line.Replace("\r\n", ""));
                }
    
                // The final Trim removes the trailing space left when dropx was non-empty and the
                // file was missing or empty.
                dropx.Text = dropx.Text.Trim();
                /**Default値を戻す**/
                Properties.Settings.Default.from_cross_to_tree = "N";
                // The flag is reset and saved at once, so the handoff values are used a single
                // time and the next opening takes the tree branch.
                Properties.Settings.Default.Save();

            }
            else
            {
                // The normal branch restores every field, test fields included, from the
                // obrazo_tree_* settings saved for this form.
                data.Text = Properties.Settings.Default.obrazo_tree_data;
                y.Text = Properties.Settings.Default.obrazo_tree_y;
                target.Text = Properties.Settings.Default.obrazo_tree_target;
                x.Text = Properties.Settings.Default.obrazo_tree_x;
                dropx.Text = Properties.Settings.Default.obrazo_tree_dropx;

                lastcatm.Text = Properties.Settings.Default.obrazo_tree_lastcatm;
                maxcatn.Text = Properties.Settings.Default.obrazo_tree_maxcatn;
                nomergen.Text = Properties.Settings.Default.obrazo_tree_nomergen;
                libdir.Text = Properties.Settings.Default.obrazo_tree_libdir;
                fext.Text = Properties.Settings.Default.obrazo_tree_fext;
                lablibdir.Text = Properties.Settings.Default.obrazo_tree_lablibdir;
                labfext.Text = Properties.Settings.Default.obrazo_tree_labfext;
                ytype.Text = Properties.Settings.Default.obrazo_tree_ytype;
                control.Text = Properties.Settings.Default.obrazo_tree_control;
                data_where_var.Text = Properties.Settings.Default.obrazo_tree_data_where_var;
                data_where_hikaku.Text = Properties.Settings.Default.obrazo_tree_data_where_hikaku;
                data_where_value.Text = Properties.Settings.Default.obrazo_tree_data_where_value;
                control_where_var.Text = Properties.Settings.Default.obrazo_tree_control_where_var;
                control_where_hikaku.Text = Properties.Settings.Default.obrazo_tree_control_where_hikaku;
                control_where_value.Text = Properties.Settings.Default.obrazo_tree_control_where_value;

                ordinalx.Text = Properties.Settings.Default.obrazo_tree_ordinalx;
                cyclicx.Text = Properties.Settings.Default.obrazo_tree_cyclicx;
                outmodel.Text = Properties.Settings.Default.obrazo_tree_outmodel;
                testdata.Text = Properties.Settings.Default.obrazo_tree_testdata;
                testdir.Text = Properties.Settings.Default.obrazo_tree_testdir;
                tfext.Text = Properties.Settings.Default.obrazo_tree_tfext;
                labeldat.Text = Properties.Settings.Default.obrazo_tree_labeldat;
                precat.Text = Properties.Settings.Default.obrazo_tree_precat;
                testcontrol.Text = Properties.Settings.Default.obrazo_tree_testcontrol;
                testdata_where_var.Text = Properties.Settings.Default.obrazo_tree_testdata_where_var;
                testdata_where_hikaku.Text = Properties.Settings.Default.obrazo_tree_testdata_where_hikaku;
                testdata_where_value.Text = Properties.Settings.Default.obrazo_tree_testdata_where_value;
                testcontrol_where_var.Text = Properties.Settings.Default.obrazo_tree_testcontrol_where_var;
                testcontrol_where_hikaku.Text = Properties.Settings.Default.obrazo_tree_testcontrol_where_hikaku;
                testcontrol_where_value.Text = Properties.Settings.Default.obrazo_tree_testcontrol_where_value;
                testdata_CV_flg.Text = Properties.Settings.Default.obrazo_tree_testdata_CV_flg;
                cv_fold.Text = Properties.Settings.Default.obrazo_tree_cv_fold;
                cv_seed.Text = Properties.Settings.Default.obrazo_tree_cv_seed;
                disp_obs.Text = Properties.Settings.Default.disp_obs;

                data_where_hikaku_combo.SelectedItem = data_where_hikaku.Text;
                control_where_hikaku_combo.SelectedItem = control_where_hikaku.Text;
                testdata_where_hikaku_combo.SelectedItem = testdata_where_hikaku.Text;
                testcontrol_where_hikaku_combo.SelectedItem = testcontrol_where_hikaku.Text;

            }

            // These four values are loaded the same way in both branches.
            err_rate.Text = Properties.Settings.Default.obrazo_tree_err_rate;
            splitpts.Text = Properties.Settings.Default.obrazo_tree_splitpts;
            maxlvl.Text = Properties.Settings.Default.obrazo_tree_maxlvl;
            mincnt.Text = Properties.Settings.Default.obrazo_tree_mincnt;
            /**mincntラジオボタン**/
            if (mincnt.Text == "AUTO")
            {
                // "AUTO" hides the node-count box and shows err_rate. Any other value, including
                // an empty one, shows the node-count box and hides err_rate, so exactly one of the
                // two is visible.
                radio_mincnt_AUTO.Checked = true;
                mincnt_txtBox.Visible = false;
                err_rate.Visible = true;
            }
            else
            {
                radio_mincnt_nodeN.Checked = true;
                mincnt_txtBox.Visible = true;
                // This reads the setting rather than mincnt.Text, but the two hold the same value
                // at this point.
                mincnt_txtBox.Text = Properties.Settings.Default.obrazo_tree_mincnt;
                err_rate.Visible = false;
            }
            /**nomergenラジオボタン**/
            if (nomergen.Text == "STURGES")
            {
                // "STURGES" hides the count box. Any other text counts as an explicit category
                // count and is copied into nomergen_txtBox.
                radio_nomergen_STURGES.Checked = true;
                nomergen_txtBox.Visible = false;
            }
            else
            {
                radio_nomergen_CATN.Checked = true;
                nomergen_txtBox.Visible = true;
                nomergen_txtBox.Text = nomergen.Text;
            }

            /**save_CV_modelsラジオボタン**/
            save_CV_models.Text = Properties.Settings.Default.obrazo_tree_save_CV_models;
            // Only an exact "Y" selects the Y radio; an empty string or any other value selects N.
            if (save_CV_models.Text == "Y")
            {
                save_CV_models_Y.Checked = true;
                save_CV_models_N.Checked = false;
            }
            else
            {
                save_CV_models_Y.Checked = false;
                save_CV_models_N.Checked = true;
            }

            // The display-count combo is set to the disp_obs value loaded in whichever branch ran.
            comboBox1.SelectedItem = disp_obs.Text;
            // varlabel_chk and vallabel_chk are stored as booleans, while disp_modal below is
            // stored as the string "Y".
            if (Properties.Settings.Default.varlabel_chk)   
            {
                varlabel_chk.Checked = true;
            }
            else
            {
                varlabel_chk.Checked = false;
            }
            if (Properties.Settings.Default.vallabel_chk)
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



            // A dataset is expected at R\data\<name>\<name><datatype>. A data name with no such
            // file resets the model fields to defaults, which keeps code from being generated for
            // a missing input. An empty data name skips this check.
            if (data.Text != "" && !(System.IO.File.Exists(root + "\\data\\" + data.Text + "\\" + data.Text + Properties.Settings.Default.datatype)))
            {
                data.Text = "";
                y.Text = "";
                target.Text = "";
                x.Text = "";
                // dropx is reset to the literal text "&y", not to an empty string.
                dropx.Text = "&y";
                ordinalx.Text = "";
                cyclicx.Text = "";
                outmodel.Text = "_tree";

                err_rate.Text = Properties.Settings.Default.obrazo_tree_err_rate;
                splitpts.Text = Properties.Settings.Default.obrazo_tree_splitpts;
                maxlvl.Text = "5";
                lastcatm.Text = Properties.Settings.Default.obrazo_tree_lastcatm;
                maxcatn.Text = Properties.Settings.Default.obrazo_tree_maxcatn;
                nomergen.Text = Properties.Settings.Default.obrazo_tree_nomergen;

                // This reset runs after the radio buttons were set above, so only the text fields
                // change here; nomergen_txtBox is resynced below.
                mincnt.Text = "AUTO";

                testdata.Text = "";
                libdir.Text = "";
                fext.Text = "";
                testdir.Text = "";
                tfext.Text = "";
                data_where_var.Text = "";
                data_where_hikaku.Text = "=";
                data_where_value.Text = "";
                testdata_where_var.Text = "";
                testdata_where_hikaku.Text = "=";
                testdata_where_value.Text = "";
                control_where_var.Text = "";
                control_where_hikaku.Text = "=";
                control_where_value.Text = "";
                testcontrol_where_var.Text = "";
                testcontrol_where_hikaku.Text = "=";
                testcontrol_where_value.Text = "";
                testdata_CV_flg.Text = "N";
                precat.Text = Properties.Settings.Default.obrazo_tree_precat;
                cv_fold.Text = "5";
                cv_seed.Text = Properties.Settings.Default.obrazo_tree_cv_seed;
                save_CV_models.Text = Properties.Settings.Default.obrazo_tree_save_CV_models;
            }

            /**テストデータの存在チェック*/
            if (testdata.Text != "" && !(System.IO.File.Exists(root + "\\data\\" + testdata.Text + "\\" + testdata.Text + Properties.Settings.Default.datatype)))
            {
                // A missing test dataset clears only the test data name and leaves the other test
                // fields as they were.
                testdata.Text = "";
            }

            // Runs after the possible reset, so the text box matches the final nomergen value.
            if (nomergen.Text != "STURGES")
            {
                nomergen_txtBox.Text = nomergen.Text;
            }




            /**見てくれを整える**/
            varlistBox.Text = "";
            // The variable list and the run and result controls start hidden. This constructor
            // later shows html, html2 and sasdisp_btn3 only when their files exist.
            varlistBox.Visible = false;

            status.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            html.Text = "結果" + Environment.NewLine + "表示";
            html2.Visible = false;
            html2.Text = "前回" + Environment.NewLine + "表示";

            // These raw fields are hidden, but their Text still holds the loaded values. They are
            // edited through the radio buttons and the paired text boxes.
            splitpts.Visible = false;
            lastcatm.Visible = false;
            nomergen.Visible = false;
            mincnt.Visible = false;

            // textBox1 is cleared here so that the overwrite warning added below is its only
            // message.
            textBox1.Text = "";
            sort_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;

            /**SASコードを生成，提出準備**/
            generate_code();



            /**HTMLの有無をチェック**/
            if (System.IO.File.Exists(root + @"\treemodel\" + outmodel.Text + @"\" + outmodel.Text + Properties.Settings.Default.datatype))
            {
                // The main result button appears only when the model dataset exists at
                // R\treemodel\<outmodel>\<outmodel><datatype>.
                html.Visible = true;
            }
            // The previous-result button appears if any one of these four HTML reports exists; all
            // four are not required.
            string firstFileName = root + "\\html\\tree_treetab\\obrazo_treetab.html";
            string firstFileName2 = root + "\\html\\tree_gainchart\\obrazo_gainchart.html";
            string firstFileName3 = root + "\\html\\tree_compareplot\\obrazo_compareplot.html";
            string firstFileName4 = root + "\\html\\tree_upliftchart\\obrazo_upliftchart.html";

           if (System.IO.File.Exists(firstFileName) ||System.IO.File.Exists(firstFileName2)||System.IO.File.Exists(firstFileName3)||System.IO.File.Exists(firstFileName4))
            {
                html2.Visible = true;
            }

            /**背景色変更のため，，，**/
            hissu_chk();

            /**アウトプット重複注意メッセージ**/
            if (outmodel.Text == "")
            {
                // An empty outmodel is highlighted yellow and its related button is hidden.
                outmodel.BackColor = Color.Yellow;
                sasdisp_btn3.Visible = false;
            }
            else
            {
                if (System.IO.File.Exists(root + @"\treemodel\" + outmodel.Text + @"\" + outmodel.Text + Properties.Settings.Default.datatype))
                {
                    // An existing model dataset is highlighted light blue and a warning is
                    // appended to textBox1 saying that running will overwrite it. This uses the
                    // same path test as the html button above.
                    outmodel.BackColor = Color.LightBlue;
                    textBox1.AppendText("\r\n" + String.Format(" 注意: outmodel={0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                    sasdisp_btn3.Visible = true;
                }
                else
                {
                    // A new, non-existent model name gets a white background and hides
                    // sasdisp_btn3.
                    outmodel.BackColor = Color.White;
                    sasdisp_btn3.Visible = false;
                }
            }

        }


        /// <summary>
        /// A static property, so its value is shared across the application rather than held by
        /// each form.
        /// </summary>
        public static obrazo_tree crossInstance
        {
            get { return _crossInstance; }
            set { _crossInstance = value; }
        }
        /// <summary>
        /// Reads and writes the Text of the result control directly; this constructor does not set
        /// it.
        /// </summary>
        public string textBoxText
        {
            get { return result.Text; }
            set { result.Text = value; }
        }

    }
}
