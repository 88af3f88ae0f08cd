/*
 * Builds and runs a %dmt_treescore macro call from a chosen model folder, an input data folder, an
 * optional one-term where filter and output names. generate_code rebuilds the program text and
 * hissu_chk sets colors and decides whether the run button shows; almost every input change calls
 * both. Hidden labels hold shared state: controlchk and predtype come from model files, kizon
 * holds the last variable-name lookup, chk, result and chuudan coordinate the timer, abort dialog
 * and exit handler, and Submit_time and Update0 time the output check. Assigning one box often
 * fires another's TextChanged handler, so assignment order decides which values survive.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class treescore_data : Form
    {
        /// <summary>
        /// Restores the last saved inputs from application settings and drops a model or data name
        /// whose dataset file is missing. It then hides controls until generate_code and hissu_chk
        /// decide otherwise, and writes pre-run notices to the log box about an existing pred
        /// variable or output dataset.
        /// </summary>
        public treescore_data()
        {
            InitializeComponent();

            // rootfolder is the base of every path: datasets sit in rootfolder\data\NAME\NAME plus
            // the datatype extension, models in rootfolder\treemodel\NAME, result pages under
            // rootfolder\html.
            string rootfolder = Properties.Settings.Default.rootfolder;
            string exefile = Properties.Settings.Default.exefile;

            lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;
            // These hidden boxes hold the batch paths: pgm_sas receives each generated program and
            // submit_bat is the process started for every batch run.
            datadir.Text = rootfolder + "\\data";
            pgm_sas.Text = rootfolder + "\\pgm.sas";
            submit_bat.Text = rootfolder + "\\submit.bat";
            htmldir.Text = rootfolder + "\\html";

            // Order matters here. Setting model fires model_TextChanged, which clears data,
            // outscore, pred and the where fields and reads the model's type files, so model is
            // restored first and the dependent values after it. Setting data then fires
            // data_TextChanged, which empties the where fields again before the assignments below
            // put them back.
            model.Text = Properties.Settings.Default.obrazo_treescore_model;
            data.Text = Properties.Settings.Default.obrazo_treescore_data;
            outscore.Text = Properties.Settings.Default.obrazo_treescore_outscore;
            pred.Text = Properties.Settings.Default.obrazo_treescore_pred;
            unmatch.Text = Properties.Settings.Default.obrazo_treescore_unmatch;
            libdir.Text = Properties.Settings.Default.obrazo_treescore_libdir;
            fext.Text = Properties.Settings.Default.obrazo_treescore_fext;
            predtype.Text = Properties.Settings.Default.obrazo_treescore_predtype;
            disp_obs.Text = Properties.Settings.Default.disp_obs;

            // data_where_var is set before data_where_value because data_where_var_TextChanged
            // empties the value box; reversing the two would lose the saved value.
            data_where_var.Text = Properties.Settings.Default.obrazo_treescore_data_where_var;
            data_where_hikaku.Text = Properties.Settings.Default.obrazo_treescore_data_where_hikaku;
            data_where_value.Text = Properties.Settings.Default.obrazo_treescore_data_where_value;

            // Selecting an item raises SelectedIndexChanged. comboBox1 then writes disp_obs back
            // to the settings, and the comparison combo copies its text into the hidden
            // data_where_hikaku label that generate_code reads.
            comboBox1.SelectedItem = disp_obs.Text;
            data_where_hikaku_combo.SelectedItem = data_where_hikaku.Text;

            // Setting Checked fires the checkbox handlers, which save the same value back to the
            // settings, so this has no net effect on the stored flags.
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

            // A remembered model whose dataset file no longer exists resets the whole
            // specification. Clearing model.Text also runs model_TextChanged. unmatch falls back
            // to MISSING, the value generate_code leaves out of the macro call.
            if (model.Text != "")
            {
                if (File.Exists(rootfolder + "\\treemodel\\" + model.Text + "\\" + model.Text + Properties.Settings.Default.datatype) == false)
                {
                    model.Text = "";
                    data.Text = "";
                    outscore.Text = "";
                    pred.Text = "";
                    unmatch.Text = "MISSING";
                    libdir.Text = "";
                    fext.Text = "";

                    data_where_var.Text = "";
                    data_where_hikaku_combo.Text = "";
                    data_where_value.Text = "";
                }
            }
            if (data.Text != "")
            {
                // Only the data name is dropped here; clearing it fires data_TextChanged, which
                // also empties the where filter.
                if (File.Exists(rootfolder + "\\data\\" + data.Text + "\\" + data.Text + Properties.Settings.Default.datatype) == false)
                {
                    data.Text = "";
                }
            }

            // These hides are provisional. generate_code and hissu_chk, called just below, turn
            // the model and data buttons, the display buttons, the where controls and submit back
            // on according to the current inputs.
            varlistBox.Text = "";
            varlistBox.Visible = false;
            status.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            // The caption is set again with Environment.NewLine so the two words stack in the
            // 56-by-36 button.
            html.Text = "予測値" + Environment.NewLine + "表示";
            textBox1.Text = "";

            code.Text = "";
            disp_code.Text = "";

            sort_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;

            data_where_var.Visible = false;
            data_where_var_btn.Visible = false;
            data_where_hikaku_combo.Visible = false;
            data_where_value.Visible = false;
            data_where_value_btn.Visible = false;

            generate_code();
            hissu_chk();

            // varlistBox2 is used here as a holder for the input data's varlist.txt lines in file
            // order. Items are cleared first and added only after the whole file is read, so a
            // read failure caught by the empty catch leaves the list empty.
            if (data.Text != "")
            {
                string varlistfile = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";
                if (File.Exists(varlistfile) == true)
                {
                    varlistBox2.Visible = false;
                    string varinfo = "";
                    ArrayList varlist = new ArrayList();
                    ArrayList varlist2 = new ArrayList();
                    varlistBox2.Items.Clear();
                    try
                    {
                        using (FileStream fs = new System.IO.FileStream(varlistfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            using (StreamReader reader = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                            {
                                while ((varinfo = reader.ReadLine()) != null)
                                {
                                    varlist.Add(varinfo);
                                }
                            }
                            for (int i = 0; i < varlist.Count; i++)
                            {
                                varlistBox2.Items.Add(varlist[i]);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            Int32 dup;
            dup = 0;

            string varinfo1;

            // pred.Text is compared for exact, case-sensitive equality with each whole line held
            // in varlistBox2; any match sets dup to 1.
            if (data.Text != "" && pred.Text !="")
            {
                for (int i = 0; i < varlistBox2.Items.Count; i++)
                {
                    varinfo1 = varlistBox2.Items[i].ToString();
                    if (pred.Text == varinfo1)
                    {
                        dup = 1;
                    }
                }
            }
            // LightBlue flags that pred names an existing input variable whose values the run will
            // replace. hissu_chk, which runs on later changes, may repaint this box.
            if (dup > 0)
            {
                pred.BackColor = Color.LightBlue;
            }
            else
            {
                pred.BackColor = Color.White;
            }
            // A result page left by an earlier html_Click makes the result button available at
            // once.
            if (File.Exists(rootfolder + "\\html\\treescore\\obrazo_outscore.html") == true)
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }

            // The while with an unconditional break runs its body at most once, so it acts as an
            // if.
            while (dup > 0)
            {
                textBox1.AppendText("\r\n" + " 注意: pred=" + pred.Text + " 指定した変数は入力データセットに存在します。実行するとこの変数は予測変数値で上書きされて出力データセットに出力されます! " + "\r\n");
                break;
            }

            // An output name equal to the input name, compared ignoring case, is reported as an
            // error, and the return skips the overwrite notice below.
            if (outscore.Text != "" && outscore.Text.ToUpper() == data.Text.ToUpper())
            {
                textBox1.AppendText("\r\n" + " エラー: outscore=" + outscore.Text + " 指定したデータセットは入力データセットと同じ名前です。" + "\r\n" + " 別の名前に変更してください! " + "\r\n");
                return;
            }

            while (File.Exists(rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype) == true)
            {
                textBox1.AppendText("\r\n" + " 注意: outscore=" + outscore.Text + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
                break;
            }
        }
        /// <summary>
        /// Builds the program text in thirteen fragments and writes two versions. code gets every
        /// non-empty fragment and is what submit_Click saves to pgm.sas. disp_code, shown in
        /// textBox2, leaves out the macro-store libname and the ods listing fragment. Optional
        /// macro arguments appear only when their box is non-empty, and the unmatch radio matching
        /// unmatch.Text is checked at the end.
        /// </summary>
        internal void generate_code()
        {
            //--- scoreライブラリ と macro を割り当て -------------------------
            string rootfolder = Properties.Settings.Default.rootfolder;

            code.Text = "";

            disp_code.Text = "";

            // Each libname points at the folder for its chosen name; an empty name leaves the path
            // ending in a backslash, which is the data or treemodel root itself.
            string sascode1 = "libname data \"" + (rootfolder + "\\data\\" + data.Text) + "\";\r\n" +
                              "libname model \"" + (rootfolder + "\\treemodel\\" + model.Text) + "\";\r\n" +
                              "libname outscore \"" + (rootfolder + "\\data\\" + outscore.Text) + "\";\r\n" +
                              "options nofmterr;\r\n";

            // Path.GetDirectoryName of the configured macro file gives the folder used as the
            // stored-macro library, so lblSASMACR must name a file inside that folder.
            string sascode2 = "libname mstore1 \"" + Path.GetDirectoryName(lblSASMACR.Text) + "\";\r\n" +
                              "options mstored sasmstore=mstore1;\r\n";

            string sascode3 = "ods listing;\r\n";

            // With a filter, the data argument gets a where dataset option. For example, variable
            // AGE, comparison >= and value 30 give %dmt_treescore(data=data.D1(where=(AGE>=30)).
            // The three parts are joined without separators, so a character value must already
            // carry its quotes, which data_where_value_btn_Click adds.
            string sascode4 = "libname library (data);\r\n";
            if (data_where_var.Text == "")
            {
                sascode4 += string.Format("%dmt_treescore(data=data.{0}", data.Text);
            }
            else
            {
                sascode4 += string.Format("%dmt_treescore(data=data.{0}(where=({1}{2}{3}))", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text);
            }
            // model, outscore, pred, data_pred and control_pred are each appended as ,name=value
            // only when their box is non-empty. Four of them end in a line break, so the macro
            // call spans several lines in the displayed code.
            string sascode5 = "";
            if (model.Text == "")
            {
                sascode5 = "";
            }
            else
            {
                sascode5 = ",model=model." + model.Text + "";
            }
            string sascode6 = "";
            if (outscore.Text == "")
            {
                sascode6 = "";
            }
            else
            {
                sascode6 = string.Format(",outscore=outscore.{0}\r\n", outscore.Text);
            }
            string sascode7 = "";
            if (pred.Text == "")
            {
                sascode7 = "";
            }
            else
            {
                sascode7 = string.Format(",pred={0}\r\n", pred.Text);
            }
            string sascode8 = "";
            if (data_pred.Text == "")
            {
                sascode8 = "";
            }
            else
            {
                sascode8 = string.Format(",data_pred={0}\r\n", data_pred.Text);
            }
            string sascode9 = "";
            if (control_pred.Text == "")
            {
                sascode9 = "";
            }
            else
            {
                sascode9 = string.Format(",control_pred={0}\r\n", control_pred.Text);
            }
            string sascode10 = "";
            // MISSING is left out of the call. Any other value, such as FREQ, gives ,unmatch=FREQ.
            // This test is case-sensitive, unlike the radio sync below, so a lower-case missing
            // would be emitted.
            if (unmatch.Text == "MISSING")
            {
                sascode10 = "";
            }
            else
            {
                sascode10 = string.Format(",unmatch={0}", unmatch.Text);
            }
            // outcode and language are always emitted. outcode points at
            // rootfolder\scorecode\_temp_code, and language comes from the settei_language
            // setting.
            string sascode102 = "";
            sascode102 = string.Format(",outcode={0}", rootfolder + "\\scorecode" + "\\_temp_code");
            string sascode103 = "";
            sascode103 = string.Format(",language={0}", Properties.Settings.Default.settei_language);
            string sascode104 = ")" + "\r\n";

            // Fragment 0 is never empty and goes to both texts. Fragments 1 and 2 go only to code.
            // From index 3 on, a fragment goes to both when non-empty. So the displayed text is
            // the three data libnames, libname library and the macro call.
            string[] sascodes = { sascode1, sascode2, sascode3, sascode4, sascode5, sascode6, sascode7, sascode8, sascode9, sascode10, sascode102, sascode103, sascode104 };
            for (int ii = 0; ii < sascodes.Length; ii++)
            {
                if (sascodes[ii] != "")
                {
                    code.Text += sascodes[ii];
                }
                if (ii == 0 || (sascodes[ii] != "" && ii >= 3))
                {
                    disp_code.Text += sascodes[ii];
                }
            }
            textBox2.Text = disp_code.Text;

            // The tests upper-case unmatch, so a stored freq still checks its radio. The radio's
            // CheckedChanged handler then rewrites unmatch as FREQ, which fires
            // unmatch_TextChanged and regenerates the code once more.
            if (unmatch.Text.ToUpper() == "MISSING")
            {
                radio_unmatch_missing.Checked = true;
            }
            if (unmatch.Text.ToUpper() == "FREQ")
            {
                radio_unmatch_freq.Checked = true;
            }
            if (unmatch.Text.ToUpper() == "LOW")
            {
                radio_unmatch_low.Checked = true;
            }
            if (unmatch.Text.ToUpper() == "HIGH")
            {
                radio_unmatch_high.Checked = true;
            }
        }

        /// <summary>
        /// Validates the inputs and sets the form's visual state. It decides whether submit shows
        /// and colors fields: yellow for missing required input, red for conflicts, light blue for
        /// an existing dataset or variable. It shows or hides the where and control fields, and
        /// fills default prediction names from predtype. Each default it assigns fires that box's
        /// TextChanged handler, which calls generate_code and this method again before the current
        /// call continues.
        /// </summary>
        internal void hissu_chk()
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            // controlchk is Y or N once model_TextChanged has run for a non-empty model. With any
            // other text, such as the designer's initial caption, this first block leaves submit's
            // visibility as it was.
            if (controlchk.Text == "N")
            {
                if (model.Text != "" && data.Text != "")
                {
                    // Without a where variable the run needs outscore and pred. With one it also
                    // needs a comparison in data_where_hikaku and a value.
                    if (data_where_var.Text == "")
                    {
                        if (outscore.Text != "" && pred.Text != "")
                        {
                            submit.Visible = true;
                        }
                        else
                        {
                            submit.Visible = false;
                        }
                    }
                    else if (data_where_var.Text != "")
                    {
                        if (data_where_hikaku.Text != "" && data_where_value.Text != "")
                        {
                            if (outscore.Text != "" && pred.Text != "")
                            {
                                submit.Visible = true;
                            }
                            else
                            {
                                submit.Visible = false;
                            }
                        }
                        else
                        {
                            submit.Visible = false;
                        }
                    }
                    else
                    {
                        submit.Visible = false;
                    }
                }
                else
                {
                    submit.Visible = false;
                }
            }
            else if (controlchk.Text == "Y")
            {
                // The Y case also needs data_pred and control_pred, and all three names must
                // differ ignoring case. For example, pred DIF_CONF, data_pred D_CONF and
                // control_pred d_conf keep submit hidden because the last two match.
                if (model.Text != "" && data.Text != "")
                {
                    if (data_where_var.Text == "")
                    {
                        if (outscore.Text != "" && pred.Text != "" && data_pred.Text != "" && control_pred.Text != "")
                        {
                            if (pred.Text.ToUpper() != data_pred.Text.ToUpper() && data_pred.Text.ToUpper() != control_pred.Text.ToUpper() && control_pred.Text.ToUpper() != pred.Text.ToUpper())
                            {
                                submit.Visible = true;
                            }
                            else
                            {
                                submit.Visible = false;
                            }
                        }
                        else
                        {
                            submit.Visible = false;
                        }
                    }
                    else if (data_where_var.Text != "")
                    {
                        if (data_where_hikaku.Text != "" && data_where_value.Text != "")
                        {
                            if (outscore.Text != "" && pred.Text != "" && data_pred.Text != "" && control_pred.Text != "")
                            {
                                if (pred.Text.ToUpper() != data_pred.Text.ToUpper() && data_pred.Text.ToUpper() != control_pred.Text.ToUpper() && control_pred.Text.ToUpper() != pred.Text.ToUpper())
                                {
                                    submit.Visible = true;
                                }
                                else
                                {
                                    submit.Visible = false;
                                }
                            }
                            else
                            {
                                submit.Visible = false;
                            }
                        }
                        else
                        {
                            submit.Visible = false;
                        }
                    }
                    else
                    {
                        submit.Visible = false;
                    }
                }
                else
                {
                    submit.Visible = false;
                }
            }
            // The model and data pickers are shown again unconditionally, undoing
            // otherbtn_invisible after a picker or run.
            model_btn.Visible = true;
            model.Visible = true;
            data_btn.Visible = true;
            data.Visible = true;
            // With no model, the model box turns yellow and the model display button, outscore and
            // pred are hidden.
            if (model.Text == "")
            {
                model.BackColor = Color.Yellow;
                sasdisp_btn.Visible = false;
                outscore.Visible = false;
                pred.Visible = false;
            }
            else
            {
                model.BackColor = Color.White;
                sasdisp_btn.Visible = true;
            }

            // With no input data, the where-filter row is hidden as a whole, because both pickers
            // read files from the input data's folder.
            if (data.Text == "")
            {
                data.BackColor = Color.Yellow;
                sasdisp_btn2.Visible = false;
                outscore.Visible = false;
                pred.Visible = false;

                label6.Visible = false;
                data_where_var.Visible = false;
                data_where_var_btn.Visible = false;
                data_where_hikaku_combo.Visible = false;
                data_where_value.Visible = false;
                data_where_value_btn.Visible = false;
            }
            else
            {
                data.BackColor = Color.White;
                sasdisp_btn2.Visible = true;

                label6.Visible = true;
                data_where_var.Visible = true;
                data_where_var_btn.Visible = true;

                // With no where variable the value is emptied. If it held text, that fires
                // data_where_value_TextChanged, which re-enters generate_code and this method. The
                // comparison and value controls appear only once a variable is picked.
                if (data_where_var.Text == "")
                {
                    data_where_value.Text = "";
                    data_where_hikaku_combo.Visible = false;
                    data_where_value.Visible = false;
                    data_where_value_btn.Visible = false;
                }
                else
                {
                    data_where_hikaku_combo.Visible = true;
                    data_where_value.Visible = true;
                    data_where_value_btn.Visible = true;
                    // A picked variable without a value is highlighted yellow, matching the submit
                    // rule above that requires a value for the filter.
                    if (data_where_value.Text == "")
                    {
                        data_where_value.BackColor = Color.Yellow;
                    }
                    else
                    {
                        data_where_value.BackColor = Color.White;
                    }
                }
            }

            if (model.Text != "" && data.Text != "")
            {
                outscore.Visible = true;
                pred.Visible = true;

                // Under N the control fields are hidden and cleared. pred is set to the model's
                // default name when it is empty or still holds another default name. For predtype
                // _CONF, an empty pred or _MEAN, DIF_MEAN or DIF_CONF becomes _CONF, while a typed
                // name such as SCORE1 is kept.
                if (controlchk.Text == "N")
                {
                    label7.Visible = false;
                    data_pred.Visible = false;
                    data_pred.Text = "";
                    label9.Visible = false;
                    control_pred.Visible = false;
                    control_pred.Text = "";

                    if (predtype.Text == "_CONF")
                    {
                        if (pred.Text == "" || pred.Text == "_MEAN" || pred.Text == "DIF_MEAN" || pred.Text == "DIF_CONF")
                        {
                            pred.Text = "_CONF";
                        }
                    }
                    if (predtype.Text == "_MEAN")
                    {
                        if (pred.Text == "" || pred.Text == "_CONF" || pred.Text == "DIF_CONF" || pred.Text == "DIF_MEAN")
                        {
                            pred.Text = "_MEAN";
                        }
                    }
                }
                else if (controlchk.Text == "Y")
                {
                    // Under Y the defaults are DIF_CONF or DIF_MEAN for pred, D_CONF or D_MEAN for
                    // data_pred, and C_CONF or C_MEAN for control_pred, chosen by predtype. Each
                    // replacement list is fixed, so only the listed names are swapped when the
                    // model type changes.
                    label7.Visible = true;
                    data_pred.Visible = true;
                    label9.Visible = true;
                    control_pred.Visible = true;

                    if (predtype.Text == "_CONF")
                    {
                        if (pred.Text == "" || pred.Text == "_MEAN" || pred.Text == "_CONF" || pred.Text == "DIF_MEAN")
                        {
                            pred.Text = "DIF_CONF";
                        }
                    }
                    if (predtype.Text == "_MEAN")
                    {
                        if (pred.Text == "" || pred.Text == "_MEAN" || pred.Text == "_CONF" || pred.Text == "DIF_CONF")
                        {
                            pred.Text = "DIF_MEAN";
                        }
                    }
                    if (predtype.Text == "_CONF")
                    {
                        if (data_pred.Text == "" || data_pred.Text == "D_MEAN")
                        {
                            data_pred.Text = "D_CONF";
                        }
                    }
                    if (predtype.Text == "_MEAN")
                    {
                        if (data_pred.Text == "" || data_pred.Text == "_CONF" || data_pred.Text == "D_CONF")
                        {
                            data_pred.Text = "D_MEAN";
                        }
                    }
                    if (predtype.Text == "_CONF")
                    {
                        if (control_pred.Text == "" || control_pred.Text == "C_MEAN")
                        {
                            control_pred.Text = "C_CONF";
                        }
                    }
                    if (predtype.Text == "_MEAN")
                    {
                        if (control_pred.Text == "" || control_pred.Text == "_CONF" || control_pred.Text == "D_CONF")
                        {
                            control_pred.Text = "C_MEAN";
                        }
                    }
                }
                else
                {
                    label7.Visible = false;
                    data_pred.Visible = false;
                    data_pred.Text = "";
                    label9.Visible = false;
                    control_pred.Visible = false;
                    control_pred.Text = "";
                }

                // Output name coloring: empty is yellow. A name equal to the input name, ignoring
                // case, is red and hides both the output display button and submit. An existing
                // output dataset is light blue and gets its display button, since the run will
                // overwrite it.
                if (outscore.Text == "")
                {
                    outscore.BackColor = Color.Yellow;
                }
                else if (outscore.Text != "")
                {
                    if (outscore.Text.ToUpper() == data.Text.ToUpper())
                    {
                        outscore.BackColor = Color.Red;
                        sasdisp_btn3.Visible = false;
                        submit.Visible = false;
                    }
                    else
                    {
                        if (File.Exists(rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype) == true)
                        {
                            outscore.BackColor = Color.LightBlue;
                            sasdisp_btn3.Visible = true;
                        }
                        else
                        {
                            outscore.BackColor = Color.White;
                            sasdisp_btn3.Visible = false;
                        }
                    }
                    // The variable-name checks below run only when outscore is non-empty, because
                    // they sit inside this branch.
                    if (pred.Text == "")
                    {
                        pred.BackColor = Color.Yellow;
                    }
                    else
                    {
                        string varlistpath = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";
                        if (File.Exists(varlistpath))
                        {
                            string varinfo = "";
                            kizon.Text = "0";
                            try
                            {
                                using (FileStream fs = new System.IO.FileStream(varlistpath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    using (StreamReader reader = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                                    {
                                        while ((varinfo = reader.ReadLine()) != null)
                                        {
                                            if (varinfo.ToString().Split(' ')[1].ToUpper() == pred.Text.ToUpper())
                                            {
                                                kizon.Text = "1";
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // kizon 1 means pred already exists in the input data, so the box
                            // turns red, an error goes to the log and submit is hidden. If
                            // varlist.txt is missing, pred keeps its earlier color.
                            if (kizon.Text == "1")
                            {
                                pred.BackColor = Color.Red;
                                textBox1.AppendText("\r\n" + " エラー: 指定した予測変数名 pred=" + pred.Text + " は 入力データセット data=" + data.Text + " に存在します。別の名前に変更してください! " + "\r\n");
                                submit.Visible = false;
                            }
                            else
                            {
                                pred.BackColor = Color.White;
                            }
                        }
                        // The control checks run only when the model folder has control.txt, the
                        // same file model_TextChanged uses to set controlchk. data_pred and
                        // control_pred each get the same existence lookup as pred. Each lookup
                        // resets kizon, so afterwards kizon reflects the last name checked.
                        if (File.Exists(rootfolder + "\\treemodel\\" + model.Text + "\\control.txt"))
                        {
                            if (data_pred.Text == "")
                            {
                                data_pred.BackColor = Color.Yellow;
                            }
                            else
                            {
                                varlistpath = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";
                                if (File.Exists(varlistpath))
                                {
                                    string varinfo = "";
                                    kizon.Text = "0";
                                    try
                                    {
                                        using (FileStream fs = new System.IO.FileStream(varlistpath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                        {
                                            using (StreamReader reader = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                                            {
                                                while ((varinfo = reader.ReadLine()) != null)
                                                {
                                                    if (varinfo.ToString().Split(' ')[1].ToUpper() == data_pred.Text.ToUpper())
                                                    {
                                                        kizon.Text = "1";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    if (kizon.Text == "1")
                                    {
                                        data_pred.BackColor = Color.Red;
                                        textBox1.AppendText("\r\n" + " 注意: 指定した予測変数名 data_pred=" + data_pred.Text + " は 入力データセット data=" + data.Text + " に存在します。別の名前に変更してください! " + "\r\n");
                                        submit.Visible = false;
                                    }
                                    else
                                    {
                                        data_pred.BackColor = Color.White;
                                    }
                                }
                            }
                            if (control_pred.Text == "")
                            {
                                control_pred.BackColor = Color.Yellow;
                            }
                            else
                            {
                                varlistpath = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";
                                if (File.Exists(varlistpath))
                                {
                                    string varinfo = "";
                                    kizon.Text = "0";
                                    try
                                    {
                                        using (FileStream fs = new System.IO.FileStream(varlistpath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                        {
                                            using (StreamReader reader = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                                            {
                                                while ((varinfo = reader.ReadLine()) != null)
                                                {
                                                    if (varinfo.ToString().Split(' ')[1].ToUpper() == control_pred.Text.ToUpper())
                                                    {
                                                        kizon.Text = "1";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    if (kizon.Text == "1")
                                    {
                                        control_pred.BackColor = Color.Red;
                                        textBox1.AppendText("\r\n" + " 注意: 指定した予測変数名 control_pred=" + control_pred.Text + " は 入力データセット data=" + data.Text + " に存在します。別の名前に変更してください! " + "\r\n");
                                        submit.Visible = false;
                                    }
                                    else
                                    {
                                        control_pred.BackColor = Color.White;
                                    }
                                }
                            }
                            // Clash marking: two names equal ignoring case both turn red only when
                            // both are still white, so a name already red from the existence check
                            // keeps that cause. When the names differ again and both are red, both
                            // go back to white. For example, pred X1 and data_pred x1, both white,
                            // turn red with a notice.
                            if (pred.Text != "" &&
                                 pred.Text.ToUpper() == data_pred.Text.ToUpper() &&
                                  pred.BackColor == Color.White &&
                                   data_pred.BackColor == Color.White)
                            {
                                pred.BackColor = Color.Red;
                                data_pred.BackColor = Color.Red;
                                textBox1.AppendText("\r\n" + " 注意: 指定した予測変数名 pred=" + pred.Text + " と data_pred=" + pred.Text + " は 同じ名前に設定されてします。別の名前に変更してください! " + "\r\n");
                            }
                            else if (pred.Text != "" &&
                                     pred.Text.ToUpper() != data_pred.Text.ToUpper() &&
                                      pred.BackColor == Color.Red &&
                                       data_pred.BackColor == Color.Red)
                            {
                                pred.BackColor = Color.White;
                                data_pred.BackColor = Color.White;
                            }
                            if (data_pred.Text != "" &&
                                data_pred.Text.ToUpper() == control_pred.Text.ToUpper() &&
                                 data_pred.BackColor == Color.White &&
                                  control_pred.BackColor == Color.White)
                            {
                                data_pred.BackColor = Color.Red;
                                control_pred.BackColor = Color.Red;
                                textBox1.AppendText("\r\n" + " 注意: 指定した予測変数名 data_pred=" + data_pred.Text + " と control_pred=" + data_pred.Text + " は 同じ名前に設定されてします。別の名前に変更してください! " + "\r\n");
                            }
                            else if (data_pred.Text != "" &&
                                     data_pred.Text.ToUpper() != control_pred.Text.ToUpper() &&
                                      data_pred.BackColor == Color.Red &&
                                       control_pred.BackColor == Color.Red)
                            {
                                data_pred.BackColor = Color.White;
                                control_pred.BackColor = Color.White;
                            }
                            if (control_pred.Text != "" &&
                                control_pred.Text.ToUpper() == pred.Text.ToUpper() &&
                                 control_pred.BackColor == Color.White &&
                                  pred.BackColor == Color.White)
                            {
                                control_pred.BackColor = Color.Red;
                                pred.BackColor = Color.Red;
                                textBox1.AppendText("\r\n" + " 注意: 指定した予測変数名 control_pred=" + control_pred.Text + " と pred=" + control_pred.Text + " は 同じ名前に設定されてします。別の名前に変更してください! " + "\r\n");
                            }
                            else if (control_pred.Text != "" &&
                                     control_pred.Text.ToUpper() != pred.Text.ToUpper() &&
                                      control_pred.BackColor == Color.Red &&
                                       pred.BackColor == Color.Red)
                            {
                                control_pred.BackColor = Color.White;
                                pred.BackColor = Color.White;
                            }
                        }
                    }
                }
            }
            else
            {
                // Without both model and data, the control fields are hidden. An output name equal
                // to the input name is marked DarkCyan with its display button shown, rather than
                // the red used once both are chosen.
                label7.Visible = false;
                data_pred.Visible = false;
                label9.Visible = false;
                control_pred.Visible = false;

                if (outscore.Text != "" && outscore.Text.ToUpper() == data.Text.ToUpper())
                {
                    outscore.BackColor = Color.DarkCyan;
                    sasdisp_btn3.Visible = true;
                }
                else
                {
                    if (File.Exists(rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype) == true)
                    {
                        outscore.BackColor = Color.LightBlue;
                        sasdisp_btn3.Visible = true;
                    }
                    else
                    {
                        outscore.BackColor = Color.White;
                        sasdisp_btn3.Visible = false;
                    }
                }
            }
            reset_allparm_btn.Visible = true;
        }
        /// <summary>
        /// Hides every action button except the one passed in, so only that button stays usable
        /// while a picker or run is active. hissu_chk, the result-page checks and the end of a run
        /// bring the others back.
        /// </summary>
        internal void otherbtn_invisible(Button pushbutton)
        {
            model_btn.Visible = false;
            data_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            reset_allparm_btn.Visible = false;

            data_where_var_btn.Visible = false;
            data_where_value_btn.Visible = false;

            pushbutton.Visible = true;
        }

        /// <summary>
        /// Static so a form opened from this one can reach it; submit_Click stores this instance
        /// here just before showing the abort dialog.
        /// </summary>
        private static treescore_data _crossInstance;
        /// <summary>
        /// Whether the output folder existed before the current run. It is recorded before
        /// CreateDirectory so the abort and failure cleanups delete a folder only when this run
        /// created it.
        /// </summary>
        private bool outscore_existed;
        public static treescore_data crossInstance
        {
            get { return _crossInstance; }
            set { _crossInstance = value; }
        }

        /// <summary>
        /// Exposes the hidden result label. submit_Click and Process_Exited test it for Y or N
        /// after the abort dialog has been shown.
        /// </summary>
        public string textBoxText
        {
            get { return result.Text; }
            set { result.Text = value; }
        }

        /// <summary>
        /// One button both runs and aborts. With caption 実行 it saves settings, writes pgm.sas and
        /// starts submit.bat asynchronously; a one-second timer then changes the caption to 中断. A
        /// click then opens the abort dialog and, if result becomes Y, kills the matching processes
        /// and checks whether output was written anyway. Normal completion is handled in
        /// Process_Exited.
        /// </summary>
        private void submit_Click(object sender, EventArgs e)
        {
            if (submit.Text == "実行")
            {
                // chuudan N records that the abort dialog has not been opened for this run;
                // Process_Exited disposes the dialog only when this is Y.
                chuudan.Text = "N";
                html.Visible = false;
                cancel.Visible = false;

                otherbtn_invisible(submit);

                string rootfolder = Properties.Settings.Default.rootfolder;

                // Earlier result pages in html\treescore are removed so the result button cannot
                // show output from a previous run.
                foreach (string n in Directory.GetFiles(rootfolder + "\\html\\treescore", "*.*"))
                {
                    File.Delete(n);
                }

                // result N means no abort was confirmed; Process_Exited performs the completion
                // steps only while it still reads N.
                result.Text = "N";

                // The combo's current selection is copied into the hidden label before saving and
                // regenerating, so the saved filter and the program agree on the comparison.
                if (data_where_hikaku_combo.SelectedItem != null) data_where_hikaku.Text = data_where_hikaku_combo.SelectedItem.ToString();

                // These settings are what the constructor restores next time; data_pred and
                // control_pred are not among them and start empty.
                Properties.Settings.Default.obrazo_treescore_model = model.Text;
                Properties.Settings.Default.obrazo_treescore_data = data.Text;
                Properties.Settings.Default.obrazo_treescore_outscore = outscore.Text;
                Properties.Settings.Default.obrazo_treescore_pred = pred.Text;
                Properties.Settings.Default.obrazo_treescore_unmatch = unmatch.Text;
                Properties.Settings.Default.obrazo_treescore_libdir = libdir.Text;
                Properties.Settings.Default.obrazo_treescore_fext = fext.Text;
                Properties.Settings.Default.obrazo_treescore_predtype = predtype.Text;
                Properties.Settings.Default.obrazo_treescore_data_where_var = data_where_var.Text;
                Properties.Settings.Default.obrazo_treescore_data_where_hikaku = data_where_hikaku.Text;
                Properties.Settings.Default.obrazo_treescore_data_where_value = data_where_value.Text;
                Properties.Settings.Default.Save();

                generate_code();

                if (outscore.Text != "")
                {
                    // outscore_existed is taken before CreateDirectory; afterwards the folder
                    // always exists, so testing it later could not tell whether this run created
                    // it.
                    var outscorepath = Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text;
                    outscore_existed = System.IO.Directory.Exists(outscorepath);
                    System.IO.Directory.CreateDirectory(@outscorepath + "\\");
                }

                string windir = Environment.GetEnvironmentVariable("windir");
                StreamWriter writer = new StreamWriter(pgm_sas.Text);
                // The configured executable decides the program header. When its name ends in
                // WPS.EXE the code is written as is; otherwise it is preceded by statements that
                // point the log at a fileref on the terminal device.
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
                {
                    writer.WriteLine(code.Text);
                }
                else
                {
                    writer.WriteLine("filename foo terminal;" + "proc printto log=foo new;run;" + "\r\n" + code.Text);
                }
                writer.Close();

                // StreamWriter wrote UTF-8 by default. Reading the file back as UTF-8 and
                // rewriting it with shift_jis leaves pgm.sas in Shift_JIS, which matters for
                // non-ASCII text such as a quoted where value.
                StreamReader da = new StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("UTF-8"));
                string text = da.ReadToEnd();
                da.Close();

                StreamWriter sw = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                sw.Write(text);
                sw.Close();

                textBox1.Text = "";
                // Output lines arrive on a worker thread. process_DataReceived forwards each one
                // through myEvent with Invoke, and SynchronizingObject makes Exited run on the
                // form's thread, so both handlers can update controls directly.
                myEvent = new MyEventHandler(event_DataReceived);
                Process p = new Process();
                p.StartInfo.FileName = @submit_bat.Text;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
                p.Start();

                p.BeginOutputReadLine();
                p.EnableRaisingEvents = true;
                p.SynchronizingObject = this;
                p.Exited += new EventHandler(Process_Exited);

                status.Visible = true;
                status.Text = "実行中です";

                // Submit_time keeps the process start time as text. It is parsed back to compare
                // with the output file's write time, and sas_tools.Started_by_submit uses it to
                // choose processes to kill.
                DateTime startTime = p.StartTime;
                Submit_time.Text = startTime.ToString();

                // Update0 holds a fixed timestamp earlier than any start time. It stands in for
                // the output file's write time when the file is absent, so the newer-than-start
                // test fails.
                DateTime update0;
                update0 = DateTime.Parse("2011/7/1 00:00:00");
                Update0.Text = update0.ToString();

                // chk 0 lets the first tick, about a second later, switch the caption to 中断 and
                // show the button. Until then submit stays hidden, so a second run cannot be
                // started.
                chk.Text = "0";
                Timer timer1 = new Timer();
                timer1.Tick += new EventHandler(timer1_Tick);
                timer1.Interval = 1000;
                timer1.Enabled = true;
                submit.Visible = false;
            }
            else if (submit.Text == "中断")
            {
                // The dialog is modal, so execution resumes here only after it closes. If result
                // then reads Y the run is stopped; otherwise nothing more happens and the run
                // continues.
                crossInstance = this;
                chuudan.Text = "Y";
                treescore_data_chudan.Instance.ShowDialog();
                if (result.Text == "Y")
                {
                    // Every process with the configured executable name is checked, and only those
                    // that sas_tools.Started_by_submit accepts for this start time are killed.
                    // Because result is now Y, the Exited handler that follows skips its
                    // completion block and only cleans up and calls hissu_chk.
                    foreach (Process p in Process.GetProcessesByName(Properties.Settings.Default.exename))
                    {
                        if (sas_tools.Started_by_submit(p, Submit_time.Text))
                        {
                            p.Kill();
                            p.Close();
                        }
                    }
                    submit.Visible = false;

                    string rootfolder = Properties.Settings.Default.rootfolder;
                    string path = string.Format("{0}", rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype);
                    // If the output dataset was written after the start time, the run counts as
                    // finished even though abort was chosen, and the normal completion steps run
                    // here.
                    if (File.Exists(path) && File.GetLastWriteTime(path) > DateTime.Parse(Submit_time.Text))
                    {
                        textBox1.AppendText("\r\n" + " お知らせ: 実行が終了しました! " + "\r\n");
                        MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        status.Visible = true;
                        status.Text = "実行が終了しました";

                        if (outscore.Text != "")
                        {
                            string outpath = rootfolder + "\\data\\" + outscore.Text;
                            string inpath = rootfolder + "\\data\\" + data.Text;
                            path = outpath + "\\" + outscore.Text + Properties.Settings.Default.datatype;
                            DateTime newfiletime;
                            if (File.Exists(path))
                            {
                                newfiletime = File.GetLastWriteTime(path);
                            }
                            else
                            {
                                newfiletime = DateTime.Parse(Update0.Text);
                            }
                            if (newfiletime > DateTime.Parse(Submit_time.Text))
                            {
                                // memo.txt records the macro call. disp_code always contains
                                // %dmt_treescore, so the text from the first % onward, with line
                                // breaks removed, becomes for example [TREESCORE]
                                // %dmt_treescore(data=data.D1,model=model.M1,outscore=outscore._treescore,pred=_CONF,...).
                                int k = disp_code.Text.IndexOf('%');
                                int l = disp_code.Text.Length - k;
                                string selectedcode = "[TREESCORE] " + disp_code.Text.Substring(k, l);
                                selectedcode = selectedcode.ToString().Replace("\r\n", "");

                                StreamWriter writer = new StreamWriter(outpath + "\\memo.txt");
                                writer.WriteLine(selectedcode);
                                writer.Close();

                                // datetime.txt stores the output file's write time to the minute,
                                // in yyyy/MM/dd HH:mm form.
                                StreamWriter writer2 = new StreamWriter(outpath + "\\datetime.txt");
                                writer2.WriteLine(newfiletime.ToString("yyyy/MM/dd HH:mm"));
                                writer2.Close();

                                // A second batch run writes the output folder's varlist.txt. proc
                                // contents lists the variables sorted by position, and each is put
                                // as varnum name type label, with type N for numeric and C
                                // otherwise: the layout the name checks and pickers split on
                                // spaces.
                                string vlist = outpath + "\\varlist.txt";
                                string datalib = "options nofmterr;\r\n" + "libname data \"" + outpath + "\";\r\n";
                                string varlist = "libname library (data);\r\n" +
                                                 "proc contents data=data." + outscore.Text + " noprint out=_contents(keep=name type label varnum);run;proc sort data=_contents;by varnum;run;\r\n";
                                string varlist2 = "data _null_;set _contents;if type=1 then type2='N';else type2='C';file '" + vlist + "';put varnum name type2 label;run;\r\n";
                                string code = datalib + varlist + varlist2;

                                string windir = Environment.GetEnvironmentVariable("windir");
                                StreamWriter writer3 = new StreamWriter(pgm_sas.Text);
                                writer3.WriteLine(code);
                                writer3.Close();

                                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                                psi.FileName = submit_bat.Text;
                                psi.CreateNoWindow = true;
                                psi.UseShellExecute = false;
                                // WaitForExit blocks the form until this short run ends; its
                                // output is not redirected, so nothing reaches the log box.
                                System.Diagnostics.Process.Start(psi).WaitForExit();

                                // incpgm.log and incpgm.lst are relative paths, so they are looked
                                // up in the process's current directory.
                                FileInfo f3 = new FileInfo("incpgm.log");
                                if (f3.Exists)
                                {
                                    f3.Delete();
                                }
                                FileInfo f4 = new FileInfo("incpgm.lst");
                                if (f4.Exists)
                                {
                                    f4.Delete();
                                }
                                // Copying formats.wpccat from the input folder makes the input's
                                // stored value formats available beside the output dataset; true
                                // overwrites an older copy.
                                if (File.Exists(rootfolder + "\\data\\" + data.Text + "\\formats.wpccat"))
                                {
                                    File.Copy(rootfolder + "\\data\\" + data.Text + "\\formats.wpccat", outpath + "\\formats.wpccat", true);
                                }

                                MessageBox.Show("予測値付与データセット " + outscore.Text + " を ディレクトリ " + outpath + " に保存しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                html.Visible = true;
                            }
                            else
                            {
                                // No fresh output file means the run failed. The output folder is
                                // deleted with its contents when present, and a failed delete only
                                // produces a message asking for manual removal.
                                MessageBox.Show("予測値付与データセット " + outscore.Text + " を ディレクトリ " + outpath + " に作成できませんでした", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                try
                                {
                                    if (Directory.Exists(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text))
                                    {
                                        Directory.Delete(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text, true);
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("ディレクトリ " + Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text + " を 削除できませんでした. 手動で削除してください.", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Stopped before any output was written. The output folder is deleted only
                        // if this run created it, as recorded in outscore_existed.
                        textBox1.AppendText("\r\n" + " お知らせ: ユーザーリクエストにより実行を中断しました! " + "\r\n");
                        MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        try
                        {
                            if (!outscore_existed && Directory.Exists(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text))
                            {
                                Directory.Delete(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text, true);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("ディレクトリ " + Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text + " を 削除できませんでした. 手動で削除してください.", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        status.Visible = true;
                        status.Text = "実行を中断しました";
                        html.Visible = false;
                    }
                    // Restoring the 実行 caption returns the button to run mode; the timer cannot
                    // flip it back because chk is already 1.
                    submit.Text = "実行";
                    submit.Visible = true;
                    cancel.Visible = true;

                    FileInfo f = new FileInfo("incpgm.log");
                    if (f.Exists)
                    {
                        f.Delete();
                    }
                    FileInfo f2 = new FileInfo("incpgm.lst");
                    if (f2.Exists)
                    {
                        f2.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Appends one line of batch output to the log box and scrolls to it. The final callback at
        /// end of stream carries null Data, which concatenates as an empty line.
        /// </summary>
        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            textBox1.Text = textBox1.Text + e.Data + "\r\n";
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.Focus();
            textBox1.ScrollToCaret();
        }

        /// <summary>
        /// Runs on a thread-pool thread. Invoke blocks it until event_DataReceived has run on the
        /// form's thread, so lines are appended in the order received.
        /// </summary>
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            this.Invoke(myEvent, sender, e);
        }

        /// <summary>
        /// Holds the delegate that process_DataReceived invokes; submit_Click assigns
        /// event_DataReceived to it before each run.
        /// </summary>
        public event MyEventHandler myEvent;

        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);

        /// <summary>
        /// Raised on the form's thread when submit.bat ends, both after normal completion and after
        /// a kill. It disposes the abort dialog if it was opened and removes the incpgm files. Only
        /// when result is still N does it report completion and, for a new output dataset, write
        /// memo.txt, datetime.txt and varlist.txt and copy the format catalog. hissu_chk runs in
        /// every case.
        /// </summary>
        private void Process_Exited(object sender, EventArgs e)
        {
            if (chuudan.Text == "Y")
            {
                treescore_data_chudan.Instance.Dispose();
            }

            FileInfo f = new FileInfo("incpgm.log");
            if (f.Exists)
            {
                f.Delete();
            }
            FileInfo f2 = new FileInfo("incpgm.lst");
            if (f2.Exists)
            {
                f2.Delete();
            }

            string rootfolder = Properties.Settings.Default.rootfolder;

            // result N means no abort was confirmed. After a confirmed abort, submit_Click has
            // already reported the outcome, so this block is skipped.
            if (result.Text == "N")
            {
                submit.Visible = false;
                MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                status.Text = "実行が終了しました";
                cancel.Visible = true;

                if (outscore.Text != "")
                {
                    string outpath = rootfolder + "\\data\\" + outscore.Text;
                    string inpath = rootfolder + "\\data\\" + data.Text;
                    string path = outpath + "\\" + outscore.Text + Properties.Settings.Default.datatype;
                    DateTime newfiletime;
                    if (File.Exists(path))
                    {
                        newfiletime = File.GetLastWriteTime(path);
                    }
                    else
                    {
                        newfiletime = DateTime.Parse(Update0.Text);
                    }
                    // The same rule as the abort path decides success: an output file that is
                    // missing or not newer than the start time counts as failure.
                    if (newfiletime > DateTime.Parse(Submit_time.Text))
                    {
                        int k = disp_code.Text.IndexOf('%');
                        int l = disp_code.Text.Length - k;
                        string selectedcode = "[TREESCORE] " + disp_code.Text.Substring(k, l);
                        selectedcode = selectedcode.ToString().Replace("\r\n", "");

                        StreamWriter writer = new StreamWriter(outpath + "\\memo.txt");
                        writer.WriteLine(selectedcode);
                        writer.Close();

                        StreamWriter writer2 = new StreamWriter(outpath + "\\datetime.txt");
                        writer2.WriteLine(newfiletime.ToString("yyyy/MM/dd HH:mm"));
                        writer2.Close();

                        string vlist = outpath + "\\varlist.txt";
                        string datalib = "options nofmterr;\r\n" + "libname data \"" + outpath + "\";\r\n";
                        string varlist = "libname library (data);\r\n" +
                                         "proc contents data=data." + outscore.Text + " noprint out=_contents(keep=name type label varnum);run;proc sort data=_contents;by varnum;run;\r\n";
                        string varlist2 = "data _null_;set _contents;if type=1 then type2='N';else type2='C';file '" + vlist + "';put varnum name type2 label;run;\r\n";
                        string code = datalib + varlist + varlist2;

                        string windir = Environment.GetEnvironmentVariable("windir");
                        StreamWriter writer3 = new StreamWriter(pgm_sas.Text);
                        writer3.WriteLine(code);
                        writer3.Close();

                        System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                        psi.FileName = submit_bat.Text;
                        psi.CreateNoWindow = true;
                        psi.UseShellExecute = false;
                        System.Diagnostics.Process.Start(psi).WaitForExit();

                        FileInfo f3 = new FileInfo("incpgm.log");
                        if (f3.Exists)
                        {
                            f3.Delete();
                        }
                        FileInfo f4 = new FileInfo("incpgm.lst");
                        if (f4.Exists)
                        {
                            f4.Delete();
                        }
                        if (File.Exists(rootfolder + "\\data\\" + data.Text + "\\formats.wpccat"))
                        {
                            File.Copy(rootfolder + "\\data\\" + data.Text + "\\formats.wpccat", outpath + "\\formats.wpccat", true);
                        }

                        MessageBox.Show("予測値付与データセット " + outscore.Text + " を ディレクトリ " + outpath + " に保存しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        html.Visible = true;
                    }
                    else
                    {
                        MessageBox.Show("予測値付与データセット " + outscore.Text + " を ディレクトリ " + outpath + " に作成できませんでした", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        try
                        {
                            // Here too the folder is removed only when outscore_existed shows this
                            // run created it, so an earlier output folder survives a failed rerun.
                            if (!outscore_existed && Directory.Exists(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text))
                            {
                                Directory.Delete(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text, true);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("ディレクトリ " + Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text + " を 削除できませんでした. 手動で削除してください.", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }
                // chk 1 stops a still-pending first tick from switching the caption to 中断 after
                // the run has already ended.
                chk.Text = "1";
                submit.Text = "実行";
                submit.Visible = true;
            }
            hissu_chk();
        }

        /// <summary>
        /// A new input dataset makes the filter invalid, so the variable and value are cleared and
        /// the comparison reset to =. Clearing the variable also fires data_where_var_TextChanged.
        /// </summary>
        private void data_TextChanged(object sender, EventArgs e)
        {
            data_btn.Text = "...";
            varlistBox.Visible = false;

            data_where_var.Text = "";
            data_where_var_btn.Text = "...";
            data_where_hikaku_combo.Text = "=";
            data_where_value.Text = "";
            data_where_value_btn.Text = "...";
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Passes outscore to sas_tools.Sasname_chk, closes any open picker, and ties pred to
        /// outscore: clearing outscore clears and hides pred. A name equal to the input name gets
        /// an error line; an existing output dataset gets an overwrite notice.
        /// </summary>
        private void outscore_TextChanged(object sender, EventArgs e)
        {
            sas_tools clz = new sas_tools();
            clz.Sasname_chk(outscore);

            model_btn.Text = "...";
            data_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;

            if (outscore.Text == "")
            {
                pred.Text = "";
                pred.Visible = false;
            }
            else
            {
                pred.Visible = true;
            }

            if (outscore.Text != "" && outscore.Text.ToUpper() == data.Text.ToUpper())
            {
                textBox1.AppendText("\r\n" + " エラー: outscore=" + outscore.Text + " 指定したデータセットは入力データセットと同じ名前です。" + "\r\n" + " 別の名前に変更してください!" + "\r\n");
            }
            else if (File.Exists(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype) == true)
            {
                textBox1.AppendText("\r\n" + " 注意: outscore=" + outscore.Text + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
            }

            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Trimming reassigns Text, which fires this handler once more when spaces were removed.
        /// kizon is read after hissu_chk, so it holds the result of the last varlist lookup
        /// hissu_chk made; that is the pred lookup unless the control checks ran afterwards.
        /// </summary>
        private void pred_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
            pred.Text = pred.Text.Trim();

            sas_tools clz = new sas_tools();
            clz.Sasname_chk(pred);

            generate_code();
            hissu_chk();

            if (kizon.Text == "1")
            {
                textBox1.AppendText("\r\n" + " エラー: 指定した予測変数名 pred=" + pred.Text + " は 入力データセット data=" + data.Text + " に存在します。" + "\r\n" + " 別の名前に変更してください! " + "\r\n");
            }
        }

        /// <summary>
        /// The chooser form exchanges the name through the selected_item1 setting: the current
        /// model is written there before it opens and read back after it closes. Assigning
        /// model.Text fires model_TextChanged only when the name actually changed.
        /// </summary>
        private void model_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            Properties.Settings.Default.selected_item1 = model.Text;
            loadmodel form2 = new loadmodel(' ');
            form2.ShowDialog();
            form2.Dispose();
            model.Text = Properties.Settings.Default.selected_item1;

            if (File.Exists(rootfolder + "\\html\\treescore\\obrazo_outscore.html") == true)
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
        /// Same exchange through selected_item1 for the input data. A changed name fires
        /// data_TextChanged, which clears the filter. Afterwards the input's varlist.txt is
        /// reloaded into varlistBox2, and the pred and outscore notices are rewritten for the new
        /// data.
        /// </summary>
        private void data_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            Properties.Settings.Default.selected_item1 = data.Text;
            loaddata form3 = new loaddata(' ');
            form3.ShowDialog();
            form3.Dispose();
            data.Text = Properties.Settings.Default.selected_item1;

            if (File.Exists(rootfolder + "\\html\\treescore\\obrazo_outscore.html") == true)
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            cancel.Visible = true;
            hissu_chk();

            if (data.Text != "")
            {
                string varlistfile = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";
                if (File.Exists(varlistfile) == true)
                {
                    varlistBox2.Visible = false;
                    string varinfo = "";
                    ArrayList varlist = new ArrayList();
                    ArrayList varlist2 = new ArrayList();
                    varlistBox2.Items.Clear();
                    try
                    {
                        using (FileStream fs = new System.IO.FileStream(varlistfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            using (StreamReader reader = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                            {
                                while ((varinfo = reader.ReadLine()) != null)
                                {
                                    varlist.Add(varinfo);
                                }
                            }
                            for (int i = 0; i < varlist.Count; i++)
                            {
                                varlistBox2.Items.Add(varlist[i]);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            Int32 dup;
            dup = 0;

            string varinfo1;

            // As in the constructor, each whole varlist.txt line is compared exactly with pred,
            // and a match colors pred light blue.
            if (data.Text != "" && pred.Text != "")
            {
                for (int i = 0; i < varlistBox2.Items.Count; i++)
                {
                    varinfo1 = varlistBox2.Items[i].ToString();
                    if (pred.Text == varinfo1)
                    {
                        dup = 1;
                    }
                }
            }
            if (dup > 0)
            {
                pred.BackColor = Color.LightBlue;
            }
            else
            {
                pred.BackColor = Color.White;
            }

            while (dup > 0)
            {
                textBox1.AppendText("\r\n" + " 注意: pred=" + pred.Text + " 指定した変数は入力データセットに存在します。実行するとこの変数は予測変数値に上書きされて出力データセットに出力されます! " + "\r\n");
                break;
            }
            // Here an output name equal to the input name gets a warning line saying the input's
            // variables are kept; hissu_chk, already run above, has hidden submit for that case.
            if (outscore.Text != "")
            {
                if (outscore.Text.ToUpper() == data.Text.ToUpper())
                {
                    textBox1.AppendText("\r\n" + " 警告: outscore=" + outscore.Text + " 指定したデータセットは入力データセットと同じ名前です。" + "\r\n" + " 実行すると上書きされます! (ただし入力データセットの全変数は残ります) " + "\r\n");
                }
                else if (File.Exists(rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype) == true)
                {
                    textBox1.AppendText("\r\n" + " 注意: outscore=" + outscore.Text + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
                }
            }
            reset_allparm_btn.Visible = true;
        }

        /// <summary>
        /// All four radio handlers share this logic: reset the picker captions, close the picker,
        /// and set unmatch from whichever radio is checked. The radios share panel2, so a switch
        /// raises CheckedChanged on the old and the new radio. Both calls reach the same value, and
        /// unmatch_TextChanged regenerates the code when it changes.
        /// </summary>
        private void radio_unmatch_missing_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;

            if (radio_unmatch_missing.Checked == true)
            {
                unmatch.Text = "MISSING";
            }
            if (radio_unmatch_freq.Checked == true)
            {
                unmatch.Text = "FREQ";
            }
            if (radio_unmatch_high.Checked == true)
            {
                unmatch.Text = "HIGH";
            }
            if (radio_unmatch_low.Checked == true)
            {
                unmatch.Text = "LOW";
            }
        }

        private void radio_unmatch_freq_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;

            if (radio_unmatch_missing.Checked == true)
            {
                unmatch.Text = "MISSING";
            }
            if (radio_unmatch_freq.Checked == true)
            {
                unmatch.Text = "FREQ";
            }
            if (radio_unmatch_high.Checked == true)
            {
                unmatch.Text = "HIGH";
            }
            if (radio_unmatch_low.Checked == true)
            {
                unmatch.Text = "LOW";
            }
        }

        private void radio_unmatch_low_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;

            if (radio_unmatch_missing.Checked == true)
            {
                unmatch.Text = "MISSING";
            }
            if (radio_unmatch_freq.Checked == true)
            {
                unmatch.Text = "FREQ";
            }
            if (radio_unmatch_high.Checked == true)
            {
                unmatch.Text = "HIGH";
            }
            if (radio_unmatch_low.Checked == true)
            {
                unmatch.Text = "LOW";
            }
        }

        private void radio_unmatch_high_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;

            if (radio_unmatch_missing.Checked == true)
            {
                unmatch.Text = "MISSING";
            }
            if (radio_unmatch_freq.Checked == true)
            {
                unmatch.Text = "FREQ";
            }
            if (radio_unmatch_high.Checked == true)
            {
                unmatch.Text = "HIGH";
            }
            if (radio_unmatch_low.Checked == true)
            {
                unmatch.Text = "LOW";
            }
        }

        /// <summary>
        /// Acts as a back step. With a picker list open it closes the list, resets the picker
        /// captions to ... and lets hissu_chk show the buttons again; otherwise it closes the form.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            if (varlistBox.Visible == true)
            {
                model_btn.Text = "...";
                data_btn.Text = "...";
                data_where_var_btn.Text = "...";
                data_where_value_btn.Text = "...";
                sort_btn.Visible = false;
                varlistBox.Visible = false;
                hissu_chk();
                return;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// The hidden unmatch box is what generate_code reads, so each change made by the radio
        /// handlers regenerates the code and button state.
        /// </summary>
        private void unmatch_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        private void language_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Shows the scored output as an HTML page in three steps. A batch proc print of up to 500
        /// rows writes obrazo_outscore.html under rootfolder\html. A second batch data step copies
        /// it into html\treescore, adding a Shift_JIS meta line. A Browse form then displays the
        /// copy. Nothing runs unless outscore names an existing dataset and the user confirms.
        /// </summary>
        private void html_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            string outscorepath;
            if (outscore.Text != "")
            {
                outscorepath = rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype;
            }
            else
            {
                outscorepath = "";
            }

            DialogResult result2;
            if (outscore.Text != "" && File.Exists(outscorepath))
            {
                result2 = MessageBox.Show("スコア付与結果(最大500)を表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result2 == DialogResult.Yes)
                {
                    string datalib = "libname data \"" + rootfolder + "\\data\\" + outscore.Text + "\";\r\n" +
                                    "options nofmterr;\r\n";

                    string sascode1 = "libname mstore1 \"" + Path.GetDirectoryName(lblSASMACR.Text) + "\";\r\n" +
                                      "options mstored sasmstore=mstore1;\r\n";

                    string sentence1 = "goptions device=gif cback=white;\r\n";
                    string sentence2 = "options nofmterr;\r\n";
                    string sentence3 = "ods html body=\"obrazo_outscore.html\" path=\"" + rootfolder + "\\html\"" + ";";
                    string sentence4;
                    // libname library (data) lets the print step find the format catalog in the
                    // output folder, so values print through their formats. The label option
                    // prints variable labels as column headers.
                    if (Properties.Settings.Default.vallabel_chk == true)
                    {
                        sentence4 = "\r\nlibname library (data);\r\n";
                    }
                    else
                    {
                        sentence4 = "" + "\r\n";
                    }
                    string sentence5;
                    if (Properties.Settings.Default.varlabel_chk == true)
                    {
                        sentence5 = "proc print data=" + "data" + "." + outscore.Text + "(obs=500) label;run;" + "\r\n";
                    }
                    else
                    {
                        sentence5 = "proc print data=" + "data" + "." + outscore.Text + "(obs=500);run;" + "\r\n";
                    }
                    string select_code = datalib + sascode1 + sentence1 + sentence2 + sentence3 + sentence4 + sentence5;
                    string windir = Environment.GetEnvironmentVariable("windir2");
                    StreamWriter writer = new StreamWriter(@pgm_sas.Text);
                    writer.WriteLine(select_code);
                    writer.Close();

                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                    psi.FileName = submit_bat.Text;
                    psi.CreateNoWindow = true;
                    psi.UseShellExecute = false;
                    System.Diagnostics.Process.Start(psi).WaitForExit();

                    // The copy step writes every input line unchanged and, before each line
                    // containing charset=, adds a META line declaring Shift_JIS. For a page with
                    // one such line, the copy is one line longer.
                    string sentence00 = "data _null_;" + "\r\n";
                    string sentence2_1 = "infile \"" + rootfolder + "\\html\\obrazo_outscore.html\" missover lrecl=32000;" + "\r\n";
                    string sentence2_2 = "file \"" + rootfolder + "\\html\\treescore\\obrazo_outscore.html\" lrecl=32000;" + "\r\n";
                    string sentence2_3_1 = "input;" + "\r\n";
                    string sentence2_3_2 = "if index(_infile_,'charset=')>0 then do;" + "\r\n";
                    string sentence2_3_3 = "addline='<META http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\">';" + "\r\n";
                    string sentence2_3_4 = "put addline;" + "\r\n";
                    string sentence2_3_5 = "end;" + "\r\n";
                    string sentence2_3_6 = "put _infile_;" + "\r\n";
                    string sentence2_3_7 = "run;";


                    string select_code2 = sentence00 + sentence2_1 + sentence2_2 + sentence2_3_1 + sentence2_3_2 + sentence2_3_3 + sentence2_3_4 + sentence2_3_5 + sentence2_3_6 + sentence2_3_7;
                    string windir2 = Environment.GetEnvironmentVariable("windir3");
                    StreamWriter writer2 = new StreamWriter(@pgm_sas.Text);
                    writer2.WriteLine(select_code2);
                    writer2.Close();

                    System.Diagnostics.ProcessStartInfo psi2 = new System.Diagnostics.ProcessStartInfo();
                    psi2.FileName = submit_bat.Text;
                    psi2.CreateNoWindow = true;
                    psi2.UseShellExecute = false;
                    System.Diagnostics.Process.Start(psi2).WaitForExit();

                    string sfdp = rootfolder + "\\html\\treescore\\obrazo_outscore.html";
                    Browse form6 = new Browse("表示", sfdp) as Browse;
                    // disp_modal Y opens the page modeless and owned by the active form, so
                    // several pages can stay open; otherwise it is shown modally and disposed when
                    // closed.
                    if (Properties.Settings.Default.disp_modal == "Y")
                    {
                        form6.Owner = Form.ActiveForm;
                        form6.Show();
                    }
                    else
                    {
                        form6.ShowDialog();
                        form6.Dispose();
                    }

                    // The intermediate page in rootfolder\html is removed. Its read-only attribute
                    // is cleared first because FileInfo.Delete refuses a read-only file.
                    FileInfo fr = new FileInfo(rootfolder + "\\html\\obrazo_outscore.html");
                    if (fr.Exists)
                    {
                        if ((fr.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            fr.Attributes = FileAttributes.Normal;
                        }
                        fr.Delete();
                    }
                    FileInfo f = new FileInfo("incpgm.log");
                    if (f.Exists)
                    {
                        f.Delete();
                    }
                    FileInfo f2 = new FileInfo("incpgm.lst");
                    if (f2.Exists)
                    {
                        f2.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Clearing model fires model_TextChanged when a model was set, which already resets data,
        /// outscore, pred and the where fields, and clearing data fires data_TextChanged. The
        /// explicit assignments leave the same defaults, and predtype and controlchk keep their
        /// last values.
        /// </summary>
        private void reset_allparm_btn_Click(object sender, EventArgs e)
        {
            model.Text = "";
            data.Text = "";
            outscore.Text = "_treescore";
            pred.Text = "";
            data_pred.Text = "";
            control_pred.Text = "";
            unmatch.Text = "MISSING";
            libdir.Text = "";
            fext.Text = "";
            textBox1.Text = "";

            data_where_var.Text = "";
            data_where_var_btn.Text = "...";
            data_where_hikaku_combo.Text = "=";
            data_where_value.Text = "";
            data_where_value_btn.Text = "...";

            string rootfolder = Properties.Settings.Default.rootfolder;

            if (unmatch.Text.ToUpper() == "MISSING")
            {
                radio_unmatch_missing.Checked = true;
            }
            if (unmatch.Text.ToUpper() == "FREQ")
            {
                radio_unmatch_freq.Checked = true;
            }
            if (unmatch.Text.ToUpper() == "LOW")
            {
                radio_unmatch_low.Checked = true;
            }
            if (unmatch.Text.ToUpper() == "HIGH")
            {
                radio_unmatch_high.Checked = true;
            }
            hissu_chk();
        }

        /// <summary>
        /// varlistBox1 holds the picker lines in file order and varlistBox2 the same lines sorted
        /// by name, each ending in [クリア]. The button copies one of them into varlistBox item by
        /// item and flips its caption. With caption ABC順に並べ替え, the name-sorted list is shown and
        /// the caption becomes 定義順に並べ替え.
        /// </summary>
        private void sort_btn_Click(object sender, EventArgs e)
        {
            if (sort_btn.Text == "ABC順に並べ替え")
            {
                for (int i = 0; i < varlistBox.Items.Count; i++)
                {
                    varlistBox.Items[i] = varlistBox2.Items[i];
                }
                sort_btn.Text = "定義順に並べ替え";
                return;
            }
            for (int i = 0; i < varlistBox.Items.Count; i++)
            {
                varlistBox.Items[i] = varlistBox1.Items[i];
            }
            sort_btn.Text = "ABC順に並べ替え";
        }

        /// <summary>
        /// Hands the model folder and name to sas_tools.Sasdisp with N as the third argument; the
        /// two dataset buttons pass Y and ask first, quoting the disp_obs row limit.
        /// </summary>
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            sas_tools clz = new sas_tools();
            clz.Sasdisp("treemodel\\" + model.Text, "" + model.Text + "", "N");
        }
        private void sasdisp_btn2_Click(object sender, EventArgs e)
        {
            DialogResult result2;
            // disp_obs MAX selects the all-rows wording; any other value is quoted as the number
            // of leading rows.
            if (disp_obs.Text == "MAX")
            {
                result2 = MessageBox.Show("コンテンツ情報と全件のデータセットを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                result2 = MessageBox.Show("コンテンツ情報と最初の " + disp_obs.Text + " 件のデータセットを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (result2 == DialogResult.Yes)
            {
                sas_tools clz = new sas_tools();
                clz.Sasdisp("data\\" + data.Text, "" + data.Text + "", "Y");
            }
        }

        private void sasdisp_btn3_Click(object sender, EventArgs e)
        {
            DialogResult result2;
            if (disp_obs.Text == "MAX")
            {
                result2 = MessageBox.Show("コンテンツ情報と全件のデータセットを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                result2 = MessageBox.Show("コンテンツ情報と最初の " + disp_obs.Text + " 件のデータセットを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (result2 == DialogResult.Yes)
            {
                sas_tools clz = new sas_tools();
                clz.Sasdisp("data\\" + outscore.Text, "" + outscore.Text + "", "Y");
            }
        }

        /// <summary>
        /// Each tick checks chk. Only a tick that finds 0 switches the caption to 中断 and shows the
        /// button, and it sets chk to 1 so later ticks do nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            while (chk.Text == "0")
            {
                submit.Text = "中断";
                chk.Text = "1";
                submit.Visible = true;
                break;
            }
        }

        /// <summary>
        /// Choosing another model resets every dependent input to its default. For a non-empty
        /// model it derives predtype from ytype.txt and target.txt and controlchk from control.txt
        /// in the model folder. For an empty model both keep their previous values.
        /// </summary>
        private void model_TextChanged(object sender, EventArgs e)
        {
            data.Text = "";
            outscore.Text = "_treescore";
            pred.Text = "";
            data_pred.Text = "";
            control_pred.Text = "";
            unmatch.Text = "MISSING";
            textBox1.Text = "";

            data_where_var.Text = "";
            data_where_var_btn.Text = "...";
            data_where_hikaku_combo.Text = "=";
            data_where_value.Text = "";
            data_where_value_btn.Text = "...";

            if (unmatch.Text.ToUpper() == "MISSING")
            {
                radio_unmatch_missing.Checked = true;
            }
            if (unmatch.Text.ToUpper() == "FREQ")
            {
                radio_unmatch_freq.Checked = true;
            }
            if (unmatch.Text.ToUpper() == "LOW")
            {
                radio_unmatch_low.Checked = true;
            }
            if (unmatch.Text.ToUpper() == "HIGH")
            {
                radio_unmatch_high.Checked = true;
            }
            if (model.Text != "")
            {
                string rootfolder = Properties.Settings.Default.rootfolder;
                var contents = rootfolder + "\\treemodel\\" + model.Text + "\\ytype.txt";
                if (File.Exists(contents) == true)
                {
                    StreamReader sr = new StreamReader(contents, System.Text.Encoding.GetEncoding("shift_jis"));
                    string textline1 = sr.ReadToEnd();
                    sr.Close();
                    // ytype.txt containing exactly N followed by a line break gives _MEAN. Any
                    // other content, including N without the break, gives _CONF. A missing file
                    // leaves predtype unchanged.
                    if (textline1 == "N" + Environment.NewLine)
                    {
                        predtype.Text = "_MEAN";
                    }
                    else
                    {
                        predtype.Text = "_CONF";
                    }
                }
                // For _MEAN, a target.txt holding anything other than a lone line break switches
                // predtype to _CONF; a missing file or a blank line keeps _MEAN.
                if (predtype.Text == "_MEAN")
                {
                    var contents2 = rootfolder + "\\treemodel\\" + model.Text + "\\target.txt";
                    if (File.Exists(contents2) == true)
                    {
                        StreamReader sr = new StreamReader(contents2, System.Text.Encoding.GetEncoding("shift_jis"));
                        string textline1 = sr.ReadToEnd();
                        sr.Close();
                        if (textline1 != Environment.NewLine)
                        {
                            predtype.Text = "_CONF";
                        }
                    }
                }
                // The presence of control.txt alone decides controlchk, which selects the Y branch
                // in hissu_chk with its data_pred and control_pred fields.
                var control = rootfolder + "\\treemodel\\" + model.Text + "\\control.txt";
                if (File.Exists(control) == true)
                {
                    controlchk.Text = "Y";
                }
                else
                {
                    controlchk.Text = "N";
                }
            }
            hissu_chk();
            generate_code();
        }

        /// <summary>
        /// The saved row limit is what the two dataset display buttons quote in their confirmation
        /// and what the constructor reselects next time.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            disp_obs.Text = comboBox1.SelectedItem.ToString();

            Properties.Settings.Default.disp_obs = disp_obs.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// This flag and vallabel_chk are read from settings by html_Click, so saving immediately
        /// affects the next result page.
        /// </summary>
        private void varlabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (varlabel_chk.Checked == true)
            {
                Properties.Settings.Default.varlabel_chk = true;
            }
            else
            {
                Properties.Settings.Default.varlabel_chk = false;
            }

            Properties.Settings.Default.Save();
        }

        private void vallabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (vallabel_chk.Checked == true)
            {
                Properties.Settings.Default.vallabel_chk = true;
            }
            else
            {
                Properties.Settings.Default.vallabel_chk = false;
            }

            Properties.Settings.Default.Save();
        }

        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            if (disp_modal.Checked == true)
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
        /// A new filter variable invalidates the chosen value, so the value is cleared before
        /// regenerating.
        /// </summary>
        private void data_where_var_TextChanged(object sender, EventArgs e)
        {
            data_where_value.Text = "";

            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Two-stage picker driven by the button caption. With ... it loads the input's varlist.txt
        /// into the list and switches to セット; with セット it takes the selected line as the filter
        /// variable. Meanwhile otherbtn_invisible leaves only this button usable.
        /// </summary>
        private void data_where_var_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(data_where_var_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

            string rootfolder = Properties.Settings.Default.rootfolder;
            string libdatafile = rootfolder + "\\data_where_var.txt";
            varlistBox.SelectionMode = SelectionMode.One;
            if (data_where_var_btn.Text == "...")
            {
                libdatafile = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";
                varlistBox.Visible = true;
                string varinfo = "";
                ArrayList varlist = new ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                try
                {
                    using (FileStream fs = new System.IO.FileStream(libdatafile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader reader = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((varinfo = reader.ReadLine()) != null)
                            {
                                varlist.Add(varinfo);
                            }
                        }
                        for (int i = 0; i < varlist.Count; i++)
                        {
                            string str1 = varlist[i].ToString();
                            string[] varinfo2 = str1.Split(' ');
                            varlistBox.Items.Add(varlist[i]);
                            varlistBox1.Items.Add(varlist[i]);
                        }
                        // To sort by name, each line is rotated so the name comes first: 3 AGE N
                        // Age becomes AGE 3 N Age. After Array.Sort the same rotation is applied
                        // again, swapping the first two fields back, so 3 AGE N Age lands in
                        // varlistBox2 in name order. A line without a space throws, and the catch
                        // leaves varlistBox2 partly filled.
                        string[] words = new string[varlistBox.Items.Count];
                        if (varlistBox.Items.Count >= 1)
                        {
                            int j;
                            for (j = 0; j < varlistBox.Items.Count; j++)
                            {
                                string str1 = varlistBox1.Items[j].ToString();
                                string[] varinfo2 = str1.Split(' ');
                                words[j] = varinfo2[1];
                                int k;
                                for (k = 0; k < varinfo2.Length; k++)
                                {
                                    if (k != 1)
                                    {
                                        words[j] = words[j] + " " + varinfo2[k];
                                    }
                                }
                            }
                            Array.Sort(words);
                            for (j = 0; j < varlistBox.Items.Count; j++)
                            {
                                string str1 = words[j].ToString();
                                string[] varinfo2 = str1.Split(' ');
                                words[j] = varinfo2[1];
                                int k;
                                for (k = 0; k < varinfo2.Length; k++)
                                {
                                    if (k != 1)
                                    {
                                        words[j] = words[j] + " " + varinfo2[k];
                                    }
                                }
                                varlistBox2.Items.Add(words[j]);
                            }
                        }
                    }
                }
                catch
                {
                }
                // [クリア] is appended to all three lists so the unsorted and sorted copies keep the
                // same length for sort_btn; choosing it clears the filter variable.
                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");

                data_where_var_btn.Text = "セット";
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();
                return;
            }
            if (data_where_var_btn.Text == "セット")
            {
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    int k;
                    string var;
                    string s1;
                    string vartype;
                    var = varlistBox.SelectedItems[i].ToString();
                    if (var == "[クリア]")
                    {
                        data_where_var.Text = "";
                        break;
                    }
                    k = var.IndexOf(" ");
                    s1 = var.Substring(k + 1);
                    k = s1.IndexOf(" ");
                    vartype = s1.Substring(0, k);
                    data_where_var.Text = vartype;
                    data_where_vartype.Text = s1.Substring(k + 1, 1);
                }
                data_where_var_btn.Text = "...";
                varlistBox.Visible = false;
                // otherbtn_invisible hid the result button, so it is shown again only if a result
                // page exists.
                if (File.Exists(rootfolder + "\\html\\treescore\\obrazo_outscore.html") == true)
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

                return;
            }
        }

        /// <summary>
        /// Copies the chosen comparison and regenerates the code without calling hissu_chk, so
        /// submit visibility is updated at the next change that calls it.
        /// </summary>
        private void data_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            data_where_hikaku.Text = data_where_hikaku_combo.Text;
            generate_code();
        }

        private void data_where_value_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Same two-stage picker for the filter value. The first click runs a batch step that
        /// writes the chosen variable's distinct values to data_where_value.txt under rootfolder,
        /// lists them, then deletes the file. With セット the selected value is copied into
        /// data_where_value.
        /// </summary>
        private void data_where_value_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(data_where_value_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

            string rootfolder = Properties.Settings.Default.rootfolder;
            string libdatafile = rootfolder + "\\data_where_value.txt";
            varlistBox.SelectionMode = SelectionMode.One;
            if (data_where_value_btn.Text == "...")
            {
                // datadir is rootfolder\data, set in the constructor. The format statement without
                // a format strips any format, so the raw values are listed, one per line, by the
                // put statement.
                var libname = "libname data \"" + (datadir.Text + "\\" + data.Text) + "\";\r\n";
                var varlist = "libname library (data);\r\n" +
                              "proc freq data=data." + data.Text + "(keep=" + data_where_var.Text + ")" +
                              ";tables " + data_where_var.Text +
                              "/noprint out=_contents(keep=" + data_where_var.Text + ")" +
                              ";format " + data_where_var.Text + ";" +
                              "run;" + "\r\n";
                var varlist2 = "data _null_;set _contents;" +
                    "file '" + libdatafile + "';" +
                    "put " + data_where_var.Text + ";" +
                    "run;";
                var code = libname + varlist + varlist2;

                string windir = Environment.GetEnvironmentVariable("windir");
                StreamWriter writer = new StreamWriter(@pgm_sas.Text);
                writer.WriteLine(code);
                writer.Close();

                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = submit_bat.Text;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                Process.Start(psi).WaitForExit();

                DateTime now;
                now = DateTime.Now;

                DateTime update0;
                update0 = DateTime.Parse("2011/7/1 00:00:00");
                varlistBox.Visible = true;
                string varinfo = "";
                ArrayList varlist3 = new ArrayList();
                ArrayList varlist4 = new ArrayList();
                varlistBox.Items.Clear();
                // The if governs the whole using block, so a missing value file leaves only [クリア]
                // in the list; File.Delete does not throw for a missing file.
                if (System.IO.File.Exists(libdatafile))
                using (FileStream fs = new System.IO.FileStream(libdatafile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader reader = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((varinfo = reader.ReadLine()) != null)
                        {
                            varlist3.Add(varinfo);
                        }
                    }
                    for (int i = 0; i < varlist3.Count; i++)
                    {
                        varlistBox.Items.Add(varlist3[i]);
                    }
                    varlistBox.Refresh();
                }
                varlistBox.Items.Add("[クリア]");

                data_where_value_btn.Text = "セット";
                File.Delete(libdatafile);
                return;
            }
            if (data_where_value_btn.Text == "セット")
            {
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    string varvalue;
                    varvalue = varlistBox.SelectedItems[i].ToString();
                    if (varvalue == "[クリア]")
                    {
                        data_where_value.Text = "";
                        break;
                    }
                    // Numeric variables, type N, take the value as listed. Any other type is
                    // wrapped in double quotes, so M becomes "M" and the filter reads SEX="M".
                    if (data_where_vartype.Text == "N")
                    {
                        data_where_value.Text = varvalue;
                    }
                    else
                    {
                        data_where_value.Text = "\"" + varvalue + "\"";
                    }
                }
                data_where_value_btn.Text = "...";
                varlistBox.Visible = false;
                if (File.Exists(rootfolder + "\\html\\treescore\\obrazo_outscore.html") == true)
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }
                generate_code();
                hissu_chk();

                return;
            }
        }

        /// <summary>
        /// Same handling as pred_TextChanged: trimming fires this handler once more when spaces
        /// were removed, and hissu_chk rechecks the name against the input variables and the other
        /// two prediction names.
        /// </summary>
        private void data_pred_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
            data_pred.Text = data_pred.Text.Trim();

            sas_tools clz = new sas_tools();
            clz.Sasname_chk(data_pred);

            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// control_pred follows the same path; hissu_chk's clash marking compares it with both
        /// data_pred and pred, ignoring case.
        /// </summary>
        private void control_pred_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
            control_pred.Text = control_pred.Text.Trim();

            sas_tools clz = new sas_tools();
            clz.Sasname_chk(control_pred);

            generate_code();
            hissu_chk();
        }
    }
}
