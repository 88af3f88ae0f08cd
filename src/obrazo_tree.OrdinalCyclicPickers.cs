/*
 * Runs two variable pickers on the tree form, one filling the ordinalx field and one filling
 * cyclicx, plus two radio handlers that reset every picker. Each picker button switches on its own
 * Text. At "..." it writes a SAS program to the path in pgm_sas, runs the submit_bat batch, waits
 * for it, then reads back the variable list the program wrote and fills three list boxes. At "追加"
 * it copies the names selected in varlistBox into its field. The list offered is the x variables
 * found in the data set, minus any named in dropx, ordinalx or cyclicx, minus the y variable. The
 * radio handlers set every picker back to "...", so the next click always builds a fresh list.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Collections;
using Microsoft.Win32;
using WindowsFormsApplication1.Properties;

namespace WindowsFormsApplication1
{
    public partial class obrazo_tree : Form
    {
        /// <summary>
        /// Both modes share varlistBox. The first click fills it and shows it with rows of the form
        /// name, N or C, label. The second click reads the selection, hides the box and returns the
        /// button to "...". With any other Text, only the steps before the mode branch run.
        /// </summary>
        private void ordinalx_btn_Click(object sender, EventArgs e)
        {
            // Runs on every click, before the mode is tested, so it applies in both list mode and
            // add mode.
            otherbtn_invisible(ordinalx_btn);

            // forward is false, so focus moves to the previous tab-stop control, searching nested
            // containers and wrapping past the first control.
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

            string s_dmtreepath = Settings.Default.rootfolder;
            // Temporary list file that the SAS FILE statements write and this method reads and
            // then deletes, so the name must match on both sides. The cyclic picker uses
            // cyclicx_list.txt, so the two pickers never read each other's output.
            string imppath = s_dmtreepath + "\\ordinalx_list.txt";

            // MultiExtended lets the user pick several rows with Shift and Ctrl; the add branch
            // walks every entry in SelectedItems.
            varlistBox.SelectionMode = SelectionMode.MultiExtended;

            if (ordinalx_btn.Text == "...")
            {
                // NOFMTERR lets SAS open the data set even when the formats attached to its
                // variables cannot be found.
                string pgmcont = "options nofmterr;\r\n";

                // The data libref points at rootfolder\data\<data.Text>, and the same text names
                // the member read as data.<name>. Example: root C:\dm and data.Text "train" give
                // libname data "C:\dm\data\train" and the data set data.train.
                pgmcont = pgmcont + string.Format("libname data \"{0}\";\r\n", Settings.Default.rootfolder + "\\data\\" + data.Text);
                // Points the stored-macro library at the folder holding lblSASMACR.Text so
                // %dmt_specinfo1 can be called. It also presets _specnum to 0, so every %if below
                // sees 0 unless that macro sets a count.
                pgmcont = pgmcont + string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;%let nonotes=no;%let language=JAPAN;%let _specnum=0;\r\n", Path.GetDirectoryName(lblSASMACR.Text));

                // First expansion, of the x field. The generated code copies _tmp_speclist into
                // _speclist, and every exclusion case below merges against that table's spec
                // column.
                pgmcont = pgmcont + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)", data.Text, x.Text) + "data _speclist;set _tmp_speclist;run;\r\n";

                // Makes the data folder the LIBRARY libref, the place SAS searches for user
                // formats.
                string pgmcont2 = "libname library (data);\r\n";

                // PROC CONTENTS writes one row per variable: name, type (1 for numeric, 2 for
                // character), label and varnum. varnum is the column position used to restore the
                // original order after the merges.
                pgmcont2 = pgmcont2 + string.Format("proc contents data=data.{0} noprint out=_contents(keep=name type label varnum);run;\r\n", data.Text);
                // upcase_name is the key that the merges below join against the spec column. The
                // varnum sort keeps rows in column order for the case with no exclusions.
                pgmcont2 = pgmcont2 + "data _contents;set _contents;upcase_name=upcase(name);run;proc sort data=_contents;by varnum;run;\r\n";

                // Eight cases follow, chosen by which of dropx, ordinalx and cyclicx are empty.
                // Each defines and calls a macro x whose only output is the list file at imppath.
                string datacont = "";

                // dropxとｘ個別の処理
                if (dropx.Text == "")
                {
                    // No exclusion field is set, so only the x expansion filters. When _specnum is
                    // at least 1, the data step keeps rows whose upper-cased name is among spc1
                    // through spcN. When it is 0, the step stops before any row is written.
                    if (ordinalx.Text == "" && cyclicx.Text == "")
                    {
                        // The %do loop emits one quoted, trimmed, upper-cased name per spc
                        // variable. For example, spc1=age and spc2=Sex give in ( "AGE" "SEX" ).
                        // Rows come out in varnum order because _contents was already sorted that
                        // way.
                        datacont = "%macro x;data _null_;set _contents;"
                            + "%if &_specnum>=1 %then %do;"
                            + "if upcase(name) in (%do i=1 %to &_specnum;%upcase(%str( \"%trim(&&spc&i)\" ))%end;);"
                            + "%end;\r\n"
                            + "%else %do;stop;%end;"
                            + string.Format("if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text != "" && cyclicx.Text == "")
                    {
                        // Only ordinalx is set, so it alone is excluded. _contents2 keeps
                        // variables that are in both the data set and the x list. The second
                        // %dmt_specinfo1 call replaces _speclist with the ordinalx expansion, and
                        // _contents3 keeps only rows of _contents2 that are absent from it.
                        // Example: x "A B C D" and ordinalx "B" leave A, C, D in varnum order.
                        // With _specnum 0, the %else step writes one line built from empty name,
                        // type2 and label.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, ordinalx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text == "" && cyclicx.Text != "")
                    {
                        // Same pipeline as the ordinalx-only case, with cyclicx as the only
                        // exclusion list, so variables already chosen as cyclic drop out of the x
                        // list.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, cyclicx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text != "" && cyclicx.Text != "")
                    {
                        // Both fields are set, so they are passed as one space-separated argument.
                        // For example, ordinalx "B" and cyclicx "C" give "B C", and both variables
                        // drop out of the list.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, ordinalx.Text + " " + cyclicx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                }
                else
                {
                    // With dropx set, dropx always leads the exclusion argument, followed by
                    // ordinalx and then cyclicx whenever those are non-empty, joined by single
                    // spaces.
                    if (ordinalx.Text == "" && cyclicx.Text == "")
                    {
                        // Only dropx is excluded, so x variables named in dropx are removed.
                        // Example: x "A B C" and dropx "C" leave A and B.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, dropx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text != "" && cyclicx.Text == "")
                    {
                        // The exclusion argument is dropx then ordinalx; for example, "Z" and "B"
                        // give "Z B".
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, dropx.Text + " " + ordinalx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text == "" && cyclicx.Text != "")
                    {
                        // The exclusion argument is dropx then cyclicx; ordinalx is empty here and
                        // adds nothing.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, dropx.Text + " " + cyclicx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text != "" && cyclicx.Text != "")
                    {
                        // All three lists are excluded, in the order dropx, ordinalx, cyclicx, so
                        // the user only sees x variables not yet assigned anywhere.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, dropx.Text + " " + ordinalx.Text + " " + cyclicx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                }

                // The order matters: librefs, the macro setup and _speclist come first, then
                // _contents, then the case macro that reads both of them.
                string pgm = pgmcont + pgmcont2 + datacont;

                // Overwrites the program file, since append is false, and writes it in Shift_JIS,
                // the same encoding used to read the list file back.
                StreamWriter data_sbmt_file = new StreamWriter(pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
                data_sbmt_file.WriteLine(pgm);
                // Closing flushes the text to disk before the batch starts; without it the batch
                // could run an empty or partial program.
                data_sbmt_file.Close();

                ProcessStartInfo batStartInfo = new ProcessStartInfo();
                // submit_bat.Text names the batch that runs the program; no console window is
                // shown.
                batStartInfo.FileName = submit_bat.Text;
                batStartInfo.CreateNoWindow = true;
                batStartInfo.UseShellExecute = false;
                Process batProcess = Process.Start(batStartInfo);

                // Blocks the UI thread until the batch exits, because the list file is read
                // immediately afterwards and must be finished.
                batProcess.WaitForExit();

                varlistBox.Visible = true;

                string str = "";
                int f;

                ArrayList arList = new ArrayList();
                // All three boxes are emptied before refilling, so repeated list-mode clicks don't
                // stack old rows.
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();

                // FileMode.Open requires the list file to exist. FileShare.ReadWrite lets the open
                // succeed even if another process still holds the file.
                using (FileStream dataFs = new FileStream(imppath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader mydataReader = new StreamReader(dataFs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        // Each line holds name, type flag and label separated by spaces. Lines
                        // with no space are skipped, and so is the row whose name equals y.Text
                        // exactly, using a case-sensitive comparison. This keeps the target
                        // variable out of the choices.
                        while ((str = mydataReader.ReadLine()) != null)
                        {
                            f = str.IndexOf(" ");
                            if (f < 0) { continue; }

                            if (str.Substring(0, f) != y.Text)
                            {
                                arList.Add(str);
                            }
                        }
                    }

                    // myarray holds the same rows as arList so that they can be sorted without
                    // reordering the two unsorted boxes.
                    string[] myarray = new string[arList.Count];

                    for (int i = 0; i < arList.Count; i++)
                    {
                        varlistBox.Items.Add(arList[i]);
                        varlistBox1.Items.Add(arList[i]);
                        // Reading back from varlistBox gives the same string as arList[i], because
                        // the box was cleared and then filled in the same order.
                        myarray[i] = varlistBox.Items[i].ToString();
                    }

                    // 配列をソートする
                    Array.Sort(myarray);
                    // Array.Sort on strings uses the default culture-aware comparer. Each row
                    // starts with its name, so varlistBox2 ends up ordered by variable name, while
                    // varlistBox1 keeps the file's varnum order.
                    for (int i = 0; i < arList.Count; i++)
                    {
                        varlistBox2.Items.Add(myarray[i]);
                    }

                    // Every box ends with the "[クリア]" row, added after all variable rows; the add
                    // branch treats it as a request to empty the field.
                    varlistBox.Items.Add("[クリア]");
                    varlistBox1.Items.Add("[クリア]");
                    varlistBox2.Items.Add("[クリア]");
                }

                // Changing the Text puts the button into add mode, so the next click reads the
                // selection instead of running SAS again. The list file is then removed, since its
                // rows now live in the boxes.
                ordinalx_btn.Text = "追加";

                // プログラムで作成した一時ファイルを削除
                File.Delete(imppath);
                // The sort button is shown only while the list is open; the add branch hides it
                // again.
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();

                // Removes the file named _contents plus the configured datatype extension from the
                // data folder. File.Delete does nothing when the file is absent.
                File.Delete(s_dmtreepath + "\\data\\_contents" + Settings.Default.datatype);
            }
            else if (ordinalx_btn.Text == "追加")
            {
                int f;
                string strs;
                string subs;

                // Each selected row is cut at its first space to get the variable name. The reader
                // kept only lines containing a space, so f is not negative for variable rows.
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    strs = varlistBox.SelectedItems[i].ToString();
                    // Selecting "[クリア]" empties the field, which also discards names appended
                    // earlier in this loop, and the break stops the walk.
                    if (strs == "[クリア]")
                    {
                        ordinalx.Text = "";
                        break;
                    }
                    else
                    {
                        f = strs.IndexOf(" ");
                        subs = strs.Substring(0, f);

                        // The first name is assigned directly, and later names are added after one
                        // space. An existing field is extended, not replaced, and a name already
                        // present is appended again. Example: field "B" plus selected rows "C N x"
                        // and "E C y" gives "B C E".
                        if (ordinalx.Text == "")
                        {
                            ordinalx.Text = subs;
                        }
                        else
                        {
                            ordinalx.Text = ordinalx.Text + " " + subs;
                        }
                    }
                }

                // Returns the button to list mode and hides the shared box, so the next click
                // rebuilds the list from the updated fields.
                ordinalx_btn.Text = "...";
                varlistBox.Visible = false;

                // Only when status shows "実行が終了しました" are the outputs rechecked. If
                // treemodel\<outmodel>\<outmodel> plus the datatype extension exists, html is
                // shown; otherwise html is hidden and the outmodel folder is deleted.
                if (status.Text == "実行が終了しました")
                {
                    if (File.Exists(s_dmtreepath + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Settings.Default.datatype))
                    {
                        html.Visible = true;
                    }
                    else
                    {
                        html.Visible = false;
                        try
                        {
                            if (Directory.Exists(Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text))
                            {
                                // recursive is true, so every file and subfolder under
                                // treemodel\<outmodel> is removed along with it.
                                Directory.Delete(Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                            }
                        }
                        catch
                        {
                            // Any exception from the existence check or the delete lands here. The
                            // message names the full folder path so it can be removed by hand.
                            MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }

                // hissu_chk runs after the field holds its final value for this click.
                hissu_chk();
                sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// Same two-mode flow as ordinalx_btn_Click, but it fills cyclicx and uses its own list
        /// file. The eight exclusion cases are the same, so a variable already in ordinalx or dropx
        /// is also hidden here.
        /// </summary>
        private void cyclicx_btn_Click(object sender, EventArgs e)
        {
            // Runs in both modes, before the Text test, exactly as in the ordinal picker.
            otherbtn_invisible(cyclicx_btn);

            this.SelectNextControl(this.ActiveControl, false, true, true, true);

            string s_dmtreepath = Settings.Default.rootfolder;
            // Separate list file name, so this picker never reads the ordinal picker's output.
            string imppath = s_dmtreepath + "\\cyclicx_list.txt";

            varlistBox.SelectionMode = SelectionMode.MultiExtended;

            // List mode: build the program, run it, fill the boxes and switch the button to "追加".
            if (cyclicx_btn.Text == "...")
            {
                string pgmcont = "options nofmterr;\r\n";

                pgmcont = pgmcont + string.Format("libname data \"{0}\";\r\n",
                    Settings.Default.rootfolder + "\\data\\" + data.Text);
                pgmcont = pgmcont + string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;%let nonotes=no;%let language=JAPAN;%let _specnum=0;\r\n", Path.GetDirectoryName(lblSASMACR.Text));

                // Expands the x field first; the cases below narrow _speclist from this result.
                pgmcont = pgmcont + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)", data.Text, x.Text) + "data _speclist;set _tmp_speclist;run;\r\n";

                string pgmcont2 = "libname library (data);\r\n";

                pgmcont2 = pgmcont2 + string.Format("proc contents data=data.{0} noprint out=_contents(keep=name type label varnum);run;\r\n", data.Text);
                pgmcont2 = pgmcont2 + "data _contents;set _contents;upcase_name=upcase(name);run;proc sort data=_contents;by varnum;run;\r\n";
                
                string datacont = "";

                // dropxとｘ個別の処理
                if (dropx.Text == "")
                {
                    if (ordinalx.Text == "" && cyclicx.Text == "")
                    {
                        // No exclusions apply: rows are kept by membership in spc1 through spcN,
                        // and nothing is written when _specnum is 0.
                        datacont = "%macro x;data _null_;set _contents;"
                            + "%if &_specnum>=1 %then %do;"
                            + "if upcase(name) in (%do i=1 %to &_specnum;%upcase(%str( \"%trim(&&spc&i)\" ))%end;);"
                            + "%end;\r\n"
                            + "%else %do;stop;%end;"
                            + string.Format("if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text != "" && cyclicx.Text == "")
                    {
                        // ordinalx is excluded here too, so a variable chosen as ordinal cannot
                        // also be chosen as cyclic.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, ordinalx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text == "" && cyclicx.Text != "")
                    {
                        // Already-chosen cyclic variables drop out, so re-opening the list offers
                        // only the ones not yet added.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, cyclicx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text != "" && cyclicx.Text != "")
                    {
                        // Both fields are excluded; for example, ordinalx "B" and cyclicx "C" give
                        // the argument "B C".
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, ordinalx.Text + " " + cyclicx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                }
                else
                {
                    if (ordinalx.Text == "" && cyclicx.Text == "")
                    {
                        // Only dropx is excluded; the empty ordinalx and cyclicx add nothing to
                        // the argument.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, dropx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text != "" && cyclicx.Text == "")
                    {
                        // The exclusion argument is dropx then ordinalx, joined by one space.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, dropx.Text + " " + ordinalx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text == "" && cyclicx.Text != "")
                    {
                        // The exclusion argument is dropx then cyclicx, joined by one space.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, dropx.Text + " " + cyclicx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                    else if (ordinalx.Text != "" && cyclicx.Text != "")
                    {
                        // All three lists are excluded, in the order dropx, ordinalx, cyclicx.
                        datacont = "%macro x;%if &_specnum>=1 %then %do;"
                            + "proc sort data=_contents;by upcase_name;run;"
                            + "proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"
                            + string.Format("%dmt_specinfo1(data.{0},{1},maxspec=5000)\r\n", data.Text, dropx.Text + " " + ordinalx.Text + " " + cyclicx.Text)
                            + "data _speclist;set _tmp_speclist;run;\r\n"
                            + "proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"
                            + "data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;proc sort data=_contents3;by varnum;run;\r\n"
                            + string.Format("data _null_;set _contents3;if type=1 then type2='N';else type2='C';file '{0}';put name type2 label;run;"
                            + "%end;\r\n", imppath)
                            + string.Format("%else %do;data _null_;name='';type2='';label='';;"
                            + "file '{0}';"
                            + "put name type2 label;"
                            + "run;%end;"
                            + "%mend x;%x\r\n", imppath);
                    }
                }

                string pgm = pgmcont + pgmcont2 + datacont;

                // Shares the pgm_sas file with the ordinal picker, so each run overwrites the
                // previous program.
                StreamWriter data_sbmt_file = new StreamWriter(pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
                data_sbmt_file.WriteLine(pgm);
                // Must close before the batch starts, so the program text is on disk when SAS
                // reads it.
                data_sbmt_file.Close();

                ProcessStartInfo batStartInfo = new ProcessStartInfo();
                batStartInfo.FileName = submit_bat.Text;
                batStartInfo.CreateNoWindow = true;
                batStartInfo.UseShellExecute = false;
                Process batProcess = Process.Start(batStartInfo);

                // Waits for the batch so the list file is complete before it is opened.
                batProcess.WaitForExit();

                varlistBox.Visible = true;

                string str = "";
                int f;

                ArrayList arList = new ArrayList();
                varlistBox.Items.Clear();
                varlistBox1.Items.Clear();
                varlistBox2.Items.Clear();

                // Opens the list file written by this picker's FILE statements, decoding it as
                // Shift_JIS below.
                using (FileStream dataFs = new FileStream(imppath, FileMode.Open ,FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader mydataReader = new StreamReader(dataFs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        // Skips lines with no space and the row whose name equals y.Text, so the
                        // target never appears as a candidate.
                        while ((str = mydataReader.ReadLine()) != null)
                        {
                            f = str.IndexOf(" ");
                            if (f < 0) { continue; }

                            if (str.Substring(0, f) != y.Text)
                            {
                                arList.Add(str);
                            }
                        }
                    }

                    string[] myarray = new string[arList.Count];

                    for (int i = 0; i < arList.Count; i++)
                    {
                        varlistBox.Items.Add(arList[i]);
                        varlistBox1.Items.Add(arList[i]);
                        myarray[i] = varlistBox.Items[i].ToString();
                    }

                    // 配列をソートする
                    Array.Sort(myarray);
                    for (int i = 0; i < arList.Count; i++)
                    {
                        varlistBox2.Items.Add(myarray[i]);
                    }

                    // "[クリア]" is always the last row of every box.
                    varlistBox.Items.Add("[クリア]");
                    varlistBox1.Items.Add("[クリア]");
                    varlistBox2.Items.Add("[クリア]");
                }
                
                // Add mode: the next click turns the selection into cyclicx names.
                cyclicx_btn.Text = "追加";

                // プログラムで作成した一時ファイルを削除
                File.Delete(imppath);
                sort_btn.Text = "ABC順に並べ替え";
                sort_btn.Visible = true;
                varlistBox.Refresh();

                // Removes the data-folder _contents file; nothing happens if it is absent.
                File.Delete(s_dmtreepath + "\\data\\_contents" + Settings.Default.datatype);
            }
            else if (cyclicx_btn.Text == "追加")
            {
                int f;
                string strs;
                string subs;

                // Walks the selection; each variable row has a space, so cutting at the first
                // space gives the name.
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {
                    strs = varlistBox.SelectedItems[i].ToString();
                    // Selecting "[クリア]" empties cyclicx, discarding any names appended earlier in
                    // this loop, and ends the walk.
                    if (strs == "[クリア]")
                    {
                        cyclicx.Text = "";
                        break;
                    }
                    else
                    {
                        f = strs.IndexOf(" ");
                        subs = strs.Substring(0, f);

                        // Appends after one space, or assigns directly when the field is empty.
                        // Example: "P" plus the selected name "Q" gives "P Q".
                        if (cyclicx.Text == "")
                        {
                            cyclicx.Text = subs;
                        }
                        else
                        {
                            cyclicx.Text = cyclicx.Text + " " + subs;
                        }
                    }
                }

                // Back to list mode with the shared box hidden.
                cyclicx_btn.Text = "...";
                varlistBox.Visible = false;

                // Same post-run check as the ordinal picker: html is shown only when the outmodel
                // file exists; otherwise the outmodel folder is deleted.
                if (status.Text == "実行が終了しました")
                {
                    if (File.Exists(s_dmtreepath + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Settings.Default.datatype))
                    {
                        html.Visible = true;
                    }
                    else
                    {
                        html.Visible = false;
                        try
                        {
                            if (Directory.Exists(Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text))
                            {
                                Directory.Delete(Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
                            }
                        }
                        catch
                        {
                            // Reports a failed delete with the full folder path so it can be
                            // removed by hand.
                            MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }

                // Called after cyclicx holds its final value.
                hissu_chk();
                sort_btn.Visible = false;
            }
        }

        /// <summary>
        /// Any change of the split-points choice sets every picker button back to "...". A list
        /// left in add mode is dropped, and its selection is never applied.
        /// </summary>
        private void radio_splitpts_1_CheckedChanged(object sender, EventArgs e)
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

            // The shared list and the sort button are hidden, because no picker is in add mode any
            // more.
            varlistBox.Visible = false;
            sort_btn.Visible = false;

            // Copies the checked radio's caption into splitpts. Switching fires CheckedChanged on
            // both radios, and each event writes the caption of whichever one is now checked, so
            // both events give the same value.
            if (radio_splitpts_1.Checked)
            {
                splitpts.Text = radio_splitpts_1.Text;
            }
            if (radio_splitpts_2.Checked)
            {
                splitpts.Text = radio_splitpts_2.Text;
            }
        }

        /// <summary>
        /// Same body as radio_splitpts_1_CheckedChanged, so the result doesn't depend on which
        /// radio's event runs last.
        /// </summary>
        private void radio_splitpts_2_CheckedChanged(object sender, EventArgs e)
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

            // Both radios are tested rather than just this one, so the unchecking event also
            // writes the newly checked caption.
            if (radio_splitpts_1.Checked)
            {
                splitpts.Text = radio_splitpts_1.Text;
            }
            if (radio_splitpts_2.Checked)
            {
                splitpts.Text = radio_splitpts_2.Text;
            }
        }
    }
}
