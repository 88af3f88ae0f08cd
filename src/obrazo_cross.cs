/*
 * Builds and shows a SAS program that calls the %dmt_cross macro, using form fields filled from
 * saved application settings, and keeps the form's buttons and fields visible or hidden to match
 * what has been entered. The constructor restores the saved values, blanks them if the saved input
 * data set file is gone, hides most controls, generates the code, then calls hissu_chk to decide
 * what to show. generate_code joins 24 argument fragments into the full program (code) and a
 * shorter copy for display (disp_code and textBox2). hissu_chk shows the submit button only when
 * the required fields are complete. It also clears data or control when their data set files are
 * missing. otherbtn_invisible hides every action button except the one passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace WindowsFormsApplication1
{
    public partial class obrazo_cross : Form
    {
        //宣言
        private static obrazo_cross _crossInstance;

        public event MyEventHandler myEvent;

        public obrazo_cross()
        {
            InitializeComponent();
            // rootfolder is the base for every path this form builds. That covers the data,
            // pgm.sas, submit.bat, html and cross locations.
            string rootfolder = Properties.Settings.Default.rootfolder;
            string exe = Properties.Settings.Default.exefile;
            lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;

            datadir.Text = rootfolder + @"\data";
            pgm_sas.Text = rootfolder + @"\pgm.sas";
            submit_bat.Text = rootfolder + @"\submit.bat";
            htmldir.Text = rootfolder + @"\html";


            {
                // Every field is restored from its own saved setting, so the form reopens with the
                // previous run's parameters.
                data.Text = Properties.Settings.Default.obrazo_cross_data;
                y.Text = Properties.Settings.Default.obrazo_cross_y;
                target.Text = Properties.Settings.Default.obrazo_cross_target;
                x.Text = Properties.Settings.Default.obrazo_cross_x;
                dropx.Text = Properties.Settings.Default.obrazo_cross_dropx;
                outcross.Text = Properties.Settings.Default.obrazo_cross_outcross;
                crosslvl.Text = Properties.Settings.Default.obrazo_cross_crosslvl;
                crossaic.Text = Properties.Settings.Default.obrazo_cross_crossaic;
                lastcatm.Text = Properties.Settings.Default.obrazo_cross_lastcatm;
                maxcatn.Text = Properties.Settings.Default.obrazo_cross_maxcatn;
                nomergen.Text = Properties.Settings.Default.obrazo_cross_nomergen;
                libdir.Text = Properties.Settings.Default.obrazo_cross_libdir;
                fext.Text = Properties.Settings.Default.obrazo_cross_fext;
                lablibdir.Text = Properties.Settings.Default.obrazo_cross_lablibdir;
                labfext.Text = Properties.Settings.Default.obrazo_cross_labfext;
                ytype.Text = Properties.Settings.Default.obrazo_cross_ytype;

                disp_obs.Text = Properties.Settings.Default.disp_obs;
                control.Text = Properties.Settings.Default.obrazo_cross_control;
                data_where_var.Text = Properties.Settings.Default.obrazo_cross_data_where_var;
                data_where_hikaku.Text = Properties.Settings.Default.obrazo_cross_data_where_hikaku;
                data_where_value.Text = Properties.Settings.Default.obrazo_cross_data_where_value;
                control_where_var.Text = Properties.Settings.Default.obrazo_cross_control_where_var;
                control_where_hikaku.Text = Properties.Settings.Default.obrazo_cross_control_where_hikaku;
                control_where_value.Text = Properties.Settings.Default.obrazo_cross_control_where_value;

                // The combo boxes are selected by the restored text values, so each combo shows
                // the value that was stored.
                comboBox1.SelectedItem = disp_obs.Text;
                data_where_hikaku_combo.SelectedItem = data_where_hikaku.Text;
                control_where_hikaku_combo.SelectedItem = control_where_hikaku.Text;

                //チェック状態を復元する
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


            }


            // The saved data set is looked up as rootfolder\data\<name>\<name> plus the datatype
            // setting. For example, data "abc" under rootfolder C:\w checks C:\w\data\abc\abc
            // followed by that extension. If it is missing, every parameter is reset to its
            // default below.
            if (data.Text != "" && File.Exists(rootfolder + @"\data\" + data.Text + @"\" + data.Text + Properties.Settings.Default.datatype) == false)
            {
                {
                    data.Text = "";
                    y.Text = "";
                    target.Text = "";
                    x.Text = "";
                    dropx.Text = "";
                    // These defaults are the same values generate_code treats as "omit the
                    // argument". Those values are crosslvl 1, lastcatm N, maxcatn 1000 and
                    // nomergen STURGES.
                    outcross.Text = "_cross";
                    crosslvl.Text = "1";
                    crossaic.Text = "";
                    lastcatm.Text = "N";
                    maxcatn.Text = "1000";
                    nomergen.Text = "STURGES";
                    libdir.Text = "";
                    fext.Text = "";
                    lablibdir.Text = "";
                    labfext.Text = "";

                    data_where_var.Text = "";
                    data_where_hikaku_combo.Text = "";
                    data_where_value.Text = "";
                }
            }
            // A nomergen value other than STURGES is a custom count, so it is copied into the text
            // box used for entering that count.
            if (nomergen.Text != "STURGES")
            {
                nomergen_txtBox.Text = nomergen.Text;
            }


            code.Text = "";
            disp_code.Text = "";

            varlistBox.Text = "";
            // Most controls start hidden. hissu_chk makes them visible again step by step as the
            // required inputs are filled in.
            varlistBox.Visible = false;
            status.Visible = false;
            submit.Visible = false;
            from_cross_to_tree.Visible = false;
            html.Visible = false;
            // The html button gets a two-line caption because a NewLine is put between the two
            // words.
            html.Text = "前回" + System.Environment.NewLine + "表示";
            lastcatm.Visible = false;
            nomergen.Visible = false;
            textBox1.Text = "";
            sort_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn4.Visible = false;
            sasdisp_btn5.Visible = false;
            sasdisp_btn3.Visible = false;
            data_where_var.Visible = false;
            data_where_var_btn.Visible = false;
            data_where_hikaku_combo.Visible = false;
            data_where_value.Visible = false;
            data_where_value_btn.Visible = false;

            control_where_var.Visible = false;
            control_where_var_btn.Visible = false;
            control_where_hikaku_combo.Visible = false;
            control_where_value.Visible = false;
            control_where_value_btn.Visible = false;

            //CODEを作ります
            generate_code();


            // The radio buttons mirror the restored text values. A crosslvl other than 1 or 2, or
            // a lastcatm other than Y or N, leaves both of the matching radios unchecked.
            if (crosslvl.Text == "1") { radio_crosslvl_1.Checked = true; }
            if (crosslvl.Text == "2") { radio_crosslvl_2.Checked = true; }
            if (lastcatm.Text == "Y") { radio_lastcatm_Y.Checked = true; }
            if (lastcatm.Text == "N") { radio_lastcatm_N.Checked = true; }
            if (nomergen.Text == "STURGES")
            {
                radio_nomergen_STURGES.Checked = true;
                nomergen_txtBox.Visible = false;
            }
            else
            {
                radio_nomergen_CATN.Checked = true;
                nomergen_txtBox.Visible = true;
                nomergen_txtBox.Text = nomergen.Text;
            }

            string html1 = @"html\cross\obrazo_cross.html";
            string html2 = @"html\cross\obrazo_cross2.html";
            // The button for showing the previous result appears when either HTML output file
            // exists under rootfolder\html\cross.
            if (File.Exists(rootfolder + @"\" + html1) || File.Exists(rootfolder + @"\" + html2))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }

            hissu_chk();

            // The names _FMT, _AIC and _AICALL are rejected in any letter case. generate_code
            // always writes cross._fmt, cross._aic and cross._aicall into the same library as the
            // outcross data set.
            if (outcross.Text.ToUpper() == "_FMT" || outcross.Text.ToUpper() == "_AIC" || outcross.Text.ToUpper() == "_AICALL")
            {
                outcross.BackColor = System.Drawing.Color.Red;
                textBox1.AppendText("\r\n" + String.Format(" エラー: outcross={0}", outcross.Text) + " 指定したデータセット名は無効です。変更してください! " + "\r\n");
                sasdisp_btn2.Visible = false;
            }
            else if (outcross.Text == "")
            {
                outcross.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn2.Visible = false;
            }
            else
            {
                // An existing result data set under rootfolder\cross\<outcross> is shown in light
                // blue with a warning that it will be overwritten. In that case the button for
                // viewing it (sasdisp_btn2) is shown.
                if (File.Exists(rootfolder + @"\cross\" + outcross.Text + @"\" + outcross.Text + Properties.Settings.Default.datatype))
                {
                    outcross.BackColor = System.Drawing.Color.LightBlue;
                    textBox1.AppendText("\r\n" + String.Format(" 注意: outcross={0}", outcross.Text) + " 指定した結果データセットは存在します。実行すると上書きされます! " + "\r\n");
                    sasdisp_btn2.Visible = true;
                }
                else
                {
                    outcross.BackColor = System.Drawing.Color.White;
                    sasdisp_btn2.Visible = false;
                }
            }


            data.Focus();

        }

        /// <summary>
        /// Static slot holding one form instance that any caller can store and read. The getter
        /// returns whatever was last set, or null.
        /// </summary>
        public static obrazo_cross crossInstance
        {
            get
            {
                return _crossInstance;
            }
            set
            {
                _crossInstance = value;
            }

        }
        #region generate_code()メソッドを定義
        /// <summary>
        /// Rebuilds both program texts from the current field values. The data and control
        /// libraries point at datadir\&lt;name&gt;, and the cross library points at
        /// rootfolder\cross\&lt;outcross&gt;. The macro's outfmt, outaic and oaicall outputs are
        /// therefore written beside the outcross data set.
        /// </summary>
        internal void generate_code()
        {
            // newpath is the outcross folder, where the two trailing data steps write XSEL.txt and
            // XDEL.txt.
            string newpath = Properties.Settings.Default.rootfolder + @"\cross\" + outcross.Text;    //書き出し先
            code.Text = "";
            disp_code.Text = "";
            string rootfolder = Properties.Settings.Default.rootfolder;
            // Slots 15, 19, 20 and 21 are always empty strings, so they add nothing to either
            // text.
            string[] codestr = new string[24];
            codestr[0] = (@"libname data " + '"' + datadir.Text + @"\" + data.Text + '"' + ";" + "\r\n");
            codestr[0] += (@"libname cross " + '"' + rootfolder + @"\cross\" + outcross.Text + '"' + ";" + "\r\n");
            codestr[0] += (@"options nofmterr;" + "\r\n");
            // The control library is declared only when a control data set is named. The macro
            // call below refers to control.<name> only in that case.
            if (control.Text != "")
            { codestr[0] += (@"libname control " + '"' + datadir.Text + @"\" + control.Text + '"' + ";" + "\r\n"); }
            // The stored compiled macro library is the folder that holds the file named in
            // lblSASMACR. The SAS mstored and sasmstore options make macros compiled there
            // callable.
            codestr[1] = (@"libname mstore1 " + '"' + Path.GetDirectoryName(lblSASMACR.Text) + "\"" + ";" + "\r\noptions mstored sasmstore=mstore1;\r\n");

            codestr[2] = (@"ods listing;" + "\r\n");

            // The library libref is bound to the data library, so formats stored with the input
            // data can be found by SAS.
            codestr[3] = (@"libname library (data);" + "\r\n");
            // Six cases cover the data and control WHERE filters. A control WHERE is used only
            // when control is set. Each WHERE joins variable, comparison and value with no spaces.
            // For example, data d1, var age, comparison ">" and value 20 give
            // data=data.d1(where=(age>20)).
            if (control.Text == "" && data_where_var.Text == "")
            {
                codestr[3] += String.Format("%dmt_cross(data=data.{0},labeldat=data.{0}", data.Text);
            }
            else if (control.Text == "" && data_where_var.Text != "")
            {
                codestr[3] += String.Format("%dmt_cross(data=data.{0}(where=({1}{2}{3})),labeldat=data.{0}", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text);
            }
            else if (control.Text != "" && data_where_var.Text == "" && control_where_var.Text == "")
            {
                codestr[3] += String.Format("%dmt_cross(data=data.{0},control=control.{1},labeldat=data.{0}", data.Text, control.Text);
            }
            else if (control.Text != "" && data_where_var.Text == "" && control_where_var.Text != "")
            {
                codestr[3] += String.Format("%dmt_cross(data=data.{0},control=control.{1}(where=({2}{3}{4})),labeldat=data.{0}", data.Text, control.Text, control_where_var.Text, control_where_hikaku.Text, control_where_value.Text);
            }
            else if (control.Text != "" && data_where_var.Text != "" && control_where_var.Text == "")
            {
                codestr[3] += String.Format("%dmt_cross(data=data.{0}(where=({1}{2}{3})),control=control.{4},labeldat=data.{0}", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text, control.Text);
            }
            else if (control.Text != "" && data_where_var.Text != "" && control_where_var.Text != "")
            {
                codestr[3] += String.Format("%dmt_cross(data=data.{0}(where=({1}{2}{3})),control=control.{4}(where=({5}{6}{7})),labeldat=data.{0}", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text, control.Text, control_where_var.Text, control_where_hikaku.Text, control_where_value.Text);
            }
            // The arguments are appended in fixed slot order, and the macro call's closing
            // parenthesis is added only after the loop. Some slots end in a line break to wrap
            // long calls.
            codestr[4] = String.Format(",y={0}", y.Text);
            codestr[5] = String.Format(",target={0}" + "\r\n", target.Text);
            codestr[6] = String.Format(",x={0}" + "\r\n", x.Text);
            // An empty dropx, or a default value for crosslvl, lastcatm, maxcatn or nomergen,
            // leaves its slot empty. In that case no argument is written for it.
            if (dropx.Text == "") { codestr[7] = ""; } else { codestr[7] = String.Format(",dropx={0}", dropx.Text); }
            codestr[8] = String.Format(",outcross=cross.{0}", outcross.Text);
            codestr[9] = String.Format(",outfmt=cross._fmt");
            codestr[10] = String.Format(",outaic=cross._aic");
            codestr[11] = String.Format(",oaicall=cross._aicall");
            if (crosslvl.Text == "1") { codestr[12] = ""; } else { codestr[12] = String.Format(",crosslvl={0}", crosslvl.Text); }
            if (crossaic.Text == "") { codestr[13] = ""; } else { codestr[13] = String.Format(",crossaic={0}", crossaic.Text); }
            if (lastcatm.Text == "N") { codestr[14] = ""; } else { codestr[14] = String.Format(",lastcatm={0}", lastcatm.Text); }
            codestr[15] = "";
            if (maxcatn.Text == "1000") { codestr[16] = ""; } else { codestr[16] = String.Format(",maxcatn={0}", maxcatn.Text); }
            if (nomergen.Text == "STURGES") { codestr[17] = ""; } else { codestr[17] = String.Format(",nomergen={0}" + "\r\n", nomergen.Text); }
            codestr[18] = String.Format(",print=N");
            codestr[19] = "";
            codestr[20] = "";
            codestr[21] = "";
            // The language argument comes from the application's language setting and not from a
            // field on this form.
            codestr[22] = String.Format(",language={0}" + "\r\n", Properties.Settings.Default.settei_language);
            codestr[23] = String.Format(",outpath={0}" + "\r\n", rootfolder + @"\html");

            // code receives all 24 slots. disp_code receives slot 0 and the non-empty slots 3 to
            // 22. The displayed copy therefore leaves out the macro library lines (1), ods listing
            // (2) and outpath (23).
            for (int i = 0; i <= 23; i++)
            {
                code.Text += codestr[i];
                if (i == 0 || (codestr[i] != "" && i >= 3 && i <= 22)) { disp_code.Text += codestr[i]; }
            }
            // Both texts are closed with the same parenthesis, so the displayed call stays
            // well-formed even though slots were skipped.
            code.Text += ")\r\n";
            disp_code.Text +=  ")\r\n"; 

            // Each data _null_ step reads the _XSEL or _XDEL data set and writes every trimmed
            // value as one line of a text file in the outcross folder. These steps are added to
            // code only, not to disp_code.
            code.Text += ("data _null_;" + "\r\n" + "set _XSEL;" + "\r\n" + String.Format("file \"{0}\";", newpath + @"\XSEL.txt") + "\r\n");
            code.Text += ("a=trim(_XSEL);" + "\r\n" + "put a;" + "\r\n" + "run;" + "\r\n");

            code.Text += ("data _null_;" + "\r\n" + "set _XDEL;" + "\r\n" + String.Format("file \"{0}\";", newpath + @"\XDEL.txt") + "\r\n");
            code.Text += ("a=trim(_XDEL);" + "\r\n" + "put a;" + "\r\n" + "run;" + "\r\n");

            // textBox2 is given the display copy, so changes to the shown code follow every call
            // to generate_code.
            textBox2.Text = disp_code.Text;

        }
        #endregion generate_code()メソッドを定義

        /// <summary>
        /// Reads and writes the Text of the result control.
        /// </summary>
        public string textBoxText
        {
            get { return this.result.Text; }
            set { this.result.Text = value; }
        }

        #region 可否処理メソッドを定義
        //処理可能条件を満たしているかチェックして，実行ボタンを可視化する
        internal void hissu_chk()
        {
            // The checks below run as a chain. Every condition must pass before submit is shown.
            // If any fails, control falls through to the line that hides submit.
            string rootfolder = Properties.Settings.Default.rootfolder;
            if (data.Text != "")
            {
                // A data WHERE filter is acceptable when it is unused, or when its variable,
                // comparison and value are all filled. A half-filled filter blocks submission.
                if (data_where_var.Text == ""
                    || (
                    data_where_var.Text != "" && data_where_hikaku.Text != "" && data_where_value.Text != "")
                    )
                {
                    // A control data set is optional. When it is set, its own WHERE filter follows
                    // the same all-or-nothing rule.
                    if (control.Text == ""
                        || (
                           control.Text != "" && ((control_where_var.Text == "") || (control_where_var.Text != "" && control_where_hikaku.Text != "" && control_where_value.Text != "")))
                        )
                    {
                        // x must differ from dropx. Otherwise the only chosen x would be the one
                        // dropped, and the same case marks both fields yellow further down.
                        if (y.Text != "" && x.Text != "" && x.Text != dropx.Text && outcross.Text != "" && nomergen.Text != "" && maxcatn.Text != "")
                        {
                            // A ytype of C requires a target value and a ytype of N does not. Any
                            // other ytype leaves submit hidden.
                            if ((ytype.Text == "C" && target.Text != "") || ytype.Text == "N")
                            {
                                submit.Visible = true;
                                // Jumping past the next line keeps submit visible once every
                                // condition has passed.
                                goto jump;
                            }
                        }
                    }
                }
            }
            submit.Visible = false;
        jump:;

            // crosslvl takes the checked radio's caption text. Choosing level 1 also hides and
            // clears crossaic, so generate_code then writes no crossaic argument.
            if (radio_crosslvl_1.Checked == true)
            {
                crosslvl.Text = radio_crosslvl_1.Text;
                crossaic.Visible = false;
                crossaic.Text = "";
            }
            if (radio_crosslvl_2.Checked == true)
            {
                crosslvl.Text = radio_crosslvl_2.Text;
                crossaic.Visible = true;
            }

            // With no data set chosen, every field that depends on it is hidden and cleared. This
            // stops stale y, target, x or dropx values from surviving a change of data.
            if (data.Text == "")
            {
                data_btn.Visible = true;
                data.Visible = true;
                data.BackColor = System.Drawing.Color.Yellow;
                y_btn.Visible = false;
                y.Visible = false;
                y.Text = "";
                target_btn.Visible = false;
                target.Visible = false;
                target.Text = "";
                x_btn.Visible = false;
                x.Visible = false;
                x.Text = "";
                dropx_btn.Visible = false;
                dropx.Visible = false;
                dropx.Text = "";
                sasdisp_btn.Visible = false;
                control.Visible = false;
                control_btn.Visible = false;
                label4.Visible = false;
                label5.Visible = false;
                data_where_var.Visible = false;
                data_where_var_btn.Visible = false;
                data_where_hikaku_combo.Visible = false;
                data_where_value.Visible = false;
                data_where_value_btn.Visible = false;
            }
            else
            {
                data_btn.Visible = true;
                data.Visible = true;
                data.BackColor = System.Drawing.Color.White;
                data_where_var.Visible = true;
                data_where_var_btn.Visible = true;

                // When the WHERE variable is empty, its value is cleared as well, so a later
                // complete-filter check cannot see an orphaned value.
                if (data_where_var.Text == "")
                {
                    data_where_value.Text = "";
                    data_where_value.Visible = false;
                    data_where_value_btn.Visible = false;
                }
                else
                {
                    data_where_hikaku_combo.Visible = true;
                    data_where_value.Visible = true;
                    data_where_value_btn.Visible = true;
                    if (data_where_value.Text == "")
                    {
                        data_where_value.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        data_where_value.BackColor = System.Drawing.Color.White;
                    }

                }
                y_btn.Visible = true;
                y.Visible = true;

                x_btn.Visible = true;
                x.Visible = true;
                dropx_btn.Visible = true;
                dropx.Visible = true;
                sasdisp_btn.Visible = true;
                control.Visible = true;
                control_btn.Visible = true;
                label4.Visible = true;

                // target is shown only once y is set. It is marked yellow only for a C-type y,
                // because only that type needs it.
                if (y.Text == "")
                {
                    y.BackColor = System.Drawing.Color.Yellow;
                    target_btn.Visible = false;
                    target.Visible = false;
                    target.Text = "";
                }
                else
                {
                    y.BackColor = System.Drawing.Color.White;
                    target.Visible = true;
                    target_btn.Visible = true;
                    if (ytype.Text == "C" && target.Text == "")
                    {
                        target.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        target.BackColor = System.Drawing.Color.White;
                    }
                }
                // Yellow marks an x that is empty or equal to dropx. dropx is offered only when x
                // is set.
                if (x.Text == "")
                {

                    x.BackColor = System.Drawing.Color.Yellow;
                    dropx.Visible = false;
                    dropx_btn.Visible = false;
                }
                else if (x.Text != "" && x.Text == dropx.Text)
                {
                    x.BackColor = System.Drawing.Color.Yellow;
                    dropx.Visible = true;
                    dropx_btn.Visible = true;
                    dropx.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    x.BackColor = System.Drawing.Color.White;
                    dropx.Visible = true;
                    dropx_btn.Visible = true;
                    dropx.BackColor = System.Drawing.Color.White;
                }

            }


            // Control WHERE fields are shown only while a control data set is named, which matches
            // how generate_code uses them.
            if (control.Text == "")
            {
                sasdisp_btn3.Visible = false;
                control_where_var.Visible = false;
                control_where_var_btn.Visible = false;
                control_where_hikaku_combo.Visible = false;
                control_where_value.Visible = false;
                control_where_value_btn.Visible = false;

                label5.Visible = false;
            }
            else
            {
                sasdisp_btn3.Visible = true;
                label5.Visible = true;

                control_where_var.Visible = true;
                control_where_var_btn.Visible = true;
                label5.Visible = true;

                if (control_where_var.Text == "")
                {
                    control_where_value.Text = "";
                    control_where_value.Visible = false;
                    control_where_value_btn.Visible = false;
                }
                else
                {
                    control_where_hikaku_combo.Visible = true;
                    control_where_value.Visible = true;
                    control_where_value_btn.Visible = true;
                    if (control_where_value.Text == "")
                    {
                        control_where_value.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        control_where_value.BackColor = System.Drawing.Color.White;
                    }
                }
            }



            // Clears data or control when its data set file is not found under rootfolder\data.
            // With an empty name the checked path becomes rootfolder\data\\ plus the extension.
            if (File.Exists(rootfolder + @"\data\" + data.Text + @"\" + data.Text + Properties.Settings.Default.datatype) == false) { data.Text = ""; sasdisp_btn.Visible = false; }
            if (File.Exists(rootfolder + @"\data\" + control.Text + @"\" + control.Text + Properties.Settings.Default.datatype) == false) { control.Text = ""; sasdisp_btn3.Visible = false; }
            // sasdisp_btn4 and sasdisp_btn5 are offered only when the _aic or _aicall output of
            // the current outcross folder exists.
            if (File.Exists(rootfolder + @"\cross\" + outcross.Text + @"\" + "_aic" + Properties.Settings.Default.datatype) == true)
            {
                sasdisp_btn4.Visible = true;
            }
            else
            {
                sasdisp_btn4.Visible = false;
            }

            if (File.Exists(rootfolder + @"\cross\" + outcross.Text + @"\" + "_aicall" + Properties.Settings.Default.datatype) == true)
            {
                sasdisp_btn5.Visible = true;
            }
            else
            {
                sasdisp_btn5.Visible = false;
            }

            // The button for moving results on (from_cross_to_tree) is shown only when the _aic
            // output exists and every listed field matches its saved setting. In other words, the
            // inputs must be unchanged since the values were last stored. crosslvl, crossaic and
            // outcross are not part of this comparison.
            if (File.Exists(rootfolder + @"\cross\" + outcross.Text + @"\" + "_aic" + Properties.Settings.Default.datatype) == true
                && (data.Text == Properties.Settings.Default.obrazo_cross_data)
                && (y.Text == Properties.Settings.Default.obrazo_cross_y)
                && (target.Text == Properties.Settings.Default.obrazo_cross_target) 
                && (x.Text == Properties.Settings.Default.obrazo_cross_x)
                && (lastcatm.Text == Properties.Settings.Default.obrazo_cross_lastcatm)
                && (maxcatn.Text == Properties.Settings.Default.obrazo_cross_maxcatn)
                && (nomergen.Text == Properties.Settings.Default.obrazo_cross_nomergen)
                && (libdir.Text == Properties.Settings.Default.obrazo_cross_libdir)
                && (fext.Text == Properties.Settings.Default.obrazo_cross_fext)
                && (lablibdir.Text == Properties.Settings.Default.obrazo_cross_lablibdir)
                && (labfext.Text == Properties.Settings.Default.obrazo_cross_labfext)
                && (ytype.Text == Properties.Settings.Default.obrazo_cross_ytype)
                && (control.Text == Properties.Settings.Default.obrazo_cross_control)
                && (data_where_var.Text == Properties.Settings.Default.obrazo_cross_data_where_var)
                && (data_where_hikaku.Text == Properties.Settings.Default.obrazo_cross_data_where_hikaku)
                && (data_where_value.Text == Properties.Settings.Default.obrazo_cross_data_where_value)
                && (control_where_var.Text == Properties.Settings.Default.obrazo_cross_control_where_var)
                && (control_where_hikaku.Text == Properties.Settings.Default.obrazo_cross_control_where_hikaku)
                && (control_where_value.Text == Properties.Settings.Default.obrazo_cross_control_where_value)
                && (dropx.Text == Properties.Settings.Default.obrazo_cross_dropx)
                )
            {
                from_cross_to_tree.Visible = true;
            }
            else
            {
                from_cross_to_tree.Visible = false;
            }
            // The reset button is always shown again here, even after otherbtn_invisible has
            // hidden it.
            reset_allparm_btn.Visible = true;
        }
        #endregion 可否処理メソッドを定義

        /// <summary>
        /// Hides every action button and then shows pushbutton again. The passed button therefore
        /// stays visible even though it is in the list above. A later call to hissu_chk re-shows
        /// the others according to the inputs.
        /// </summary>
        internal void otherbtn_invisible(Button pushbutton)
        {
            data_btn.Visible = false;
            control_btn.Visible = false;
            y_btn.Visible = false;
            target_btn.Visible = false;
            x_btn.Visible = false;
            dropx_btn.Visible = false;
            submit.Visible = false;
            from_cross_to_tree.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            sasdisp_btn4.Visible = false;
            sasdisp_btn5.Visible = false;
            reset_allparm_btn.Visible = false;
            data_where_var_btn.Visible = false;
            data_where_value_btn.Visible = false;
            control_where_var_btn.Visible = false;
            control_where_value_btn.Visible = false;

            pushbutton.Visible = true;
        }
    }
}
