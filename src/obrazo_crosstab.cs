/*
 * Drives a dialog that builds the arguments of a %dmt_crosstab macro call, shows the call as the
 * user edits it, and runs it as a batch job. Every field handler ends in generate_code, which
 * rebuilds the full program in the hidden code label and a shorter display copy, and in hissu_chk,
 * which shows or hides inputs depending on whether a cross data set is chosen. The "..." buttons
 * switch into a pick mode that fills the shared varlistBox from files under the chosen cross
 * folder; a second click copies the selected names into the field. Submitting saves the inputs to
 * settings, writes pgm.sas, starts submit.bat and streams its output into the log box; on exit the
 * produced HTML is copied into a per-level folder and a timestamped folder. Hidden labels (chk,
 * chuudan, result, Submit_time, Update0) carry state between the submit handler, the timer, the
 * interrupt dialog and the exit handler.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class obrazo_crosstab : Form
    {
        /// <summary>
        /// Backing field for crossInstance. The interrupt branch of submit_Click_1 stores this form
        /// here before it shows crosstab_chudan.Instance.
        /// </summary>
        private static obrazo_crosstab _crossInstance;

        // constructor
        public obrazo_crosstab()
        {
            // InitializeComponent wires the TextChanged and CheckedChanged handlers first, so
            // every Text or Checked assignment below already runs those handlers. This is why the
            // order of the assignments below matters.
            InitializeComponent();

            // All working paths come from the rootfolder setting. They are kept in hidden text
            // boxes, and later handlers read the paths from those boxes: pgm_sas and submit_bat
            // for the batch run, and crossdir and htmldir for the folders.
            string rootfolder_prg = Properties.Settings.Default.rootfolder;
            lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;
            crossdir.Text = rootfolder_prg + "\\cross";
            crossfmtdir.Text = rootfolder_prg + "\\crossfmt";
            pgm_sas.Text = rootfolder_prg + "\\pgm.sas";
            submit_bat.Text = rootfolder_prg + "\\submit.bat";
            htmldir.Text = rootfolder_prg + "\\html";
            // cross is assigned before the other fields because cross_TextChanged clears x, dropx,
            // no, order and title and resets crosslvl. If those fields were loaded first, that
            // handler would wipe them.
            cross.Text = Properties.Settings.Default.obrazo_crosstab_cross;
            // x is assigned before dropx for the same reason: x_TextChanged empties dropx. Loading
            // dropx first would lose the saved exclusions.
            x.Text = Properties.Settings.Default.obrazo_crosstab_x;
            dropx.Text = Properties.Settings.Default.obrazo_crosstab_dropx;
            no.Text = Properties.Settings.Default.obrazo_crosstab_no;
            crosslvl.Text = Properties.Settings.Default.obrazo_crosstab_crosslvl;
            no0.Text = Properties.Settings.Default.obrazo_crosstab_no0;
            order.Text = Properties.Settings.Default.obrazo_crosstab_order;
            title.Text = Properties.Settings.Default.obrazo_crosstab_title;
            disp_obs.Text = Properties.Settings.Default.disp_obs;
            // Any stored text other than "Y" leaves the box unchecked. When the state does change,
            // nolabel_CheckedChanged runs. It writes the same value back to the setting and
            // regenerates the code.
            if (Properties.Settings.Default.obrazo_crosstab_nolabel == "Y")
                { nolabel.Checked = true; }
            else
                { nolabel.Checked = false; }
            // The disp_modal setting is read elsewhere by html_Click_1 and the result viewer.
            // Checking the box here runs disp_modal_CheckedChanged, which saves the settings.
            if (Properties.Settings.Default.disp_modal == "Y")
                { disp_modal.Checked = true; }
            else
                { disp_modal.Checked = false; }


            // The data file is expected at <root>\cross\<name>\<name> followed by the datatype
            // setting; for a name abc that is root\cross\abc\abc plus the datatype suffix. If a
            // saved name no longer has that file, all arguments go back to defaults. This stops
            // stale x, dropx or no lists from being applied to a missing data set.
            if (cross.Text != "" && !File.Exists(rootfolder_prg + "\\cross\\" + cross.Text + "\\" + cross.Text + Properties.Settings.Default.datatype))
            {
                // Clearing cross runs cross_TextChanged, which already blanks most fields. The
                // explicit assignments also set no0 to "Y", whereas that handler restores the
                // saved no0 setting instead.
                cross.Text = "";
                x.Text = "";
                dropx.Text = "";
                no.Text = "";
                crosslvl.Text = "1";
                no0.Text = "Y";
                order.Text = "";
                title.Text = "";
            }

            // code holds the full program that gets written to pgm.sas. disp_code holds the
            // shortened text shown in textBox2. Both are rebuilt from scratch by generate_code.
            code.Text = "";
            disp_code.Text = "";

            // The pick list, the status label and the run-related buttons start hidden. hissu_chk
            // at the end shows again whatever the loaded inputs allow, and crosslvl_TextChanged
            // and the pick handlers decide when html is shown.
            varlistBox.Text = "";
            varlistBox.Visible = false;
            status.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            html.Text = "前回" + Environment.NewLine + "表示";
            // The crosslvl and no0 boxes only carry values. Users change them through the radio
            // buttons, whose handlers write into these boxes.
            crosslvl.Visible = false;
            no0.Visible = false;
            textBox1.Text = "";
            sasdisp_btn.Visible = false;
            sort_btn.Visible = false;

            if (!File.Exists(rootfolder_prg + "\\cross\\" + cross.Text + "\\" + cross.Text + Properties.Settings.Default.datatype))
            {
                cross.Text = "";
            }

            // generate_code fills textBox2 and sets the radios to match the loaded crosslvl, no0
            // and order text. hissu_chk then sets which inputs are visible.
            generate_code();

            hissu_chk();
        }

        /// <summary>
        /// Choosing another data set makes every dependent argument invalid. Pick mode ends, the
        /// list closes, and x, dropx, no, order, title and the log are reset. Each box whose text
        /// actually changes runs its own TextChanged handler, so generate_code and hissu_chk may
        /// run several times before the final calls here.
        /// </summary>
        private void cross_TextChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            // Checking radio 1 (if it was not already checked) runs the level radio handlers. They
            // set crosslvl to "1" and empty x, dropx and no.
            radio_crosslvl_1.Checked = true;
            sort_btn.Visible = false;
            x.Text = "";
            dropx.Text = "";
            no.Text = "";
            crosslvl.Text = "1";
            // no0 goes back to the saved setting, not to a fixed value.
            no0.Text = Properties.Settings.Default.obrazo_crosstab_no0;
            order.Text = "";
            title.Text = "";
            textBox1.Text = "";
            generate_code();

            hissu_chk();
        }

        private void fmt_TextChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();

            hissu_chk();
        }
    
        private void x_TextChanged(object sender, EventArgs e)
        {
            // The box is handed to sas_tools.Sasnamelist_chk before any other step.
            sas_tools class1 = new sas_tools();
            class1.Sasnamelist_chk(x);

            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            // dropx is emptied because exclusions are picked from the variables that x resolves
            // to. A kept dropx would point at an older x list. If dropx was already empty, its
            // handler does not run.
            dropx.Text = "";
            generate_code();

            hissu_chk();
        }

        private void dropx_TextChanged(object sender, EventArgs e)
        {
            // The same name-list check as for x, applied to the exclusion list. This handler does
            // not clear any other field, because nothing is derived from dropx.
            sas_tools class1 = new sas_tools();
            class1.Sasnamelist_chk(dropx);

            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();

            hissu_chk();
        }

        private void no_TextChanged(object sender, EventArgs e)
        {
            sas_tools class1 = new sas_tools();
            // The item-number box goes to sas_tools.Seisuposnegbl_chk first. The rest is the
            // common reset of pick mode and regeneration.
            class1.Seisuposnegbl_chk(no);

            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();

            hissu_chk();
        }

        private void crosslvl_TextChanged(object sender, EventArgs e)
        {
            // Changing the level decides which previous result the html button can open. Level "1"
            // maps to obrazo_crosstab1.html; any other text maps to obrazo_crosstab2.html; both
            // live under html\crosstab. The button is shown only while that file exists.
            varlistBox.Text = "";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            string rootfolder_prg = Properties.Settings.Default.rootfolder;
            string filepath;
            if (crosslvl.Text == "1")
                { filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab1.html"; }
            else
                { filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab2.html"; }

            if (File.Exists(filepath))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            hissu_chk();
        }

        private void no0_TextChanged(object sender, EventArgs e)
        {
            // no0 has no pick list, so only the program text and the visibility need refreshing.
            generate_code();
            hissu_chk();
        }

        private void title_TextChanged(object sender, EventArgs e)
        {
            // The title only changes the title= argument, but pick mode is still cancelled so the
            // list never stays open over a changed program.
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();

            hissu_chk();
        }

        private void radio_crosslvl_1_CheckedChanged(object sender, EventArgs e)
        {
            // Both level radios run the same logic and read both buttons instead of the sender.
            // That way, whichever handler fires during a switch, crosslvl ends up matching the
            // checked radio. Writing crosslvl runs crosslvl_TextChanged, which regenerates the
            // code.
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_crosslvl_1.Checked)
            {
                crosslvl.Text = radio_crosslvl_1.Text;
            }
            if (radio_crosslvl_2.Checked)
            {
                crosslvl.Text = radio_crosslvl_2.Text;
            }
            // x, dropx and no are cleared because each level reads its own lists: varlist.txt or
            // varlist2.txt, and item_no.txt or item_no2.txt. A selection made for one level may
            // not exist in the other.
            x.Text = "";
            dropx.Text = "";
            no.Text = "";
        }

        private void radio_crosslvl_2_CheckedChanged(object sender, EventArgs e)
        {
            // Same logic as the level-1 handler. During a switch both handlers can fire, and each
            // leaves crosslvl equal to the text of the checked radio.
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_crosslvl_1.Checked)
            {
                crosslvl.Text = radio_crosslvl_1.Text;
            }
            if (radio_crosslvl_2.Checked)
            {
                crosslvl.Text = radio_crosslvl_2.Text;
            }
            x.Text = "";
            dropx.Text = "";
            no.Text = "";
        }

        private void radio_no0_Y_CheckedChanged(object sender, EventArgs e)
        {
            // These radios are disabled and hidden in the designer. generate_code still checks
            // them to match no0, which runs this handler. Writing no0 runs no0_TextChanged, but
            // only if the text really differs.
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_no0_Y.Checked)
            {
                no0.Text = radio_no0_Y.Text;
            }
            if (radio_no0_N.Checked)
            {
                no0.Text = radio_no0_N.Text;
            }
        }

        private void radio_no0_N_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the Y handler. It reads both radios, so the handler fired by the radio
            // being unchecked writes the same value as the one being checked.
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_no0_Y.Checked)
            {
                no0.Text = radio_no0_Y.Text;
            }
            if (radio_no0_N.Checked)
            {
                no0.Text = radio_no0_N.Text;
            }
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cross_btn_Click_1(object sender, EventArgs e)
        {
            // loadcross is shown modally with a blank character argument. The chosen name is then
            // read from the selected_item1 setting, so the dialog has to leave its choice there.
            // Assigning cross runs cross_TextChanged only when the name differs, and that resets
            // the dependent fields.
            loadcross dialog = new loadcross(' ');
            dialog.ShowDialog();
            dialog.Dispose();
            cross.Text = Properties.Settings.Default.selected_item1;
            string rootfolder_prg = Properties.Settings.Default.rootfolder;
            string filepath;
            if (crosslvl.Text == "1")
                { filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab1.html"; }
            else
                { filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab2.html"; }

            // The html button shows the current level's previous result only if that file exists.
            if (File.Exists(filepath))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }

            // After a finished run the html button stays visible even if the file check above hid
            // it.
            if (status.Text == "実行が終了しました")
            {
                html.Visible = true;
            }
            // submit_Click_1 hides cancel while a job runs. Picking a data set shows it again.
            cancel.Visible = true;
            hissu_chk();
        }

        private void x_btn_Click_1(object sender, EventArgs e)
        {
            // This is a two-step handler keyed on x_btn's caption. On "..." it loads candidate
            // variables and switches the caption to "追加". On "追加" it copies the selection into x
            // and goes back to "...". All other buttons are hidden in between, so only this button
            // can finish the pick; cancel_Click_1 leaves pick mode without applying anything.
            cross_btn.Visible = false;
            x_btn.Visible = true;
            dropx_btn.Visible = false;
            no_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sort_btn.Visible = false;

            string rootfolder_prg = Properties.Settings.Default.rootfolder;
            string filepath;
            string varlistpath;
            // MultiExtended lets the user select several variables with Shift or Ctrl. The add
            // step joins all selected lines in list order.
            varlistBox.SelectionMode = SelectionMode.MultiExtended;

            if (x_btn.Text == "...")
            {
                // Level "2" reads varlist2.txt; any other level reads varlist.txt. Both are in the
                // folder of the chosen cross data set.
                if (crosslvl.Text == "2")
                    { varlistpath = rootfolder_prg + "\\cross\\" + cross.Text + "\\varlist2.txt"; }
                else
                    { varlistpath = rootfolder_prg + "\\cross\\" + cross.Text + "\\varlist.txt"; }

                varlistBox.Visible = true;
                string strLine = "";
                // varlistBox is the list the user sees. varlistBox1 keeps the same lines in file
                // order as the source for sorting. varlistBox2, which is hidden, receives a copy
                // ordered by name.
                System.Collections.ArrayList strLines = new System.Collections.ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();
                try
                {
                    // FileShare.ReadWrite allows reading while another process has the file open.
                    // The file is decoded as Shift_JIS. Any failure to open or parse is swallowed
                    // by the empty catch below, and the list then holds only the clear entry.
                    using (FileStream fs = new FileStream(varlistpath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        // Peek returns -1 at end of stream, and the null check guards the same
                        // end. Every line, blank ones included, is collected in order.
                        while (0 <= sr.Peek())
                        {
                            strLine = sr.ReadLine();

                            if (strLine == null) { break; }

                            strLines.Add(strLine);
                        }
                        // When x is empty, every line is offered. Otherwise a line is skipped if
                        // its second field equals a name already in x. The comparison is exact and
                        // case-sensitive, so "age" in x does not hide a line listing "AGE".
                        if (x.Text == "")
                        {
                            for (int i = 0; i < strLines.Count; i++)
                            {
                                string[] columns;
                                columns = strLines[i].ToString().Split(' ');
                                varlistBox.Items.Add(strLines[i]);
                                varlistBox1.Items.Add(strLines[i]);
                            }
                        }
                        else
                        {
                            char[] charsToTrim = { ' ' };
                            for (int i = 0; i < strLines.Count; i++)
                            {
                                string[] columns;
                                columns = strLines[i].ToString().Split(' ');
                                string checkitem = "0";
                                foreach (string column in x.Text.Split(charsToTrim))
                                {
                                    // columns[1] is the variable-name field. Each line therefore
                                    // needs at least two space-separated fields.
                                    if (columns[1] == column)
                                    {
                                        checkitem = "1";
                                    }
                                }
                                if (checkitem == "0")
                                {
                                    varlistBox.Items.Add(strLines[i]);
                                    varlistBox1.Items.Add(strLines[i]);
                                }
                            }
                        }
                        // This builds the name-ordered copy. In each line the first two fields are
                        // swapped, the array is sorted with the default string comparison, and the
                        // fields are swapped back. For example, "3 AGE N Age" becomes "AGE 3 N
                        // Age" for sorting and is "3 AGE N Age" again when added to varlistBox2.
                        string[] tmpline;
                        tmpline = new string[varlistBox.Items.Count];
                        if (varlistBox.Items.Count >= 1)
                        {
                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] columns;
                                columns = varlistBox1.Items[i].ToString().Split(' ');
                                tmpline[i] = columns[1];
                                for (int j = 0; j < columns.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        tmpline[i] = tmpline[i] + " " + columns[j];
                                    }
                                }
                            }
                            // Because the name now leads each string, the sort orders by name
                            // first and by the original number second.
                            System.Array.Sort(tmpline);
                            for (int i = 0; i < varlistBox.Items.Count; i++)
                            {
                                string[] columns;
                                columns = tmpline[i].Split(' ');
                                tmpline[i] = columns[1];
                                for (int j = 0; j < columns.Length; j++)
                                {
                                    if (j != 1)
                                    {
                                        tmpline[i] = tmpline[i] + " " + columns[j];
                                    }
                                }
                                varlistBox2.Items.Add(tmpline[i]);
                            }
                        }
                    }

                }
                catch
                {

                }

                // Each list ends with a clear entry. The add step treats selecting it as a request
                // to empty x.
                varlistBox.Items.Add("[クリア]");
                varlistBox1.Items.Add("[クリア]");
                varlistBox2.Items.Add("[クリア]");
                // The caption change is what sends the next click into the add branch. sort_btn
                // shows its caption only; the shown code wires no click handler to it.
                x_btn.Text = "追加";
                sort_btn.Text = "ABC順のみの表示";
                sort_btn.Visible = true;

                varlistBox.Refresh();
            }
            else if (x_btn.Text == "追加")
            {
                int pos;
                string outText = "";
                // SelectedItems follow list order. The clear entry is always last, so it is
                // reached after every other selected line. From a line such as "3 AGE N Age in
                // years", the text after the first space is cut at the next space, giving "AGE".
                // Each line therefore needs a third field for the name to be extracted.
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    string tmpline;
                    string tmpline2;
                    tmpline = varlistBox.SelectedItems[i].ToString();
                    // Clear empties x but keeps the names already gathered in outText. Selecting
                    // AGE together with clear therefore leaves x equal to "AGE", replacing the
                    // earlier list.
                    if (tmpline == "[クリア]") { x.Text = ""; break; }
                    pos = tmpline.IndexOf(" ");
                    tmpline2 = tmpline.Substring(pos + 1);
                    pos = tmpline2.IndexOf(" ");
                    string outtext = tmpline2.Substring(0, pos);
                    if (outText == "")
                    {
                        outText = outtext;
                    }
                    else
                    {
                        outText = outText + " " + outtext;
                    }
                }
                // New names are appended after the existing ones with one space between them.
                // Assigning x runs x_TextChanged, which empties dropx and regenerates the code.
                if (outText != "")
                {
                    if (x.Text == "")
                    {
                        x.Text = outText;
                    }
                    else
                    {
                        x.Text = x.Text + " " + outText;
                    }
                }
                x_btn.Text = "...";
                varlistBox.Visible = false;
                if (status.Text == "実行が終了しました")
                {
                    html.Visible = true;
                }
                hissu_chk();
                sort_btn.Visible = false;
            }
            // This runs after both steps. The html button reflects whether the current level's
            // previous result exists, and that overrides the visibility set earlier in this
            // handler.
            if (crosslvl.Text == "1")
            {
                filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab1.html";
            }
            else
            {
                filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab2.html";
            }
            if (File.Exists(filepath))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
        }

        private void dropx_btn_Click_1(object sender, EventArgs e)
        {
            // Pick step for exclusions. The candidates are not read from a fixed file. They come
            // from running generated code against the data, which writes dropx_list.txt; that file
            // is shown and then deleted. The UI thread waits for the job to finish.
            cross_btn.Visible = false;
            x_btn.Visible = false;
            dropx_btn.Visible = true;
            no_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sort_btn.Visible = false;

            string rootfolder_prg = Properties.Settings.Default.rootfolder;
            string droplistpath = rootfolder_prg + "\\dropx_list.txt";
            varlistBox.SelectionMode = SelectionMode.MultiExtended;

            if (dropx_btn.Text == "...")
            {
                // Each x name goes on its own line inside the %let statement. With x "A B", x1
                // becomes "%let _xlist1 = A", then " B", then ";" on separate lines, followed by
                // the libname for the chosen cross folder.
                string[] xs = x.Text.Split(' ');
                string x1 = "%let _xlist1 =";
                foreach (string a in xs)
                {
                    x1 = x1 + " " + a + "\r\n";
                }
                x1 = x1 + ";\r\n";
                x1 = x1 + string.Format("libname cross \"{0}\";\r\n", rootfolder_prg + "\\cross\\" + cross.Text);
                // This reads the item_no and item1 pairs from rows where K=1. The transpose that
                // follows makes one column per item1 value, so proc contents on _data lists those
                // values as variable names.
                string s1 = string.Format("proc freq data=cross.{0}(keep=K item_no item1 where=(K=1));", cross.Text) + "\r\ntable item_no*item1/noprint out=_item1(keep=item_no item1);run;\r\n";
                // The macro library location is the folder of the SASMACRFILE setting held in
                // lblSASMACR. _specnum is set to 0 before any macro call, so the check in %x sees
                // 0 unless %dmt_specinfo1 changes it.
                string s2 = "proc transpose data=_item1 out=_data(drop=_name_);id item1;var item_no;run;\r\n" +
                            string.Format("libname mstore1 \"{0}\";\r\n", Path.GetDirectoryName(lblSASMACR.Text)) +
                            "options mstored sasmstore=mstore1;\r\n" + "%let nonotes=no;%let language=JAPAN;%let _specnum=0;\r\n";

                // %dmt_specinfo1 is called only when x has text. Otherwise _specnum stays 0 and
                // the %x macro below writes no file.
                if (x.Text != "")
                {
                    s2 = s2 + "%dmt_specinfo1(_data, &_xlist1, maxspec=5000)\r\n";
                }
                // _contents gets an upper-cased name key. _varlist reads varlist.txt as number,
                // upper-case name, type and label. The format catalogue cross._fmt is loaded
                // first. All three steps prepare the merge on upcase_name that follows.
                string s3 = "proc contents data=_data noprint out=_contents(keep=name /*label varnum*/);run;\r\n" +
                            "data _contents;set _contents;upcase_name=upcase(name);run;proc sort data=_contents;by upcase_name;run;\r\n" +
                            "proc format cntlin=cross._fmt;run;\r\n" + string.Format("data _varlist;infile '{0}' lrecl=32000 missover;\r\n", rootfolder_prg + "\\cross\\" + cross.Text + "\\varlist.txt") +
                            "input varnum upcase_name:$32. type:$1. label:$256.;run;\r\n";
                string s4;
                if (dropx.Text == "")
                {
                    // Without exclusions, the variables whose upper-cased names match one of spc1
                    // to spc&_specnum are written as number, name, type and label. When _specnum
                    // is below 1, the only remaining statement sits inside a comment, so no file
                    // is written.
                    s4 = "%macro x;%if &_specnum>=1 %then %do;data _null_;merge _contents(in=in1) _varlist;by upcase_name;if in1;\r\n" +
                         "if upcase(name) in (%do i=1 %to &_specnum;%upcase(%str( \"%trim(&&spc&i)\" ))%end;);\r\n" +
                         string.Format("file '{0}';put varnum name type label;run;%end;\r\n", droplistpath) +
                         "%else %do; /*" + string.Format("data _null_;varnum=.;name='';file '{0}';put varnum name;run;*/", droplistpath) + " %end;%mend x;%x\r\n";
                }
                else
                {
                    // With exclusions, the x expansion in _speclist is first intersected with
                    // _contents. dropx is then expanded with the same macro, and its matches are
                    // removed. The remaining variables are sorted by number and written. The dropx
                    // names get their own %let in the same one-per-line form as x.
                    string[] dxs = dropx.Text.Split(' ');
                    string d1 = "%let _dlist1 =";
                    foreach (string a in dxs)
                    {
                        d1 = d1 + " " + a + "\r\n";
                    }
                    d1 = d1 + ";\r\n";
                    s4 = d1 + "%macro x;%if &_specnum>=1 %then %do;proc sort data=_contents;by upcase_name;run;\r\n" +
                         "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n" +
                         "data _contents2;merge _contents(in=in1) _speclist2(in=in2) _varlist;by upcase_name;if in1 and in2;run;\r\n" +
                         "%dmt_specinfo1(_data, &_dlist1, maxspec=5000)\r\n" +
                         "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n" +
                         "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1 and in2 then delete;run;\r\n" +
                         "proc sort data=_contents3;by varnum;run;\r\n" +
                         string.Format("data _null_;set _contents3;file '{0}';put varnum name type label;run;%end;\r\n", droplistpath) +
                         "%else %do; /*" + string.Format("data _null_;varnum=.;name='';file '{0}';put varnum name;run;*/", droplistpath) + " %end;%mend x;%x\r\n";
                }

                string s5 = x1 + s1 + s2 + s3 + s4;

                // pgm.sas is overwritten using the writer's default encoding. Unlike
                // submit_Click_1, this handler does not rewrite the file as Shift_JIS afterwards.
                System.IO.StreamWriter sw1 = new System.IO.StreamWriter(pgm_sas.Text);
                sw1.WriteLine(s5);
                sw1.Close();
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = submit_bat.Text;
                info.CreateNoWindow = true;
                info.UseShellExecute = false;
                // WaitForExit blocks the UI thread until submit.bat ends. The list file is read
                // only after that.
                Process processBat = Process.Start(info);
                processBat.WaitForExit();

                varlistBox.Visible = true;
                string strLine = "";
                System.Collections.ArrayList strLines = new System.Collections.ArrayList();
                varlistBox.Items.Clear();
                try
                {
                    // If the job wrote no list file, the open fails, the empty catch swallows it,
                    // and only the clear entry is listed.
                    using (FileStream fs = new FileStream(droplistpath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                    {
                        while (0 <= sr.Peek())
                        {
                            strLine = sr.ReadLine();

                            if (strLine == null) { break; }

                            strLines.Add(strLine);
                        }
                        for (int i = 0; i < strLines.Count; i++)
                        {
                            varlistBox.Items.Add(strLines[i]);
                        }
                    }

                }
                catch
                {

                }

                varlistBox.Items.Add("[クリア]");
                sort_btn.Text = "ABC順のみの表示";
                sort_btn.Visible = true;
                dropx_btn.Text = "追加";
                // The list file is removed after it is shown. File.Delete does not fail when the
                // file is already missing, so this line also runs after a job that produced
                // nothing.
                File.Delete(droplistpath);
                varlistBox.Refresh();
            }
            else if (dropx_btn.Text == "追加")
            {
                int pos;
                string outText = "";
                // Uses the same extraction as the x pick: the second field of each selected line.
                // Selecting clear empties dropx, but names gathered before it are still appended.
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    string tmpline;
                    string tmpline2;
                    tmpline = varlistBox.SelectedItems[i].ToString();
                    if (tmpline == "[クリア]") { dropx.Text = ""; break; }
                    pos = tmpline.IndexOf(" ");
                    tmpline2 = tmpline.Substring(pos + 1);
                    pos = tmpline2.IndexOf(" ");
                    string outtext = tmpline2.Substring(0, pos);
                    if (outText == "")
                    {
                        outText = outtext;
                    }
                    else
                    {
                        outText = outText + " " + outtext;
                    }
                }
                // Appending runs dropx_TextChanged, which regenerates the code. An empty selection
                // leaves dropx unchanged.
                if (outText != "")
                {
                    if (dropx.Text == "")
                    {
                        dropx.Text = outText;
                    }
                    else
                    {
                        dropx.Text = dropx.Text + " " + outText;
                    }
                }
                dropx_btn.Text = "...";
                varlistBox.Visible = false;
                sort_btn.Visible = false;
                if (status.Text == "実行が終了しました")
                {
                    html.Visible = true;
                }
                hissu_chk();
            }
        }

        // メソッド
        internal void hissu_chk()
        {
            // 変数の確認
            string rootfolder_prg = Properties.Settings.Default.rootfolder;

            // Decides visibility from the state of cross and x. It is called after almost every
            // edit. submit is offered only once a cross name is set.
            if (cross.Text != "")
            {
                submit.Visible = true;
            }
            else
            {
                submit.Visible = false;
            }

            // The data-set picker and the cross box are always shown. Whether the user can type
            // into cross is fixed by its ReadOnly flag set in the designer.
            cross_btn.Visible = true;
            cross.Visible = true;
            // With no cross, the dependent fields are hidden and emptied. Each box whose text
            // changes runs its TextChanged handler, which calls generate_code and hissu_chk again
            // before this call finishes.
            if (cross.Text == "")
            {
                cross.BackColor = Color.Yellow;
                x_btn.Visible = false;
                x.Visible = false;
                x.Text = "";
                dropx_btn.Visible = false;
                dropx.Visible = false;
                dropx.Text = "";
                no_btn.Visible = false;
                no.Visible = false;
                no.Text = "";
                sasdisp_btn.Visible = false;
            }
            else
            {
                cross.BackColor = Color.White;
                x_btn.Visible = true;
                x.Visible = true;
                no_btn.Visible = true;
                no.Visible = true;

                // The data view button is offered only when the data file exists under
                // cross\<name>\<name> followed by the datatype suffix.
                if (File.Exists(rootfolder_prg + "\\cross\\" + cross.Text + "\\" + cross.Text + Properties.Settings.Default.datatype))
                {
                    sasdisp_btn.Visible = true;
                }
                else
                {
                    sasdisp_btn.Visible = false;
                }

                // dropx is shown only once x has entries, since exclusions are picked from x's
                // variables. Both non-empty branches show dropx; only the last one also resets its
                // background to white.
                if (x.Text == "")
                {
                    dropx.Visible = false;
                    dropx_btn.Visible = false;
                }
                else if (x.Text != "" && x.Text == dropx.Text)
                {
                    dropx.Visible = true;
                    dropx_btn.Visible = true;
                }
                else
                {
                    dropx.Visible = true;
                    dropx_btn.Visible = true;
                    dropx.BackColor = Color.White;
                }
            }
            // The reset button is hidden during pick mode and during a run; this brings it back.
            reset_allparm_btn.Visible = true;
        }

        internal void generate_code()
        {
            // Rebuilds the whole program from fifteen fragments into code.Text. A shorter display
            // copy goes into disp_code and textBox2. The radios are then synced to the text
            // values.
            code.Text = "";
            disp_code.Text = "";

            string rootfolder_prg = Properties.Settings.Default.rootfolder;

            // If the data file is missing, cross is blanked. When that changes the text,
            // cross_TextChanged runs and calls generate_code again. This outer call then continues
            // with the empty name, so the last build reflects the blank cross.
            if (!File.Exists(rootfolder_prg + "\\cross\\\\" + cross.Text + "\\" + cross.Text + Properties.Settings.Default.datatype))
            {
                cross.Text = "";
            }

            // The slots are: 0 the cross libname, 1 the macro store, 2 ods listing, 3 the macro
            // call head, 4 fmt, 5 to 12 optional arguments, 13 fixed options from settings, and 14
            // the output path.
            string[] code_a = new string[15];

            code_a[0] = string.Format("libname cross \"{0}\";\r\n", rootfolder_prg + "\\cross\\" + cross.Text) +
                        "options nofmterr;\r\n";

            code_a[1] = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", Path.GetDirectoryName(lblSASMACR.Text));

            code_a[2] = "ods listing;\r\n";

            code_a[3] = string.Format("%dmt_crosstab(cross=cross.{0}", cross.Text);

            code_a[4] = ",fmt=cross._fmt\r\n";

            // An optional argument is emitted only when its field differs from the form's default:
            // empty x, dropx, no, order or title, crosslvl "1", and no0 "Y". For example, x "A B"
            // adds ",x=A B".
            if (x.Text == "") { code_a[5] = ""; }
            else { code_a[5] = string.Format(",x={0}\r\n", x.Text); }

            if (dropx.Text == "") { code_a[6] = ""; }
            else { code_a[6] = string.Format(",dropx={0}", dropx.Text); }

            if (no.Text == "") { code_a[7] = ""; }
            else { code_a[7] = string.Format(",no={0}", no.Text); }

            // Any crosslvl other than "1", such as "2", adds ",crosslvl=2".
            if (crosslvl.Text == "1") { code_a[8] = ""; }
            else { code_a[8] = string.Format(",crosslvl={0}", crosslvl.Text); } // 1じゃなければ

            if (no0.Text == "Y") { code_a[9] = ""; }
            else { code_a[9] = string.Format(",no0={0}", no0.Text); }

            if (order.Text == "") { code_a[10] = ""; }
            else { code_a[10] = string.Format(",order={0}", order.Text); }
            // nolabel is always passed, even when empty. It is taken from the setting that
            // nolabel_CheckedChanged writes, not from the check box.
            code_a[11] = string.Format(",nolabel={0}", Properties.Settings.Default.obrazo_crosstab_nolabel);

            if (title.Text == "") { code_a[12] = ""; }
            else { code_a[12] = string.Format(",title={0}", title.Text); }

            // 変更できない部分
            code_a[13] = string.Format(",language={0}", Properties.Settings.Default.settei_language);
            // language, the number formats pctf, meanf and aicf, and the three label texts all
            // come from the settei_* settings. This form offers no control for any of them.
            code_a[13] = code_a[13] + string.Format(",pctf={0},meanf={1},aicf={2}\r\n", Properties.Settings.Default.settei_pctf, Properties.Settings.Default.settei_meanf, Properties.Settings.Default.settei_aicf);
            code_a[13] = code_a[13] + string.Format(",d_label={0},c_label={1},dif_label={2}\r\n", Properties.Settings.Default.settei_d_label, Properties.Settings.Default.settei_c_label, Properties.Settings.Default.settei_dif_label);

            code_a[14] = string.Format(",outpath={0}\r\n", rootfolder_prg + "\\html");

            // The display text keeps slot 0 and any non-empty slot from 3 to 13. It leaves out the
            // macro store, ods listing and outpath lines. For cross "abc" with all defaults, it
            // shows the libname line, "%dmt_crosstab(cross=cross.abc,fmt=cross._fmt", the nolabel
            // and fixed options, and ")".
            for (int i = 0; i <= 14; i++)
            {
                code.Text = code.Text + code_a[i];
                if (i == 0 || (code_a[i] != "" && i >= 3 && i <= 13))
                {
                    disp_code.Text = disp_code.Text + code_a[i];
                }
            }
            code.Text = code.Text + ")\r\n";
            disp_code.Text = disp_code.Text + ")\r\n";
            textBox2.Text = disp_code.Text;

            // The radios follow the text values. Checking one that was not checked runs its
            // CheckedChanged handler, which writes the value back into the box.
            if (crosslvl.Text == "1") { radio_crosslvl_1.Checked = true; }
            else if (crosslvl.Text == "2") { radio_crosslvl_2.Checked = true; }

            if (no0.Text == "Y") { radio_no0_Y.Checked = true; }
            else if (no0.Text == "N") { radio_no0_N.Checked = true; }

            // Order text other than empty, "Ascending" or "Descending" leaves the order radios
            // unchanged.
            if (order.Text == "") { radio_order_default.Checked = true; }
            else if (order.Text == "Ascending") { radio_order_ascending.Checked = true; }
            else if (order.Text == "Descending") { radio_order_descending.Checked = true; }
        }

        private void html_Click_1(object sender, EventArgs e)
        {
            string rootfolder_prg = Properties.Settings.Default.rootfolder;
            string filepath;
            // Shows the saved result for the current level in a Browse window. With disp_modal "Y"
            // the window is modeless and owned by the active form. Otherwise it is modal and
            // disposed after it closes.
            if (crosslvl.Text == "1") { filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab1.html"; }
            else { filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab2.html"; }
            Browse dialog = new Browse("表示", filepath);
            if (Properties.Settings.Default.disp_modal == "Y")
            {
                dialog.Owner = Form.ActiveForm;
                dialog.Show();
            }
            else
            {
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        private void cancel_Click_1(object sender, EventArgs e)
        {
            // In pick mode, cancel only leaves pick mode. The captions return to "...", the list
            // hides, and hissu_chk restores the buttons; the selections are not applied. Outside
            // pick mode the form closes.
            if (varlistBox.Visible)
            {
                cross_btn.Text = "...";
                x_btn.Text = "...";
                dropx_btn.Text = "...";
                no_btn.Text = "...";
                varlistBox.Visible = false;
                sort_btn.Visible = false;
                hissu_chk();
            }
            else
            {
                this.Close();
            }
        }

        private void submit_Click_1(object sender, EventArgs e)
        {
            // submit's caption switches between "実行" (run) and "中断" (interrupt). timer1_Tick sets
            // the interrupt caption about one second after a job starts.
            if (submit.Text == "実行")
            {
                // chuudan "N" records that the interrupt dialog is not open. Process_Exited
                // disposes that dialog only when chuudan is "Y".
                chuudan.Text = "N";
                html.Visible = false;
                cancel.Visible = false;
                cross_btn.Visible = false;
                x_btn.Visible = false;
                dropx_btn.Visible = false;
                no_btn.Visible = false;
                reset_allparm_btn.Visible = false;
                sasdisp_btn.Visible = false;
                sort_btn.Visible = false;

                //変数の確認
                string rootfolder_prg = Properties.Settings.Default.rootfolder;

                // The old result for this level is deleted first, so the html button cannot open a
                // result from an earlier run. The read-only attribute is cleared first because
                // FileInfo.Delete fails on read-only files.
                if (crosslvl.Text == "1")
                {
                    FileInfo f = new FileInfo(rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab1.html");
                    if (f.Exists)
                    {
                        if ((f.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            f.Attributes = FileAttributes.Normal;
                        }
                        f.Delete();
                    }
                }
                else if (crosslvl.Text == "2")
                {
                    FileInfo f = new FileInfo(rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab2.html");
                    if (f.Exists)
                    {
                        if ((f.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            f.Attributes = FileAttributes.Normal;
                        }
                        f.Delete();
                    }
                }

                // result "N" means the job has not been interrupted. Process_Exited handles the
                // output only while result is still "N".
                result.Text = "N";

                // The inputs are saved before the run so the constructor can restore them on the
                // next opening. Save also keeps nolabel and disp_modal, which were changed
                // earlier.
                Properties.Settings.Default.obrazo_crosstab_cross = cross.Text;
                Properties.Settings.Default.obrazo_crosstab_x = x.Text;
                Properties.Settings.Default.obrazo_crosstab_dropx = dropx.Text;
                Properties.Settings.Default.obrazo_crosstab_no = no.Text;
                Properties.Settings.Default.obrazo_crosstab_crosslvl = crosslvl.Text;
                Properties.Settings.Default.obrazo_crosstab_no0 = no0.Text;
                Properties.Settings.Default.obrazo_crosstab_order = order.Text;
                Properties.Settings.Default.obrazo_crosstab_title = title.Text;
                Properties.Settings.Default.Save();

                // コードの生成
                generate_code();

                System.IO.StreamWriter sw1 = new System.IO.StreamWriter(pgm_sas.Text);
                // If the exefile setting, in upper case, ends with the suffix tested here, the
                // program is written unchanged. Otherwise a prefix first routes the log to a
                // terminal fileref with proc printto.
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
                {
                    sw1.WriteLine(code.Text);
                }
                else
                {
                    sw1.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + code.Text);
                }
                sw1.Close();

                // The writer above used the default UTF-8 encoding. The file is read back as UTF-8
                // and rewritten as Shift_JIS, so non-ASCII text such as the title reaches the job
                // in that encoding.
                System.IO.StreamReader sr = new System.IO.StreamReader(pgm_sas.Text, Encoding.GetEncoding("utf-8"));
                string s = sr.ReadToEnd();
                sr.Close();
                //Shift_JIS
                System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
                sw.Write(s);
                sw.Close();

                textBox1.Text = "";
                // myEvent is assigned rather than added to on every run, so exactly one log
                // handler is attached.
                myEvent = new MyEventHandler(event_DataReceived);

                Process process = new Process();
                process.StartInfo.FileName = submit_bat.Text;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                // OutputDataReceived fires on a worker thread. process_DataReceived passes each
                // line to the UI thread through Invoke.
                process.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
                process.Start();
                process.BeginOutputReadLine();
                process.EnableRaisingEvents = true;
                // SynchronizingObject makes the Exited event run on the form's UI thread, so
                // Process_Exited can touch controls directly.
                process.SynchronizingObject = this;

                process.Exited += new System.EventHandler(this.Process_Exited);

                status.Visible = true;
                status.Text = "実行中です";
                // StartTime is kept as text in Submit_time. Later code parses it back to compare
                // against the output file's write time and to select the processes to kill.
                DateTime time = process.StartTime;
                this.Submit_time.Text = time.ToString();

                // Update0 gets a fixed constant time that lies before any run. The exit and
                // interrupt paths compare against it when no output file exists, so the newer-than
                // test fails in that case.
                DateTime time0 = DateTime.Parse("2011/7/1 00:00:00");
                this.Update0.Text = time0.ToString();

                // chk "0" lets the next timer tick switch the button to interrupt. Process_Exited
                // sets chk to "1", so a job that ends within the first second never shows the
                // interrupt caption.
                chk.Text = "0";
                // Each run creates a new timer with a 1000 ms interval, and the timer stays
                // enabled. Ticks after the first find chk at "1" and do nothing.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Tick += new EventHandler(timer1_Tick);
                timer.Interval = 1000; // 1秒
                timer.Enabled = true;
                submit.Visible = false;
            }
            else if (submit.Text == "中断")
            {
                // This form is stored in crossInstance before crosstab_chudan.Instance is shown
                // modally. result is read after the dialog closes, and only "Y" stops the job.
                crossInstance = this;
                chuudan.Text = "Y";
                crosstab_chudan.Instance.ShowDialog();

                if (result.Text == "Y")
                {
                    // 実行中のプロセスを終了
                    foreach (Process p in Process.GetProcessesByName(Properties.Settings.Default.exename))
                    {
                        // Only processes named by the exename setting, and accepted by
                        // sas_tools.Started_by_submit for this run's start time, are killed.
                        if (sas_tools.Started_by_submit(p, Submit_time.Text))
                        {
                            p.Kill();
                            p.Close();
                        }
                    }

                    submit.Visible = false;
                    string rootfolder_prg = Properties.Settings.Default.rootfolder;
                    string filepath;

                    // An output file newer than the start time means the job finished before the
                    // kill, and it is handled like a normal finish. A missing or older file is
                    // reported as an interruption.
                    string outpath = rootfolder_prg + "\\html\\obrazo_crosstab.html";
                    if (File.Exists(outpath))
                    {
                        if (File.GetLastWriteTime(outpath) > DateTime.Parse(Submit_time.Text))
                        {
                            textBox1.AppendText("\r\n お知らせ: 実行が終了しました! \r\n");
                            System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            status.Visible = true;
                            status.Text = "実行が終了しました";

                            string htmlout_html = rootfolder_prg + "\\html\\obrazo_crosstab.html";
                            DateTime updated;
                            if (File.Exists(htmlout_html))
                            {
                                updated = File.GetLastWriteTime(htmlout_html);
                            }
                            else
                            {
                                updated = DateTime.Parse(Update0.Text);
                            }

                            if (updated > DateTime.Parse(Submit_time.Text))
                            {
                                // The stamp removes "/" and ":" and turns the space into "_". A
                                // start text of the form "Y/M/D h:m:s" becomes "YMD_hms" for the
                                // folder name. The exact text depends on the culture's date format
                                // used when Submit_time was written.
                                string submit_time2 = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");

                                if (crosslvl.Text == "1")
                                {
                                    // The output is copied twice: to html\crosstab as the level's
                                    // latest result, and into a timestamped temp folder as
                                    // CROSSTAB.html. It is then removed from html, so the next run
                                    // starts without it.
                                    FileInfo f = new FileInfo(string.Format("{0}\\obrazo_crosstab1.html", rootfolder_prg + "\\html\\crosstab"));
                                    if (f.Exists) { f.Delete(); }
                                    System.IO.File.Copy(rootfolder_prg + "\\html\\obrazo_crosstab.html", string.Format("{0}\\obrazo_crosstab1.html", rootfolder_prg + "\\html\\crosstab"));
                                    System.IO.Directory.CreateDirectory(string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab1_{0}", submit_time2));
                                    System.IO.File.Copy(rootfolder_prg + "\\html\\obrazo_crosstab.html", string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab1_{0}\\CROSSTAB.html", submit_time2));

                                    System.IO.File.Delete(rootfolder_prg + "\\html\\obrazo_crosstab.html");

                                }
                                else
                                {
                                    FileInfo f = new FileInfo(string.Format("{0}\\obrazo_crosstab2.html", rootfolder_prg + "\\html\\crosstab"));
                                    if (f.Exists) { f.Delete(); }
                                    System.IO.File.Copy(rootfolder_prg + "\\html\\obrazo_crosstab.html", string.Format("{0}\\obrazo_crosstab2.html", rootfolder_prg + "\\html\\crosstab"));
                                    System.IO.Directory.CreateDirectory(string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab2_{0}", submit_time2));
                                    System.IO.File.Copy(rootfolder_prg + "\\html\\obrazo_crosstab.html", string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab2_{0}\\CROSSTAB.html", submit_time2));

                                    System.IO.File.Delete(rootfolder_prg + "\\html\\obrazo_crosstab.html");
                                }
                                // The viewer opens the timestamped copy, not the per-level copy.
                                // The html button keeps opening the per-level copy.
                                if (MessageBox.Show("結果表を表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    string browselink;
                                    if (crosslvl.Text == "1")
                                    {
                                        browselink = string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab1_{0}\\CROSSTAB.html", submit_time2);
                                    }
                                    else
                                    {
                                        browselink = string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab2_{0}\\CROSSTAB.html", submit_time2);
                                    }
                                    Browse dialog = new Browse("表示", browselink);
                                    if (Properties.Settings.Default.disp_modal == "Y")
                                    {
                                        dialog.Owner = Form.ActiveForm;
                                        dialog.Show();
                                    }
                                    else
                                    {
                                        dialog.ShowDialog();
                                        dialog.Dispose();
                                    }

                                    FileInfo f1 = new FileInfo(rootfolder_prg + "\\html\\obrazo_crosstab.html");
                                    if (f1.Exists)
                                    {
                                        if ((f1.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                        {
                                            f1.Attributes = FileAttributes.Normal;
                                        }
                                        f1.Delete();
                                    }

                                    if (File.Exists(browselink))
                                    {
                                        html.Visible = true;
                                    }
                                    else
                                    {
                                        html.Visible = false;
                                    }
                                }

                                if (crosslvl.Text == "1")
                                {
                                    filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab1.html";
                                }
                                else
                                {
                                    filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab2.html";
                                }

                                if (File.Exists(filepath))
                                {
                                    html.Visible = true;
                                    this.Refresh();
                                }
                            }
                        }
                        else
                        {
                            textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                            System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            status.Visible = true;
                            status.Text = "実行を中断しました";
                            html.Visible = false;
                        }
                    }
                    else
                    {
                        textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! \r\n");
                        System.Windows.Forms.MessageBox.Show("実行を中断しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        status.Visible = true;
                        status.Text = "実行を中断しました";
                        html.Visible = false;
                    }
                    // Whatever the outcome, submit returns to the run caption and shows again, so
                    // a new run can be started.
                    submit.Text = "実行";
                    submit.Visible = true;
                    if (crosslvl.Text == "1")
                    {
                        filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab1.html";
                    }
                    else
                    {
                        filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab2.html";
                    }

                    if (File.Exists(filepath))
                    {
                        html.Visible = true;
                        this.Refresh();
                    }
                    cancel.Visible = true;
                    // incpgm.log and incpgm.lst are resolved against the current working
                    // directory, not rootfolder.
                    FileInfo fi1 = new FileInfo("incpgm.log");
                    if (fi1.Exists)
                    {
                        fi1.Delete();
                    }

                    FileInfo fi2 = new FileInfo("incpgm.lst");
                    if (fi2.Exists)
                    {
                        fi2.Delete();
                    }
                }
            }
        }

        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // Appends each output line to the log box and scrolls to the end. A null e.Data still
            // adds an empty line, because concatenating null gives just the line break.
            textBox1.Text += e.Data + "\r\n";
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.Focus();
            textBox1.ScrollToCaret();
        }
        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // This runs on the output reader thread. Invoke blocks until the UI thread has
            // appended the line, so lines reach the log in order.
            this.Invoke(this.myEvent, new object[] { sender, e });
        }

        private void Process_Exited(object sender, EventArgs e)
        {
            // Runs on the UI thread after a normal end and also after the interrupt branch kills
            // the job. If the interrupt dialog was opened, its shared instance is disposed here.
            if (chuudan.Text == "Y")
            {
                crosstab_chudan.Instance.Dispose();
            }
            FileInfo fi1 = new FileInfo("incpgm.log");
            if (fi1.Exists)
            {
                fi1.Delete();
            }

            FileInfo fi2 = new FileInfo("incpgm.lst");
            if (fi2.Exists)
            {
                fi2.Delete();
            }

            string rootfolder_prg = Properties.Settings.Default.rootfolder;
            // result stays "N" unless the interrupt dialog set it. A killed job therefore skips
            // this finish handling, and submit_Click_1 reports that outcome instead.
            if (result.Text == "N")
            {
                submit.Visible = false;

                System.Windows.Forms.MessageBox.Show("実行が終了しました", "お知らせ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                status.Text = "実行が終了しました";

                string htmlout_html = rootfolder_prg + "\\html\\obrazo_crosstab.html";
                DateTime updated;
                if (File.Exists(htmlout_html))
                {
                    updated = File.GetLastWriteTime(htmlout_html);
                }
                else
                {
                    updated = DateTime.Parse(Update0.Text);
                }

                // The copy, prompt and view steps match the interrupt branch. The per-level copy
                // is replaced, and the timestamped copy keeps every run.
                if (updated > DateTime.Parse(Submit_time.Text))
                {
                    string submit_time2 = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");

                    if (crosslvl.Text == "1")
                    {
                        FileInfo f = new FileInfo(string.Format("{0}\\obrazo_crosstab1.html", rootfolder_prg + "\\html\\crosstab"));
                        if (f.Exists) { f.Delete(); }
                        System.IO.File.Copy(rootfolder_prg + "\\html\\obrazo_crosstab.html", string.Format("{0}\\obrazo_crosstab1.html", rootfolder_prg + "\\html\\crosstab"));
                        System.IO.Directory.CreateDirectory(string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab1_{0}", submit_time2));
                        System.IO.File.Copy(rootfolder_prg + "\\html\\obrazo_crosstab.html", string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab1_{0}\\CROSSTAB.html", submit_time2));

                        System.IO.File.Delete(rootfolder_prg + "\\html\\obrazo_crosstab.html");

                    }
                    else
                    {
                        FileInfo f = new FileInfo(string.Format("{0}\\obrazo_crosstab2.html", rootfolder_prg + "\\html\\crosstab"));
                        if (f.Exists) { f.Delete(); }
                        System.IO.File.Copy(rootfolder_prg + "\\html\\obrazo_crosstab.html", string.Format("{0}\\obrazo_crosstab2.html", rootfolder_prg + "\\html\\crosstab"));
                        System.IO.Directory.CreateDirectory(string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab2_{0}", submit_time2));
                        System.IO.File.Copy(rootfolder_prg + "\\html\\obrazo_crosstab.html", string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab2_{0}\\CROSSTAB.html", submit_time2));

                        System.IO.File.Delete(rootfolder_prg + "\\html\\obrazo_crosstab.html");
                    }
                    if (MessageBox.Show("結果表を表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string browselink;
                        if (crosslvl.Text == "1")
                        {
                            browselink = string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab1_{0}\\CROSSTAB.html", submit_time2);
                        }
                        else
                        {
                            browselink = string.Format(rootfolder_prg + "\\html\\temp\\obrazo_crosstab2_{0}\\CROSSTAB.html", submit_time2);
                        }
                        Browse dialog = new Browse("表示", browselink);
                        if (Properties.Settings.Default.disp_modal == "Y")
                        {
                            dialog.Owner = Form.ActiveForm;
                            dialog.Show();
                        }
                        else
                        {
                            dialog.ShowDialog();
                            dialog.Dispose();
                        }

                        FileInfo f1 = new FileInfo(rootfolder_prg + "\\html\\obrazo_crosstab.html");
                        if (f1.Exists)
                        {
                            if ((f1.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                f1.Attributes = FileAttributes.Normal;
                            }
                            f1.Delete();
                        }

                        if (File.Exists(browselink))
                        {
                            html.Visible = true;
                        }
                        else
                        {
                            html.Visible = false;
                        }
                    }
                    string filepath;

                    if (crosslvl.Text == "1")
                    {
                        filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab1.html";
                    }
                    else
                    {
                        filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab2.html";
                    }

                    if (File.Exists(filepath))
                    {
                        html.Visible = true;
                        this.Refresh();
                    }
                }
                // chk "1" stops a pending timer tick from switching submit to interrupt after the
                // job has ended.
                chk.Text = "1";
                submit.Text = "実行";
                submit.Visible = true;
                cancel.Visible = true;
            }
            // Runs whether or not the job was interrupted, so the input buttons come back in both
            // cases.
            hissu_chk();
        }

        //変数
        public static obrazo_crosstab crossInstance
        {
            // Static accessor for _crossInstance. Only the interrupt branch of submit_Click_1 sets
            // it.
            get { return _crossInstance; }
            set { _crossInstance = value; }
        }

        /// <summary>
        /// Has the same parameters as DataReceivedEventHandler, so process_DataReceived can forward
        /// its arguments unchanged through Invoke.
        /// </summary>
        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);

        // イベントハンドラー用のイベント
        public event MyEventHandler myEvent;

        public string textBoxText
        {
            // Read and write access to result's text. The interrupt branch and Process_Exited both
            // act on whether it is "Y" or "N".
            get { return result.Text; }
            set { result.Text = value; }
        }

        private void reset_allparm_btn_Click(object sender, EventArgs e)
        {
            // Clearing cross first runs cross_TextChanged, which already blanks the dependent
            // fields. The following assignments set the same defaults and run no handlers when the
            // text is already equal.
            cross.Text = "";
            x.Text = "";
            dropx.Text = "";
            no.Text = "";
            crosslvl.Text = "1";
            no0.Text = Properties.Settings.Default.obrazo_crosstab_no0;
            order.Text = "";
            title.Text = "";
            textBox1.Text = "";
            string rootfolder_prg = Properties.Settings.Default.rootfolder;

            if (!File.Exists(rootfolder_prg + "\\cross\\" + cross.Text + "\\" + cross.Text + Properties.Settings.Default.datatype))
            {
                cross.Text = "";
            }
        }

        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            sas_tools class1 = new sas_tools();
            // Passes the data folder relative to the root, the data set name, and "N" to
            // sas_tools.Sasdisp.
            class1.Sasdisp(@"cross\" + cross.Text, cross.Text, "N");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The shared handler for timer1 and for the per-run timer. Only the first tick after a
            // start, while chk is "0", changes the button.
            if (this.chk.Text == "0")
            {
                this.submit.Text = "中断";
                this.chk.Text = "1";
                this.submit.Visible = true;
            }
        }

        private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is saved immediately. It affects both the html button and the viewer
            // shown after a run.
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

        private void order_TextChanged(object sender, EventArgs e)
        {
            // Regenerates the code, then shows html only if the current level's previous result
            // exists, as crosslvl_TextChanged does.
            varlistBox.Text = "";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            generate_code();
            string rootfolder_prg = Properties.Settings.Default.rootfolder;
            string filepath;
            if (crosslvl.Text == "1")
                { filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab1.html"; }
            else
                { filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab2.html"; }

            if (File.Exists(filepath))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
            hissu_chk();
        }

        private void radio_order_default_CheckedChanged(object sender, EventArgs e)
        {
            // The descending radio has no handler wired in the designer, so each order handler
            // reads all three radios. When descending is checked, the handler of the radio being
            // unchecked fires and writes "Descending".
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_order_default.Checked)
            {
                order.Text = "";
            }
            else if (radio_order_ascending.Checked)
            {
                order.Text = "Ascending";
            }
            else if (radio_order_descending.Checked)
            {
                order.Text = "Descending";
            }
        }

        private void radio_order_ascending_CheckedChanged(object sender, EventArgs e)
        {
            // Same mapping as the default handler. Writing order runs order_TextChanged, which
            // regenerates the code when the text changes.
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_order_default.Checked)
            {
                order.Text = "";
            }
            else if (radio_order_ascending.Checked)
            {
                order.Text = "Ascending";
            }
            else if (radio_order_descending.Checked)
            {
                order.Text = "Descending";
            }
        }

        private void radio_order_descending_CheckedChanged(object sender, EventArgs e)
        {
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (radio_order_default.Checked)
            {
                order.Text = "";
            }
            else if (radio_order_ascending.Checked)
            {
                order.Text = "Ascending";
            }
            else if (radio_order_descending.Checked)
            {
                order.Text = "Descending";
            }
        }

        private void no_btn_Click(object sender, EventArgs e)
        {
            // Same two-step pick as x_btn_Click_1, but it reads item_no.txt (item_no2.txt for
            // level "2") without a try block. The file must therefore exist and be readable.
            cross_btn.Visible = false;
            x_btn.Visible = false;
            dropx_btn.Visible = false;
            no_btn.Visible = true;
            sort_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;

            string rootfolder_prg = Properties.Settings.Default.rootfolder;
            string nopath = rootfolder_prg + "\\no_list.txt";
            string filepath;
            varlistBox.SelectionMode = SelectionMode.MultiExtended;

            if (no_btn.Text == "...")
            {
                if (crosslvl.Text == "2")
                    { nopath = rootfolder_prg + "\\cross\\" + cross.Text + "\\item_no2.txt"; }
                else
                    { nopath = rootfolder_prg + "\\cross\\" + cross.Text + "\\item_no.txt"; }

                varlistBox.Visible = true;
                string strLine = "";
                System.Collections.ArrayList strLines = new System.Collections.ArrayList();
                varlistBox.Items.Clear();
                using (FileStream fs = new FileStream(nopath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    while (0 <= sr.Peek())
                    {
                        strLine = sr.ReadLine();

                        if (strLine == null) { break; }

                        strLines.Add(strLine);
                    }
                    for (int i = 0; i < strLines.Count; i++)
                    {
                        varlistBox.Items.Add(strLines[i]);
                    }
                }

                // The item list gets the clear entry but no sort button.
                varlistBox.Items.Add("[クリア]");
                no_btn.Text = "追加";
                varlistBox.Refresh();
            }
            else if (no_btn.Text == "追加")
            {
                int pos;
                // For item numbers the first field is taken: "12 AGE" yields "12", so each line
                // needs a space. Numbers go straight into no, and each one runs no_TextChanged.
                // Selecting clear empties no and drops the numbers appended earlier in the same
                // loop, unlike the x and dropx picks.
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    string tmpline;
                    string tmpline2;
                    tmpline = varlistBox.SelectedItems[i].ToString();
                    if (tmpline == "[クリア]") { no.Text = ""; break; }
                    pos = tmpline.IndexOf(" ");
                    tmpline2 = tmpline.Substring(0, pos);
                    if (no.Text == "")
                    {
                        no.Text = tmpline2;
                    }
                    else
                    {
                        no.Text = no.Text + " " + tmpline2;
                    }
                }
                no_btn.Text = "...";
                varlistBox.Visible = false;
                if (status.Text == "実行が終了しました")
                {
                    html.Visible = true;
                }
                hissu_chk();
            }
            if (crosslvl.Text == "1")
            {
                filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab1.html";
            }
            else
            {
                filepath = rootfolder_prg + "\\html\\crosstab\\obrazo_crosstab2.html";
            }
            if (File.Exists(filepath))
            {
                html.Visible = true;
            }
            else
            {
                html.Visible = false;
            }
        }

        private void nolabel_CheckedChanged(object sender, EventArgs e)
        {
            // The nolabel setting, not the check box, feeds code_a[11]: "Y" when checked, empty
            // otherwise. The setting is not saved here; the Save in submit_Click_1 or
            // disp_modal_CheckedChanged persists it.
            cross_btn.Text = "...";
            x_btn.Text = "...";
            dropx_btn.Text = "...";
            no_btn.Text = "...";
            varlistBox.Visible = false;
            sort_btn.Visible = false;
            if (nolabel.Checked)
            {
                Properties.Settings.Default.obrazo_crosstab_nolabel = "Y";
            }
            else
            {
                Properties.Settings.Default.obrazo_crosstab_nolabel = "";
            }
            generate_code();
        }

    }
}
