/*
 * Builds the text of a script for a tree macro from the form's input fields, and keeps the form's
 * controls in step with which of those fields are filled. Several text boxes, such as mincnt,
 * nomergen, lastcatm, precat, splitpts and testdata_CV_flg, hold the parameter values that both
 * methods read. The radio buttons and the visible entry boxes are set to match those values.
 * generate_code turns the fields into twenty text fragments and joins them into a full copy and a
 * shorter display copy. hissu_chk decides whether submit may be shown, then shows, hides, clears
 * and colours the inputs that depend on one another. otherbtn_invisible hides every action button
 * except the one passed in.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1 {
    public partial class obrazo_tree : System.Windows.Forms.Form {
        private static obrazo_tree _crossInstance;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label chuudan;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label Update0;
        private System.Windows.Forms.Label Submit_time;
        /// <summary>
        /// Only the folder part of this label's text is used, at 191, to build the macro-store
        /// library path.
        /// </summary>
        private System.Windows.Forms.Label lblSASMACR;
        /// <summary>
        /// Visible entry box for a numeric nomergen value; hissu_chk copies nomergen into it and
        /// shows it only when nomergen is not "STURGES".
        /// </summary>
        private System.Windows.Forms.TextBox nomergen_txtBox;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RadioButton radio_nomergen_STURGES;
        private System.Windows.Forms.RadioButton radio_nomergen_CATN;
        private System.Windows.Forms.RadioButton radio_lastcatm_Y;
        private System.Windows.Forms.RadioButton radio_lastcatm_N;
        private System.Windows.Forms.RadioButton radio_splitpts_1;
        private System.Windows.Forms.RadioButton radio_splitpts_2;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.Button dropx_btn;
        private System.Windows.Forms.Button x_btn;
        private System.Windows.Forms.Button target_btn;
        private System.Windows.Forms.ListBox varlistBox;
        private System.Windows.Forms.Button y_btn;
        private System.Windows.Forms.Button data_btn;
        /// <summary>
        /// Receives the display copy of the generated script, which skips fragments 1 and 2 and any
        /// empty fragment; textBox2 gets the same text.
        /// </summary>
        private System.Windows.Forms.Label disp_code;
        private System.Windows.Forms.TextBox htmldir;
        private System.Windows.Forms.TextBox datadir;
        private System.Windows.Forms.TextBox pgm_sas;
        private System.Windows.Forms.TextBox submit_bat;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button submit;
        /// <summary>
        /// Receives the full generated script, with every fragment in order and the closing
        /// parenthesis.
        /// </summary>
        private System.Windows.Forms.Label code;
        /// <summary>
        /// Holds the nomergen value; the exact text "STURGES" keeps it out of the script and
        /// selects the STURGES radio button in hissu_chk.
        /// </summary>
        private System.Windows.Forms.TextBox nomergen;
        /// <summary>
        /// Holds the maxcatn value; the exact text "1000" keeps it out of the script, and an empty
        /// value turns the box yellow.
        /// </summary>
        private System.Windows.Forms.TextBox maxcatn;
        /// <summary>
        /// Holds "Y" or "N"; only a value other than "N" puts lastcatm into the script.
        /// </summary>
        private System.Windows.Forms.TextBox lastcatm;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Holds "1" or "2", which hissu_chk mirrors onto the two splitpts radio buttons; it is
        /// always written into the script.
        /// </summary>
        private System.Windows.Forms.TextBox splitpts;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Only required, and only marked yellow when empty, while mincnt is "AUTO"; hissu_chk
        /// hides it in the other mode, but generate_code still writes it into the script.
        /// </summary>
        private System.Windows.Forms.TextBox err_rate;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Names both the model folder under the root folder's treemodel folder (186) and the
        /// member written to outmodel= (231).
        /// </summary>
        private System.Windows.Forms.TextBox outmodel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox dropx;
        private System.Windows.Forms.TextBox x;
        private System.Windows.Forms.TextBox target;
        private System.Windows.Forms.TextBox y;
        private System.Windows.Forms.TextBox data;
        private System.Windows.Forms.OpenFileDialog dlgFileOpen;


        private System.Diagnostics.Process process1;
        private System.Windows.Forms.Button cyclicx_btn;
        private System.Windows.Forms.TextBox cyclicx;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button ordinalx_btn;
        private System.Windows.Forms.TextBox ordinalx;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Visible entry box for a numeric mincnt; hissu_chk fills it from mincnt, not the other
        /// way round.
        /// </summary>
        private System.Windows.Forms.TextBox mincnt_txtBox;
        private System.Windows.Forms.RadioButton radio_mincnt_AUTO;
        private System.Windows.Forms.RadioButton radio_mincnt_nodeN;
        /// <summary>
        /// Holds either "AUTO" or a count; the mode of the minimum-count radio buttons and of the
        /// required-field check follows this text.
        /// </summary>
        private System.Windows.Forms.TextBox mincnt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button html;
        private System.Windows.Forms.Button testdata_btn;
        private System.Windows.Forms.TextBox testdata;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label fext;
        private System.Windows.Forms.Label libdir;
        private System.Windows.Forms.Label tfext;
        private System.Windows.Forms.Label testdir;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        /// <summary>
        /// Read as "C" or "N" by hissu_chk; "C" makes target required, and any other value makes
        /// the submit condition fail.
        /// </summary>
        private System.Windows.Forms.Label ytype;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button reset_allparm_btn;
        private System.Windows.Forms.Button labeldat_btn;
        private System.Windows.Forms.TextBox labeldat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labfext;
        private System.Windows.Forms.Label lablibdir;
        private System.Windows.Forms.Button html2;
        private System.Windows.Forms.Button sort_btn;
        private System.Windows.Forms.ListBox varlistBox2;
        private System.Windows.Forms.ListBox varlistBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button sasdisp_btn3;
        private System.Windows.Forms.Button sasdisp_btn2;
        private System.Windows.Forms.Button sasdisp_btn;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton radio_precat_Y;
        private System.Windows.Forms.RadioButton radio_precat_N;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox precat;
        private System.Windows.Forms.Label result;
        private System.Windows.Forms.Label chk;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label disp_obs;
        /// <summary>
        /// An empty selection blocks submit and omits maxlvl= from the script.
        /// </summary>
        private System.Windows.Forms.ComboBox maxlvl;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox varlabel_chk;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox vallabel_chk;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox disp_modal;
        private System.Windows.Forms.Button testcontrol_where_value_btn;
        private System.Windows.Forms.TextBox testcontrol_where_value;
        private System.Windows.Forms.Button testcontrol_where_var_btn;
        private System.Windows.Forms.TextBox testcontrol_where_var;
        private System.Windows.Forms.ComboBox testcontrol_where_hikaku_combo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button sasdisp_btn5;
        private System.Windows.Forms.Button testcontrol_btn;
        private System.Windows.Forms.TextBox testcontrol;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button testdata_where_value_btn;
        private System.Windows.Forms.TextBox testdata_where_value;
        private System.Windows.Forms.Button testdata_where_var_btn;
        private System.Windows.Forms.TextBox testdata_where_var;
        private System.Windows.Forms.ComboBox testdata_where_hikaku_combo;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button data_where_value_btn;
        private System.Windows.Forms.TextBox data_where_value;
        private System.Windows.Forms.Button data_where_var_btn;
        private System.Windows.Forms.TextBox data_where_var;
        private System.Windows.Forms.ComboBox data_where_hikaku_combo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button control_where_value_btn;
        private System.Windows.Forms.TextBox control_where_value;
        private System.Windows.Forms.Button control_where_var_btn;
        private System.Windows.Forms.TextBox control_where_var;
        private System.Windows.Forms.ComboBox control_where_hikaku_combo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button sasdisp_btn4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button control_btn;
        private System.Windows.Forms.TextBox control;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton radio_CV_Y;
        private System.Windows.Forms.RadioButton radio_CV_N;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel8;
        /// <summary>
        /// Its text, not the combo box next to it, is placed between the where variable and its
        /// value; the three other *_where_hikaku labels are used the same way.
        /// </summary>
        private System.Windows.Forms.Label testdata_where_hikaku;
        private System.Windows.Forms.Label testdata_where_vartype;
        private System.Windows.Forms.Label data_where_hikaku;
        private System.Windows.Forms.Label data_where_vartype;
        private System.Windows.Forms.Label control_where_hikaku;
        private System.Windows.Forms.Label control_where_vartype;
        private System.Windows.Forms.Label testcontrol_where_hikaku;
        private System.Windows.Forms.Label testcontrol_where_vartype;
        /// <summary>
        /// "Y" selects the cross-validation macro and hides the test-data inputs; "N" shows no
        /// cross-validation options.
        /// </summary>
        private System.Windows.Forms.TextBox testdata_CV_flg;
        private System.Windows.Forms.ComboBox cv_fold;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox save_CV_models;
        private System.Windows.Forms.RadioButton save_CV_models_N;
        private System.Windows.Forms.RadioButton save_CV_models_Y;
        private System.Windows.Forms.TextBox cv_seed;
        private System.Windows.Forms.Label label23;

        /// <summary>
        /// Rebuilds both script copies from scratch on each call: the two outputs are cleared
        /// first, so calling it again replaces the text rather than adding to it.
        /// </summary>
        internal void generate_code() {
            code.Text = "";
            disp_code.Text = "";
            // The model library path is this setting followed by \treemodel\ and the outmodel
            // text.
            string rootfolderText = Properties.Settings.Default.rootfolder;

            // Slot order is the order of the script; every slot 0 to 19 is assigned below, some
            // with an empty string, so none is null when joined.
            string[] codeparts = new string[20];

            // The data name is used twice: as a folder under datadir here and as the member name
            // in data=. For example, datadir "D:\work" and data "tbl" give libname data
            // "D:\work\tbl" and data=data.tbl.
            codeparts[0] = string.Format("libname data \"{0}\";\r\n", (datadir.Text + "\\" + data.Text));
            codeparts[0] += string.Format("libname model \"{0}\";\r\n", (rootfolderText + "\\treemodel\\" + outmodel.Text));
            codeparts[0] += "options nofmterr;\r\n";
            // The control library follows the same folder rule as the data library and is only
            // declared when a control name is set.
            if (control.Text != "") {
                codeparts[0] += string.Format("libname control \"{0}\";\r\n", datadir.Text + "\\" + control.Text);
            }
            // Assigns the folder that contains the file named in lblSASMACR; slots 1 and 2 go only
            // into code.Text and are never shown in disp_code.
            codeparts[1] = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", Path.GetDirectoryName(lblSASMACR.Text));
            codeparts[2] = "ods listing;\r\n";
            codeparts[3] = "libname library (data);\r\n";
            // Only the exact text "Y" picks the cross-validation macro with fold and seed taken
            // verbatim; any other flag value picks the plain macro. The open parenthesis is closed
            // at 267.
            if (testdata_CV_flg.Text == "Y") {
                codeparts[3] += "%dmt_cvtree(" + string.Format("fold={0},seed={1},",cv_fold.Text,cv_seed.Text);
            } else {
                codeparts[3] += "%dmt_tree(";
            }
            
            // The six branches cover every mix of control set or empty, a data where variable set
            // or empty and, when control is set, a control where variable set or empty.
            // control_where_var is ignored when control is empty. Each filter joins variable,
            // operator label and value with no spaces or quoting, so variable AGE, operator ">="
            // and value 20 give (where=(AGE>=20)).
            if (control.Text == "" && data_where_var.Text == "") {
                codeparts[3] += string.Format("data=data.{0}", data.Text);
            } else if (control.Text == "" && data_where_var.Text != "") {
                codeparts[3] += string.Format("data=data.{0}(where=({1}{2}{3}))", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text);
            } else if (control.Text != "" && data_where_var.Text == "" && control_where_var.Text == "") {
                codeparts[3] += string.Format("data=data.{0},control=control.{1}", data.Text, control.Text);
            } else if (control.Text != "" && data_where_var.Text == "" && control_where_var.Text != "") {
                codeparts[3] += string.Format("data=data.{0},control=control.{1}(where=({2}{3}{4}))", data.Text, control.Text, control_where_var.Text, control_where_hikaku.Text, control_where_value.Text);
            } else if (control.Text != "" && data_where_var.Text != "" && control_where_var.Text == "") {
                codeparts[3] += string.Format("data=data.{0}(where=({1}{2}{3})),control=control.{4}", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text, control.Text);
            } else if (control.Text != "" && data_where_var.Text != "" && control_where_var.Text != "") {
                codeparts[3] += string.Format("data=data.{0}(where=({1}{2}{3})),control=control.{4}(where=({5}{6}{7}))", data.Text, data_where_var.Text, data_where_hikaku.Text, data_where_value.Text, control.Text, control_where_var.Text, control_where_hikaku.Text, control_where_value.Text);
            }
            // y, target and x are always written, so an empty target still produces ",target=".
            // The line breaks after target and x split the macro call over several lines.
            codeparts[4] = string.Format(",y={0}", y.Text);
            codeparts[5] = string.Format(",target={0}\r\n", target.Text);
            codeparts[6] = string.Format(",x={0}\r\n", x.Text);
            // dropx, ordinalx and cyclicx are optional lists, and each is left out entirely when
            // its box is empty.
            if (dropx.Text == "") {
                codeparts[7] = "";
            } else {
                codeparts[7] = string.Format(",dropx={0}", dropx.Text);
            }
            if (ordinalx.Text == "") {
                codeparts[8] = "";
            } else {
                codeparts[8] = string.Format(",ordinalx={0}", ordinalx.Text);
            }
            if (cyclicx.Text == "") {
                codeparts[9] = "";
            } else {
                codeparts[9] = string.Format(",cyclicx={0}", cyclicx.Text);
            }
            codeparts[10] = string.Format(",outmodel=model.{0}", outmodel.Text);
            // err_rate and splitpts are written whatever the mincnt mode, even when err_rate is
            // hidden.
            codeparts[11] = string.Format(",err_rate={0}", err_rate.Text); 
            codeparts[12] = string.Format(",splitpts={0}", splitpts.Text);
            // Both an empty mincnt and "AUTO" leave mincnt= out; only a count is written.
            if (mincnt.Text == "" || mincnt.Text == "AUTO") {
                codeparts[13] = "";
            } else {
                codeparts[13] = string.Format(",mincnt={0}", mincnt.Text);
            }
            if (maxlvl.Text == "") {
                codeparts[14] = "";
            } else {
                codeparts[14] = string.Format(",maxlvl={0}", maxlvl.Text);
            }
            // These three are left out only on an exact text match, so "N", "1000" and "STURGES"
            // drop out, but a value such as "1000 " with a trailing space is still written.
            if (lastcatm.Text == "N") {
                codeparts[15] = "";
            } else {
                codeparts[15] = string.Format(",lastcatm={0}", lastcatm.Text);
            }
            if (maxcatn.Text == "1000") {
                codeparts[16] = "";
            } else {
                codeparts[16] = string.Format(",maxcatn={0}", maxcatn.Text);
            }
            if (nomergen.Text == "STURGES") {
                codeparts[17] = "";
            } else {
                codeparts[17] = string.Format(",nomergen={0}", nomergen.Text);
            }
            // The language comes from the application settings, not from a form field.
            codeparts[18] = string.Format(",language={0}", Properties.Settings.Default.settei_language);
            codeparts[19] = string.Format(",precat={0}\r\n", precat.Text);
            // code.Text gets every slot. disp_code gets slot 0 and only the non-empty slots from 3
            // onward, so the macro-store and listing lines in slots 1 and 2 never appear in the
            // display copy.
            for (int i = 0; i <= 19; i++) {
                code.Text += codeparts[i];
                if (i == 0 || (codeparts[i] != "" && i >= 3)) {
                    disp_code.Text += codeparts[i];
                }
            }
            // Closes the macro call opened in slot 3.
            code.Text += ")\r\n";
            disp_code.Text += ")\r\n";
            textBox2.Text = disp_code.Text;
        }
        /// <summary>
        /// Recomputes the state of the whole form from the current field texts. The order matters:
        /// submit is first set by the required-field test, and every later step can only hide it
        /// again, never show it. So submit ends up visible only when the test passes and no later
        /// check fails.
        /// </summary>
        internal void hissu_chk() {
            string rootfolderText = Properties.Settings.Default.rootfolder;

            // The four alternatives pair the two mincnt modes with the two ytype values. "AUTO"
            // needs err_rate and a count does not; "C" needs target and "N" does not. x must also
            // differ from dropx, but only exact equal text blocks submit, so x "A B" with dropx "A
            // B" hides it.
            if ((mincnt.Text == "AUTO" && err_rate.Text != "" && data.Text != "" && y.Text != "" && x.Text != "" && x.Text != dropx.Text && maxlvl.Text != "" && outmodel.Text != "" && nomergen.Text != "" && maxcatn.Text != "" && ytype.Text == "C" && target.Text != "")
                || (mincnt.Text == "AUTO" && err_rate.Text != "" && data.Text != "" && y.Text != "" && x.Text != "" && x.Text != dropx.Text && maxlvl.Text != "" && outmodel.Text != "" && nomergen.Text != "" && maxcatn.Text != "" && ytype.Text == "N")
                || (mincnt.Text != "AUTO" && mincnt.Text != "" && data.Text != "" && y.Text != "" && x.Text != "" && x.Text != dropx.Text && maxlvl.Text != "" && outmodel.Text != "" && nomergen.Text != "" && maxcatn.Text != "" && ytype.Text == "C" && target.Text != "")
                || (mincnt.Text != "AUTO" && mincnt.Text != "" && data.Text != "" && y.Text != "" && x.Text != "" && x.Text != dropx.Text && maxlvl.Text != "" && outmodel.Text != "" && nomergen.Text != "" && maxcatn.Text != "" && ytype.Text == "N")
                ) {
                submit.Visible = true;
            } else {
                submit.Visible = false;
            }
            // A control table combined with test data needs a test control table before submit can
            // show.
            if (control.Text != "" && testdata.Text != "" && testcontrol.Text == "") {
                submit.Visible = false;
            }


            data_btn.Visible = true;
            data.Visible = true;
            // With no data, every dependent input is hidden, and the control, test data and test
            // control names are cleared, so choosing data again starts them empty. The
            // where-variable texts are not cleared here.
            if (data.Text == "") {
                data.BackColor = Color.Yellow;
                y_btn.Visible = false;
                y.Visible = false;
                target_btn.Visible = false;
                target.Visible = false;
                x_btn.Visible = false;
                x.Visible = false;
                dropx_btn.Visible = false;
                dropx.Visible = false;
                ordinalx_btn.Visible = false;
                ordinalx.Visible = false;
                cyclicx_btn.Visible = false;
                cyclicx.Visible = false;
                sasdisp_btn.Visible = false;
                label16.Visible = false;
                data_where_var.Visible = false;
                data_where_var_btn.Visible = false;
                data_where_hikaku_combo.Visible = false;
                data_where_value.Visible = false;
                data_where_value_btn.Visible = false;

                control.Text = "";
                control.Visible = false;
                control_btn.Visible = false;
                sasdisp_btn4.Visible = false;
                label7.Visible = false;
                control_where_var.Visible = false;
                control_where_var_btn.Visible = false;
                control_where_hikaku_combo.Visible = false;
                control_where_value.Visible = false;
                control_where_value_btn.Visible = false;

                testdata.Text = "";
                testdata.Visible = false;
                testdata_btn.Visible = false;
                sasdisp_btn2.Visible = false;
                label17.Visible = false;
                testdata_where_var.Visible = false;
                testdata_where_var_btn.Visible = false;
                testdata_where_hikaku_combo.Visible = false;
                testdata_where_value.Visible = false;
                testdata_where_value_btn.Visible = false;

                testcontrol.Text = "";
                testcontrol.Visible = false;
                testcontrol_btn.Visible = false;
                sasdisp_btn5.Visible = false;
                label18.Visible = false;
                testcontrol_where_var.Visible = false;
                testcontrol_where_var_btn.Visible = false;
                testcontrol_where_hikaku_combo.Visible = false;
                testcontrol_where_value.Visible = false;
                testcontrol_where_value_btn.Visible = false;

            } else {
                data.BackColor = Color.White;

                sasdisp_btn.Visible = true;
                label16.Visible = true;
                data_where_var.Visible = true;
                data_where_var_btn.Visible = true;

                // The operator and value inputs appear only once a where variable is chosen;
                // clearing the variable also clears its value.
                if (data_where_var.Text == "") {
                    data_where_hikaku_combo.Visible = false;
                    data_where_value.Text = "";
                    data_where_value.Visible = false;
                    data_where_value_btn.Visible = false;
                } else {
                    data_where_hikaku_combo.Visible = true;
                    data_where_value.Visible = true;
                    data_where_value_btn.Visible = true;

                    // A where variable with no value blocks submit and marks the value box yellow.
                    if (data_where_value.Text == "") {
                        data_where_value.BackColor = Color.Yellow;
                        submit.Visible = false;
                    } else {
                        data_where_value.BackColor = Color.White;
                    }

                }

                testdata.Visible = true;
                testdata_btn.Visible = true;
                // With no test data, its filter inputs are hidden and cleared. The check at 391
                // then finds the variable empty and hides the operator and value as well.
                if (testdata.Text == "") {
                    sasdisp_btn5.Visible = false;
                    label17.Visible = false;
                    testdata_where_var.Text = "";
                    testdata_where_var.Visible = false;
                    testdata_where_var_btn.Visible = false;
                    testdata_where_value.Text = "";
                    testdata_where_value.Visible = false;
                    testdata_where_value_btn.Visible = false;

                } else {

                    sasdisp_btn5.Visible = true;
                    label17.Visible = true;
                    testdata_where_var.Visible = true;
                    testdata_where_var_btn.Visible = true;
                }
                if (testdata_where_var.Text == "") {
                    testdata_where_hikaku_combo.Visible = false;
                    testdata_where_value.Text = "";
                    testdata_where_value.Visible = false;
                    testdata_where_value_btn.Visible = false;

                } else {
                    testdata_where_hikaku_combo.Visible = true;
                    testdata_where_value.Visible = true;
                    testdata_where_value_btn.Visible = true;

                    if (testdata_where_value.Text == "") {
                        testdata_where_value.BackColor = Color.Yellow;
                        submit.Visible = false;
                    } else {
                        testdata_where_value.BackColor = Color.White;
                    }

                }

                // The control entry is offered once data is set. Without a control, the whole
                // test-control chain is cleared, because a test control only applies alongside a
                // control.
                control.Visible = true;
                control_btn.Visible = true;
                if (control.Text == "") {
                    sasdisp_btn4.Visible = false;
                    label7.Visible = false;
                    control_where_var.Text = "";
                    control_where_var.Visible = false;
                    control_where_var_btn.Visible = false;
                    control_where_value.Text = "";
                    control_where_value.Visible = false;
                    control_where_value_btn.Visible = false;

                    testcontrol.Text = "";
                    testcontrol.Visible = false;
                    testcontrol_btn.Visible = false;
                    sasdisp_btn5.Visible = false;
                    label18.Visible = false;
                    testcontrol_where_var.Text = "";
                    testcontrol_where_var.Visible = false;
                    testcontrol_where_var_btn.Visible = false;
                    testcontrol_where_value.Text = "";
                    testcontrol_where_value.Visible = false;
                    testcontrol_where_value_btn.Visible = false;

                } else {
                    sasdisp_btn4.Visible = true;
                    label7.Visible = true;
                    control_where_var.Visible = true;
                    control_where_var_btn.Visible = true;

                    testcontrol.Visible = true;
                    testcontrol_btn.Visible = true;
                }
                if (control_where_var.Text == "") {
                    control_where_hikaku_combo.Visible = false;
                    control_where_value.Text = "";
                    control_where_value.Visible = false;
                    control_where_value_btn.Visible = false;
                } else {
                    control_where_hikaku_combo.Visible = true;
                    control_where_value.Visible = true;
                    control_where_value_btn.Visible = true;

                    if (control_where_value.Text == "") {
                        control_where_value.BackColor = Color.Yellow;
                        submit.Visible = false;
                    } else {
                        control_where_value.BackColor = Color.White;
                    }

                }
                // With both test data and a control set, an empty test control is marked yellow
                // and blocks submit, repeating the rule checked at 283.
                if (testdata.Text == "") {
                    testcontrol.Text = "";
                    testcontrol.Visible = false;
                    testcontrol_btn.Visible = false;
                } else {
                    if (control.Text != "") {
                        testcontrol.Visible = true;
                        if (testcontrol.Text == "") {
                            testcontrol.BackColor = Color.Yellow;
                            submit.Visible = false;
                        } else {
                            testcontrol.BackColor = Color.White;
                        }
                    }
                }
                // Runs after the test-control text may have been cleared above, so its where
                // inputs are hidden in that case as well.
                if (testcontrol.Text == "") {
                    sasdisp_btn5.Visible = false;
                    label18.Visible = false;
                    testcontrol_where_var.Text = "";
                    testcontrol_where_var.Visible = false;
                    testcontrol_where_var_btn.Visible = false;
                    testcontrol_where_value.Text = "";
                    testcontrol_where_value.Visible = false;
                    testcontrol_where_value_btn.Visible = false;

                } else {
                    sasdisp_btn5.Visible = true;
                    label18.Visible = true;
                    testcontrol_where_var.Visible = true;
                    testcontrol_where_var_btn.Visible = true;

                }
                if (testcontrol_where_var.Text == "") {
                    testcontrol_where_hikaku_combo.Visible = false;
                    testcontrol_where_value.Text = "";
                    testcontrol_where_value.Visible = false;
                    testcontrol_where_value_btn.Visible = false;
                } else {
                    testcontrol_where_hikaku_combo.Visible = true;
                    testcontrol_where_value.Visible = true;
                    testcontrol_where_value_btn.Visible = true;

                    if (testcontrol_where_value.Text == "") {
                        testcontrol_where_value.BackColor = Color.Yellow;
                        submit.Visible = false;
                    } else {
                        testcontrol_where_value.BackColor = Color.White;
                    }

                }

                // These three checks have the last say on the display buttons, overriding the
                // changes made to sasdisp_btn4 and sasdisp_btn5 earlier in this method.
                if (testdata.Text=="") {
                    sasdisp_btn2.Visible = false;
                } else {
                    sasdisp_btn2.Visible = true;
                }
                if (control.Text=="") {
                    sasdisp_btn4.Visible = false;
                } else {
                    sasdisp_btn4.Visible = true;
                }
                if (testcontrol.Text=="") {
                    sasdisp_btn5.Visible = false;
                } else {
                    sasdisp_btn5.Visible = true;
                }

                y_btn.Visible = true;
                y.Visible = true;
                // target is offered only after y is chosen, and it is marked yellow only when
                // ytype is "C", the case where it is required.
                if (y.Text == "") {
                    y.BackColor = Color.Yellow;

                    target_btn.Visible = false;
                    target.Visible = false;

                } else {
                    y.BackColor = Color.White;

                    target_btn.Visible = true;
                    target.Visible = true;
                    if (ytype.Text == "C" && target.Text == "") {
                        target.BackColor = Color.Yellow;
                    } else {
                        target.BackColor = Color.White;
                    }

                }
                x_btn.Visible = true;
                x.Visible = true;
                // dropx, ordinalx and cyclicx are offered only once x is chosen.
                if (x.Text == "") {
                    x.BackColor = Color.Yellow;

                    dropx_btn.Visible = false;
                    dropx.Visible = false;
                    ordinalx_btn.Visible = false;
                    ordinalx.Visible = false;
                    cyclicx_btn.Visible = false;
                    cyclicx.Visible = false;

                } else {

                    x.BackColor = Color.White;
                    dropx_btn.Visible = true;
                    dropx.Visible = true;
                    ordinalx_btn.Visible = true;
                    ordinalx.Visible = true;
                    cyclicx_btn.Visible = true;
                    cyclicx.Visible = true;
                }

            }
            // "Y" hides all test data and test control inputs, overriding what the data branch
            // showed, but leaves their text in place. A flag other than "Y" or "N" changes none of
            // these controls.
            if (testdata_CV_flg.Text == "N") {
                radio_CV_N.Checked = true;
                label21.Visible = false;
                cv_fold.Visible = false;

                label23.Visible = false;
                cv_seed.Visible = false;

                label24.Visible = false;
                save_CV_models_Y.Visible = false;
                save_CV_models_N.Visible = false;

            } else if (testdata_CV_flg.Text == "Y") {
                radio_CV_Y.Checked = true;
                label21.Visible = true;
                cv_fold.Visible = true;
                label23.Visible = true;
                cv_seed.Visible = true;
                label24.Visible = true;
                save_CV_models_Y.Visible = true;
                save_CV_models_N.Visible = true;
                testdata.Visible = false;
                testdata_btn.Visible = false;
                sasdisp_btn2.Visible = false;
                label17.Visible = false;
                testdata_where_var.Visible = false;
                testdata_where_var_btn.Visible = false;
                testdata_where_hikaku_combo.Visible = false;
                testdata_where_value.Visible = false;
                testdata_where_value_btn.Visible = false;
                testcontrol.Visible = false;
                testcontrol_btn.Visible = false;
                sasdisp_btn5.Visible = false;
                label18.Visible = false;
                testcontrol_where_var.Visible = false;
                testcontrol_where_var_btn.Visible = false;
                testcontrol_where_hikaku_combo.Visible = false;
                testcontrol_where_value.Visible = false;
                testcontrol_where_value_btn.Visible = false;

            }

            // err_rate is required only in AUTO mode, so only then is an empty value marked
            // yellow.
            if (mincnt.Text == "AUTO" && err_rate.Text == "") {
                err_rate.BackColor = Color.Yellow;
            } else {
                err_rate.BackColor = Color.White;
            }
            if (maxlvl.Text == "") {
                maxlvl.BackColor = Color.Yellow;
            } else {
                maxlvl.BackColor = Color.White;
            }

            // An empty string is never "STURGES", so in effect this marks nomergen yellow only
            // when it is empty.
            if (nomergen.Text != "STURGES" && nomergen.Text == "") {
                nomergen.BackColor = Color.Yellow;
            } else {
                nomergen.BackColor = Color.White;
            }
            if (maxcatn.Text == "") {
                maxcatn.BackColor = Color.Yellow;
            } else {
                maxcatn.BackColor = Color.White;
            }
            // The radio buttons mirror the stored values; a value other than the listed ones
            // leaves both buttons of a pair unchanged.
            if (splitpts.Text == "1") {
                radio_splitpts_1.Checked = true;
            }
            if (splitpts.Text == "2") {
                radio_splitpts_2.Checked = true;
            }
            if (lastcatm.Text == "Y") {
                radio_lastcatm_Y.Checked = true;
            }
            if (lastcatm.Text == "N") {
                radio_lastcatm_N.Checked = true;
            }
            if (precat.Text == "Y") {
                radio_precat_Y.Checked = true;
            }
            if (precat.Text == "N") {
                radio_precat_N.Checked = true;
            }
            // Any mincnt other than "AUTO", including an empty one, selects the count mode and
            // copies the value into the visible box. For example, an empty mincnt checks
            // radio_mincnt_nodeN with an empty box, which 665 then marks yellow.
            if (mincnt.Text == "AUTO") {
                radio_mincnt_AUTO.Checked=true;
                mincnt_txtBox.Visible = false;
                err_rate.Visible = true;
            } else {
                radio_mincnt_nodeN.Checked=true;
                mincnt_txtBox.Visible = true;
                mincnt_txtBox.Text = mincnt.Text;
                err_rate.Visible = false;
                   
            }
            if (radio_mincnt_nodeN.Checked && mincnt_txtBox.Text == "") {
                mincnt_txtBox.BackColor = Color.Yellow;
            } else {
                mincnt_txtBox.BackColor = Color.White;
            }
            // An empty nomergen also selects the CATN mode and shows an empty entry box.
            if (nomergen.Text == "STURGES") {
                radio_nomergen_STURGES.Checked=true;
                nomergen_txtBox.Visible=false;
            } else {
                radio_nomergen_CATN.Checked=true;
                nomergen_txtBox.Visible = true;
                nomergen_txtBox.Text = nomergen.Text;
            } 
            // Clears the yellow on a filled target even when the data branch that colours target
            // was skipped.
            if (target.Text!="") {
                target.BackColor = Color.White;
            }

            // Shows reset again after otherbtn_invisible hid it.
            reset_allparm_btn.Visible = true;
        }
        /// <summary>
        /// Hides every action button and then shows only the one passed in, so only that button can
        /// be clicked. hissu_chk brings back most of the others, but it does not set html or
        /// sasdisp_btn3 visible. A null argument throws at 712 after the others are already hidden.
        /// </summary>
        internal void otherbtn_invisible(Button pushbutton) {
            data_btn.Visible = false;
            control_btn.Visible = false;
            y_btn.Visible = false;
            target_btn.Visible = false;
            x_btn.Visible = false;
            dropx_btn.Visible = false;
            ordinalx_btn.Visible = false;
            cyclicx_btn.Visible = false;
            submit.Visible = false;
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
            testdata_btn.Visible = false;
            testdata_where_var_btn.Visible = false;
            testdata_where_value_btn.Visible = false;
            testcontrol_btn.Visible = false;
            testcontrol_where_var_btn.Visible = false;
            testcontrol_where_value_btn.Visible = false;
            pushbutton.Visible = true;
        }
        public event MyEventHandler myEvent;
    }
}
