/*
 * Drives a form that builds a %dmt_compareplot macro call from the user's choices, runs it through
 * a batch file and files away the HTML page and images it produces. Every input handler ends in
 * generate_code and then hissu_chk. generate_code rebuilds the full program into the hidden code
 * label and a shorter preview into textBox2. hissu_chk works out which controls show, which empty
 * required fields turn yellow and whether the run button appears. The inputs have two modes that
 * exclude each other: a model plus a test model, or a data set with y, target, pred, an optional
 * where filter and grouping. submit_Click saves the inputs to application settings, writes and
 * launches the program, and Process_Exited or the abort path moves the output into
 * html\compareplot and a time-stamped temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Threading;

namespace WindowsFormsApplication1
{
    public partial class obrazo_compareplot : Form
    {
        /// <summary>
        /// Builds the program as fourteen fragments and joins them in index order, so each fragment
        /// carries its own line break where one is wanted. code gets every fragment and is what
        /// submit_Click writes to pgm_sas. disp_code, which is shown in textBox2, keeps fragment 0
        /// and the non-empty fragments 3 to 12, and so leaves out the macro-store setup, ods
        /// listing and outpath. For data D1, y Y, target 1, pred P and no other options, the
        /// preview reads libname, options nofmterr, libname library (data), then
        /// %dmt_compareplot(data=data.D1,y=Y,target=1 ,pred=P followed by the dev, language and
        /// label options and a closing parenthesis.
        /// </summary>
        internal void generate_code()
        {
            // rootfolder is the base under which this form addresses the data, treemodel, html and
            // compare_data folders.
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

            code.Text = "";
            disp_code.Text = "";

            // Concatenation treats a null slot as empty, so a slot that a branch does not fill
            // adds nothing to either text.
            string[] strcod = new string[14];

            // A non-empty data name selects data mode. Each data set lives in its own folder
            // rootfolder\data\<name>, and that folder becomes the data libref. Otherwise model
            // mode points the model and test librefs at their folders under treemodel.
            if (data.Text != "")
            {
             strcod[0] = string.Format("libname data \"{0}\";" + "\r\n", rootfolder + "\\data" + "\\" + data.Text) +
                 "options nofmterr;" + "\r\n" ;
            }
            else
            {
            strcod[0] = string.Format("libname model \"{0}\";" + "\r\n", rootfolder + "\\treemodel" + "\\" + model.Text)+
            string.Format("libname test \"{0}\";" + "\r\n", rootfolder + "\\treemodel" + "\\" + test.Text)+
              "options nofmterr;" + "\r\n";

                 
            }
            // Points mstore1 at the folder holding the macro file named in lblSASMACR, which the
            // constructor sets from SASMACRFILE, and turns on stored compiled macros with that
            // library as the store.
            strcod[1] = string.Format("libname mstore1 \"{0}\";" + "\r\n" +
              "options mstored sasmstore=mstore1;" + "\r\n", Path.GetDirectoryName(lblSASMACR.Text)); 

            strcod[2] = "ods listing;" + "\r\n";
            if (data.Text != "")
            {
                // libname library (data) makes the data folder the format search library. The
                // earlier options nofmterr lets data sets whose formats cannot be found still be
                // read.
                strcod[3] = "libname library (data);" + "\r\n";
            // With no where variable the data set is passed bare. Otherwise the where option is
            // glued together without spaces: variable AGE, operator >= and value 30 give
            // data=data.D1(where=(AGE>=30)).
            if (data_where_var.Text == "")
            {
             strcod[3] = strcod[3] + string.Format("%dmt_compareplot(data=data.{0}", data.Text);
            }
            else
            {
            // The operator comes from the hidden data_where_hikaku label, not from the combo
            // itself. Character values already carry the quotes added by
            // data_where_value_btn_Click.
            strcod[3] = strcod[3] + string.Format("%dmt_compareplot(data=data.{0}(where=({1}{2}{3}))", data.Text,data_where_var.Text, data_where_hikaku.Text, data_where_value.Text);
            }

               // y= gets no line break after it, so y= and target= end up on one line of the
               // generated text.
               strcod[4] = string.Format(",y={0}", y.Text);
               strcod[5] = string.Format(",target={0}"+ "\r\n", target.Text);
                // pred= is left out when the box is empty; hissu_chk keeps the run button hidden
                // in that case for data mode.
                if (pred.Text == "")
                { strcod[6] = ""; }
                else
                { 
                strcod[6] = string.Format(",pred={0}"+ "\r\n", pred.Text);}

               // At most one grouping option is emitted: groupnum= for the rank radio, groupvar=
               // for the variable radio, and nothing when the none radio is selected.
               if (radio_groupnum.Checked)
               {
                   strcod[7] = string.Format(",groupnum={0}" + "\r\n", groupnum.Text);
               }
               else if (radio_groupvar.Checked)
               {
                   strcod[7] = string.Format(",groupvar={0}" + "\r\n", groupvar.Text);
               }
               else
               {
                   strcod[7] = "";

               }
               // Both 5000 and an empty box leave plotobs= out of the call, so only other values
               // are passed explicitly.
               if (plotobs.Text == "5000" || plotobs.Text == "")
               { strcod[8] = ""; }
               else
               { 
               strcod[8] = string.Format(",plotobs={0}" +"\r\n", plotobs.Text);}
            }
                else
            {
                // Model mode passes only model= and, when set, test=. Slots 5 to 8 are blanked, so
                // y, target, pred, grouping and plotobs never reach the call even if their boxes
                // still hold text.
                strcod[3] = string.Format("%dmt_compareplot(model=model.{0}", model.Text);
                if (test.Text == "")
                { strcod[4] = ""; }
                else
                {
                strcod[4] = string.Format(",test=test.{0}" +"\r\n", test.Text);}
               strcod[5] = "";
               strcod[6] = "";
               strcod[7] = "";
               strcod[8] = "";
            }
               // axis.Text is composed by the from/to/by handlers as 'from TO to BY by', for
               // example '0 TO 100 BY 10', and is passed through unchanged.
               if (axis.Text == "")
               { strcod[9] = "";}
               else
               {
               strcod[9] = string.Format(",axis={0}", axis.Text);}

               // The device, the languages, the fit-statistic options and the labels come straight
               // from the settings. The dev value is also the extension that the completion code
               // later uses to find the image files.
               strcod[10] = string.Format(",dev={0}", WindowsFormsApplication1.Properties.Settings.Default.settei_dev);
               if (title.Text == "")
               { strcod[11] = "";}
               else
               {
               strcod[11] = string.Format(",title={0}", title.Text);}
               strcod[12] = string.Format(",language={0},graph_language={1}",
                                    WindowsFormsApplication1.Properties.Settings.Default.settei_language, WindowsFormsApplication1.Properties.Settings.Default.settei_graph_language);
               // rmsef= is filled from the settei_meanf setting, and r2f= from settei_r2f.
               strcod[12] = strcod[12] + string.Format(",r2f={0},rmsef={1}" + "\r\n", 
                                    WindowsFormsApplication1.Properties.Settings.Default.settei_r2f, WindowsFormsApplication1.Properties.Settings.Default.settei_meanf);
               strcod[12] = strcod[12] + string.Format(",d_label={0},c_label={1},dif_label={2}" +"\r\n",
                                    WindowsFormsApplication1.Properties.Settings.Default.settei_d_label, WindowsFormsApplication1.Properties.Settings.Default.settei_c_label,
                                    WindowsFormsApplication1.Properties.Settings.Default.settei_dif_label);
               // outpath= sends output to rootfolder\html, which is where Process_Exited and the
               // abort path look for obrazo_compareplot.html and the image files.
               strcod[13] = string.Format(",outpath={0}" + "\r\n", rootfolder + "\\html") ;

               // Index 0 is tested on its own because it always holds the libname lines. Slots 1,
               // 2 and 13 are setup that appears only in code, never in the preview.
               for (int i = 0; i <= 13; i++)
               {
                   code.Text = code.Text + strcod[i];
                   if (i == 0 || ( strcod[i] != "" && i >= 3 && i <= 12))
                   {
                    disp_code.Text = disp_code.Text + strcod[i];
                   }
               }
               // Both texts close the macro call with a single parenthesis, which balances the
               // '%dmt_compareplot(' opened in slot 3.
               code.Text = code.Text + ")" + "\r\n";
               disp_code.Text = disp_code.Text + ")" + "\r\n";

            textBox2.Text = disp_code.Text;
        }
        /// <summary>
        /// Recomputes the form's state from the current text of its controls and keeps no state of
        /// its own, so any handler can call it after a change. The run button shows only when the
        /// compare output name and the dev setting are set and one complete set of inputs is
        /// present. Later steps can hide it again for an unfinished axis or grouping. Empty
        /// required fields turn yellow, and each 表示 button appears only when the matching data set
        /// file exists.
        /// </summary>
        internal void hissu_chk( )
        {
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string datatype = WindowsFormsApplication1.Properties.Settings.Default.datatype;

            if (_compare.Text != "" && 
                WindowsFormsApplication1.Properties.Settings.Default.settei_dev != "")
            {
                // There are three ways to be complete. The first is model with test. The second is
                // a numeric y (ytype N) with data and pred, plus either no where variable or a
                // where variable with both operator and value. The third is a character y (ytype
                // C) with data, target and pred; this branch does not look at the where fields.
                if ( (model.Text != "" && test.Text != "") ||
                     ( (data.Text != "" && ((data_where_var.Text == "" )||
                                            ((data_where_var.Text != "") &&
                                              (data_where_hikaku.Text != "" ) && (data_where_value.Text != "") ))
                      && y.Text != "" && ytype.Text == "N"
                      && pred.Text != "" ) ||
                      (data.Text != "" && y.Text != "" && ytype.Text == "C"
                      && target.Text != "" 
                      && pred.Text != "" ) ))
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

            // Automatic mode clears axis.Text and hides from, to and by. Specified mode rebuilds
            // axis.Text as 'from TO to BY by'. When that text actually changes, axis_TextChanged
            // runs generate_code and this method again.
            if (radio_axis_AUTO.Checked)
            {
            from.BackColor = System.Drawing.Color.White;
            to.BackColor = System.Drawing.Color.White;
            from.Visible = true;
            to.Visible = true;
            by.Visible = true;
            axis.Text = "";
            from.Visible = false;
            to.Visible = false;
            by.Visible = false;
            }
            else
            {
            from.Visible = true;
            to.Visible = true;
            by.Visible = true;
            // A specified axis with an empty bound cannot run: the bound turns yellow and the run
            // button is withdrawn, even if the completeness check above showed it.
            axis.Text =from.Text + " TO " + to.Text + " BY " + by.Text;

            if (from.Text == "")
            {
            from.BackColor = System.Drawing.Color.Yellow;
            if (submit.Visible)
            { submit.Visible = false;}
            }
            else
            {
            from.BackColor = System.Drawing.Color.White;
            }

            if (to.Text == "")
            {
            to.BackColor = System.Drawing.Color.Yellow;
            if (submit.Visible)
            { submit.Visible = false;}
            }
            else
            {
            to.BackColor = System.Drawing.Color.White;
            }

            // An empty step defaults to 1. The assignment raises by_TextChanged, which rebuilds
            // axis.Text with the new step.
            if ( by.Text == "")
            {
                by.Text = "1";
            }
            }

            // _compare names the data set written to rootfolder\compare_data, with the datatype
            // setting appended as the file extension. If that file already exists the box turns
            // light blue and its view button appears, marking a set that the next run will
            // overwrite.
            if (_compare.Text == "")
            {
                _compare.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn4.Visible = false;
            }
            else if (File.Exists(rootfolder + "\\compare_data" + "\\" + _compare.Text + datatype))
            {
                _compare.BackColor = System.Drawing.Color.LightBlue;
                sasdisp_btn4.Visible = true;
                this.Refresh();
            }
            else
            {
                _compare.BackColor = System.Drawing.Color.White;
                sasdisp_btn4.Visible = false;
            }

            // With neither a model nor a data set chosen, only the two pickers remain, both
            // yellow; every mode-specific control is hidden.
            if (model.Text == "" && data.Text == "")
            {
                model_btn.Visible = true;
                model.Visible = true;
                data_btn.Visible = true;
                data.Visible = true;
                model.BackColor = System.Drawing.Color.Yellow;
                data.BackColor = System.Drawing.Color.Yellow;
                test_btn.Visible = false;
                test.Visible = false;
                y_btn.Visible = false;
                y.Visible = false;
                target_btn.Visible = false;
                target.Visible = false;
                pred_btn.Visible = false;
                pred.Visible = false;
                radio_group_nasi.Visible = false;
                radio_groupnum.Visible = false;
                radio_groupvar.Visible = false; 
                groupnum.Visible = false;
                groupvar.Visible = false;
                groupvar_btn.Visible = false;

            }
            else if (model.Text != "")
            {
                // Model mode shows the test picker and hides every data-mode control. Each 表示
                // button appears only when rootfolder\treemodel\<name>\<name><datatype> exists.
                model_btn.Visible = true;
                model.Visible = true;
                data_btn.Visible = true;
                data.Visible = true;
                model.BackColor = System.Drawing.Color.White;
                data.BackColor = System.Drawing.Color.White;
                test_btn.Visible = true;
                test.Visible = true;
                y_btn.Visible = false;
                y.Visible = false;
                target_btn.Visible = false;
                target.Visible = false;
                pred_btn.Visible = false;
                pred.Visible = false;
                radio_group_nasi.Visible = false;
                radio_groupnum.Visible = false;
                radio_groupvar.Visible = false; 
                groupnum.Visible = false;
                groupvar.Visible = false;
                groupvar_btn.Visible = false;
                
                // The test model is required in model mode, so an empty test box turns yellow and
                // loses its view button.
                if (test.Text != "")
                {
                    test.BackColor = System.Drawing.Color.White;
                    if (File.Exists(rootfolder + "\\treemodel" + "\\" + test.Text + "\\" + test.Text + datatype))
                    {
                        sasdisp_btn2.Visible = true;
                        this.Refresh();
                    }
                    else
                    {
                        sasdisp_btn2.Visible = false;
                    }
                }
                else
                {
                    test.BackColor = System.Drawing.Color.Yellow;
                    sasdisp_btn2.Visible = false;
                }
                if (File.Exists(rootfolder + "\\treemodel" + "\\"  + model.Text + "\\" + model.Text + datatype))
                {
                    sasdisp_btn.Visible = true;
                    this.Refresh();
                }
                else
                {
                    sasdisp_btn.Visible = false;
                }
            }
            else if (data.Text != "")
            {
                // In data mode y and pred are required and turn yellow while empty. target becomes
                // visible once y is set, but it is required only for a character y, which matches
                // the completeness check above.
                if (File.Exists(rootfolder + "\\data" + "\\"  + data.Text + "\\" + data.Text + datatype))
                {
                    sasdisp_btn3.Visible = true;
                    this.Refresh();
                }
                else
                {
                    sasdisp_btn3.Visible = false;
                }

                model_btn.Visible = true;
                model.Visible = true;
                data_btn.Visible = true;
                data.Visible = true;
                model.BackColor = System.Drawing.Color.White;
                data.BackColor = System.Drawing.Color.White;
                test_btn.Visible = false;
                test.Visible = false;
                y_btn.Visible = true;
                y.Visible = true;
                pred_btn.Visible = true;
                pred.Visible = true;

                if (y.Text != "")
                {
                    y.BackColor = System.Drawing.Color.White;
                    target_btn.Visible = true;
                    target.Visible = true;

                    if (ytype.Text == "C")
                    {
                        if (target.Text != "")
                        {
                            target.BackColor = System.Drawing.Color.White;

                        }
                        else
                        {
                            target.BackColor = System.Drawing.Color.Yellow;
                        }
                    }
                    else
                    {
                        target.BackColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    y.BackColor = System.Drawing.Color.Yellow;
                    target_btn.Visible = false;
                    target.Visible = false;

                }
                if (pred.Text != "")
                {
                    pred.BackColor = System.Drawing.Color.White;

                }
                else
                {
                    pred.BackColor = System.Drawing.Color.Yellow;
                }
            }

            // The grouping radios belong to data mode. A selected grouping with an empty value
            // (rank count or variable) turns yellow and withdraws the run button, because the
            // completeness check above does not cover grouping.
            if (data.Text != "")
            {
                radio_group_nasi.Visible = true;
                radio_groupnum.Visible = true;
                radio_groupvar.Visible = true;


                if (File.Exists(rootfolder + "\\data" + "\\"  + data.Text + "\\" + data.Text + datatype))
                {
                    sasdisp_btn3.Visible = true;
                    this.Refresh();
                }
                else
                {
                    sasdisp_btn3.Visible = false;
                }
                if (radio_group_nasi.Checked)
                {
                    groupnum.Visible = false;
                    groupvar.Visible = false;
                    groupvar_btn.Visible = false;
                }
                else if (radio_groupnum.Checked)
                {
                    groupnum.Visible = true;
                    groupvar.Visible = false;
                    groupvar_btn.Visible = false;
                    if (groupnum.Text == "")
                    {
                        groupnum.BackColor = System.Drawing.Color.Yellow;
                        if (submit.Visible)
                        {
                            submit.Visible = false;
                        }
                    }
                    else
                    {
                        groupnum.BackColor = System.Drawing.Color.White;
                    }
                }
                else if (radio_groupvar.Checked)
                {
                    groupnum.Visible = false;
                    groupvar.Visible = true;
                    groupvar_btn.Visible = true;
                    if (groupvar.Text == "")
                    {
                        groupvar.BackColor = System.Drawing.Color.Yellow;
                        if (submit.Visible)
                        {
                            submit.Visible = false;
                        }
                    }
                    else
                    {
                        groupvar.BackColor = System.Drawing.Color.White;
                    }
                }
            }
            else
            {
                radio_groupnum.Visible = false;
                radio_group_nasi.Visible = false;
                plotobs.Visible = false;
                sasdisp_btn3.Visible = false;
            }
            // The where row appears only in data mode. With no where variable the value is cleared
            // and hidden; a value change raises data_where_value_TextChanged, which regenerates
            // and rechecks. With a variable set, an empty value turns yellow.
            if (data.Text != "")
            {
                label14.Visible = true;
                data_where_var.Visible = true;
                data_where_var_btn.Visible = true;
                if (data_where_var.Text =="")
                {
                data_where_hikaku_combo.Visible = false;
                data_where_value.Text ="";
                data_where_value.Visible = false;
                data_where_value_btn.Visible = false;
                }
                else
                {
                data_where_hikaku_combo.Visible = true;
                data_where_value.Visible = true;
                data_where_value_btn.Visible = true;
                if (data_where_value.Text =="")
                {
                data_where_value.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                data_where_value.BackColor = System.Drawing.Color.White;
                }
                }

            }
            else
            {
            label14.Visible = false;
            data_where_var.Visible = false;
            data_where_var_btn.Visible = false;
            data_where_hikaku_combo.Visible = false;
            data_where_value.Visible = false;
            data_where_value_btn.Visible = false;
            }
            // The reset button is shown again here because otherbtn_invisible hides it while a
            // picker is open.
            reset_allparm_btn.Visible = true;
        }

        /// <summary>
        /// Hides every picker, run, display and reset button, then shows only the one that was
        /// pushed. A two-click pick that uses the shared varlistBox therefore cannot be interrupted
        /// by another picker reusing the same list. hissu_chk, called at the end of each pick or by
        /// cancel_Click, brings the other buttons back.
        /// </summary>
        internal void otherbtn_invisible(Button pushbutton)
        {
            model_btn.Visible = false;
            test_btn.Visible = false;
            data_btn.Visible = false;
            y_btn.Visible = false;
            target_btn.Visible = false;
            pred_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            sasdisp_btn4.Visible = false;
            reset_allparm_btn.Visible = false;
            data_where_var_btn.Visible = false;
            data_where_value_btn.Visible = false;
            groupvar_btn.Visible = false;

            pushbutton.Visible = true;
        }

        /// <summary>
        /// Restores the last session from settings and then drops anything whose files are gone.
        /// The order of loading matters because the TextChanged handlers are already wired. Setting
        /// model runs model_TextChanged, which clears test, data, y, target and pred and resets
        /// groupnode, axis, title and _compare. Setting data runs data_TextChanged, which clears
        /// model, test, y, target, pred and the where fields. So each dependent field is loaded
        /// after the field whose handler would clear it.
        /// </summary>
        public obrazo_compareplot()
        {
            InitializeComponent();

            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string exefile = WindowsFormsApplication1.Properties.Settings.Default.exefile;

            // The hidden label holds the compiled macro file path; generate_code takes its folder
            // for mstore1.
            this.lblSASMACR.Text = WindowsFormsApplication1.Properties.Settings.Default.SASMACRFILE;

            // These hidden boxes hold the working paths. The pickers and submit_Click read
            // pgm_sas, submit_bat and datadir from here.
            datadir.Text = rootfolder + "\\data";
            modeldir.Text = rootfolder + "\\treemodel";
            pgm_sas.Text = rootfolder + "\\pgm.sas";
            submit_bat.Text = rootfolder + "\\submit.bat";
            htmldir.Text = rootfolder + "\\html";

            model.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_model;
            test.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_test;
            data.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data;
            y.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_y;
            target.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_target;
            pred.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_pred;
            plotobs.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_plotobs;
            axis.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_axis;
            title.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_title;
            libdir.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_libdir;
            fext.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_fext;
            ytype.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_ytype;
            _compare.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_compare;
            disp_obs.Text = WindowsFormsApplication1.Properties.Settings.Default.disp_obs;
            groupnode.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupnode;
            groupnum.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupnum;
            groupvar.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupvar;
            data_where_var.Text= WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_var;
            data_where_hikaku.Text= WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_hikaku;
            data_where_value.Text= WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_value;
            // Selecting the saved items raises the combos' SelectedIndexChanged handlers. For
            // comboBox1 this writes the same value back to the settings, and for the operator
            // combo it copies the value into data_where_hikaku.
            comboBox1.SelectedItem = disp_obs.Text;
            data_where_hikaku_combo.SelectedItem = data_where_hikaku.Text;
            // Changing Checked raises the checkbox handlers, which save the same value back to the
            // settings.
            if (WindowsFormsApplication1.Properties.Settings.Default.varlabel_chk == true)
            {
                varlabel_chk.Checked = true;
            }
            else
            {
                varlabel_chk.Checked = false;
            }
            if (WindowsFormsApplication1.Properties.Settings.Default.vallabel_chk == true)
            {
                vallabel_chk.Checked = true;
            }
            else
            {
                vallabel_chk.Checked = false;
            }
            if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
            {
                disp_modal.Checked = true;
            }
            else
            {
                disp_modal.Checked = false;
            }

            // If the saved model's data set file no longer exists, everything resets to defaults:
            // groupnum 10, plotobs 5000, _compare '_compare', and all other fields empty.
            if (model.Text != "")
            {
                if (!File.Exists(rootfolder + "\\treemodel" + "\\" +
                    model.Text + "\\" + model.Text +
                    WindowsFormsApplication1.Properties.Settings.Default.datatype))
                {
                    model.Text = "";
                    test.Text = "";
                    data.Text = "";
                    y.Text = "";
                    target.Text = "";
                    pred.Text = "";
                    groupnum.Text ="10";
                    groupvar.Text = "";
                    plotobs.Text ="5000";
                    axis.Text = "";
                    title.Text = "";
                    libdir.Text = "";
                    fext.Text = "";
                    ytype.Text = "";
                    _compare.Text = "_compare";
                    data_where_var.Text="";
                    data_where_hikaku_combo.Text="";
                    data_where_value.Text="";

                }
            }
            // A missing test model clears only test.
            if (test.Text != "")
            {
                if (!File.Exists(rootfolder + "\\treemodel" + "\\" +
                    test.Text + "\\" + test.Text +
                    WindowsFormsApplication1.Properties.Settings.Default.datatype))
                {
                    test.Text = "";
                }
            }

            // A missing data set clears data and the variable fields that depend on it, and hides
            // the where row.
            if (data.Text != "")
            {
                if (!File.Exists(rootfolder + "\\data" + "\\" +
                    data.Text + "\\" + data.Text +
                    WindowsFormsApplication1.Properties.Settings.Default.datatype))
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
                }
            }

            // Results, the list and the picker-dependent controls start hidden; the hissu_chk call
            // below decides which of them come back.
            code.Text = "";
            disp_code.Text = "";
            varlistBox.Text = "";
            varlistBox.Visible = false;
            status.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            html.Text = "前回" + System.Environment.NewLine + "表示";
            groupnum.Visible = false;
            groupvar.Visible = false;
            axis.Visible = false;
            from.Visible = false;
            to.Visible = false;
            by.Visible = false;
            this.textBox1.Text = "";
            sort_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            sasdisp_btn4.Visible = false;

            // groupnode encodes the grouping radio: N means none, Y means variable, and anything
            // else (the radio handlers write R) means rank count.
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

            if (axis.Text == "")
            {
             radio_axis_AUTO.Checked = true;
             radio_axis_SPEC.Checked = false;
             from.Text = "";
             to.Text = "";
             by.Text = "";
            }
            else
            {
                // Parses the saved axis text back into from, to and by. '0 TO 100 BY 10' loses TO
                // and BY and becomes '0  100  10'. Splitting that on single spaces gives '0', '',
                // '100', '', '10', so the values sit at indices 0, 2 and 4.
                string[] axis_split = axis.Text.Replace("TO", "").Replace("BY", "").Split(' ');

             from.Text = axis_split[0];
             to.Text = axis_split[2];
             by.Text = axis_split[4]; 
             radio_axis_AUTO.Checked = false;
             radio_axis_SPEC.Checked = true;
              
            }
            // The html button shows only if an earlier run left
            // html\compareplot\obrazo_compareplot.html.
            if (File.Exists(rootfolder + "\\html\\compareplot\\obrazo_compareplot.html"))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            // hissu_chk runs before the _compare check below. That check repeats hissu_chk's test
            // only so it can add the overwrite warning to the log.
            hissu_chk();
            if (_compare.Text == "")
            {
                _compare.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn4.Visible = false;
            }
            else if (File.Exists(rootfolder + "\\compare_data" + "\\" + _compare.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype))
            {
                _compare.BackColor = System.Drawing.Color.LightBlue;
                this.textBox1.AppendText("\r\n" + String.Format(" 注意: 座標値出力データ={0}", _compare.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                sasdisp_btn4.Visible = true;
                this.Refresh();
            }
            else
            {
                _compare.BackColor = System.Drawing.Color.White;
                sasdisp_btn4.Visible = false;
            }

            // The axis handling from hissu_chk is repeated here so the visibility and colours of
            // from, to and by match the radio restored above.
            if (radio_axis_AUTO.Checked)
            {
            from.BackColor = System.Drawing.Color.White;
            to.BackColor = System.Drawing.Color.White;
            axis.Text = "";
            from.Visible = false;
            to.Visible = false;
            by.Visible = false;
            }
            else
            {
            axis.Text = from.Text + " TO " + to.Text + " BY " + by.Text;

            if (from.Text == "")
            {
                from.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                from.BackColor = System.Drawing.Color.White;
            }

            if (to.Text == "")
            {
                to.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                to.BackColor = System.Drawing.Color.White;
            }

            if ( by.Text == "")
            { by.Text = "1"; }
            from.Visible = true;
            to.Visible = true;
            by.Visible = true;
            }
        }

        /// <summary>
        /// Runs when a model is chosen or cleared. A non-empty model clears test and every
        /// data-mode field because the two modes exclude each other. Every change also resets
        /// grouping, axis, title, the compare name and the log. It then looks for a scored model
        /// whose memo refers to this model and puts that model's folder name into test, which
        /// raises test_TextChanged.
        /// </summary>
        private void model_TextChanged(object sender, EventArgs e)
        {
            if (model.Text != "")
            {
                test.Text = "";
                data.Text = "";
                y.Text = "";
                target.Text = "";
                pred.Text = "";
                sasdisp_btn3.Visible = false;
            }
            groupnode.Text = "N";
            axis.Text = "";
            title.Text = "";
            _compare.Text = "_compare";
            textBox1.Text = "";
            from.Text = "";
            to.Text = "";
            from.BackColor = System.Drawing.Color.White;
            to.BackColor = System.Drawing.Color.White;
            axis.Text = "";
            from.Visible = false;
            to.Visible = false;
            by.Visible = false;
                 radio_axis_AUTO.Checked = true;
             radio_axis_SPEC.Checked = false;

            // Each subfolder of treemodel is one saved model. A folder that lacks memo.txt or
            // datetime.txt makes FileStream throw out of this handler.
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + "\\treemodel";

            ArrayList arrayDirList = new ArrayList();
            string buf = "";
            ArrayList arrayValueList = new ArrayList();

            //ディレクトリを列挙します
            foreach(string dirs in Directory.GetDirectories(rootfolder)){
            // The newline appended here is stripped again in the next loop, which leaves plain
            // folder paths.
            arrayDirList.Add(dirs + System.Environment.NewLine);
            }

            for (int i = 0; i < arrayDirList.Count; i++)
            {
            arrayDirList[i] = arrayDirList[i].ToString().Replace(System.Environment.NewLine, ""); 
            }

            // Only the last line of memo.txt is kept for each folder, because every line read
            // overwrites the previous one.
            string[] text_memo = new string[arrayDirList.Count];
            for (int j = 0; j < arrayDirList.Count; j++)
            {
              using (FileStream fs = new FileStream(
                        arrayDirList[j] + "\\memo.txt",
                        FileMode.Open,
                        FileAccess.Read,
                        FileShare.ReadWrite))
              {
              using (StreamReader sr = new StreamReader(fs))
              {
                  while ((buf = sr.ReadLine()) != null) 
                  {
                      text_memo[j] =buf;
                  }
              }
              }
            }
            // Likewise, only the last line of datetime.txt survives as that folder's date text.
            string[] text_date = new string[arrayDirList.Count];
            for (int j = 0; j < arrayDirList.Count; j++)
            {
              using (FileStream fs = new FileStream(
                        arrayDirList[j] + "\\datetime.txt",
                        FileMode.Open,
                        FileAccess.Read,
                        FileShare.ReadWrite))
              {
              using (StreamReader sr = new StreamReader(fs))
              {
                  while ((buf = sr.ReadLine()) != null) 
                  {
                      int splist_flg = buf.IndexOf(' ');
                      text_date[j] = buf;
                  }
              }
              }
            }
            string[] array_text = new string[arrayDirList.Count];
                for (int j = 0; j < arrayDirList.Count; j++)
                {

                 // Each entry is keyed as '<date text>{}?*?{}<folder name>//?*?//<memo>', so
                 // sorting orders the folders by the text of datetime.txt. The two seven-character
                 // markers are used to split the parts back out.
                 array_text[j] = text_date[j] + "{}?*?{}" +
                                 System.IO.Path.GetFileName(arrayDirList[j].ToString()) + "//?*?//" +
                                 text_memo[j];
                }
                Array.Sort(array_text);

                // Walks from the end of the sorted array, so the entry whose date text sorts
                // highest is tried first, and the first match ends the search.
                for (int i = arrayDirList.Count - 1;i >= 0; i--)
                {
                    string buf0 = array_text[i].ToString();

                    int flg1 = buf0.IndexOf("{}?*?{}");
                    int flg2 = buf0.IndexOf("//?*?//");
                    string model_name, memo;
                    // With an empty date the first marker sits at index 0 and the name starts
                    // right after its seven characters. Otherwise the name starts seven characters
                    // past the marker. For example, 'D{}?*?{}M1//?*?//memo' gives flg1 1 and flg2
                    // 10, so the name is 'M1' and the memo is 'memo'.
                    if ( flg1 == 0 )
                    {
                        model_name = buf0.Substring(7, flg2 -7);
                        memo = buf0.Substring(flg2 + 7, buf0.Length - (flg2 + 7));
                    }
                    else
                    {
             int ddddd = buf0.Substring(0, flg1).Length;
                  model_name = buf0.Substring(flg1 + 7, flg2 -(flg1+7 ));
                  memo = buf0.Substring(flg2 + 7, buf0.Length - (flg2 + 7));
                    }
 
                    // Only memos that record a %dmt_treescore call are considered. Up to 42
                    // characters after 'model=' are taken, stopping at a comma.
                    // 'model=model.TREE1,data=...' therefore yields 'model.TREE1'.
                    if (memo.IndexOf("model=") >= 0 && memo.IndexOf("%dmt_treescore") >= 0)
                    {
                        int memo_flg = memo.IndexOf("model=");
                        string model1 = "";
                        for (int k = 0; k <= 41 && memo_flg + 6 + k < memo.Length; k++)
                        {
                            if (memo.Substring(memo_flg +6 +k,1) == ",")
                            {
                                break;
                            }
                            else
                            {
                            model1 = model1 + memo.Substring(memo_flg + 6 + k,1);
                            }
                             
                        }
                        // Keeps the text after the first dot, so 'model.TREE1' becomes 'TREE1',
                        // which is compared with model.Text ignoring case. With no dot, IndexOf
                        // returns -1 and Substring(0, length) keeps the whole text.
                        model1 = model1.Substring(model1.IndexOf(".")+1, (model1.Length-1) - model1.IndexOf("."));
                        if (model1.ToUpper() == model.Text.ToUpper())
                        {
                            test.Text = model_name;
                            break;
                        }

                    }

                }
                // These run even when no test model was found, so the preview reflects the fields
                // cleared above.
                generate_code();
                hissu_chk();

        }

        /// <summary>
        /// Any change to test, including the one made by model_TextChanged, rebuilds the code and
        /// the control state.
        /// </summary>
        private void test_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Choosing a data set clears model and test so that model mode cannot stay active. Any
        /// change clears y, target, pred and the where filter, because they name variables of the
        /// previous data set. Clearing a non-empty model also runs model_TextChanged, which resets
        /// grouping, axis, title and the compare name.
        /// </summary>
        private void data_TextChanged(object sender, EventArgs e)
        {
            if (data.Text != "")
            {
                model.Text = "";
                test.Text = "";
                sasdisp_btn.Visible = false;
                sasdisp_btn2.Visible = false;
            }
            y.Text = "";
            target.Text = "";
            pred.Text = "";
            data_where_var.Text="";
            data_where_var_btn.Text="...";
            // The operator combo goes back to '=', and the where pickers return to '...', which
            // abandons any half-finished pick.
            data_where_hikaku_combo.Text="=";
            data_where_value.Text="";
            data_where_value_btn.Text="...";
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// A new y makes the chosen target value meaningless, so target is cleared. Every picker
        /// caption returns to '...' and the list is hidden, which abandons any pick in progress.
        /// </summary>
        private void y_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
            target.Text = "";
            generate_code();
            hissu_chk();
        }

        private void target_TextChanged(object sender, EventArgs e)
        {
            // Trimming the value re-enters this handler once if it removes spaces, so the steps
            // below can run twice.
            target.Text = target.Text.Trim();
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
            code.Text = "";
            disp_code.Text = "";
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// This is the same reset as in the other field handlers: captions go back to '...', the
        /// list and sort button are hidden, and then the code is regenerated and the form
        /// rechecked.
        /// </summary>
        private void pred_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// groupnode is a hidden box written only by code: the grouping radios, model_TextChanged,
        /// the reset button and the constructor. Its change is what regenerates the code after a
        /// grouping switch.
        /// </summary>
        private void groupnode_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        private void plotobs_TextChanged(object sender, EventArgs e)
        {
            // Trims the value and hands the box to sas_tools.Seisupos_chk before regenerating. The
            // designer makes the box hidden and read-only, so its value normally comes from
            // settings or resets.
            plotobs.Text = plotobs.Text.Trim();
            sas_tools apub = new sas_tools();
            apub.Seisupos_chk(plotobs);
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// axis changes come from the from/to/by handlers and the axis radios; this handler is how
        /// those edits reach generate_code.
        /// </summary>
        private void axis_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// The title is passed verbatim as title=, with no quoting added.
        /// </summary>
        private void title_TextChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Both axis radios run this same logic, and each fires when the pair toggles, so one
        /// switch runs it twice with the same result. Automatic mode clears axis.Text. Specified
        /// mode rebuilds it from from, to and by, marks empty bounds yellow and defaults the step
        /// to 1.
        /// </summary>
        private void radio_axis_AUTO_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
       if (radio_axis_AUTO.Checked)
       {
        from.BackColor = System.Drawing.Color.White;
        to.BackColor = System.Drawing.Color.White;
        axis.Text = "";
        from.Visible = false;
        to.Visible = false;
        by.Visible = false;
       }
       else
       {
        axis.Text = from.Text + " TO " + to.Text + " BY " + by.Text;

        if (from.Text == "")
        {
            from.BackColor = System.Drawing.Color.Yellow;
        }
        else
        {
            from.BackColor = System.Drawing.Color.White;
        }

        if (to.Text == "")
        {
            to.BackColor = System.Drawing.Color.Yellow ;
        }
        else
        {
            to.BackColor = System.Drawing.Color.White;
        }

        if ( by.Text == "")
        { by.Text = "1"; }
       from.Visible = true;
       to.Visible = true;
       by.Visible = true;

       }
       
       }

        /// <summary>
        /// The body matches the automatic radio's handler and also tests radio_axis_AUTO.Checked,
        /// so either radio leads to the same state.
        /// </summary>
        private void radio_axis_SPEC_CheckedChanged(object sender, EventArgs e)
        {
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            data_where_var_btn.Text = "...";
            data_where_value_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
       if (radio_axis_AUTO.Checked)
       {
            from.BackColor = System.Drawing.Color.White;
            to.BackColor = System.Drawing.Color.White;
            axis.Text = "";
            from.Visible = false;
            to.Visible = false;
            by.Visible = false;
       }
       else
       {
        axis.Text =from.Text + " TO " + to.Text + " BY " + by.Text;

        if (from.Text == "")
        {
            from.BackColor = System.Drawing.Color.Yellow;
        }
        else
        {
            from.BackColor = System.Drawing.Color.White;
        }

        if (to.Text == "")
        {
            to.BackColor = System.Drawing.Color.Yellow ;
        }
        else
        {
            to.BackColor = System.Drawing.Color.White;
        }

        if ( by.Text == "")
        { by.Text = "1"; }
       from.Visible = true;
       to.Visible = true;
       by.Visible = true;

       }
        }

        /// <summary>
        /// Hands the box to sas_tools.Suuti_chk, recolours both bounds and rebuilds axis.Text on
        /// every edit, even while the automatic radio is selected; axis_TextChanged then
        /// regenerates the code. For example, from 0, to 100 and an empty step give a step of 1 and
        /// the axis '0 TO 100 BY 1'.
        /// </summary>
        private void from_TextChanged(object sender, EventArgs e)
        {
            sas_tools apub = new sas_tools();
            apub.Suuti_chk(from);
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
        if (from.Text == "")
        {
            from.BackColor = System.Drawing.Color.Yellow;
        }
        else
        {
            from.BackColor = System.Drawing.Color.White;
        }

        if (to.Text == "")
        {
            to.BackColor = System.Drawing.Color.Yellow ;
        }
        else
        {
            to.BackColor = System.Drawing.Color.White;
        }

        if ( by.Text == "")
        { by.Text = "1"; }
        axis.Text =from.Text + " TO " + to.Text + " BY " + by.Text;
        }

        /// <summary>
        /// This mirrors from_TextChanged for the upper bound, checking the box with
        /// sas_tools.Suuti_chk before rebuilding axis.Text.
        /// </summary>
        private void to_TextChanged(object sender, EventArgs e)
        {
            sas_tools apub = new sas_tools();
            apub.Suuti_chk(to);
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
        if (from.Text == "")
        {
            from.BackColor = System.Drawing.Color.Yellow;
        }
        else
        {
            from.BackColor = System.Drawing.Color.White;
        }

        if (to.Text == "")
        {
            to.BackColor = System.Drawing.Color.Yellow ;
        }
        else
        {
            to.BackColor = System.Drawing.Color.White;
        }

        if ( by.Text == "")
        { by.Text = "1"; }
        axis.Text =from.Text + " TO " + to.Text + " BY " + by.Text;
        }

        /// <summary>
        /// This mirrors from_TextChanged for the step. Clearing the step refills it with 1, which
        /// re-enters this handler with the new text.
        /// </summary>
        private void by_TextChanged(object sender, EventArgs e)
        {
            sas_tools apub = new sas_tools();
            apub.Suuti_chk(by);
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
        if (from.Text == "")
        {
            from.BackColor = System.Drawing.Color.Yellow;
        }
        else
        {
            from.BackColor = System.Drawing.Color.White;
        }

        if (to.Text == "")
        {
            to.BackColor = System.Drawing.Color.Yellow ;
        }
        else
        {
            to.BackColor = System.Drawing.Color.White;
        }

        if ( by.Text == "")
        { by.Text = "1"; }
        axis.Text =from.Text + " TO " + to.Text + " BY " + by.Text;
        }

        /// <summary>
        /// Hands the current model name to the loadmodel dialog through the selected_item1 setting,
        /// and reads the result back from the same setting after the modal dialog closes. Assigning
        /// model.Text raises model_TextChanged only when the name actually changed.
        /// </summary>
        private void model_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

            WindowsFormsApplication1.Properties.Settings.Default.selected_item1 = model.Text;
            loadmodel aa = new loadmodel(' ');
            aa.ShowDialog();
            aa.Dispose();
            model.Text = WindowsFormsApplication1.Properties.Settings.Default.selected_item1;
            if (File.Exists(rootfolder + "\\html\\compareplot\\obrazo_compareplot.html"))
            {
                html.Visible = true;
            }
            cancel.Visible = true;
            hissu_chk();
        }
        /// <summary>
        /// Uses the same loadmodel dialog and selected_item1 handoff for the test model; a new
        /// value raises test_TextChanged.
        /// </summary>
        private void test_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

            WindowsFormsApplication1.Properties.Settings.Default.selected_item1 = test.Text;
            loadmodel aa = new loadmodel(' ');
            aa.ShowDialog();
            aa.Dispose();
            test.Text = WindowsFormsApplication1.Properties.Settings.Default.selected_item1;
            if (File.Exists(rootfolder + "\\html\\compareplot\\obrazo_compareplot.html"))
            {
                html.Visible = true;
            }
            cancel.Visible = true;
            hissu_chk();

        }
        /// <summary>
        /// Uses the same selected_item1 handoff with the loaddata dialog. A new data name raises
        /// data_TextChanged, which clears model mode and the data-dependent fields.
        /// </summary>
        private void data_btn_Click(object sender, EventArgs e)
        {
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

            WindowsFormsApplication1.Properties.Settings.Default.selected_item1 = data.Text;
            loaddata aa = new loaddata(' ');
            aa.ShowDialog();
            aa.Dispose();
            data.Text = WindowsFormsApplication1.Properties.Settings.Default.selected_item1;
            if (File.Exists(rootfolder + "\\html\\compareplot\\obrazo_compareplot.html"))
            {
                html.Visible = true;
            }
            cancel.Visible = true;
            hissu_chk();


        }
        /// <summary>
        /// A two-click picker. While the caption is '...', it fills varlistBox from the data set's
        /// varlist.txt and switches the caption to セット. The second click copies the selection into
        /// y and its type into ytype, restores '...', and calls hissu_chk to bring back the buttons
        /// that otherbtn_invisible hid.
        /// </summary>
        private void y_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(y_btn);
            // Moves focus backward from the active control before the list is filled.
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string filename = rootfolder + "\\y.txt";
            varlistBox.SelectionMode = SelectionMode.One;
            if (y_btn.Text == "...")
            {
                {
                    // varlist.txt is read as Shift_JIS, with one variable per line and fields
                    // separated by spaces. Field 1 is the name and the character after the name is
                    // the type, which the set step below reads. The current y is left out of the
                    // list.
                    filename = rootfolder + "\\data" + "\\" + data.Text + "\\varlist.txt";
                    varlistBox.Visible = true;
                    string buf = "";
                    ArrayList arrayValueList = new ArrayList();
                    varlistBox.Items.Clear();
                    varlistBox1.Items.Clear();
                    varlistBox2.Items.Clear();
                    try
                    {
                        using (FileStream fs = new FileStream(filename,
                              FileMode.Open,
                              FileAccess.Read,
                              FileShare.ReadWrite))
                        using (StreamReader sr = new StreamReader(fs,
                              Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((buf = sr.ReadLine()) != null)
                            {
                                arrayValueList.Add(buf);
                            }
                        }
                        for (int i = 0; i < arrayValueList.Count; i++)
                        {
                                if (arrayValueList[i].ToString().Split(' ')[1] != y.Text)
                                {
                                    varlistBox.Items.Add(arrayValueList[i]);
                                    varlistBox1.Items.Add(arrayValueList[i]);
                                }
                            
                        }
                        // Builds the alphabetical copy used by sort_btn. Swapping fields 0 and 1
                        // puts the name first, Array.Sort orders the lines by it, and swapping
                        // again restores the original layout. For example, '3 AGE N' becomes 'AGE
                        // 3 N', is sorted, and returns to '3 AGE N'. varlistBox1 keeps file order.
                        string[] words1 = new string[varlistBox.Items.Count];
                        if (varlistBox.Items.Count >= 1)
                        {
                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] words = varlistBox1.Items[i].ToString().Split(' ');
                                words1[i] = words[1];
                                for (int j = 0; j < words.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        words1[i] = words1[i] + " " + words[j];
                                    }
                                }
                            }
                            Array.Sort(words1);

                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] words = words1[i].Split(' ');
                                words1[i] = words[1];
                                for (int j = 0; j < words.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        words1[i] = words1[i] + " " + words[j];
                                    }
                                }
                                varlistBox2.Items.Add(words1[i]);
                            }
                        }
                    }
                    catch
                    {

                    }
                    // Any read or parse error in the try block is swallowed, which leaves only the
                    // clear entry. The clear entry is added to all three lists so their counts
                    // stay equal for sort_btn_Click, which copies between them by index.
                    varlistBox.Items.Add("[クリア]");
                    varlistBox1.Items.Add("[クリア]");
                    varlistBox2.Items.Add("[クリア]");
                    y_btn.Text = "セット";
                    sort_btn.Text = "ABC順に並べ替え";
                    sort_btn.Visible = true;

                    varlistBox.Refresh();
                }
            }
            else if (y_btn.Text == "セット")
            {

                {

                    // Selection is single, so this loop runs at most once. The clear entry empties
                    // y. Otherwise the text between the first and second spaces is the name and
                    // the next character is the type: '3 AGE N 8' gives y 'AGE' and ytype 'N'.
                    for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                    {
                        string buf = varlistBox.SelectedItems[i].ToString();
                        if (buf == "[クリア]")
                        {
                            y.Text = "";
                            break;
                        }
                        int splist_flg = buf.IndexOf(' ');
                        string buf_in = buf.Substring(splist_flg + 1);
                        splist_flg = buf_in.IndexOf(' ');
                        string buf1 = buf_in.Substring(0, splist_flg);

                        y.Text = buf1;
                        // ytype is set after y, so the y_TextChanged run triggered above still saw
                        // the old type; the hissu_chk below re-evaluates with the new one.
                        ytype.Text = buf_in.Substring(splist_flg + 1, 1);

                    }
                }
                y_btn.Text = "...";
                varlistBox.Visible = false;
                if (File.Exists(rootfolder + "\\html\\compareplot\\obrazo_compareplot.html"))
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }
                // Besides rechecking, this restores the buttons that otherbtn_invisible hid when
                // the pick began.
                hissu_chk();
                sort_btn.Visible = false;
            }

        }
        /// <summary>
        /// Lists the distinct values of y in the data set. The first click writes a small program
        /// to pgm_sas: proc freq on y with any format removed, then a data _null_ step that puts
        /// each value on its own line of target.txt. It runs submit_bat and waits for it to finish.
        /// The second click copies the chosen value into target.
        /// </summary>
        private void target_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(target_btn);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string filename = rootfolder + "\\target.txt";
            varlistBox.SelectionMode = SelectionMode.One;
            if (target_btn.Text == "...")
            {

                    string codedata = String.Format("libname data \"{0}\";" + "\r\n", datadir.Text + "\\" + data.Text);
                    string codedata2 =  "libname library (data);" + "\r\n" +
                    String.Format("proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;",data.Text,y.Text)
                    + "\r\n";
                    string codedata3 = String.Format("data _null_;set _contents;file '{0}';put {1};run;",filename,y.Text);

                    string codedata0 = codedata + codedata2 + codedata3;
   
                    string windir = System.Environment.GetEnvironmentVariable("windir");
                    StreamWriter sw_codedata = new StreamWriter(pgm_sas.Text);
                    sw_codedata.WriteLine(codedata0);
                    sw_codedata.Close();
                    // Runs the batch file synchronously, so the form is blocked until the job
                    // ends. This shares pgm_sas with submit_Click, whose otherbtn_invisible call
                    // hides this button while a job runs.
                    System.Diagnostics.Process.Start(
                        new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = submit_bat.Text,
                            CreateNoWindow = true,
                            UseShellExecute = false
                        }).WaitForExit();

                    DateTime tm1 = System.DateTime.Now;
                    DateTime tm2 = System.DateTime.Parse("2011/7/1 00:00:00");


                    varlistBox.Visible = true;
                    string buf = "";
                    ArrayList arrayValueList = new ArrayList();
                    ArrayList arrayValueList1 = new ArrayList();
                    varlistBox.Items.Clear();
                    // If the job wrote no file, only the clear entry is listed. The file is
                    // deleted after reading; File.Delete on a missing file does nothing, so the
                    // caption change still happens.
                    if (File.Exists(filename))
                    using (FileStream fs = new FileStream(filename,
                          FileMode.Open,
                          FileAccess.Read,
                          FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs,
                          Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((buf = sr.ReadLine()) != null)
                        {
                            arrayValueList.Add(buf);
                        }
                        for (int i = 0; i < arrayValueList.Count; i++)
                        {
                            varlistBox.Items.Add(arrayValueList[i]);

                        }
                        varlistBox.Refresh();
                    }
                    varlistBox.Items.Add("[クリア]");
                    target_btn.Text = "セット";
                    File.Delete(filename);
                varlistBox.Refresh();
            }
            else if (target_btn.Text == "セット")
            {
                {
                    for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                    {
                        string buf = varlistBox.SelectedItems[i].ToString();
                        if (buf == "[クリア]")
                        {
                            target.Text = "";
                            break;
                        }
                        // Numeric values are used as they are. Character values are wrapped in
                        // double quotes so the macro receives a literal, turning ABC into "ABC".
                        if (ytype.Text == "N")
                        {
                            target.Text = buf;
                        }
                        else
                        {
                            target.Text = String.Format("\"{0}\"", buf);
                        }


                    }
                }
                target_btn.Text = "...";
                varlistBox.Visible = false;
                if (File.Exists(rootfolder + "\\html\\compareplot\\obrazo_compareplot.html"))
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }
                hissu_chk();
            }
            // incpgm.log and incpgm.lst in the working directory are deleted after either click.
            System.IO.FileInfo logfName = new System.IO.FileInfo("incpgm.log");
          if( logfName.Exists )
          {
            logfName.Delete();
          }
            System.IO.FileInfo lstfName = new System.IO.FileInfo("incpgm.lst");
          if( lstfName.Exists )
          {
            lstfName.Delete();
          }
        }
        /// <summary>
        /// The same two-click picker as y, except that it lists only numeric variables (field 2 is
        /// 'N') other than y. Because it indexes field 2, a line with fewer than three fields ends
        /// the whole read and is caught, which leaves only the clear entry.
        /// </summary>
        private void pred_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(pred_btn);
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string filename = rootfolder + "\\target.txt";
            varlistBox.SelectionMode = SelectionMode.One;
            if (pred_btn.Text == "...")
            {
            filename = rootfolder + "\\data" + "\\" + data.Text + "\\varlist.txt";
            varlistBox.Visible = true;
            string buf = "";
            ArrayList arrayValueList = new ArrayList();
            varlistBox.Items.Clear();
            varlistBox1.Items.Clear();
            varlistBox2.Items.Clear();
                try
                    {
                    using (FileStream fs = new FileStream(filename,
                          FileMode.Open,
                          FileAccess.Read,
                          FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs,
                          Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((buf = sr.ReadLine()) != null)
                        {
                            if (buf.Split(' ')[2] == "N")
                            {
                            arrayValueList.Add(buf);
                            }
                        }
                    }
                    for (int i = 0; i < arrayValueList.Count; i++)
                    {
                        string[] words0 = arrayValueList[i].ToString().Split(' ');
                        if (words0[1] != y.Text && words0[2] == "N")
                        {
                            varlistBox.Items.Add(arrayValueList[i]);
                            varlistBox1.Items.Add(arrayValueList[i]);
                        }
                    }
                    string[] words1 = new string[varlistBox.Items.Count];
                    if (varlistBox.Items.Count >= 1)
                    {
                        for (int i = 0; i < varlistBox.Items.Count; i++)
                        {
                            string[] words = varlistBox1.Items[i].ToString().Split(' ');
                            words1[i] = words[1];
                            for (int j = 0; j < words.Length; j++)
                            {
                                if (j != 1)
                                {
                                    words1[i] = words1[i] + " " + words[j];
                                }
                            }
                        }
                        Array.Sort(words1);

                        for (int i = 0; i < varlistBox.Items.Count; i++)
                        {
                            string[] words = words1[i].Split(' ');
                            words1[i] = words[1];
                            for (int j = 0; j < words.Length; j++)
                            {
                                if (j != 1)
                                {
                                    words1[i] = words1[i] + " " + words[j];
                                }
                            }
                            varlistBox2.Items.Add(words1[i]);
                        }
                    }
                }
                catch
                {

                }
                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");
                pred_btn.Text = "セット";
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();
            }
            else if (pred_btn.Text == "セット")
            {
                {
                    for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                    {
                        string buf = varlistBox.SelectedItems[i].ToString();
                        if (buf == "[クリア]")
                        {
                            pred.Text = "";
                            break;
                        }
                        // The name is the text between the first and second spaces; pred keeps no
                        // type.
                        int splist_flg = buf.IndexOf(' ');
                        string buf_in = buf.Substring(splist_flg + 1);
                        splist_flg = buf_in.IndexOf(' ');
                        string buf1 = buf_in.Substring(0, splist_flg);

                        pred.Text = buf1;

                    }
                }
                pred_btn.Text = "...";
                varlistBox.Visible = false;
                if (File.Exists(rootfolder + "\\html\\compareplot\\obrazo_compareplot.html"))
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
        /// A static slot that the abort path sets to this form just before compareplot_chudan is
        /// shown, giving other forms a way to reach the running instance.
        /// </summary>
        private static obrazo_compareplot _crossInstance;
        public static  obrazo_compareplot crossInstance
        {
            set
            {
                _crossInstance = value;
            }
            get
            {
                return _crossInstance;
            }
        }

        /// <summary>
        /// Exposes the hidden result label. submit_Click sets it to 'N' at each start. After
        /// compareplot_chudan closes, the abort path treats 'Y' as a confirmed abort, and
        /// Process_Exited reports completion only while it is 'N'.
        /// </summary>
        public String textBoxText
        {
            set
            {
                this.result.Text = value;
            }
            get
            {
                return this.result.Text;
            }
        }


        /// <summary>
        /// The run button switches between 実行 (start) and 中断 (abort). timer1_Tick changes the
        /// caption a second after a start, and Process_Exited or the abort path changes it back.
        /// Starting saves every input, writes pgm_sas, launches submit_bat with its output streamed
        /// into the log, and arms Process_Exited. Aborting asks for confirmation, kills the
        /// matching processes, and uses the output file's time to decide whether the job had in
        /// fact finished.
        /// </summary>
        private void submit_Click(object sender, EventArgs e)
        {
            if (submit.Text == "実行")
            {
            // chuudan 'N' tells Process_Exited that no abort dialog is open; result 'N' below
            // marks this run as not aborted.
            chuudan.Text ="N";
            html.Visible = false;
            cancel.Visible = false;
            otherbtn_invisible(this.submit);
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            // Files from a previous run in html\compareplot are removed before starting.
            // Directory.GetFiles throws if that folder does not exist.
            string[] files = Directory.GetFiles(rootfolder + "\\html\\compareplot", "*.*");
            foreach (string file in files)
            {
                System.IO.File.Delete(file);
            }
            result.Text = "N";
        // The combo's selection is copied into the hidden data_where_hikaku label, which
        // generate_code and the saved settings both read.
        if (data_where_hikaku_combo.SelectedItem != null) data_where_hikaku.Text = data_where_hikaku_combo.SelectedItem.ToString();
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_model =model.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_test =test.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data = data.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_y =y.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_target =target.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_pred =pred.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_plotobs = plotobs.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_axis = axis.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_title = title.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_libdir = libdir.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_fext =fext.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_ytype =ytype.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_compare =_compare.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupnode = groupnode.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupnum = groupnum.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_groupvar = groupvar.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_var = data_where_var.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_hikaku = data_where_hikaku.Text;
        WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_data_where_value = data_where_value.Text;

        // Settings are saved before the job starts, so the next session reopens with these inputs
        // even if the run is aborted.
        WindowsFormsApplication1.Properties.Settings.Default.Save();
            generate_code();
            string windir = System.Environment.GetEnvironmentVariable("windir");
            StreamWriter sw_code = new StreamWriter(pgm_sas.Text);
            // With a WPS executable the code is written as it is. Otherwise it is preceded by a
            // proc printto step that routes the log to a terminal fileref. Both versions then copy
            // the macro's _compare output into out.<_compare> under rootfolder\compare_data.
            if (WindowsFormsApplication1.Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
            {
            sw_code.WriteLine(code.Text +
            String.Format("libname out \"{0}\";" + "\r\n", rootfolder + "\\compare_data") +
            String.Format("data out.{0};" + "\r\n", _compare.Text) + 
            "set _compare;run;" +"\r\n");
            }
            else
            {
            sw_code.WriteLine("filename foo terminal;proc printto log=foo new;run;" + "\r\n"+
            code.Text +
            String.Format("libname out \"{0}\";" + "\r\n", rootfolder + "\\compare_data") +
            String.Format("data out.{0};" + "\r\n", _compare.Text) + 
            "set _compare;run;" +"\r\n");
            }
            sw_code.Close();
            // StreamWriter writes UTF-8 by default, so the file is read back as UTF-8 and
            // rewritten as Shift_JIS. Non-ASCII text such as titles reaches the program in that
            // encoding.
            StreamReader stream =new StreamReader(pgm_sas.Text, System.Text.Encoding.GetEncoding("utf-8"));
            string post_string = stream.ReadToEnd();
            stream.Close();

            StreamWriter stream1 = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
            stream1.Write(post_string);
            stream1.Close();

            textBox1.Text = "";
            // myEvent carries each redirected output line to event_DataReceived.
            // process_DataReceived calls Invoke, so the text box is updated on the form's thread
            // whichever thread raises the event.
            myEvent = new MyEventHandler(this.event_DataReceived);
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo()
            {
                FileName = submit_bat.Text,
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            process.OutputDataReceived += new DataReceivedEventHandler(this.process_DataReceived);
            process.Start();
            process.BeginOutputReadLine();
            // SynchronizingObject makes Process_Exited run on the form's thread, where it can
            // touch controls directly.
            process.EnableRaisingEvents = true;
            process.SynchronizingObject = this;
            process.Exited += new EventHandler(Process_Exited);

           status.Visible = true;
            status.Text = "実行中です";
            // Submit_time holds the job's start time as text. The abort path uses it to choose
            // which processes to kill. Both completion paths compare the output file's write time
            // with it and turn it into the temp folder name.
            DateTime tm1 = process.StartTime;
            Submit_time.Text = tm1.ToString();
            DateTime tm2 = System.DateTime.Parse("2011/7/1 00:00:00");
            // Update0 holds a fixed older time. It replaces a missing output file's time, so the
            // newer-than-start comparison fails.
            Update0.Text = tm2.ToString();
            // chk '0' lets timer1_Tick switch the button to the abort caption exactly once.
            chk.Text = "0";
            // A new timer, not the designer's timer1, drives timer1_Tick every 1000 ms. After the
            // first tick chk is '1', so later ticks change nothing.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

            timer.Tick += new EventHandler(timer1_Tick);
            timer.Interval = 1000;
            // タイマーを開始。
            timer.Enabled = true;

            // The button stays hidden until the first tick shows it with the abort caption.
            submit.Visible = false;
            }
            else if (submit.Text == "中断")
            {
            // The form registers itself in crossInstance and shows the shared compareplot_chudan
            // instance modally. chuudan 'Y' lets Process_Exited dispose that dialog if the job
            // ends while it is still open.
            crossInstance = this;
            chuudan.Text = "Y";
            compareplot_chudan.Instance.ShowDialog();

            if (result.Text == "Y")
            {
        ////////////////////////////////////////////
        /////実行中のプロセスを強制終了する////////
        //////////////////////////////////////////
            foreach (Process p in
            Process.GetProcessesByName(WindowsFormsApplication1.Properties.Settings.Default.exename))
            {
                // Only processes named by the exename setting for which
                // sas_tools.Started_by_submit accepts the recorded start time are killed.
                if (sas_tools.Started_by_submit(p, Submit_time.Text))
                {
                // The kill raises Process_Exited, which skips its completion block because result
                // is 'Y', so the reporting happens here instead.
                p.Kill();
                p.Close();
                }

            }
            //////////////////////////////////////////


                string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
                string output1 = rootfolder + "\\html" + "\\obrazo_compareplot.html";

                // If the HTML output exists and is newer than the start time, the job had finished
                // before the kill, and the results are processed as in Process_Exited. An older or
                // missing file is reported as an abort.
                if (File.Exists(output1))
                {

                    DateTime ddd = System.IO.File.GetLastWriteTime(output1);
                    if (ddd > System.DateTime.Parse(Submit_time.Text))
                    {
                textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                submit.Visible = false;
                MessageBox.Show(
                "実行が終了しました",
                "お知らせ",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
                status.Visible = true;
                status.Text = "実行が終了しました";

                submit.Visible = true;
                        if (File.Exists(output1))
                        {
                            ddd = System.IO.File.GetLastWriteTime(output1);
                        }
                        else
                        {
                            ddd = System.DateTime.Parse(Update0.Text);
                        }

                        if (ddd > System.DateTime.Parse(Submit_time.Text))
                        {

                        // The folder stamp comes from the start time text: '/' and ':' are dropped
                        // and the space becomes '_', so 'A/B/C D:E:F' gives 'ABC_DEF'.
                        string newdir1 = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
                        if (File.Exists(output1))
                        {
                            html.Visible = true;
                        }
                        else
                        {
                            html.Visible = false;
                        }
                        /////ここから
                        ////結果htmlの中の実パスを相対パスに置き換える/////
                        //////////////////////////////////////////////
                        StreamReader stream_output1 = new StreamReader(rootfolder + "\\html" + "\\obrazo_compareplot.html", System.Text.Encoding.GetEncoding("Shift_JIS"));
                        string post_string_output1 = stream_output1.ReadToEnd();
                        stream_output1.Close();
                        post_string_output1 = post_string_output1.Replace("//" + rootfolder + @"\html\", "");
                        StreamWriter stream_output1_0 = new StreamWriter(rootfolder + "\\html" + "\\obrazo_compareplot.html", false, System.Text.Encoding.GetEncoding("shift_jis"));
                        stream_output1_0.Write(post_string_output1);
                        stream_output1_0.Close();
                        // The previous copy in html\compareplot is deleted because File.Move
                        // throws when its target already exists.
                        File.Delete(rootfolder + "\\html" + "\\compareplot\\obrazo_compareplot.html");

                        //////////////////////////////////////////////
                        /////さらにhtmlを一時保存dirについか//////////
                        /////メイン画面で読むhtmlは消す//////////////
                        //////////////////////////////////////////////
                        Directory.CreateDirectory(string.Format(rootfolder + "\\html" + "\\temp" + "\\compareplot_{0}", newdir1));
                        File.Copy(rootfolder + "\\html" + "\\obrazo_compareplot.html", string.Format(rootfolder + "\\html" + "\\temp" + "\\compareplot_{0}" + "\\" + "COMPAREPLOT.html", newdir1));
                        File.Move(rootfolder + "\\html" + "\\obrazo_compareplot.html", rootfolder + "\\html" + "\\compareplot" + "\\" + "obrazo_compareplot.html");

                        /////////////////////////////////////////////////////////////
                        /////htmlで作成された結果xxxx.gifを一時保存dirへコピー/////
                        /////さらにメイン表示で読むgifファイルコピー///////////////
                        //////////////////////////////////////////////////////////
                        string dir_str = rootfolder + "\\html" + "\\compareplot";
                        // Images use the settei_dev setting as their extension. Old images in
                        // html\compareplot are deleted, then each new one in html is copied into
                        // the archive folder and moved next to the page, where the relative
                        // references expect it.
                        string[] files = Directory.GetFiles(dir_str, "*." + WindowsFormsApplication1.Properties.Settings.Default.settei_dev);
                        foreach (string file in files)
                        {
                            File.Delete(file);
                        }
                        string dir_str1 = rootfolder + "\\html";

                        files = Directory.GetFiles(dir_str1, "*." + WindowsFormsApplication1.Properties.Settings.Default.settei_dev);

                        foreach (string file in files)
                        {
                            string fname = Path.GetFileName(file);
                            File.Copy(file, string.Format(rootfolder + "\\html" + "\\temp" + "\\compareplot_{0}" + "\\" + fname, newdir1));
                            File.Move(file, rootfolder + "\\html" + "\\compareplot" + "\\" + fname);
                        }


                        /////////////////////////////////////////////////////////////////////////////////
                        //”ここまで”の処理で、メイン画面に表示する結果htmlと結果画像はそろったので////
                        //以下で、結果htmlを表示するかどうかをして///////////////////////////////////
                        //Yの場合は、それを別画面で表示///////////////////////////////////////////////
                        ///Nの場合は、何もしないで終了/////////////////////////////////////////////
                        /////////////////////////////////////////////////////////////////////////////

                        if (MessageBox.Show(
                    "比較プロットを表示しますか？",
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            // The archived copy is the one shown. disp_modal 'Y', set by the
                            // separate-windows checkbox, opens Browse modeless and owned by the
                            // active form. Otherwise Browse is modal and is disposed when it
                            // closes.
                            string result = rootfolder + "\\html" + "\\temp" + "\\compareplot_{0}" + "\\" + "COMPAREPLOT.html";
                            Browse a = new Browse("表示", String.Format(result, newdir1));
                            if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
                            {
                                a.Owner = Form.ActiveForm;
                                a.Show();
                            }
                            else
                            {
                                a.ShowDialog();
                                a.Dispose();
                            }

                            // A leftover html\obrazo_compareplot.html is deleted. Its read-only
                            // flag is cleared first, because FileInfo.Delete refuses read-only
                            // files.
                            string output = rootfolder + "\\html" + "\\obrazo_compareplot.html";
                            FileInfo fi = new FileInfo(output);
                            if (fi.Exists)
                            {

                                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                {
                                    fi.Attributes = FileAttributes.Normal;
                                }
                                fi.Delete();
                            }
                        }
                        }
                    }
                    else
                    {
                // Reached when the output file exists but is not newer than the start time, so the
                // run is reported as aborted.
                submit.Visible = false;
                textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                MessageBox.Show(
                "実行を中断しました",
                "お知らせ",
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
                status.Visible = true;
                status.Text = "実行を中断しました";

                submit.Visible = true;
                        html.Visible = false;

                    }
                }
                else {
                // Reached when no output file exists, which is also reported as an abort.
                submit.Visible = false;
                textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                MessageBox.Show(
                "実行を中断しました",
                "お知らせ",
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
                status.Visible = true;
                status.Text = "実行を中断しました";

                submit.Visible = true;
                        html.Visible = false;
                }
            // The caption returns to the run caption, so the next click starts a new job.
            submit.Text = "実行";
            if (File.Exists(rootfolder + "\\html\\compareplot\\obrazo_compareplot.html"))
            {
                html.Visible = true;
                this.Refresh();
            }
            else
            {
                html.Visible = false;
            }

            cancel.Visible = true;
                // As in Process_Exited, incpgm.log and incpgm.lst in the working directory are
                // removed.
                System.IO.FileInfo logfName = new System.IO.FileInfo("incpgm.log");
                if( logfName.Exists )
                {
                logfName.Delete();
                }
                System.IO.FileInfo lstfName = new System.IO.FileInfo("incpgm.lst");
                if( lstfName.Exists )
                {
                lstfName.Delete();
                }
            }
        }
      }

        /// <summary>
        /// Appends one output line to the log and scrolls to the end by moving the caret there.
        /// e.Data is null for the final end-of-stream event, which adds an empty line.
        /// </summary>
        private void event_DataReceived(object sender,
         System.Diagnostics.DataReceivedEventArgs e)
        {
            textBox1.Text += e.Data + "\r\n";
            textBox1.SelectionStart = textBox1.Text.Length;
            // 下が表示されるようにカーソル位置を設定する
            textBox1.Focus();
            this.textBox1.ScrollToCaret();

        }
        private void process_DataReceived(object sender,
         System.Diagnostics.DataReceivedEventArgs e)
        {
            // Invoke blocks the reading side until the line has been added on the form's thread.
            this.Invoke(myEvent, sender, e);
        }

        /// <summary>
        /// submit_Click sets this to event_DataReceived before the process starts, because
        /// process_DataReceived invokes it for every line.
        /// </summary>
        public event MyEventHandler myEvent;
        /// <summary>
        /// Matches DataReceivedEventHandler, so the sender and event args pass through unchanged.
        /// </summary>
        public delegate void MyEventHandler(object sender,
         System.Diagnostics.DataReceivedEventArgs e);

        /// <summary>
        /// Runs on the form's thread when the batch job ends, whether it finished or was killed.
        /// While result is 'N' it reports completion. If the HTML output is newer than the start
        /// time, it rewrites the image references, archives the page and images under
        /// temp\compareplot_&lt;stamp&gt;, moves them into html\compareplot and offers to show the
        /// page. In every case it ends by rechecking the form and the compare data set.
        /// </summary>
        private void Process_Exited(object sender, EventArgs e)
        {
            // chuudan 'Y' means the abort dialog was opened, and the job is already over, so the
            // shared instance is disposed.
            if (chuudan.Text == "Y")
            {
                // フォームを消す
                compareplot_chudan.Instance.Dispose();
            }

                System.IO.FileInfo logfName = new System.IO.FileInfo("incpgm.log");
                if( logfName.Exists )
                {
                logfName.Delete();
                }
                System.IO.FileInfo lstfName = new System.IO.FileInfo("incpgm.lst");
                if( lstfName.Exists )
                {
                lstfName.Delete();
                }

            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

            Process p = (Process)sender;

            if (result.Text == "N")
            {

            submit.Visible = false;

            MessageBox.Show(
                "実行が終了しました",
                "お知らせ",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            status.Text = "実行が終了しました";

            // A missing output file falls back to the Update0 time, which is older than any start
            // time, so the post-processing below is skipped and nothing is moved.
            string output1 = rootfolder + "\\html" + "\\obrazo_compareplot.html";
                DateTime ddd;
                if (File.Exists(output1))
                {
                    ddd = System.IO.File.GetLastWriteTime(output1);
                }
                else
                {
                    ddd = System.DateTime.Parse(Update0.Text);
                }
                if (ddd > System.DateTime.Parse(Submit_time.Text))
                {

            // Uses the same stamp as the abort path: 'A/B/C D:E:F' in Submit_time gives the folder
            // temp\compareplot_ABC_DEF.
            string newdir1 = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
                textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                /////ここから
                ////結果htmlの中の実パスを相対パスに置き換える/////
                //////////////////////////////////////////////
                StreamReader stream_output1 = new StreamReader(rootfolder + "\\html" + "\\obrazo_compareplot.html", System.Text.Encoding.GetEncoding("Shift_JIS"));
                string post_string_output1 = stream_output1.ReadToEnd();
                stream_output1.Close();
                // Cuts absolute image references down to bare file names so the page works from
                // both the archive and html\compareplot.
                post_string_output1 = post_string_output1.Replace("//" + rootfolder + @"\html\", "");
                StreamWriter stream_output1_0 = new StreamWriter(rootfolder + "\\html" + "\\obrazo_compareplot.html", false, System.Text.Encoding.GetEncoding("shift_jis"));
                stream_output1_0.Write(post_string_output1);
                stream_output1_0.Close();
                // The old page is removed so that File.Move below does not fail on an existing
                // target.
                File.Delete(rootfolder + "\\html" + "\\compareplot\\obrazo_compareplot.html");

                //////////////////////////////////////////////
                /////さらにhtmlを一時保存dirについか//////////
                /////メイン画面で読むhtmlは消す//////////////
                //////////////////////////////////////////////
                Directory.CreateDirectory(string.Format(rootfolder + "\\html" + @"\temp\compareplot_{0}", newdir1));
                // Archives the page first and then moves it to where html_Click reads it.
                File.Copy(rootfolder + "\\html" + "\\obrazo_compareplot.html", string.Format(rootfolder + @"\html\temp\compareplot_{0}\COMPAREPLOT.html", newdir1));
                File.Move(rootfolder + "\\html" + "\\obrazo_compareplot.html", rootfolder + "\\html" + "\\compareplot" + "\\" + "obrazo_compareplot.html");

                /////////////////////////////////////////////////////////////
                /////htmlで作成された結果xxxx.gifを一時保存dirへコピー/////
                /////さらにメイン表示で読むgifファイルコピー///////////////
                //////////////////////////////////////////////////////////
                string[] files;
                string dir_str = rootfolder + "\\html" + "\\compareplot";
                // Clears the previous run's images, which share the settei_dev extension, before
                // the new ones are moved in.
                files = Directory.GetFiles(dir_str, "*." + WindowsFormsApplication1.Properties.Settings.Default.settei_dev);
                foreach (string file in files)
                {
                    File.Delete(file);
                }
                string dir_str1 = rootfolder + "\\html";

                files = Directory.GetFiles(dir_str1, "*." + WindowsFormsApplication1.Properties.Settings.Default.settei_dev);

                // Each new image is copied into the archive and moved beside the page in
                // html\compareplot.
                foreach (string file in files)
                {
                    string fname = Path.GetFileName(file);
                    File.Copy(file, string.Format(rootfolder + "\\html" + "\\temp" + "\\compareplot_{0}" + @"\" + fname, newdir1));
                    File.Move(file, rootfolder + @"\html\compareplot\" + fname);
                }

                /////////////////////////////////////////////////////////////////////////////////
                //”ここまで”の処理で、メイン画面に表示する結果htmlと結果画像はそろったので////
                //以下で、結果htmlを表示するかどうかをして///////////////////////////////////
                //Yの場合は、それを別画面で表示///////////////////////////////////////////////
                ///Nの場合は、何もしないで終了/////////////////////////////////////////////
                /////////////////////////////////////////////////////////////////////////////

                if (MessageBox.Show(
            "比較プロットを表示しますか？",
            "確認",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // Shows this run's archived page, either modeless or modal depending on
                    // disp_modal.
                    string result = rootfolder + "\\html" + "\\temp" + @"\compareplot_{0}\COMPAREPLOT.html";
                    Browse aa = new Browse("表示", String.Format(result, newdir1));
                    if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
                    {
                        aa.Owner = Form.ActiveForm;
                        aa.Show();
                    }
                    else
                    {
                        aa.ShowDialog();
                        aa.Dispose();
                    }
                    // A stray html\obrazo_compareplot.html is deleted, with its read-only flag
                    // cleared first.
                    string output = rootfolder + "\\html" + "\\obrazo_compareplot.html";
                    FileInfo fi = new FileInfo(output);
                    if (fi.Exists)
                    {

                        if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            fi.Attributes = FileAttributes.Normal;
                        }
                        fi.Delete();
                    }
                }


                // The html button shows whenever the moved page exists.
                if (File.Exists(rootfolder + "\\html" + "\\compareplot\\obrazo_compareplot.html"))
                {
                    html.Visible = true;
                }
                else
                {
                    html.Visible = false;
                }
            }
                // chk '1' makes later timer ticks do nothing, and the button goes back to the run
                // caption and is shown.
                chk.Text = "1";
                submit.Text = "実行";
                submit.Visible = true;

                cancel.Visible = true;
            }
            // hissu_chk decides afresh whether the run button should show and may hide it again.
            // The _compare check then warns that the data set just written would be overwritten by
            // another run.
            hissu_chk();

            if (_compare.Text == "")
            {
                _compare.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn4.Visible = false;
            }
            else if (File.Exists(rootfolder + "\\compare_data" + "\\" + _compare.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype))
            {
                _compare.BackColor = System.Drawing.Color.LightBlue;

                this.textBox1.AppendText("\r\n" + String.Format(" 注意: 座標値出力データ={0}", _compare.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                sasdisp_btn4.Visible = true;
                this.Refresh();
            }
            else
            {
                _compare.BackColor = System.Drawing.Color.White;
                sasdisp_btn4.Visible = false;
            }

        }

        /// <summary>
        /// Shows the page from the last completed run in html\compareplot, modeless if disp_modal
        /// is 'Y' and modal otherwise. It then deletes any stray html\obrazo_compareplot.html after
        /// clearing its read-only flag.
        /// </summary>
        private void html_Click(object sender, EventArgs e)
        {
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string output = rootfolder + @"\html\compareplot\obrazo_compareplot.html";
            Browse aa = new Browse("表示", output);
            if (WindowsFormsApplication1.Properties.Settings.Default.disp_modal == "Y")
            {
                aa.Owner = Form.ActiveForm;
                aa.Show();
            }
            else
            {
                aa.ShowDialog();
                aa.Dispose();
            }

            string output1 = rootfolder + "\\html" + "\\obrazo_compareplot.html";
            FileInfo fi = new FileInfo(output1);
            if (fi.Exists)
            {

                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fi.Attributes = FileAttributes.Normal;
                }
                fi.Delete();
            }
        }
        /// <summary>
        /// With the list open, this abandons the current pick: every caption goes back to '...',
        /// the list and sort button are hidden, and hissu_chk restores the buttons that
        /// otherbtn_invisible hid. With no list open, it closes the form.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            if (varlistBox.Visible)
            {
                model_btn.Text = "...";
                test_btn.Text = "...";
                data_btn.Text = "...";
                y_btn.Text = "...";
                target_btn.Text = "...";
                pred_btn.Text = "...";
                data_where_var_btn.Text = "...";
                data_where_value_btn.Text = "...";
            groupvar_btn.Text = "...";
                varlistBox.Visible = false;
                sort_btn.Visible = false;

            hissu_chk();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Clears the inputs back to defaults. Each assignment that changes a value raises its
        /// TextChanged handler, and clearing model or data there also resets grouping and, for
        /// data, the where fields. plotobs returns to the saved setting rather than to a fixed
        /// value.
        /// </summary>
        private void reset_allparm_btn_Click(object sender, EventArgs e)
        {
            model.Text = "";
            test.Text = "";
            data.Text = "";
            y.Text = "";
            target.Text = "";
            pred.Text = "";
            groupnode.Text = "N";
            plotobs.Text = WindowsFormsApplication1.Properties.Settings.Default.obrazo_compareplot_plotobs;
            axis.Text = "";
            title.Text = "";
            libdir.Text = "";
            fext.Text = "";
            ytype.Text = "";
            _compare.Text = "_compare";
            textBox1.Text = "";
            from.Text = "";
            to.Text = "";
            from.BackColor = System.Drawing.Color.White;
            to.BackColor = System.Drawing.Color.White;
            axis.Text = "";
            from.Visible = false;
            to.Visible = false;
            by.Visible = false;
            radio_axis_AUTO.Checked = true;
            radio_axis_SPEC.Checked = false;

        }

        /// <summary>
        /// Toggles varlistBox between alphabetical order (varlistBox2) and file order (varlistBox1)
        /// by overwriting items in place by index. This needs all three lists to hold the same
        /// count; the y, pred, where-variable and group-variable pickers keep that by filling the
        /// three lists together. The caption names the order the next click will give.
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
        /// Opens the model's data set through sas_tools.Sasdisp from the folder
        /// treemodel\&lt;model&gt;.
        /// </summary>
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            sas_tools c1 = new sas_tools();
            c1.Sasdisp(@"treemodel\" + model.Text, model.Text, "N");

        }

        /// <summary>
        /// Opens the test model's data set in the same way from treemodel\&lt;test&gt;.
        /// </summary>
        private void sasdisp_btn2_Click(object sender, EventArgs e)
        {
            sas_tools c1 = new sas_tools();
            c1.Sasdisp(@"treemodel\" + test.Text, test.Text, "N");
        }

        /// <summary>
        /// Asks before viewing the data set. disp_obs, set from comboBox1, gives the row limit
        /// named in the question, and MAX asks about all rows.
        /// </summary>
        private void sasdisp_btn3_Click(object sender, EventArgs e)
        {
            DialogResult result;
            if (disp_obs.Text == "MAX")
            {
            result = MessageBox.Show(
            "コンテンツ情報と全件のデータを表示しますか？",
            "確認",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
            }
            else
            {
            result = MessageBox.Show(
            String.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text),
            "確認",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
           }
            if (result == DialogResult.Yes)
            {
            sas_tools c1 = new sas_tools();
            // Only this data view passes 'Y' as the third argument; the model, test and compare
            // views pass 'N'.
            c1.Sasdisp(@"data\" + data.Text, data.Text, "Y");
            }
        }

        /// <summary>
        /// Views the compare output data set in compare_data under its _compare name.
        /// </summary>
        private void sasdisp_btn4_Click(object sender, EventArgs e)
        {
            sas_tools c1 = new sas_tools();
            c1.Sasdisp(@"compare_data", _compare.Text, "N");

        }

        /// <summary>
        /// Trims the name and hands the box to sas_tools.Sasname_chk, then recolours it. The box is
        /// yellow when empty. It is light blue, with a log warning and a view button, when
        /// rootfolder\compare_data\&lt;name&gt;&lt;datatype&gt; exists, and white otherwise.
        /// </summary>
        private void _compare_TextChanged(object sender, EventArgs e)
        {
            _compare.Text = _compare.Text.Trim();
            sas_tools w1 = new sas_tools();
            w1.Sasname_chk(_compare);
            model_btn.Text = "...";
            test_btn.Text = "...";
            data_btn.Text = "...";
            y_btn.Text = "...";
            target_btn.Text = "...";
            pred_btn.Text = "...";
            sort_btn.Visible = false;
            varlistBox.Visible = false;
        string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;

            if (_compare.Text == "")
            {
                _compare.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn4.Visible = false;
            }
            else if (File.Exists(rootfolder + "\\compare_data" + "\\" + _compare.Text + WindowsFormsApplication1.Properties.Settings.Default.datatype))
            {
                _compare.BackColor = System.Drawing.Color.LightBlue;

                this.textBox1.AppendText("\r\n" + String.Format(" 注意: 座標値出力データ={0}", _compare.Text) + " 指定したデータセットは存在します。実行すると上書きされます! \r\n");
                sasdisp_btn4.Visible = true;
                this.Refresh();
            }
            else
            {
                _compare.BackColor = System.Drawing.Color.White;
                sasdisp_btn4.Visible = false;
            }

        }

        /// <summary>
        /// Fires every second from the timer created in submit_Click. On the first tick after a
        /// start (chk '0'), the run button becomes the abort button and is shown. chk '1' then
        /// blocks further changes until the next start.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (chk.Text=="0")
            {
            submit.Text ="中断";
            chk.Text = "1";
            submit.Visible =  true;
            }
}

        /// <summary>
        /// Saves the data-view row limit immediately; disp_obs keeps the item text, from '1' up to
        /// '500' or 'MAX'.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            disp_obs.Text = comboBox1.SelectedItem.ToString();
            WindowsFormsApplication1.Properties.Settings.Default.disp_obs =disp_obs.Text;
        WindowsFormsApplication1.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Stores the checkbox state in the settings and saves it at once; the constructor restores
        /// it on the next open.
        /// </summary>
        private void varlabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (varlabel_chk.Checked)
            {
                WindowsFormsApplication1.Properties.Settings.Default.varlabel_chk = true;
            }
            else
            {
                WindowsFormsApplication1.Properties.Settings.Default.varlabel_chk = false;
            }
            WindowsFormsApplication1.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Stores the value-label checkbox state in the same way as the variable-label one.
        /// </summary>
        private void vallabel_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (vallabel_chk.Checked)
            {
                WindowsFormsApplication1.Properties.Settings.Default.vallabel_chk = true;
            }
            else
            {
                WindowsFormsApplication1.Properties.Settings.Default.vallabel_chk = false;
            }
            WindowsFormsApplication1.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 'Y' (checked) makes every Browse window in this form open modeless, and 'N' makes it
        /// open modal.
        /// </summary>
        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            if (disp_modal.Checked)
            {
                WindowsFormsApplication1.Properties.Settings.Default.disp_modal = "Y";
            }
            else
            {
                WindowsFormsApplication1.Properties.Settings.Default.disp_modal = "N";
            }
            WindowsFormsApplication1.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// A new where variable invalidates the old value, so the value is cleared before
        /// regenerating.
        /// </summary>
        private void data_where_var_TextChanged(object sender, EventArgs e)
        {
            data_where_value.Text = "";
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// A two-click picker for the where variable over every variable of the data set, y
        /// included. The set step also records the type character in data_where_vartype, which
        /// decides whether data_where_value_btn_Click quotes the chosen value.
        /// </summary>
        private void data_where_var_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(data_where_var_btn);
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string filename = rootfolder + "\\data_where_var.txt";
            varlistBox.SelectionMode = SelectionMode.One;
            if (data_where_var_btn.Text == "...")
            {
                {
                    filename = rootfolder + "\\data" + "\\" + data.Text + "\\varlist.txt";
                    varlistBox.Visible = true;
                    string buf = "";
                    ArrayList arrayValueList = new ArrayList();
                    varlistBox.Items.Clear();
                    varlistBox1.Items.Clear();
                    varlistBox2.Items.Clear();
                    try
                    {
                        using (FileStream fs = new FileStream(filename,
                              FileMode.Open,
                              FileAccess.Read,
                              FileShare.ReadWrite))
                        using (StreamReader sr = new StreamReader(fs,
                              Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((buf = sr.ReadLine()) != null)
                            {
                                arrayValueList.Add(buf);
                            }
                        }
                        for (int i = 0; i < arrayValueList.Count; i++)
                        {
                                arrayValueList[i].ToString().Split(' ');
                                varlistBox.Items.Add(arrayValueList[i]);
                                varlistBox1.Items.Add(arrayValueList[i]);

                        }
                        string[] words1 = new string[varlistBox.Items.Count];
                        if (varlistBox.Items.Count >= 1)
                        {
                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] words = varlistBox1.Items[i].ToString().Split(' ');
                                words1[i] = words[1];
                                for (int j = 0; j < words.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        words1[i] = words1[i] + " " + words[j];
                                    }
                                }
                            }
                            Array.Sort(words1);

                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] words = words1[i].Split(' ');
                                words1[i] = words[1];
                                for (int j = 0; j < words.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        words1[i] = words1[i] + " " + words[j];
                                    }
                                }
                                varlistBox2.Items.Add(words1[i]);
                            }
                        }
                    }
                    catch
                    {

                    }
                    varlistBox.Items.Add("[クリア]");
                    varlistBox1.Items.Add("[クリア]");
                    varlistBox2.Items.Add("[クリア]");
                    data_where_var_btn.Text = "セット";
                    sort_btn.Text = "ABC順に並べ替え";
                    sort_btn.Visible = true;
                    varlistBox.Refresh();
                }
            }
            else if (data_where_var_btn.Text == "セット")
            {
                {
                    for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                    {
                        string buf = varlistBox.SelectedItems[i].ToString();
                        buf = varlistBox.SelectedItems[i].ToString();
                        if (buf == "[クリア]")
                        {
                            data_where_var.Text = "";
                            break;
                        }
                        // The name sits between the first and second spaces and the type follows
                        // it: '3 AGE N 8' gives variable 'AGE' and type 'N'.
                        int splist_flg = buf.IndexOf(' ');
                        string buf_in = buf.Substring(splist_flg + 1);
                        splist_flg = buf_in.IndexOf(' ');
                        string buf1 = buf_in.Substring(0, splist_flg);

                        data_where_var.Text = buf1;
                        data_where_vartype.Text = buf_in.Substring(splist_flg + 1, 1);

                    }
                }
                data_where_var_btn.Text = "...";
                varlistBox.Visible = false;
                if (File.Exists(rootfolder + "\\html\\compareplot\\obrazo_compareplot.html"))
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
        /// Copies the chosen operator into the hidden label that generate_code reads. Only the
        /// preview is rebuilt here, and the control state is left to the next hissu_chk call.
        /// </summary>
        private void data_where_hikaku_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            data_where_hikaku.Text =data_where_hikaku_combo.Text;

            generate_code();
        }

        /// <summary>
        /// A typed or picked where value rebuilds the code and the run-button state.
        /// </summary>
        private void data_where_value_TextChanged(object sender, EventArgs e)
        {
            generate_code();
            hissu_chk();
        }

        /// <summary>
        /// Lists the distinct values of the where variable the same way target_btn_Click lists y
        /// values. It writes a proc freq program to pgm_sas, runs submit_bat to completion, then
        /// reads and deletes data_where_value.txt. The set step quotes character values, so a
        /// C-type variable with value ABC puts "ABC" into the where clause.
        /// </summary>
        private void data_where_value_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(data_where_value_btn);
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string filename = rootfolder + "\\data_where_value.txt";
            varlistBox.SelectionMode = SelectionMode.One;
            if (data_where_value_btn.Text == "...")
            {

            string codedata = String.Format("libname data \"{0}\";" + "\r\n", datadir.Text + "\\" + data.Text);
            string codedata2 =  "libname library (data);" + "\r\n" +
            String.Format("proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;",data.Text,data_where_var.Text)
            + "\r\n";
            string codedata3 = String.Format("data _null_;set _contents;file '{0}';put {1};run;",filename,data_where_var.Text);

            string codedata0 = codedata + codedata2 + codedata3;

            string windir = System.Environment.GetEnvironmentVariable("windir");
            StreamWriter sw_codedata = new StreamWriter(pgm_sas.Text);
            sw_codedata.WriteLine(codedata0);
            sw_codedata.Close();
                    System.Diagnostics.Process.Start(
                        new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = submit_bat.Text,
                            CreateNoWindow = true,
                            UseShellExecute = false
                        }).WaitForExit();

                    DateTime tm1 = System.DateTime.Now;
                    DateTime tm2 = System.DateTime.Parse("2011/7/1 00:00:00");


                    varlistBox.Visible = true;
                    string buf = "";
                    ArrayList arrayValueList = new ArrayList();
                    ArrayList arrayValueList1 = new ArrayList();
                    varlistBox.Items.Clear();
                    if (File.Exists(filename))
                    using (FileStream fs = new FileStream(filename,
                          FileMode.Open,
                          FileAccess.Read,
                          FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs,
                          Encoding.GetEncoding("Shift_JIS")))
                    {
                        while ((buf = sr.ReadLine()) != null)
                        {
                            arrayValueList.Add(buf);
                        }
                        for (int i = 0; i < arrayValueList.Count; i++)
                        {
                            varlistBox.Items.Add(arrayValueList[i]);

                        }
                        varlistBox.Refresh();
                    }
                    varlistBox.Items.Add("[クリア]");
                    data_where_value_btn.Text = "セット";
                    File.Delete(filename);

            }
            else if (data_where_value_btn.Text == "セット")
            {
                {
                    for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                    {
                        string buf = varlistBox.SelectedItems[i].ToString();
                        if (buf == "[クリア]")
                        {
                            data_where_value.Text = "";
                            break;
                        }
                        if (data_where_vartype.Text == "N")
                        {
                            data_where_value.Text = buf;
                        }
                        else
                        {
                            data_where_value.Text = String.Format("\"{0}\"", buf);
                        }
                    }
                }
                data_where_value_btn.Text = "...";
                varlistBox.Visible = false;
                if (File.Exists(rootfolder + "\\html\\compareplot\\obrazo_compareplot.html"))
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
        /// A two-click picker for the grouping variable. y and pred are left out of the list, and
        /// the chosen name goes into groupvar, which generate_code emits as groupvar= when the
        /// variable radio is selected.
        /// </summary>
        private void groupvar_btn_Click(object sender, EventArgs e)
        {
            otherbtn_invisible(groupvar_btn);
            string rootfolder = WindowsFormsApplication1.Properties.Settings.Default.rootfolder;
            string filename = rootfolder + "\\groupvar.txt";
            varlistBox.SelectionMode = SelectionMode.One;
            if (groupvar_btn.Text == "...")
            {
            filename = rootfolder + "\\data" + "\\"+data.Text+"\\varlist.txt";
            varlistBox.Visible = true;
            string buf = "";
            ArrayList arrayValueList = new ArrayList();
            varlistBox.Items.Clear();
            varlistBox1.Items.Clear();
            varlistBox2.Items.Clear();
                try
                    {
                        using (FileStream fs = new FileStream(filename,
                              FileMode.Open,
                              FileAccess.Read,
                              FileShare.ReadWrite))
                        using (StreamReader sr = new StreamReader(fs,
                              Encoding.GetEncoding("Shift_JIS")))
                        {
                            while ((buf = sr.ReadLine()) != null)
                            {
                                arrayValueList.Add(buf);
                            }
                        }
                        for (int i = 0; i < arrayValueList.Count; i++)
                        {
                            string[] words0 = arrayValueList[i].ToString().Split(' ');
                            if (words0[1] != y.Text && words0[1] != pred.Text)
                            {
                                varlistBox.Items.Add(arrayValueList[i]);
                                varlistBox1.Items.Add(arrayValueList[i]);
                            }

                        }
                        string[] words1 = new string[varlistBox.Items.Count];
                        if (varlistBox.Items.Count >= 1)
                        {
                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] words = varlistBox1.Items[i].ToString().Split(' ');
                                words1[i] = words[1];
                                for (int j = 0; j < words.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        words1[i] = words1[i] + " " + words[j];
                                    }
                                }
                            }
                            Array.Sort(words1);

                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] words = words1[i].Split(' ');
                                words1[i] = words[1];
                                for (int j = 0; j < words.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        words1[i] = words1[i] + " " + words[j];
                                    }
                                }
                                varlistBox2.Items.Add(words1[i]);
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
                {
                    for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                    {
                        string buf = varlistBox.SelectedItems[i].ToString();
                        buf = varlistBox.SelectedItems[i].ToString();
                        if (buf == "[クリア]")
                        {
                            groupvar.Text = "";
                            break;
                        }
                        int splist_flg = buf.IndexOf(' ');
                        string buf_in = buf.Substring(splist_flg + 1);
                        splist_flg = buf_in.IndexOf(' ');
                        string buf1 = buf_in.Substring(0, splist_flg);

                        groupvar.Text = buf1;

                    }
                }
                groupvar_btn.Text = "...";
                varlistBox.Visible = false;
                if (File.Exists(rootfolder +"\\html\\compareplot\\obrazo_compareplot.html"))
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
       /// All three grouping radios share this body, and each fires when the selection moves, so
       /// one switch runs it twice with the same result. The choice is recorded in the hidden
       /// groupnode box as Y (variable), N (none) or R (rank count); the constructor maps it back
       /// and submit_Click saves it.
       /// </summary>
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
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            groupvar_btn.Text = "...";
            if (radio_groupvar.Checked)
            {
                groupnode.Text = "Y";
            }
            else if (radio_group_nasi.Checked)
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
        /// This is the same body as the variable radio's handler, so groupnode follows whichever
        /// radio ends up checked.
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
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            groupvar_btn.Text = "...";
            if (radio_groupvar.Checked)
            {
                groupnode.Text = "Y";
            }
            else if (radio_group_nasi.Checked)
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
        /// This is again the same body; with neither of the other two radios checked, groupnode
        /// becomes R.
        /// </summary>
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
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            groupvar_btn.Text = "...";
            if (radio_groupvar.Checked)
            {
                groupnode.Text = "Y";
            }
            else if (radio_group_nasi.Checked)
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
        /// Hands the box to sas_tools.Seisupos_chk, closes any open pick and regenerates the code.
        /// The value is emitted as groupnum= only while the rank radio is selected.
        /// </summary>
        private void groupnum_TextChanged(object sender, EventArgs e)
        {

            sas_tools apub = new sas_tools();
            apub.Seisupos_chk(groupnum);
                    model_btn.Text = "...";
                    test_btn.Text = "...";
                    data_btn.Text = "...";
                    y_btn.Text = "...";
                    target_btn.Text = "...";
                    pred_btn.Text = "...";
                    data_where_var_btn.Text = "...";
                    data_where_value_btn.Text = "...";
        varlistBox.Visible = false;
            sort_btn.Visible = false;
            groupvar_btn.Text = "...";

            generate_code();
            hissu_chk();
        }
    }
}
