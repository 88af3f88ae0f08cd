/*
 * Collects the inputs for a %dmt_treescore macro run: input model, new data, an optional control
 * dataset with where conditions, target variable and value, unmatch rule and output model name. It
 * turns them into program text and runs that text through an external batch file. Nearly every
 * input handler calls generate_code, which rebuilds the program in the hidden code and disp_code
 * labels, and then hissu_chk, which recolors fields and decides what is visible, including the run
 * button. Hidden labels carry shared state: predtype and controlchk come from files in the model
 * directory, while chk, result, chuudan, Submit_time and Update0 tie together the run, the timer,
 * the interrupt dialog and the exit handler. When a run leaves a fresh output dataset, the form
 * writes memo, control and datetime text files and copies the remaining descriptor files from the
 * input model directory.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class treescore_model : Form
    {
        /// <summary>
        /// Static slot that the interrupt path fills with the running form just before it shows the
        /// confirmation dialog; it is exposed through crossInstance.
        /// </summary>
        private static treescore_model _crossInstance;
        /// <summary>
        /// Set just before the output model directory is created for a run. The cleanup after an
        /// interrupted run, and after a failed run in Process_Exited, deletes that directory only
        /// when this is false, so an existing model with the same name is kept.
        /// </summary>
        private bool outmodel_existed;

        /// <summary>
        /// Rebuilds the program from the current form state in fourteen slots of code_array, then
        /// joins them. code receives every slot. disp_code receives slot 0 and, from slot 3 on,
        /// only the non-empty slots. disp_code is shown in textBox2 and later feeds memo.txt.
        /// Example: data D1, model M1, outmodel M2, y Y1, target 1, unmatch FREQ, with no control
        /// and no where clause, give
        /// "%dmt_treescore(data=data.D1,model=model.M1,outmodel=outmodel.M2", then
        /// ",y=Y1,target=1,unmatch=FREQ,outcode=...", the setting arguments and a closing ")".
        /// </summary>
        internal void generate_code()
        {
            // The root folder setting is the base of every path written here: datasets live under
            // \data\<name> and models under \treemodel\<name>.
            string rootfolder = Properties.Settings.Default.rootfolder;
            code.Text = ""; // 生成プログラムのリセット(全行)
            disp_code.Text = ""; //生成プログラムのリセット(必要行)

            // Twenty slots are allocated, but the assembly loop reads only indices 0 to 13.
            // Unassigned slots stay null, and concatenating null adds nothing to the text.
            string[] code_array = new string[20];

            //libnameなどの設定
            code_array[0] = String.Format("libname data \"{0}\";\r\n", rootfolder + "\\data\\" + data.Text)
                                         + String.Format("libname model \"{0}\";\r\n", rootfolder + "\\treemodel\\" + model.Text)
                                         + String.Format("libname outmodel \"{0}\";\r\n", rootfolder + "\\treemodel\\" + outmodel.Text)
                                         + "options nofmterr;\r\n";

            // The control library line is added only when a control dataset is named. It is built
            // from datadir, which the constructor sets to the root folder plus \data, so it points
            // into the same tree as the data library.
            if (control.Text != "")
            {
                code_array[0] = code_array[0] + String.Format("libname control \"{0}\";\r\n", datadir.Text + "\\" + control.Text);
            }

            // mstore1は条件を書く時のSAS Macro格納ライブラリ    
            code_array[1] = String.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", Path.GetDirectoryName(lblSASMACR.Text));

            // Slot 1 (the macro store library, taken from the directory part of lblSASMACR) and
            // slot 2 go into code only. The assembly loop's filter keeps them out of disp_code, so
            // the preview and memo.txt never show them.
            code_array[2] = "ods listing;\r\n";

            //ターゲットプログラムの設定
            code_array[3] = "libname library (data);\r\n";
            // The six branches cover every combination of empty or filled control name, data where
            // variable and control where variable, so slot 3 always ends in a %dmt_treescore(
            // call. The memo extraction after a run depends on that '%'. A where clause is joined
            // from the variable, the hidden operator label and the value with no spaces: AGE, ">="
            // and 20 give "(where=(AGE>=20))". Without a control name, any control where fields
            // are ignored.
            if (control.Text == "" && data_where_var.Text == "")
            {
                code_array[3] = code_array[3] + String.Format("%dmt_treescore(data=data.{0}", data.Text);
            }
            else if (control.Text == "" && data_where_var.Text != "")
            {
                code_array[3] = code_array[3] + String.Format("%dmt_treescore(data=data.{0}(where=({1}{2}{3}))", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text);
            }
            else if (control.Text != "" && data_where_var.Text == "" && control_where_var.Text == "")
            {
                code_array[3] = code_array[3] + String.Format("%dmt_treescore(data=data.{0},control=control.{1}", data.Text, control.Text);
            }
            else if (control.Text != "" && data_where_var.Text == "" && control_where_var.Text != "")
            {
                code_array[3] = code_array[3] + String.Format("%dmt_treescore(data=data.{0},control=control.{1}(where=({2}{3}{4}))", data.Text, control.Text, control_where_var.Text, control_where_hikaku.Text, control_where_value.Text);
            }
            else if (control.Text != "" && data_where_var.Text != "" && control_where_var.Text == "")
            {
                // When both clauses are present, the data where clause attaches to the data=
                // argument and the control where clause to the control= argument, each inside its
                // own parentheses.
                code_array[3] = code_array[3] + String.Format("%dmt_treescore(data=data.{0}(where=({1}{2}{3})),control=control.{4}", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text, control.Text);
            }
            else if (control.Text != "" && data_where_var.Text != "" && control_where_var.Text != "")
            {
                code_array[3] = code_array[3] + String.Format("%dmt_treescore(data=data.{0}(where=({1}{2}{3})),control=control.{4}(where=({5}{6}{7}))", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text, control.Text, control_where_var.Text, control_where_hikaku.Text, control_where_value.Text);
            }

            // Every optional argument starts with a comma, so it appends straight onto the open
            // call. An empty field leaves its slot empty, and the assembly loop then skips that
            // slot in disp_code as well.
            if (model.Text == "")
            {
                code_array[4] = "";
            }
            else
            {
                code_array[4] = String.Format(",model=model.{0}", model.Text);
            }

            // Slots 5 and 6 are always empty and contribute nothing to either text.
            code_array[5] = "";
            code_array[6] = "";

            if (outmodel.Text == "")
            {
                code_array[7] = "";
            }
            else
            {
                // This argument ends with a line break, so both texts continue with the remaining
                // arguments on a new line. memo.txt later strips such breaks.
                code_array[7] = String.Format(",outmodel=outmodel.{0}\r\n",outmodel.Text);
            }


            if (y.Text == "")
            {
                code_array[8] = "";
            }
            else
            {
                // y is written as given; model_TextChanged can fill it with the whole content of
                // y.txt.
                code_array[8] = String.Format(",y={0}", y.Text);
            }


            if (target.Text == "")
            {
                code_array[9] = "";
            }
            else
            {
                code_array[9] = String.Format(",target={0}", target.Text);

            }


            // MISSING is the default rule and is left out of the call. This test is
            // case-sensitive, whereas the radio sync below uses ToUpper, so a lower-case "missing"
            // would still be emitted as ",unmatch=missing".
            if (unmatch.Text == "MISSING")
            {
                code_array[10] = "";
            }
            else
            {
                code_array[10] = String.Format(",unmatch={0}", unmatch.Text);
            }

            // outcode always points at a fixed temporary score-code path under the root folder.
            // The language, pctf, meanf, aicf and the three label arguments come from application
            // settings, not from this form, so they change only when those settings change.
            code_array[11] = String.Format(",outcode={0}", rootfolder + "\\scorecode\\_temp_code");
            code_array[12] = String.Format(",language={0}", Properties.Settings.Default.settei_language);
            code_array[12] = code_array[12] + String.Format(",pctf={0},meanf={1},aicf={2}\r\n", Properties.Settings.Default.settei_pctf, Properties.Settings.Default.settei_meanf, Properties.Settings.Default.settei_aicf);
            code_array[12] = code_array[12] + String.Format(",d_label={0},c_label={1},dif_label={2}\r\n", Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label, Properties.Settings.Default.settei_dif_label );

            //code_array[1] & code_array[2] はときに抜かしてscorecode作成 
            for (int i = 0; i <= 13; i++)
            {
                // code collects every slot, including the null slot 13. The condition below keeps
                // slot 0 and the non-empty slots from 3 on for disp_code.
                this.code.Text += code_array[i];
                if( i==0 || (code_array[i] != "" && i>=3 ))
                {
                    this.disp_code.Text += code_array[i];
                }
            }
            // No slot closes the macro call, so the closing parenthesis and line break are
            // appended to both texts here.
            this.code.Text += ")\r\n";
            this.disp_code.Text += ")\r\n";
            // textBox2 is the visible preview of disp_code. code stays hidden; submit_Click writes
            // it to pgm.sas.
            textBox2.Text = disp_code.Text;


            // Brings the radio buttons in line with unmatch.Text. Checking a radio raises its
            // CheckedChanged handler, which writes the same value back into unmatch.Text.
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

        // 再生成指定フォームの設定
        internal void hissu_chk()
        {
            // Recomputes visibility and colors from the current texts. Yellow marks a required
            // field that is still empty. Red marks an output name equal to the input model name,
            // ignoring case. Light blue marks an output model dataset that already exists and
            // would be overwritten. White marks a valid entry. The method also decides whether the
            // run button shows, and it clears the control fields when the model has no control. It
            // is called after almost every change.
            string rootfolder = Properties.Settings.Default.rootfolder;

            // && binds tighter than ||, so each condition is two alternatives: a _CONF model that
            // needs y and a target value, or a _MEAN model that needs y only. Both need model,
            // data and an output name that differs from the model name. A where clause counts only
            // if it is empty or complete with operator and value. With controlchk "Y", a control
            // dataset and an empty-or-complete control where clause are required too. If
            // controlchk is neither "Y" nor "N", the run button's visibility is left as it was.
            if ( controlchk.Text == "N" )
            {
                if (predtype.Text == "_CONF" && model.Text != "" && data.Text != "" && outmodel.Text != "" && outmodel.Text.ToUpper() != model.Text.ToUpper() && y.Text != "" && target.Text != "" && ((data_where_var.Text == "" || (data_where_var.Text != "" && data_where_hikaku.Text != "" && data_where_value.Text != ""))) ||
                    predtype.Text == "_MEAN" && model.Text != "" && data.Text != "" && outmodel.Text != "" && outmodel.Text.ToUpper() != model.Text.ToUpper() && y.Text != "" && ( data_where_var.Text == "" || ( data_where_var.Text != "" && data_where_hikaku.Text != "" && data_where_value.Text != "" )) )
                    submit.Visible = true;
                else
                    submit.Visible = false;
            }
            else if (controlchk.Text == "Y")
            {
               if (predtype.Text == "_CONF" && model.Text != "" && data.Text != "" && control.Text != "" && outmodel.Text != "" && outmodel.Text.ToUpper() != model.Text.ToUpper() && y.Text != "" && target.Text != "" && (((data_where_var.Text == "" || (data_where_var.Text != "" && data_where_hikaku.Text != "" && data_where_value.Text != ""))) && (control_where_var.Text == "" || (control_where_var.Text != "" && control_where_hikaku.Text != "" && control_where_value.Text != "")))  ||
                    predtype.Text == "_MEAN" && model.Text != "" && data.Text != "" && control.Text != "" && outmodel.Text != "" && outmodel.Text.ToUpper() != model.Text.ToUpper() && y.Text != "" && (( data_where_var.Text == "" || (data_where_var.Text != "" && data_where_hikaku.Text != "" && data_where_value.Text != "")) && (control_where_var.Text == "" || (control_where_var.Text != "" && control_where_hikaku.Text != "" && control_where_value.Text != "" ))))
                    submit.Visible = true;
                else
                    submit.Visible = false;
            }

            // The model and data pickers are always shown by this method. This undoes
            // otherbtn_invisible once a two-step selection ends.
            model_btn.Visible = true;
            model.Visible = true;
            
            data_btn.Visible = true;
            data.Visible = true;

            // Without a model, the model preview button and the output name field are hidden.
            // outmodel reappears only in the block below that requires both model and data.
            if (model.Text == "")
            {
                model.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn.Visible = false;
                outmodel.Visible = false;

            }
            else 
            {
                model.BackColor = System.Drawing.Color.White;
                sasdisp_btn.Visible = true;
            }

            // The data where controls appear in stages: the variable picker once data is chosen,
            // then the operator and value once a variable is set.
            if (data.Text == "")
            {
                data.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn2.Visible = false;
                outmodel.Visible = false;
                label4.Visible = false;
                data_where_var.Visible = false;
                data_where_var_btn.Visible = false;
                data_where_hikaku_combo.Visible = false;
                data_where_value.Visible = false;
                data_where_value_btn.Visible = false;
            }
            else
            {
                data.BackColor = System.Drawing.Color.White;
                sasdisp_btn2.Visible = true;

                label4.Visible = true;
                data_where_var.Visible = true;
                data_where_var_btn.Visible = true;

                if(data_where_var.Text == "")
                {
                    // Clearing the value whenever the where variable is empty keeps a stale value
                    // out of the generated code. When the box held text, this raises
                    // data_where_value_TextChanged, which runs generate_code and hissu_chk once
                    // more.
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

                    // A where variable without a value is marked yellow, the same state that keeps
                    // the run button hidden above.
                    if ( data_where_value.Text == "" )
                    {
                        data_where_value.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        data_where_value.BackColor = System.Drawing.Color.White;
                    }
                 }

            }

            //データ表示ボタンの表示
            if (controlchk.Text == "Y")
            {
                // The control section appears only when controlchk is "Y", which model_TextChanged
                // sets when the model directory holds control.txt. Otherwise the else branch
                // empties every control field, so a control chosen for an earlier model never
                // reaches the generated code.
                control.Visible = true;
                control_btn.Visible = true;

                if (control.Text == "")
                {
                    control.BackColor = System.Drawing.Color.Yellow;
                    sasdisp_btn3.Visible = false;
                    outmodel.Visible = false;
                    label6.Visible = false;
                    control_where_var.Visible = false;
                    control_where_var_btn.Visible = false;
                    control_where_hikaku_combo.Visible = false;
                    control_where_value.Visible = false;
                    control_where_value_btn.Visible = false;
                }
                else
                {
                    control.BackColor = System.Drawing.Color.White;
                    sasdisp_btn3.Visible = true;

                    label6.Visible = true;
                    control_where_var.Visible = true;
                    control_where_var_btn.Visible = true;

                    // As on the data side, the control where value is cleared and hidden until a
                    // control where variable is chosen.
                    if (control_where_var.Text == "")
                    {
                        control_where_value.Text = "";
                        control_where_hikaku_combo.Visible = false;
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

            }
            else 
            {
                // Clearing control.Text raises control_TextChanged, which also resets the control
                // where fields and regenerates the code.
                control.Text = "";
                control.Visible = false;
                control_where_var.Text = "";
                control_where_value.Text = "";
                control_btn.Visible = false;
                control_where_var.Visible = false;
                control_where_var_btn.Visible = false;
                control_where_hikaku_combo.Visible = false;
                control_where_value.Visible = false;
                control_where_value_btn.Visible = false;

                label6.Visible = false;
            }

            //modelもdataも指定された時でないと残りのフォームは表示しない
            if (model.Text != "" && data.Text != "")
            {
                // The output name and y picker appear only when model and data are both set. For a
                // _MEAN model, target stays hidden even after y is set. For other prediction
                // types, target appears once y is set and stays yellow while empty.
                outmodel.Visible = true;

                y_btn.Visible = true;
                y.Visible = true;

                if (y.Text == "")
                {
                    y.BackColor = System.Drawing.Color.Yellow;
                    target_btn.Visible = false;
                    target.Visible = false;
                }
                else
                {
                    y.BackColor = System.Drawing.Color.White;
                    if (predtype.Text == "_MEAN")
                    {
                        target_btn.Visible = false;
                        target.Visible = false;
                    }
                    else
                    {
                        target_btn.Visible = true;
                        target.Visible = true;
                        if (target.Text == "")
                        {
                            target.BackColor = System.Drawing.Color.Yellow;
                        }
                        else
                        {
                            target.BackColor = System.Drawing.Color.White;
                        }
                    }

                }

                // The output name is checked against the model name, ignoring case, and then
                // against an existing dataset at <root>\treemodel\<name>\<name> plus the datatype
                // setting as extension. The y and target block that follows repeats the one above
                // with the same outcome.
                if (outmodel.Text == "")
                {
                    outmodel.BackColor = System.Drawing.Color.Yellow;
                }
                else if(outmodel.Text != "" )
                {
                    if (outmodel.Text.ToUpper() == model.Text.ToUpper())
                    {
                        outmodel.BackColor = System.Drawing.Color.Red;
                        sasdisp_btn4.Visible = false;
                    }
                    else
                    {
                        // An existing output dataset turns the field light blue and enables the
                        // preview button for that dataset.
                        if (System.IO.File.Exists(rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype))
                        {
                            outmodel.BackColor = System.Drawing.Color.LightBlue;
                            sasdisp_btn4.Visible = true;
                        }
                        else
                        {
                            outmodel.BackColor = System.Drawing.Color.White;
                            sasdisp_btn4.Visible = false;
                        }
                    }

                    y_btn.Visible = true;
                    y.Visible = true;

                    if (y.Text == "")
                    {
                        y.BackColor = System.Drawing.Color.Yellow;
                        target_btn.Visible = false;
                        target.Visible = false;
                    }
                    else
                    {
                        y.BackColor = System.Drawing.Color.White;
                        if (predtype.Text == "_MEAN")
                        {
                            target_btn.Visible = false;
                            target.Visible = false;
                        }
                        else
                        {
                            target_btn.Visible = true;
                            target.Visible = true;
                            if (target.Text == "")
                            {
                                target.BackColor = System.Drawing.Color.Yellow;
                            }
                            else
                            {
                                target.BackColor = System.Drawing.Color.White;
                            }
                        }

                    }

                }
                else
                {
                    y_btn.Visible = false;
                    y.Visible = false;
                    target_btn.Visible = false;
                    target.Visible = false;
                    sasdisp_btn4.Visible = false;
                }
            }

            else
            {
                // When model or data is missing, y and target are hidden, but the output name
                // still gets the red, light blue or white coloring. A name typed early therefore
                // already signals a clash or an overwrite.
                y_btn.Visible = false;
                y.Visible = false;
                target_btn.Visible = false;
                target.Visible = false;

                if (outmodel.Text != "" && outmodel.Text.ToUpper() == model.Text.ToUpper())
                {
                    outmodel.BackColor = System.Drawing.Color.Red;
                    sasdisp_btn4.Visible = false;
                }
                else if(System.IO.File.Exists(rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype))
                {
                    outmodel.BackColor = System.Drawing.Color.LightBlue;
                    sasdisp_btn4.Visible = true;
                }
                else
                {
                    outmodel.BackColor = System.Drawing.Color.White;
                    sasdisp_btn4.Visible = false;
                }
            }
            // The reset button is shown again at the end of every pass, which restores it after
            // otherbtn_invisible hid it.
            reset_allparm_btn.Visible = true;

        }

        // 指定フォームが指定されている時は他のボタンの消去
        internal void otherbtn_invisible(Button pushbutton)
        {
            // Hides every action button, including run and reset, and then shows only the button
            // passed in. The user must finish that button's "セット" step or press cancel. Both paths
            // end in hissu_chk, which restores the normal visibility.
            model_btn.Visible = false;
            data_btn.Visible = false;
            y_btn.Visible = false;
            target_btn.Visible = false;
            submit.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            sasdisp_btn4.Visible = false;
            reset_allparm_btn.Visible = false;
            data_where_var_btn.Visible = false;
            data_where_value_btn.Visible = false;
            control_btn.Visible = false;
            control_where_var_btn.Visible = false;
            control_where_value_btn.Visible = false;

            pushbutton.Visible = true;

        }

        // デリゲートを使用して定義した{MyEventHandler}型っぽいイベント「myEvent」を定義
        public event MyEventHandler myEvent;

        // crossForm内のeventを受け取るデリゲート(返り値にvoid型を指定)
        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);


        /// <summary>
        /// Restores the last run's inputs from application settings and drops any whose dataset no
        /// longer exists on disk. It then hides every picker and preview control and builds the
        /// program text and visibility through generate_code and hissu_chk. The handlers wired in
        /// InitializeComponent already run during these assignments, so the order of the
        /// assignments below matters.
        /// </summary>
        public treescore_model()
        {
            //初期メソッド
            InitializeComponent();

            string rootfolder = Properties.Settings.Default.rootfolder;
            string exefile = Properties.Settings.Default.exefile;
            // lblSASMACR holds the macro file path. generate_code uses only its directory, for the
            // mstore1 library.
            lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;

            //パスを合成する
            datadir.Text = rootfolder + "\\data";
            // These hidden boxes replace the designer values with paths under the configured root.
            // pgm.sas receives every generated program, submit.bat runs it, and datadir is the
            // base for the data and control libraries.
            pgm_sas.Text = rootfolder + "\\pgm.sas";
            submit_bat.Text = rootfolder + "\\submit.bat";
            htmldir.Text = rootfolder + "\\html";

            //分析ファイルメンテの設定
            model.Text = Properties.Settings.Default.obrazo_treescore_model;
            // Assigned after model because model_TextChanged clears data, control, outmodel, y,
            // target and the where fields. Setting data here in turn clears the data where fields
            // through data_TextChanged.
            data.Text = Properties.Settings.Default.obrazo_treescore_data;
            outmodel.Text = Properties.Settings.Default.obrazo_treescore_outmodel;
            y.Text = Properties.Settings.Default.obrazo_treescore_y;
            // target is assigned after y because y_TextChanged clears target.
            target.Text = Properties.Settings.Default.obrazo_treescore_target;
            unmatch.Text = Properties.Settings.Default.obrazo_treescore_unmatch;
            libdir.Text = Properties.Settings.Default.obrazo_treescore_libdir;
            fext.Text = Properties.Settings.Default.obrazo_treescore_fext;
            // This overrides the predtype that model_TextChanged derived from ytype.txt when model
            // was assigned above.
            predtype.Text = Properties.Settings.Default.obrazo_treescore_predtype;
            disp_obs.Text = Properties.Settings.Default.disp_obs;
            // control is restored after model for the same reason: model_TextChanged emptied it.
            control.Text = Properties.Settings.Default.obrazo_treescore_control;

            // Each where variable is set before its value because the variable's TextChanged
            // handler clears the value.
            data_where_var.Text = Properties.Settings.Default.obrazo_treescore_data_where_var;
            data_where_hikaku.Text = Properties.Settings.Default.obrazo_treescore_data_where_hikaku;
            data_where_value.Text = Properties.Settings.Default.obrazo_treescore_data_where_value;

            control_where_var.Text = Properties.Settings.Default.obrazo_treescore_control_where_var;
            control_where_hikaku.Text = Properties.Settings.Default.obrazo_treescore_control_where_hikaku;
            control_where_value.Text = Properties.Settings.Default.obrazo_treescore_control_where_value;



            //コンボの設定
            comboBox1.SelectedItem = disp_obs.Text;
            // When the selection changes, the combo's SelectedIndexChanged handler copies the text
            // back into the hidden operator label and regenerates the code.
            data_where_hikaku_combo.SelectedItem = data_where_hikaku.Text;
            control_where_hikaku_combo.SelectedItem = control_where_hikaku.Text;


            //チェックの設定

            if (Properties.Settings.Default.varlabel_chk == true)
            {
                // When the checked state changes, the CheckedChanged handlers save the same value
                // back to the settings.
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

            //data,model,yの整合性をチェック

            if (model.Text != "" && !System.IO.File.Exists(rootfolder + "\\treemodel\\" + model.Text + "\\" + model.Text + Properties.Settings.Default.datatype))
            {
                // A remembered model whose dataset file is gone invalidates everything built on
                // it. All inputs are cleared, unmatch returns to MISSING, and clearing model also
                // raises model_TextChanged.
                model.Text = "";
                data.Text = "";
                outmodel.Text = "";
                y.Text = "";
                target.Text = "";
                unmatch.Text = "MISSING";
                libdir.Text = "";
                fext.Text = "";

                data_where_var.Text = "";
                data_where_hikaku_combo.Text = "";
                data_where_value.Text = "";
                control_where_var.Text = "";
                control_where_hikaku_combo.Text = "";
                control_where_value.Text = "";
            }
            // A missing data dataset clears only data, y and target; the model choice stays.
            if (data.Text != "" && !System.IO.File.Exists(rootfolder + "\\data\\" + data.Text + "\\" + data.Text + Properties.Settings.Default.datatype))
            {
                data.Text = "";
                y.Text = "";
                target.Text = "";
            }
            // A missing control dataset clears only the control name.
            if (control.Text != "" && !System.IO.File.Exists(rootfolder + "\\data\\" + control.Text + "\\" + control.Text + Properties.Settings.Default.datatype))
            {
                control.Text = "";
            }


            //変数リスト選択ボックスの初期化
            varlistBox.Text = "";
            // The list box and preview buttons start hidden. hissu_chk re-shows the preview
            // buttons and where controls below when their inputs are present.
            varlistBox.Visible = false;
            status.Visible = false;
            submit.Visible = false;

            //メッセージボックスの初期化

            textBox1.Text = "";
            // textBox1 was cleared after all the assignments above. This also drops any messages
            // outmodel_TextChanged appended while the output name was being restored, so the two
            // checks at the end report once.
            code.Text = "";
            disp_code.Text = "";
            sort_btn.Visible = false;

            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn4.Visible = false;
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


            // 生成コードの作成
            generate_code();
            hissu_chk();

            // The early return skips only the overwrite notice; a name clash is reported instead
            // of it.
            if (outmodel.Text != "" && outmodel.Text.ToUpper() == model.Text.ToUpper())
            {
                textBox1.AppendText("\r\n" + String.Format(" エラー: outmodel={0}", outmodel.Text) + " 指定した出力モデルデータは入力モデルデータと同じ名前です! \r\n");
                return;
            }
            if (System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype))
            {
                textBox1.AppendText("\r\n" + String.Format(" 注意: outmodel={0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
            }


        }

        public static treescore_model crossInstance
        {
            get { return _crossInstance; }
            set { _crossInstance = value; }
        }

        /// <summary>
        /// テキストで表現
        /// </summary>
        public string textBoxText
        {
            // Exposes the hidden result label. A run starts with "N". The interrupt path treats
            // "Y" as a confirmed stop, and Process_Exited runs its completion steps only while the
            // value is still "N".
            get
            {
                return result.Text;
            }
            set
            {
                result.Text = value;
            }
        }


        private void submit_Click(object sender, EventArgs e)
        {


            // The run button has two roles, chosen by its caption: "実行" starts a run and "中断"
            // interrupts one. timer1_Tick switches the caption about a second after the start, and
            // the finishing paths switch it back.
            if (submit.Text == "実行")
            {

                // TreeScore実行
                this.chuudan.Text = "N";
                //表示ボタンは非表示にして、「実行」ボタンのみを表示

                cancel.Visible = false;
                // Together with hiding cancel, this leaves only the run button, so the pickers
                // cannot change inputs while the batch runs. Process_Exited shows cancel again.
                otherbtn_invisible(submit);

                // Every file in html\treescore is deleted first, so a result page found there
                // after the run was written by this run.
                DirectoryInfo di = new DirectoryInfo(Properties.Settings.Default.rootfolder + "\\html\\treescore");
                foreach (FileInfo fi in di.GetFiles("*.*"))
                {
                    fi.Delete();
                }

                // result starts at "N". The interrupt path looks for "Y", and Process_Exited runs
                // the completion steps only while it stays "N".
                result.Text = "N";

                // The combo selections are copied into the hidden operator labels, which
                // generate_code and the saved settings use. A combo with no selected item leaves
                // its label unchanged.
                if (data_where_hikaku_combo.SelectedItem != null) data_where_hikaku.Text = data_where_hikaku_combo.SelectedItem.ToString();
                if (control_where_hikaku_combo.SelectedItem != null) control_where_hikaku.Text = control_where_hikaku_combo.SelectedItem.ToString();

                //新しいデータで修正を指定した時の最後に実行した値を保存しておく
                Properties.Settings.Default.obrazo_treescore_model = model.Text;
                Properties.Settings.Default.obrazo_treescore_data = data.Text;
                Properties.Settings.Default.obrazo_treescore_outmodel = outmodel.Text;
                Properties.Settings.Default.obrazo_treescore_y = y.Text;
                Properties.Settings.Default.obrazo_treescore_target = target.Text;
                Properties.Settings.Default.obrazo_treescore_unmatch = unmatch.Text;
                Properties.Settings.Default.obrazo_treescore_libdir = libdir.Text;
                Properties.Settings.Default.obrazo_treescore_fext = fext.Text;
                Properties.Settings.Default.obrazo_treescore_predtype = predtype.Text;
                Properties.Settings.Default.obrazo_treescore_control = control.Text;

                Properties.Settings.Default.obrazo_treescore_data_where_var = data_where_var.Text;
                Properties.Settings.Default.obrazo_treescore_data_where_hikaku = data_where_hikaku.Text;
                Properties.Settings.Default.obrazo_treescore_data_where_value = data_where_value.Text;
                Properties.Settings.Default.obrazo_treescore_control_where_var = control_where_var.Text;
                Properties.Settings.Default.obrazo_treescore_control_where_hikaku = control_where_hikaku.Text;
                Properties.Settings.Default.obrazo_treescore_control_where_value = control_where_value.Text;


                // Saving before the run starts means the constructor restores exactly these inputs
                // next time, even if the run fails.
                Properties.Settings.Default.Save();

                // 生成コードの作成
                generate_code();

                // The output directory is created before the run so the program has somewhere to
                // write. CreateDirectory does nothing for an existing directory, which is why its
                // prior existence is recorded first.
                if (outmodel.Text != "" )
                {
                    //treemodelのサブライブラリの作成
                    string tmodeldir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                    outmodel_existed = System.IO.Directory.Exists(tmodeldir);
                    System.IO.Directory.CreateDirectory(String.Format("{0}\\", tmodeldir));
                }

                //WIndowsかどうかを判定する
                string winname = Environment.GetEnvironmentVariable("windir");

                // A StreamWriter without an explicit encoding writes UTF-8; the next block
                // converts the file. For an executable whose name does not end in WPS.EXE, the
                // program is prefixed with a proc printto step that routes the log to a terminal
                // fileref.
                System.IO.StreamWriter sw0 = new System.IO.StreamWriter(pgm_sas.Text);
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
                {
                    sw0.WriteLine(code.Text);
                }
                else
                {
                    sw0.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + code.Text);
                }
                sw0.Close();

                //ファイル文字コードを「SJIS」にする
                System.IO.StreamReader sr = new System.IO.StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
                // The file is read back as UTF-8 and rewritten as Shift_JIS, so the program on
                // disk ends up in Shift_JIS. Reading must finish and the reader must close before
                // the second writer truncates the same file.
                string filedata = sr.ReadToEnd();
                sr.Close();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
                sw.Write(filedata);
                sw.Close();

                this.textBox1.Text = "";

                // myEvent is bound before the process starts because process_DataReceived invokes
                // it for each output line.
                this.myEvent = new MyEventHandler(this.event_DataReceived);
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = submit_bat.Text;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;

                p.OutputDataReceived += new DataReceivedEventHandler(this.process_DataReceived);

                // Standard output can be redirected only with UseShellExecute false, and
                // BeginOutputReadLine works only after Start. From then on, each line raises
                // OutputDataReceived on a background thread.
                p.Start();

                // 非同期で出力読み取りを開始
                p.BeginOutputReadLine();

                //プロセスの終了を監視する
                p.EnableRaisingEvents = true;

                //プロセスが終了した時に実行されるイベントハンドラ
                p.SynchronizingObject = this;//同期オブジェクトを渡すコントロールのインスタンス
                // With EnableRaisingEvents set, Exited fires when the batch ends.
                // SynchronizingObject set to the form runs Process_Exited on the UI thread, so it
                // can touch controls directly.
                p.Exited += new EventHandler(this.Process_Exited);

                //実行を開始した日時を記録しておく
                this.status.Visible = true;
                this.status.Text = "実行中です";
                DateTime sumittime;
                // Submit_time holds the process start time as text. The finishing paths compare
                // the output dataset's last write time against it to tell a fresh output from an
                // old one, and the interrupt path passes it to sas_tools.Started_by_submit.
                // Update0 holds a fixed time that is compared instead when the output file is
                // missing.
                sumittime = p.StartTime;
                Submit_time.Text = sumittime.ToString();
                DateTime dt2 = DateTime.Parse("2011/7/1 00:00:00");
                Update0.Text = dt2.ToString();

                // chk "0" arms timer1_Tick. On its first tick, about 1000 ms later, the timer
                // turns this button into the interrupt button and sets chk to "1". Later ticks
                // change nothing, and Process_Exited also sets chk to "1".
                chk.Text = "0";
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Tick += new EventHandler(timer1_Tick);
                timer.Interval = 1000;
                timer.Enabled = true;


                // The button stays hidden until the timer shows it again in its interrupt role.
                submit.Visible = false;
            }
            //実行中にこのボタンが押されたら、その実行の中断
            else if (submit.Text == "中断")
            {
                // chuudan "Y" tells Process_Exited that the dialog may be open and must be
                // disposed if the run ends meanwhile. The dialog is modal, so the code below runs
                // only after it closes.
                treescore_model.crossInstance = this;
                this.chuudan.Text = "Y";
                treescore_model_chudan fm3 = treescore_model_chudan.Instance;
                fm3.ShowDialog();

                if (this.result.Text == "Y")
                {
                    // Every process with the configured executable name that
                    // sas_tools.Started_by_submit matches against Submit_time is killed and its
                    // handle released.
                    foreach (Process process in Process.GetProcessesByName(Properties.Settings.Default.exename))
                    {
                        if (sas_tools.Started_by_submit(process, this.Submit_time.Text))
                        {
                            process.Kill();
                            process.Close();
                        }
                    }
                    this.submit.Visible = false;

                    string rootfolder = Properties.Settings.Default.rootfolder;

                    string fpath = String.Format("{0}", rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype);
                    // Even after a confirmed stop, an output dataset written after the start time
                    // counts as a completed run. The form reports completion and writes the
                    // descriptor files as Process_Exited does. Otherwise the run is treated as
                    // interrupted.
                    if (System.IO.File.Exists(fpath))
                    {
                        DateTime dt = System.IO.File.GetLastWriteTime(fpath);
                        if (dt > DateTime.Parse(this.Submit_time.Text))
                        {
                            this.textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                            System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information);
                            this.status.Visible = true;
                            this.status.Text = "実行が終了しました";
                            if (outmodel.Text != "")
                            {
                                string tmodeldir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                                string sumodeldir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + model.Text;

                                //memo.txtの更新
                                fpath = tmodeldir + "\\" + outmodel.Text + Properties.Settings.Default.datatype;

                                if (System.IO.File.Exists(fpath))
                                {
                                    dt = System.IO.File.GetLastWriteTime(fpath);
                                }
                                else
                                {
                                    dt = DateTime.Parse(this.Update0.Text);
                                }

                                if (dt > DateTime.Parse(this.Submit_time.Text))
                                {
                                    //memo.txtの作成
                                    int k1 = disp_code.Text.IndexOf('%');

                                    // The memo keeps disp_code from its first '%' to the end,
                                    // which is the macro call, with line breaks removed. For
                                    // example, "libname
                                    // ...;\r\n%dmt_treescore(data=data.D1,model=model.M1\r\n,y=Y1)\r\n"
                                    // becomes "[TREESCORE]
                                    // %dmt_treescore(data=data.D1,model=model.M1,y=Y1)". k2 is the
                                    // remaining length, so Substring reads to the end.
                                    int k2 = disp_code.Text.Length - k1;
                                    string memo;
                                    memo = "[TREESCORE] " + disp_code.Text.Substring(k1, k2);
                                    memo = memo.ToString().Replace("\r\n", "");

                                    System.IO.StreamWriter sw3 = new System.IO.StreamWriter(tmodeldir + "\\" + "memo.txt");
                                    sw3.WriteLine(memo);
                                    sw3.Close();

                                    //controlを使用しているかの情報
                                    if (control.Text == "" && System.IO.File.Exists(tmodeldir + "\\" + "control.txt"))
                                    {
                                        // control.txt records whether this run used a control
                                        // dataset: it is deleted when none was used and rewritten
                                        // with the control name otherwise. model_TextChanged later
                                        // checks for it to set controlchk when this output is
                                        // chosen as an input model.
                                        System.IO.File.Delete(tmodeldir + "\\" + "control.txt");
                                    }
                                    else if (control.Text != "")
                                    {
                                        System.IO.StreamWriter sw4 = new System.IO.StreamWriter(tmodeldir + "\\" + "control.txt");
                                        sw4.WriteLine(control.Text);
                                        sw4.Close();
                                    }

                                    //datetime.txtの作成
                                    System.IO.StreamWriter sw2 = new System.IO.StreamWriter(tmodeldir + "\\" + "datetime.txt");
                                    // datetime.txt records the output dataset's write time, to the
                                    // minute.
                                    sw2.WriteLine(dt.ToString("yyyy/MM/dd HH:mm"));
                                    sw2.Close();

                                    //残りの部分は同じ分析手法のモデル作成時のファイルをコピーしておく
                                    System.IO.File.Copy(sumodeldir + "\\" + "data.txt", tmodeldir + "\\" + "data.txt", true);
                                    // The other descriptor files are copied from the input model
                                    // directory with overwrite, so the output model keeps the
                                    // input model's data, depth, y, ytype and variable list
                                    // entries. target.txt is copied only when the input model has
                                    // one.
                                    System.IO.File.Copy(sumodeldir + "\\" + "depth.txt", tmodeldir + "\\" + "depth.txt", true);
                                    System.IO.File.Copy(sumodeldir + "\\" + "y.txt", tmodeldir + "\\" + "y.txt", true);
                                    System.IO.File.Copy(sumodeldir + "\\" + "ytype.txt", tmodeldir + "\\" + "ytype.txt", true);
                                    if (System.IO.File.Exists(sumodeldir + "\\" + "target.txt"))
                                    {
                                        System.IO.File.Copy(sumodeldir + "\\" + "target.txt", tmodeldir + "\\" + "target.txt", true);
                                    }
                                    System.IO.File.Copy(sumodeldir + "\\" + "varlist.txt", tmodeldir + "\\" + "varlist.txt", true);

                                    System.Windows.Forms.MessageBox.Show(String.Format("モデル {0} を ディレクトリ {1} に保存しました", outmodel.Text, tmodeldir), "お知らせ",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Information);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(String.Format("モデル {0} を ディレクトリ {1} に作成できませんでした", outmodel.Text, tmodeldir), "エラー",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                                    //treeval_model部分データセットの後始末
                                    try
                                    {
                                        if (System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text))
                                        {
                                            System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                                        }
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                            System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ",
                                 System.Windows.Forms.MessageBoxButtons.OK,
                                 System.Windows.Forms.MessageBoxIcon.Exclamation);

                            //treevalmodel部分データセットの後始末
                            try
                            {
                                // Only a directory this run created is deleted, so an existing
                                // model under the same output name survives an interrupted run. A
                                // deletion failure is reported in a message box instead of being
                                // thrown.
                                if (!outmodel_existed && System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text))
                                {
                                    System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);
                            }

                            this.status.Visible = true;
                            this.status.Text = "実行を中断しました";
                        }
                        // The button goes back to its run role, and cancel is shown again for the
                        // next run.
                        submit.Text = "実行";
                        this.submit.Visible = true;

                        if (System.IO.File.Exists(rootfolder + "\\html\\treescore\\obrazo_outscore.html"))
                        {
                            this.Refresh();
                        }
                        this.cancel.Visible = true;

                        //ログファイルが出力された場合は削除しておく

                        FileInfo fi = new FileInfo("incpgm.log");
                        if (fi.Exists)
                        {
                            fi.Delete();
                        }
                        FileInfo fi2 = new FileInfo("incpgm.lst");
                        if (fi2.Exists)
                        {
                            fi2.Delete();
                        }

                    }
                    else
                    {
                        // When result is not "Y" after the dialog closes, no process is killed.
                        // The run is still reported as interrupted, and the output directory is
                        // removed if this run created it.
                        this.textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                        System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);

                        //treeval_model部分データセットの後始末
                        try
                        {
                            if (!outmodel_existed && System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text))
                            {
                                System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                        }

                        this.status.Visible = true;
                        this.status.Text = "実行を中断しました";
                        submit.Text = "実行";
                        this.submit.Visible = true;

                        if (System.IO.File.Exists(rootfolder + "\\html\\treescore\\obrazo_outscore.html"))
                        {
                            this.Refresh();
                        }
                        this.cancel.Visible = true;

                        //ログファイルが出力された場合は削除しておく

                        FileInfo fi = new FileInfo("incpgm.log");
                        if (fi.Exists)
                        {
                            fi.Delete();
                        }
                        FileInfo fi2 = new FileInfo("incpgm.lst");
                        if (fi2.Exists)
                        {
                            fi2.Delete();
                        }


                    }

                }

            }

        }

        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // Appends one output line to the log box and scrolls to it. process_DataReceived calls
            // this through Invoke, so it runs on the UI thread. At end of stream e.Data is null
            // and only a line break is added.
            this.textBox1.Text = this.textBox1.Text + e.Data + "\r\n";
            this.textBox1.SelectionStart = this.textBox1.Text.Length;
            this.textBox1.Focus();
            this.textBox1.ScrollToCaret();

        }

        //crossFormのForm_MyEvent()から呼び出される
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // crossFormのイベントを受け取る
            this.Invoke(this.myEvent, new object[] { sender, e });
        }

        //プロセスが終了した時に実行されるイベントハンドラ
        private void Process_Exited(object sender, EventArgs e)
        {
            //Processからメッセージが出力
            Process proc = (Process)sender;

            //処理が終了した時に中断画面が表示されてたら、その表示を消去する。
            if (this.chuudan.Text == "Y")
            {
                // If the interrupt dialog was opened, it is disposed when the batch ends, which
                // closes it.
                treescore_model_chudan fm3 = treescore_model_chudan.Instance;
                fm3.Dispose();
            }


            //ログファイルが出力された場合は削除しておく
            FileInfo fi = new FileInfo("incpgm.log");
            // Removes log and listing files the batch may leave in the current directory.
            if (fi.Exists)
            {
                fi.Delete();
            }
            FileInfo fi2 = new FileInfo("incpgm.lst");
            if (fi2.Exists)
            {
                fi2.Delete();
            }

            string rootfolder = Properties.Settings.Default.rootfolder;

            // Completion steps run only while result is still "N". After a confirmed interrupt,
            // result is "Y" and submit_Click has already handled the outcome, so this handler only
            // refreshes visibility and colors.
            if (this.result.Text == "N")
            {
                this.submit.Visible = false;
                System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ",
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Information);
                this.status.Text = "実行が終了しました";

                if (System.IO.File.Exists(rootfolder + "\\html\\treescore\\obrazo_outscore.html"))
                {
                    this.Refresh();
                }
                this.cancel.Visible = true;
                if (outmodel.Text != "" )
                {
                    //memo.txt ファイルの作成
                    string tmodeldir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
                    string sumodeldir = Properties.Settings.Default.rootfolder + "\\treemodel\\" + model.Text;

                    // Same freshness test as the interrupt path: if the output dataset exists, its
                    // write time is compared with Submit_time; if not, the fixed Update0 time is
                    // compared instead.
                    string fpath = tmodeldir + "\\" + outmodel.Text + Properties.Settings.Default.datatype;

                    DateTime dt;

                    if (System.IO.File.Exists(fpath))
                    {
                        dt = System.IO.File.GetLastWriteTime(fpath);
                    }
                    else
                    {
                        dt = DateTime.Parse(this.Update0.Text);
                    }
                    

                    if (dt > DateTime.Parse(this.Submit_time.Text))
                    {
                        //memo.txtの作成
                        int k1 = disp_code.Text.IndexOf('%');

                        // Same memo extraction as in submit_Click: everything from the first '%'
                        // onward, prefixed with "[TREESCORE] " and with line breaks removed.
                        int k2 = disp_code.Text.Length - k1;
                        string memo;
                        memo = "[TREESCORE] " + disp_code.Text.Substring(k1, k2);
                        memo = memo.ToString().Replace("\r\n", "");

                        System.IO.StreamWriter sw3 = new System.IO.StreamWriter(tmodeldir + "\\" + "memo.txt");
                        sw3.WriteLine(memo);
                        sw3.Close();

                        //controlを使用しているかの情報
                        if (control.Text == "" && System.IO.File.Exists(tmodeldir + "\\" + "control.txt"))
                        {

                            // As in submit_Click, control.txt is removed or rewritten so it
                            // matches this run's control choice.
                            System.IO.File.Delete(tmodeldir + "\\" + "control.txt");

                        }
                        else if(control.Text != "" )
                        {

                            System.IO.StreamWriter sw4 = new System.IO.StreamWriter(tmodeldir + "\\" + "control.txt");
                            sw4.WriteLine(control.Text);
                            sw4.Close();

                        }


                        //datetime.txtの作成
                        System.IO.StreamWriter sw2 = new System.IO.StreamWriter(tmodeldir + "\\" + "datetime.txt");
                        sw2.WriteLine(dt.ToString("yyyy/MM/dd HH:mm"));
                        sw2.Close();


                        //残りの部分は同じ分析手法のモデル作成時のファイルをコピーしておく
                        System.IO.File.Copy(sumodeldir + "\\" + "data.txt", tmodeldir + "\\" + "data.txt", true);
                        // Copies the input model's descriptor files so the output model can be
                        // used as an input model later; File.Copy overwrites existing targets.
                        System.IO.File.Copy(sumodeldir + "\\" + "depth.txt", tmodeldir + "\\" + "depth.txt", true);
                        System.IO.File.Copy(sumodeldir + "\\" + "y.txt", tmodeldir + "\\" + "y.txt", true);
                        System.IO.File.Copy(sumodeldir + "\\" + "ytype.txt", tmodeldir + "\\" + "ytype.txt", true);
                        if (System.IO.File.Exists(sumodeldir + "\\" + "target.txt"))
                        {
                            System.IO.File.Copy(sumodeldir + "\\" + "target.txt", tmodeldir + "\\" + "target.txt", true);
                        }
                        System.IO.File.Copy(sumodeldir + "\\" + "varlist.txt", tmodeldir + "\\" + "varlist.txt", true);
                        System.Windows.Forms.MessageBox.Show(String.Format("モデル {0} を ディレクトリ {1} に保存しました", outmodel.Text, tmodeldir), "お知らせ",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format("モデル {0} を ディレクトリ {1} に作成できませんでした", outmodel.Text, tmodeldir), "エラー",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                        //treeval_model部分データセットの後始末
                        try
                        {
                            // After a failed output, only a directory created by this run is
                            // removed.
                            if (!outmodel_existed && System.IO.Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text))
                            {
                                System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                }
                // chk "1" keeps the still-running timer from turning the button back into the
                // interrupt button.
                chk.Text = "1";
                submit.Text = "実行";
                this.submit.Visible = true;
            }

            // hissu_chk runs on every exit, and the coloring below repeats its outmodel check so
            // an output just written shows light blue with its preview button.
            hissu_chk();
            if (outmodel.Text != "" )
            {
                if (outmodel.Text.ToUpper() == model.Text.ToUpper())
                {
                    outmodel.BackColor = System.Drawing.Color.Red;
                    sasdisp_btn4.Visible = false;
                }
                else
                {
                    if (System.IO.File.Exists(rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype))
                    {
                        outmodel.BackColor = System.Drawing.Color.LightBlue;
                        sasdisp_btn4.Visible = true;
                    }
                    else
                    {
                        outmodel.BackColor = System.Drawing.Color.White;
                        sasdisp_btn4.Visible = false;

                    }

                }

            }

   
        }

        /// <summary>
        /// Choosing a model invalidates everything chosen for the previous one. Data, control,
        /// output name, y, target, unmatch, the where fields and the log are reset first, and each
        /// reset may raise that field's own handler. The model directory's ytype.txt, y.txt,
        /// target.txt and control.txt then fill predtype, y, target and controlchk.
        /// </summary>
        private void model_TextChanged(object sender, EventArgs e)
        {
            data.Text = "";
            control.Text = "";
            outmodel.Text = "";
            y.Text = "";
            target.Text = "";
            unmatch.Text = "MISSING";
            textBox1.Text = "";
            data_where_var.Text = "";
            data_where_var_btn.Text = "...";
            data_where_hikaku_combo.Text = "=";
            data_where_value.Text = "";
            data_where_value_btn.Text = "...";
            control_where_var.Text = "";
            control_where_var_btn.Text = "...";
            control_where_hikaku_combo.Text = "=";
            control_where_value.Text = "";
            control_where_value_btn.Text = "...";


            //指定した分析手法を取り出して、他の情報を埋める
            if (unmatch.Text.ToUpper() == "MISSING")
            {
                // Brings the radios back to the MISSING default that was just set.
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

                string rootfolder2 = Properties.Settings.Default.rootfolder;
                // A ytype.txt holding exactly "N" plus a line break marks a _MEAN model, which
                // needs no target value. Any other content, including extra spaces or a missing
                // line break, gives _CONF. Without the file, predtype keeps its previous value.
                string fpath = rootfolder2 + "\\treemodel\\" + model.Text + "\\ytype.txt";

                //ytype.txtから、target値の入力が必要かを判定する
                if (System.IO.File.Exists(fpath))
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(fpath, System.Text.Encoding.GetEncoding("shift_jis"));
                    string ytype = sr.ReadToEnd();
                    sr.Close();

                    if (ytype == "N" + Environment.NewLine)
                    {
                        predtype.Text = "_MEAN";
                        target.Text = "";
                    }
                    else
                    {
                        predtype.Text = "_CONF";
                    }
                }
                //y.txtリーダー
                fpath = rootfolder2 + "\\treemodel\\" + model.Text + "\\y.txt";
                // y.txt and target.txt are read whole, including any trailing line break. y is
                // read before target because setting y clears target through y_TextChanged.
                if (System.IO.File.Exists(fpath))
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(fpath, System.Text.Encoding.GetEncoding("shift_jis"));
                    y.Text = sr.ReadToEnd();
                    sr.Close();
                }
                //target.txtリーダー
                fpath = rootfolder2 + "\\treemodel\\" + model.Text + "\\target.txt";
                if (System.IO.File.Exists(fpath))
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(fpath, System.Text.Encoding.GetEncoding("shift_jis"));
                    target.Text = sr.ReadToEnd();
                    sr.Close();
                }
                //対照データが指定されているかどうか
                if (System.IO.File.Exists(rootfolder2 + "\\treemodel\\" + model.Text + "\\control.txt"))
                {
                    // controlchk "Y" makes hissu_chk require a control dataset and show the
                    // control section.
                    controlchk.Text = "Y";
                }
                else
                {
                    controlchk.Text = "N";
                }

            }

            generate_code();
            hissu_chk();

        }



        private void data_TextChanged(object sender, EventArgs e)
        {
            // A new dataset makes the where variable and value meaningless, so both are reset and
            // the operator returns to "=". Clearing data_where_var also raises
            // data_where_var_TextChanged.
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
        /// Assigning the trimmed text inside its own handler raises the handler once more only when
        /// spaces were removed; the second pass has nothing to trim. The clash test ignores case,
        /// so model m1 and outmodel M1 clash.
        /// </summary>
        private void outmodel_TextChanged(object sender, EventArgs e)
        {
            //余分なブランクを除く
            outmodel.Text = outmodel.Text.Trim();

            //名前として正規のものか調べる
            sas_tools cl1 = new sas_tools();
            cl1.Sasname_chk(outmodel);

            // Any pending two-step selection is abandoned: picker captions return to "..." and the
            // shared list is hidden.
            model_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            sort_btn.Visible = false;

            varlistBox.Visible = false;


            //基準モデルと同じoutmodel名が指定された時の表示
            if (outmodel.Text != "" && outmodel.Text.ToUpper() == model.Text.ToUpper())
            {
                textBox1.AppendText("\r\n" + String.Format(" エラー: outmodel={0}", outmodel.Text) + " 指定した出力モデルデータは入力モデルデータと同じ名前です! \r\n");
            }
            else if (System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype))
            {
                textBox1.AppendText("\r\n" + String.Format(" 注意: outmodel={0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
            }

            generate_code();
            hissu_chk();

        }

        private void y_TextChanged(object sender, EventArgs e)
        {
            // Target values belong to the previous y, so target is cleared, which raises
            // target_TextChanged too.
            target.Text = "";
            generate_code();
            hissu_chk();

        }

        private void target_TextChanged(object sender, EventArgs e)
        {
            // Like outmodel_TextChanged, this abandons any pending list selection before the code
            // is rebuilt.
            model_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            sort_btn.Visible = false;

            varlistBox.Visible = false;
            generate_code();
            hissu_chk();

        }

        //分析モデルの選択ボタンの処理
        private void model_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;

            //選択する変数をデフォルトとして設定しておく
            Properties.Settings.Default.selected_item1 = model.Text;

            // The current model name goes into selected_item1 before the loadmodel dialog opens
            // and is read back after it closes, so the dialog's choice arrives through that
            // setting. Assigning it to model.Text lets model_TextChanged fill in the rest.
            loadmodel fm4 = new loadmodel(' ');
            fm4.ShowDialog();
            fm4.Dispose();
            model.Text = Properties.Settings.Default.selected_item1;

            rootfolder = rootfolder + "\\html\\treescore\\obrazo_outscore.html";
            cancel.Visible = true;
            hissu_chk();

        }

        //データセットの選択ボタンの処理
        private void data_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = Properties.Settings.Default.rootfolder;

            //選択する変数をデフォルトとして設定しておく
            Properties.Settings.Default.selected_item1 = data.Text;

            // Same hand-over through selected_item1 as for the model, using the loaddata dialog.
            loaddata fm5 = new loaddata(' ');
            fm5.ShowDialog();
            fm5.Dispose();
            data.Text = Properties.Settings.Default.selected_item1;

            cancel.Visible = true;
            hissu_chk();

            //var変数リストの作成
            string fpath = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";
            // varlistBox2 is filled with the raw varlist lines but kept hidden; the variable
            // pickers refill it later.
            if (System.IO.File.Exists(fpath))
            {
                varlistBox2.Visible = false;
                string cc;
                ArrayList ary = new ArrayList();
                ArrayList ary2 = new ArrayList();

                //アルファベット順の選択ボックスの作成のためにvar変数リストを作る
                varlistBox2.Items.Clear();
                using (System.IO.FileStream fs = new System.IO.FileStream(fpath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((cc = sr.ReadLine()) != null)
                        {
                            ary.Add(cc);

                        }
                    }
                    for (int i = 0; i < ary.Count; i++)
                    {
                        varlistBox2.Items.Add(ary[i]);
                    }
   
                }

                if (data.Text != "")
                {
                    for (int i = 0; i < varlistBox2.Items.Count; i++)
                    {
                        string[] s = varlistBox2.Items[i].ToString().Split(' ');

                    }
                }

                //データ修正同じoutmodel指定していたらメッセージ送信
                if (outmodel.Text != "" && System.IO.File.Exists(rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype))
                {
                    // Warns early when the chosen output dataset already exists and would be
                    // overwritten by a run.
                    textBox1.AppendText("\r\n" + String.Format(" 注意: outmodel={0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                }

                reset_allparm_btn.Visible = true;

            }

        }


        //目的変数の値を取ってくるボタン
        private void y_btn_Click(object sender, EventArgs e)
        {
            // The first click (caption "...") fills the shared list from the dataset's varlist.txt
            // and changes the caption to "セット". The second click copies the selected variable into
            // y and restores the caption.
            otherbtn_invisible(y_btn);

            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            string fpath = rootfolder + "\\y.txt";

            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;
            if (y_btn.Text == "...")
            {
                fpath = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";

                // If varlist.txt is missing, nothing is shown and the caption stays "...". The
                // other buttons stay hidden until cancel_Click or another action runs hissu_chk.
                if (System.IO.File.Exists(fpath))
                {
                    varlistBox.Visible = true;

                    string cc;
                    ArrayList ary = new ArrayList();

                    varlistBox.Items.Clear();
                    varlistBox1.Items.Clear();
                    varlistBox2.Items.Clear();

                    try
                    {
                        using (System.IO.FileStream fs = new System.IO.FileStream(fpath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                        {
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                            {
                                while ((cc = sr.ReadLine()) != null)
                                {
                                    ary.Add(cc);
                                }
                            }

                            //目的変数の場合は目的変数と指定された変数は説明変数としてリストに表示しない

                            for (int i = 0; i < ary.Count; i++)
                            {
                                // Each varlist line is split on spaces, with the variable name in
                                // the second field; the current y is left out. In "3 AGE N 8" the
                                // name is AGE.
                                if (ary[i].ToString().Split(' ')[1] != y.Text)
                                {
                                    varlistBox.Items.Add(ary[i]);
                                    varlistBox1.Items.Add(ary[i]);

                                }
                            }

                            //アルファベット順に並べた変数リストを作る
                            string[] test = new string[varlistBox.Items.Count];

                            // To order by name, each entry is rewritten with its second field
                            // moved to the front, sorted, and rewritten back. "2 SEX C 1" becomes
                            // "SEX 2 C 1" for Array.Sort and "2 SEX C 1" again in varlistBox2,
                            // while varlistBox1 keeps file order for sort_btn_Click.
                            if (varlistBox.Items.Count >= 1)
                            {

                                for (int i = 0; i < varlistBox.Items.Count; i++)
                                {
                                    string[] ss = varlistBox1.Items[i].ToString().Split(' ');
                                    test[i] = ss[1];
                                    for (int j = 0; j < ss.Length; j++)
                                    {
                                        if (j != 1)
                                        {
                                            test[i] = test[i] + " " + ss[j];
                                        }
                                    }
                                }
                                Array.Sort(test);

                                for (int i = 0; i < (varlistBox.Items.Count); i++)
                                {
                                    string[] sss = test[i].Split(' ');
                                    test[i] = sss[1];
                                    for (int j = 0; j < sss.Length; j++)
                                    {
                                        if (j != 1)
                                        {
                                            test[i] = test[i] + " " + sss[j];
                                        }
                                    }

                                    varlistBox2.Items.Add(test[i]);
                                }

                            }
                        }
                    }
                    catch
                    {
                    }

                    // The clear entry is added after the try, so it appears even when reading or
                    // splitting stopped early in the empty catch.
                    varlistBox.Items.Add("[クリア]");
                    varlistBox1.Items.Add("[クリア]");
                    varlistBox2.Items.Add("[クリア]");

                    this.y_btn.Text = "セット";
                    sort_btn.Text = "ABC順に並べ替え";
                    sort_btn.Visible = true;

                    varlistBox.Refresh();

                }

            }

            //指定したデータを実際に入力する
            else if (y_btn.Text == "セット")
            {
                // The name is the text between the first and second spaces of the selected line,
                // and the type is the first character after the second space. For "3 AGE N 8" that
                // gives y AGE and ytype N, which target_btn_Click uses to decide on quoting.
                string ss;
                int d;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    ss = varlistBox.SelectedItems[i].ToString();

                    if (ss == "[クリア]")
                    {
                        y.Text = "";
                        break;
                    }
                    else
                    {
                        d = ss.IndexOf(" ");
                        string ss2 = ss.Substring(d + 1);
                        d = ss2.IndexOf(" ");
                        string s = ss2.Substring(0, d); //変数名を加工
                        y.Text = s;
                        ytype.Text = ss2.Substring(d + 1, 1);
                    }
                }

                y_btn.Text = "...";
                varlistBox.Visible = false;
                rootfolder = rootfolder + "\\html\\treescore\\obrazo_outscore.html";

                hissu_chk();
                this.sort_btn.Visible = false;
            }



        }

        //目的変数の目標値をセットするためのボタン
        private void target_btn_Click(object sender, EventArgs e)
        {
            // The first click writes a small program to pgm.sas and runs submit.bat synchronously,
            // blocking the form until the batch ends. The program takes y's distinct values
            // through proc freq with formats removed and writes each raw value to target.txt in
            // the root folder.
            otherbtn_invisible(target_btn);

            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            string fpath = rootfolder + "\\target.txt";
            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;

            if (target_btn.Text == "...")
            {
                //ユニークな値を切り出すのは従来のままだと無理なので、ホップを読み出す

                string codestr;
                codestr = String.Format("libname data \"{0}\";\r\n",datadir.Text + "\\" + data.Text);
                codestr = codestr + "libname library (data);\r\n";
                codestr = codestr + String.Format("proc freq data=data.{0}(keep={1});", data.Text, y.Text);
                codestr = codestr + String.Format("tables {0}/noprint out=_contents(keep={0});", y.Text);
                codestr = codestr + String.Format("format {0};run;", y.Text);
                codestr = codestr + "\r\n";
                codestr = codestr + String.Format("data _null_;set _contents;file '{0}';put {1};run;", fpath, y.Text);

                System.IO.StreamWriter sw2 = new System.IO.StreamWriter(pgm_sas.Text);
                sw2.WriteLine(codestr);
                sw2.Close();

                System.Diagnostics.ProcessStartInfo psInfo1 = new System.Diagnostics.ProcessStartInfo();
                psInfo1.FileName = submit_bat.Text;
                psInfo1.CreateNoWindow = true;
                psInfo1.UseShellExecute = false;

                System.Diagnostics.Process p1 = System.Diagnostics.Process.Start(psInfo1);
                p1.WaitForExit();

                DateTime d;

                d= DateTime.Now;
                DateTime dt2 = DateTime.Parse("2011/7/1 00:00:00");

                varlistBox.Visible = true;
                string cc;
                ArrayList ary = new ArrayList();
                ArrayList ary2 = new ArrayList();

                varlistBox.Items.Clear();
                // The list gets the values only if the batch produced the file; the clear entry is
                // added in every case.
                if (System.IO.File.Exists(fpath))
                using (System.IO.FileStream fs = new System.IO.FileStream(fpath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((cc = sr.ReadLine()) != null)
                        {
                            ary.Add(cc);
                        }
                    }
                    for (int i = 0; i < ary.Count; i++)
                    {
                        varlistBox.Items.Add(ary[i]);
                    }
                    varlistBox.Refresh();
                }

                varlistBox.Items.Add("[クリア]");

                this.target_btn.Text = "セット";

                // File.Delete does not throw for a missing file, so the temporary value file is
                // removed whether or not it was produced.
                System.IO.File.Delete(fpath);

            }

            else if (target_btn.Text == "セット")
            {
                string ss;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    ss = varlistBox.SelectedItems[i].ToString();

                    if (ss == "[クリア]")
                    {
                        target.Text = "";
                        break;
                    }
                    else
                    {
                        // Values of a numeric y are used as they are; others are wrapped in double
                        // quotes. Value M becomes "M" with its quotes, so the generated call reads
                        // target="M".
                        if (ytype.Text == "N")
                        {
                            target.Text = ss;
                        }
                        else
                        {
                            target.Text = "\"" + ss + "\"";
                        }
                    }
                }

                target_btn.Text = "...";
                varlistBox.Visible = false;
                hissu_chk();


            }

            //ユニークな値と使用した変数名を書いてあるファイル名の削除
            //出力リストファイル名の削除

            FileInfo fi = new FileInfo("incpgm.log");
            // Runs after both steps; it removes the log and listing files the value query may
            // leave behind.
            if (fi.Exists)
            {
                fi.Delete();
            }
            FileInfo fi2 = new FileInfo("incpgm.lst");
            if (fi2.Exists)
            {
                fi2.Delete();
            }


        }





        /// <summary>
        /// All four radio handlers share this body. Each abandons pending pickers and derives
        /// unmatch.Text from whichever radio is checked, so the result is the same whichever
        /// handler fires: both the unchecked radio's and the newly checked one's run. Setting
        /// unmatch.Text raises unmatch_TextChanged, which rebuilds the code.
        /// </summary>
        private void radio_unmatch_missing_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";

            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            control_btn.Text = "...";
            control_where_var_btn.Text = "...";
            control_where_value_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            if (radio_unmatch_missing.Checked)
            {
                unmatch.Text = "MISSING";
            }
            if (radio_unmatch_freq.Checked)
            {
                unmatch.Text = "FREQ";
            }
            if (radio_unmatch_high.Checked)
            {
                unmatch.Text = "HIGH";
            }
            if (radio_unmatch_low.Checked)
            {
                unmatch.Text = "LOW";
            }

        }

        /// <summary>
        /// Same body as radio_unmatch_missing_CheckedChanged; the outcome depends only on which
        /// radio is checked.
        /// </summary>
        private void radio_unmatch_freq_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";

            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            control_btn.Text = "...";
            control_where_var_btn.Text = "...";
            control_where_value_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            if (radio_unmatch_missing.Checked)
            {
                unmatch.Text = "MISSING";
            }
            if (radio_unmatch_freq.Checked)
            {
                unmatch.Text = "FREQ";
            }
            if (radio_unmatch_high.Checked)
            {
                unmatch.Text = "HIGH";
            }
            if (radio_unmatch_low.Checked)
            {
                unmatch.Text = "LOW";
            }

        }

        /// <summary>
        /// Same body as the other radio handlers.
        /// </summary>
        private void radio_unmatch_low_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";

            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            control_btn.Text = "...";
            control_where_var_btn.Text = "...";
            control_where_value_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            if (radio_unmatch_missing.Checked)
            {
                unmatch.Text = "MISSING";
            }
            if (radio_unmatch_freq.Checked)
            {
                unmatch.Text = "FREQ";
            }
            if (radio_unmatch_high.Checked)
            {
                unmatch.Text = "HIGH";
            }
            if (radio_unmatch_low.Checked)
            {
                unmatch.Text = "LOW";
            }

        }

        /// <summary>
        /// Same body as the other radio handlers.
        /// </summary>
        private void radio_unmatch_high_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";

            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            control_btn.Text = "...";
            control_where_var_btn.Text = "...";
            control_where_value_btn.Text = "...";

            sort_btn.Visible = false;
            varlistBox.Visible = false;

            if (radio_unmatch_missing.Checked)
            {
                unmatch.Text = "MISSING";
            }
            if (radio_unmatch_freq.Checked)
            {
                unmatch.Text = "FREQ";
            }
            if (radio_unmatch_high.Checked)
            {
                unmatch.Text = "HIGH";
            }
            if (radio_unmatch_low.Checked)
            {
                unmatch.Text = "LOW";
            }

        }

        private void cancel_Click(object sender, EventArgs e)
        {
            // With the shared list open, cancel abandons the pending selection, resets all
            // captions, and lets hissu_chk restore the buttons otherbtn_invisible hid. With no
            // list open, it closes the form.
            if (varlistBox.Visible == true)
            {
                model_btn.Text = "...";
                data_btn.Text = "...";
                y_btn.Text = "...";
                target_btn.Text = "...";

                data_where_var_btn.Text = "...";
                data_where_value_btn.Text = "...";
                control_btn.Text = "...";
                control_where_var_btn.Text = "...";
                control_where_value_btn.Text = "...";

                sort_btn.Visible = false;
                varlistBox.Visible = false;
                hissu_chk();
            }
            else
            {
                this.Close();
            }
        }

        private void unmatch_TextChanged(object sender, EventArgs e)
        {
            // unmatch changes only through the radio handlers and the resets, and each change
            // rebuilds the code and visibility.
            generate_code();
            hissu_chk();

        }

        private void language_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();

        }

        private void reset_allparm_btn_Click(object sender, EventArgs e)
        {
            // Clearing model raises model_TextChanged, which clears most of the other fields
            // itself. predtype and controlchk keep their values until a model is chosen again.
            model.Text = "";
            data.Text = "";
            control.Text = "";
            outmodel.Text = "";
            y.Text = "";
            target.Text = "";
            unmatch.Text = "MISSING";
            libdir.Text = "";
            fext.Text = "";

            textBox1.Text = "";

            data_where_var.Text = "";
            data_where_var_btn.Text = "...";
            data_where_hikaku_combo.Text = "=";
            data_where_value.Text = "";
            data_where_value_btn.Text = "...";

            control_where_var.Text = "";
            control_where_var_btn.Text = "...";
            control_where_hikaku_combo.Text = "=";
            control_where_value.Text = "";
            control_where_value_btn.Text = "...";


            //指定した分析手法を取り出して、他の情報を埋める
            string rootfolder = Properties.Settings.Default.rootfolder;

            // Returns the radios to the MISSING default set above.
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



        //アルファベット順にする操作
        private void sort_btn_Click(object sender, EventArgs e)
        {
            // Swaps the shown list between varlistBox2 (name order) and varlistBox1 (file order),
            // item by item, for as many items as varlistBox holds. The caption names the order the
            // next click will apply.
            if (sort_btn.Text == "ABC順に並べ替え")
            {
                for (int j = 0; j < varlistBox.Items.Count; ++j)
                {
                    varlistBox.Items[j] = varlistBox2.Items[j];
                }

                sort_btn.Text = "定義順に並べ替え";
            }
            else
            {
                for (int j = 0; j < varlistBox.Items.Count; ++j)
                {
                    varlistBox.Items[j] = varlistBox1.Items[j];
                }
                sort_btn.Text = "ABC順に並べ替え";
            }
        }

        //入力モデルの指定データをproc print
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            // Passes the directory relative to the root, the dataset name and a flag to
            // sas_tools.Sasdisp. The data and control previews use "Y" after a confirmation; the
            // model previews use "N" without one.
            sas_tools cl1 = new sas_tools();
            cl1.Sasdisp("treemodel\\" + model.Text, model.Text, "N");

        }

        //入力データの指定データをproc print
        private void sasdisp_btn2_Click(object sender, EventArgs e)
        {

            DialogResult dret;

            // The confirmation names the row limit from disp_obs, where MAX means all rows.
            if (disp_obs.Text == "MAX")
            {
               dret = MessageBox.Show(String.Format("コンテンツ情報と全件のデータを表示しますか？", disp_obs.Text), "確認",
                   MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question);
            }
            else
            {
               dret = MessageBox.Show(String.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text), "確認",
                   MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question);
            }

            if (dret == DialogResult.Yes)
            {
                sas_tools cl1 = new sas_tools();

                cl1.Sasdisp("data\\" + data.Text, data.Text, "Y");
            }

        }

        //補正データセットの見える化

        private void sasdisp_btn4_Click(object sender, EventArgs e)
        {
            // The preview for the output model dataset; hissu_chk shows this button only when that
            // dataset exists.
            sas_tools cl1 = new sas_tools();
            cl1.Sasdisp("treemodel\\" + outmodel.Text, outmodel.Text, "N");

        }



        //暫定的に1秒毎に中断ボタンを表示させる処理
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer ticks every second for as long as the form lives after a run starts. Only
            // a tick that finds chk "0" changes anything.
            if (chk.Text == "0")
            {
                submit.Text = "中断";
                chk.Text = "1";
                submit.Visible = true;
            }

        }

        //表示件数のドロップボックスを押したら
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The row limit is saved at once, and the data and control preview confirmations read
            // it.
            disp_obs.Text = comboBox1.SelectedItem.ToString();
            Properties.Settings.Default.disp_obs = disp_obs.Text;
            Properties.Settings.Default.Save();

        }

        //変数ラベルの表示をするかどうか
        private void varlabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is stored in the settings right away; this form does not read it back
            // except in its constructor.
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

        //値ラベルの表示をするかどうか
        private void vallabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            // Stored in the settings the same way as the variable label choice.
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

        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {

            // This setting is stored as the string "Y" or "N", not as a bool, which the
            // constructor's comparison expects.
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

        private void data_where_var_btn_Click(object sender, EventArgs e)
        {
            // Works like the y picker, but for the data where variable: it lists the data's
            // variables except y and stores the type in data_where_vartype. Unlike y_btn_Click,
            // the list opens even when varlist.txt is missing; the exception is swallowed and only
            // the clear entry appears.
            otherbtn_invisible(data_where_var_btn);

            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            string fpath = rootfolder + "\\data_where_var.txt";
            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;

            //目的変数と同一であれば目的変数をリストに追加しない

            if (data_where_var_btn.Text == "...")
            {
                fpath = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";

                varlistBox.Visible = true;

                string cc;
                ArrayList ary = new ArrayList();

                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();

                 try
                 {
                     using (System.IO.FileStream fs = new System.IO.FileStream(fpath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((cc = sr.ReadLine()) != null)
                            {
                                ary.Add(cc);
                            }
                        }

                        //目的変数の場合は目的変数と指定された変数は説明変数としてリストに表示しない
                        for (int i = 0; i < ary.Count; i++)
                        {
                            if (ary[i].ToString().Split(' ')[1] != y.Text)
                            {
                                varlistBox.Items.Add(ary[i]);
                                varlistBox1.Items.Add(ary[i]);

                            }
                        }

                        //アルファベット順に並べた変数リストを作る
                        string[] test = new string[varlistBox.Items.Count];

                        if (varlistBox.Items.Count >= 1)
                        {

                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] ss = varlistBox1.Items[i].ToString().Split(' ');
                                test[i] = ss[1];
                                for (int j = 0; j < ss.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        test[i] = test[i] + " " + ss[j];
                                    }
                                }
                            }
                                Array.Sort(test);

                            for (int i = 0; i < (varlistBox.Items.Count); i++)
                            {
                                string[] sss = test[i].Split(' ');
                                test[i] = sss[1];
                                for (int j = 0; j < sss.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        test[i] = test[i] + " " + sss[j];
                                    }
                                }

                                varlistBox2.Items.Add(test[i]);
                            }

                        }
                    }
                }
                catch
                {
                }

                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");

                this.data_where_var_btn.Text = "セット";
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;

                varlistBox.Refresh();

            }

            //指定したデータを実際に入力する
            else if (data_where_var_btn.Text == "セット")
            {
                string ss;
                int d;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    ss = varlistBox.SelectedItems[i].ToString();
                    ss = varlistBox.SelectedItems[i].ToString();

                    if (ss == "[クリア]")
                    {
                        data_where_var.Text = "";
                        break;
                    }
                    else
                    {
                        // Parsed the same way as in the y picker: "5 AREA C 2" gives variable AREA
                        // and type C. The type later decides whether values picked through
                        // data_where_value_btn are quoted.
                        d = ss.IndexOf(" ");
                        string ss2 = ss.Substring(d + 1);
                        d = ss2.IndexOf(" ");

                        string s = ss2.Substring(0, d); //変数名を加工
                        data_where_var.Text = s;
                         data_where_vartype.Text = ss2.Substring(d + 1, 1);
                    }
                }

                data_where_var_btn.Text = "...";
                varlistBox.Visible = false;
                generate_code();
                hissu_chk();
                this.sort_btn.Visible = false;
            }

        }



        private void data_where_var_TextChanged(object sender, EventArgs e)
        {
            // A value picked for the previous where variable is cleared before the code is
            // rebuilt.
            data_where_value.Text = "";
            generate_code();
            hissu_chk();

        }

        private void data_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text is copied into the hidden label that generate_code reads. Only the
            // code is rebuilt here; hissu_chk is not called.
            data_where_hikaku.Text = data_where_hikaku_combo.Text;
            generate_code();
        }

        private void data_where_value_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();

        }

        private void data_where_value_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(data_where_value_btn);

            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            string fpath = rootfolder + "\\data_where_value.txt";
            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;

            // Same value query as target_btn_Click, run for the data where variable and written to
            // data_where_value.txt in the root folder.
            if (data_where_value_btn.Text == "...")
            {

                        string codestr;
                        codestr = String.Format("libname data \"{0}\";\r\n",datadir.Text + "\\" + data.Text);
                        codestr = codestr + "libname library (data);\r\n";
                        codestr = codestr + String.Format("proc freq data=data.{0}(keep={1});", data.Text, data_where_var.Text);
                        codestr = codestr + String.Format("tables {0}/noprint out=_contents(keep={0});", data_where_var.Text);
                        codestr = codestr + String.Format("format {0};run;", data_where_var.Text);
                        codestr = codestr + "\r\n";
                        codestr = codestr + String.Format("data _null_;set _contents;file '{0}';put {1};run;", fpath, data_where_var.Text);

                        System.IO.StreamWriter sw2 = new System.IO.StreamWriter(pgm_sas.Text);
                        sw2.WriteLine(codestr);
                        sw2.Close();

                        System.Diagnostics.ProcessStartInfo psInfo1 = new System.Diagnostics.ProcessStartInfo();
                        psInfo1.FileName = submit_bat.Text;
                        psInfo1.CreateNoWindow = true;
                        psInfo1.UseShellExecute = false;

                        System.Diagnostics.Process p1 = System.Diagnostics.Process.Start(psInfo1);
                        p1.WaitForExit();

                        DateTime d;
                        DateTime dt2 = DateTime.Parse("2011/7/1 00:00:00");

                        varlistBox.Visible = true;

                        string cc;
                        ArrayList ary = new ArrayList();

                        varlistBox.Items.Clear();
                        // The list is filled only when the batch wrote the value file; the clear
                        // entry is appended either way, and the file is deleted afterwards.
                        if (System.IO.File.Exists(fpath))
                        using (System.IO.FileStream fs = new System.IO.FileStream(fpath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                        {
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                            {
                                while ((cc = sr.ReadLine()) != null)
                                {
                                    ary.Add(cc);
                                }
                            }
                            for (int i = 0; i < ary.Count; i++)
                            {
                                varlistBox.Items.Add(ary[i]);
                            }
                            varlistBox.Refresh();
                        }
                varlistBox.Items.Add("[クリア]");
                this.data_where_value_btn.Text = "セット";
                System.IO.File.Delete(fpath);
            }

            //指定したデータを実際に入力する
            else if (data_where_value_btn.Text == "セット")
            {
                string ss;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    ss = varlistBox.SelectedItems[i].ToString();

                    if (ss == "[クリア]")
                    {
                        data_where_value.Text = "";
                        break;
                    }
                    else
                    {
                        // Values of a numeric where variable are used as they are; others are
                        // quoted, so C-typed value TOKYO becomes "TOKYO" in the where clause.
                        if (data_where_vartype.Text == "N")
                        {
                            data_where_value.Text  = ss;
                        }
                        else
                        {
                            data_where_value.Text  = "\"" + ss + "\"";
                        }
                    }
                }

                data_where_value_btn.Text = "...";
                varlistBox.Visible = false;
                generate_code();
                hissu_chk();
            }
        }




        private void control_TextChanged(object sender, EventArgs e)
        {
            // A new control dataset resets the control where variable, operator and value, and
            // closes any open list.
            control_btn.Text = "...";
            varlistBox.Visible = false;
            control_where_var.Text = "";
            control_where_var_btn.Text = "...";
            control_where_hikaku_combo.Text = "=";
            control_where_value.Text = "";
            control_where_value_btn.Text = "...";

            generate_code();
            hissu_chk();
        }

        //対照データの指定データをproc print
        private void sasdisp_btn3_Click(object sender, EventArgs e)
        {

            DialogResult dret;

            if (disp_obs.Text == "MAX")
            {
                dret = MessageBox.Show(String.Format("コンテンツ情報と全件のデータを表示しますか？", disp_obs.Text), "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            }
            else
            {
                dret = MessageBox.Show(String.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text), "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            }

            if (dret == DialogResult.Yes)
            {
                sas_tools cl1 = new sas_tools();
                // Previews the control dataset under the data folder, after the same row-limit
                // confirmation as the data preview.
                cl1.Sasdisp("data\\" + control.Text, control.Text, "Y");
            }

        }

        //対照データの選択ボタン
        private void control_btn_Click(object sender, EventArgs e)
        {
            // Unlike data_btn_Click, selected_item1 is not filled with the current control name
            // first. The dialog starts from whatever that setting last held, and its choice is
            // read back into control.
            loaddata fm5 = new loaddata(' ');
            fm5.ShowDialog();
            fm5.Dispose();
            control.Text = Properties.Settings.Default.selected_item1;

            cancel.Visible = true;
            hissu_chk();


        }

        private void control_where_var_TextChanged(object sender, EventArgs e)
        {
            // A value picked for the previous control where variable is cleared.
            control_where_value.Text = "";
            generate_code();
            hissu_chk();

        }

        private void control_where_var_btn_Click(object sender, EventArgs e)
        {
            // Same two-step picker as data_where_var_btn_Click, reading the control dataset's
            // varlist.txt and storing the type in control_where_vartype.
            otherbtn_invisible(control_where_var_btn);

            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;

            //目的変数と同一であれば目的変数をリストに追加しない
            string fpath = rootfolder + "\\control_where_var.txt";
            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;

            if (control_where_var_btn.Text == "...")
            {
                fpath = rootfolder + "\\data\\" + control.Text + "\\varlist.txt";

                    varlistBox.Visible = true;

                    string cc;
                    ArrayList ary = new ArrayList();

                    varlistBox.Items.Clear();
                    varlistBox1.Items.Clear();
                    varlistBox2.Items.Clear();

                    try
                    {
                        using (System.IO.FileStream fs = new System.IO.FileStream(fpath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                        {
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                            {
                                while ((cc = sr.ReadLine()) != null)
                                {
                                    ary.Add(cc);
                                }
                            }

                            //目的変数の場合は目的変数と指定された変数は説明変数としてリストに表示しない

                            for (int i = 0; i < ary.Count; i++)
                            {
                                if (ary[i].ToString().Split(' ')[1] != y.Text)
                                {
                                    varlistBox.Items.Add(ary[i]);
                                    varlistBox1.Items.Add(ary[i]);

                                }
                            }

                            //アルファベット順に並べた変数リストを作る
                            string[] test = new string[varlistBox.Items.Count];

                            if (varlistBox.Items.Count >= 1)
                            {

                                for (int i = 0; i < varlistBox.Items.Count; i++)
                                {
                                    string[] ss = varlistBox1.Items[i].ToString().Split(' ');
                                    test[i] = ss[1];
                                    for (int j = 0; j < ss.Length; j++)
                                    {
                                        if (j != 1)
                                        {
                                            test[i] = test[i] + " " + ss[j];
                                        }
                                    }
                                }
                                Array.Sort(test);

                                for (int i = 0; i < (varlistBox.Items.Count); i++)
                                {
                                    string[] sss = test[i].Split(' ');
                                    test[i] = sss[1];
                                    for (int j = 0; j < sss.Length; j++)
                                    {
                                        if (j != 1)
                                        {
                                            test[i] = test[i] + " " + sss[j];
                                        }
                                    }

                                    varlistBox2.Items.Add(test[i]);
                                }

                            }
                        }
                    }
                    catch
                    {
                    }

                    varlistBox.Items.Add("[クリア]");
                    varlistBox1.Items.Add("[クリア]");
                    varlistBox2.Items.Add("[クリア]");

                    this.control_where_var_btn.Text = "セット";
                    sort_btn.Text = "ABC順に並べ替え";
                    sort_btn.Visible = true;

                    varlistBox.Refresh();

            }

            //指定したデータを実際に入力する
            else if (control_where_var_btn.Text == "セット")
            {
                string ss;
                int d;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    ss = varlistBox.SelectedItems[i].ToString();
                    ss = varlistBox.SelectedItems[i].ToString();

                    if (ss == "[クリア]")
                    {
                        control_where_var.Text = "";
                        break;
                    }
                    else
                    {
                        d = ss.IndexOf(" ");
                        string ss2 = ss.Substring(d + 1);
                        d = ss2.IndexOf(" ");

                        string s = ss2.Substring(0, d); //変数名を加工
                        control_where_var.Text = s;
                        // For "5 AREA C 2" this sets control_where_var to AREA and
                        // control_where_vartype to C.
                        control_where_vartype.Text = ss2.Substring(d + 1, 1);
                    }
                }

                control_where_var_btn.Text = "...";
                varlistBox.Visible = false;
                generate_code();
                hissu_chk();
                this.sort_btn.Visible = false;
            }

        }

        private void control_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the operator into the hidden label that generate_code reads; only the code is
            // rebuilt.
            control_where_hikaku.Text = control_where_hikaku_combo.Text;
            generate_code();
        }

        private void control_where_value_TextChanged(object sender, EventArgs e)
        {
            // Each value change rebuilds the code and rechecks whether the run button can show.
            generate_code();
            hissu_chk();

        }

        private void control_where_value_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(control_where_value_btn);

            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = Properties.Settings.Default.rootfolder;
            string fpath = rootfolder + "\\control_where_value.txt";
            varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;

            if (control_where_value_btn.Text == "...")
            {

                string codestr;
                // Same value query as for the data where variable, but against the control dataset
                // and the control where variable, written to control_where_value.txt.
                codestr = String.Format("libname data \"{0}\";\r\n", datadir.Text + "\\" + control.Text);
                codestr = codestr + "libname library (data);\r\n";
                codestr = codestr + String.Format("proc freq data=data.{0}(keep={1});", control.Text, control_where_var.Text);
                codestr = codestr + String.Format("tables {0}/noprint out=_contents(keep={0});", control_where_var.Text);
                codestr = codestr + String.Format("format {0};run;", control_where_var.Text);
                codestr = codestr + "\r\n";
                codestr = codestr + String.Format("data _null_;set _contents;file '{0}';put {1};run;", fpath, control_where_var.Text);

                System.IO.StreamWriter sw2 = new System.IO.StreamWriter(pgm_sas.Text);
                sw2.WriteLine(codestr);
                sw2.Close();

                System.Diagnostics.ProcessStartInfo psInfo1 = new System.Diagnostics.ProcessStartInfo();
                psInfo1.FileName = submit_bat.Text;
                psInfo1.CreateNoWindow = true;
                psInfo1.UseShellExecute = false;

                System.Diagnostics.Process p1 = System.Diagnostics.Process.Start(psInfo1);
                p1.WaitForExit();

                DateTime d;
                DateTime dt2 = DateTime.Parse("2011/7/1 00:00:00");

                varlistBox.Visible = true;

                string cc;
                ArrayList ary = new ArrayList();

                varlistBox.Items.Clear();
                if (System.IO.File.Exists(fpath))
                using (System.IO.FileStream fs = new System.IO.FileStream(fpath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((cc = sr.ReadLine()) != null)
                        {
                            ary.Add(cc);
                        }
                    }
                    for (int i = 0; i < ary.Count; i++)
                    {
                        varlistBox.Items.Add(ary[i]);
                    }
                    varlistBox.Refresh();
                }
                varlistBox.Items.Add("[クリア]");
                this.control_where_value_btn.Text = "セット";
                System.IO.File.Delete(fpath);
            }

            //指定したデータを実際に入力する
            else if (control_where_value_btn.Text == "セット")
            {
                string ss;
                int d;
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    ss = varlistBox.SelectedItems[i].ToString();

                    if (ss == "[クリア]")
                    {
                        control_where_value.Text = "";
                        break;
                    }
                    else
                    {
                        // Quoting follows control_where_vartype: numeric values as they are,
                        // others wrapped in double quotes.
                        if (control_where_vartype.Text == "N")
                        {
                            control_where_value.Text = ss;
                        }
                        else
                        {
                            control_where_value.Text = "\"" + ss + "\"";
                        }
                    }
                }

                control_where_value_btn.Text = "...";
                varlistBox.Visible = false;
                generate_code();
                hissu_chk();
            }

        }



    }

}
