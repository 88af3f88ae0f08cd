/*
 * Builds and runs a tree-pruning job: the form's inputs become a %dmt_treecut call that is written
 * to pgm_sas and launched through submit_bat. Each input's TextChanged handler calls generate_code
 * to rebuild the call and hissu_chk to set which controls show and how they are coloured. Picker
 * buttons run small helper jobs whose output fills varlistBox, then take the chosen entry on a
 * second click. submit_Click starts the main run asynchronously. Hidden labels carry its state to
 * timer1_Tick, the abort branch and Process_Exited, which check the output's write time and then
 * copy side files and can render an HTML tree.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Text;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Window for one pruning run whose controls double as its fields. The hidden labels code and
    /// disp_code hold the generated program. Submit_time, Update0, chuudan, result and chk hold run
    /// state. The hidden boxes pgm_sas, submit_bat and lblSASMACR hold paths. Handlers parse these
    /// Text values back, so their formats must stay as each use expects.
    /// </summary>
    public class obrazo_treecut : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RichTextBox richTextBox1;
        /// <summary>
        /// Hidden; the constructor fills it with rootfolder plus \treemodel, while the handlers
        /// build their model paths from the rootfolder setting directly.
        /// </summary>
        private System.Windows.Forms.TextBox modeldir;
        /// <summary>
        /// Hidden abort flag. submit_Click sets "N" when a run starts and "Y" when the user asks to
        /// abort. Process_Exited disposes the abort dialog only when it reads "Y".
        /// </summary>
        private System.Windows.Forms.Label chuudan;
        private System.Windows.Forms.TextBox textBox2;
        /// <summary>
        /// Hidden; holds a fixed timestamp written at submit. Process_Exited parses it as the write
        /// time to use when the output dataset is absent, so the Update &gt; Submit_Time test fails
        /// whenever the start time is later than it.
        /// </summary>
        private System.Windows.Forms.Label Update0;
        /// <summary>
        /// Hidden; holds the process StartTime as text. It is parsed back for the success test,
        /// passed to sas_tools.Started_by_submit when aborting, and turned into the per-run
        /// html\temp folder key.
        /// </summary>
        private System.Windows.Forms.Label Submit_time;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Visible run status line, set to running, finished or aborted text by the submit and exit
        /// handlers.
        /// </summary>
        private System.Windows.Forms.Label status;
        /// <summary>
        /// Shared by the maxlvl and cutnode pickers. Each picker clears it, loads its own entries
        /// plus a [クリア] entry, and sets SelectionMode: One for maxlvl, MultiExtended for cutnode.
        /// </summary>
        private System.Windows.Forms.ListBox varlistBox;
        private System.Windows.Forms.Button model_btn;
        /// <summary>
        /// Hidden copy of the generated call without the macro-store and ods lines. textBox2
        /// displays it, and memo.txt stores it from its first '%' onward.
        /// </summary>
        private System.Windows.Forms.Label disp_code;
        private System.Windows.Forms.TextBox htmldir;
        private System.Windows.Forms.TextBox datadir;
        /// <summary>
        /// Hidden path of the program file. Every job, helper or main, overwrites it and then runs
        /// submit_bat.
        /// </summary>
        private System.Windows.Forms.TextBox pgm_sas;
        /// <summary>
        /// Hidden path of the launcher that every Process in this form starts with CreateNoWindow
        /// and UseShellExecute false.
        /// </summary>
        private System.Windows.Forms.TextBox submit_bat;
        private System.Windows.Forms.Button cancel;
        /// <summary>
        /// Its Text doubles as a mode. "実行" starts a run, and "中断", set by timer1_Tick after the
        /// first second, offers to abort it; submit_Click branches on this text.
        /// </summary>
        private System.Windows.Forms.Button submit;
        /// <summary>
        /// Hidden full program text rebuilt by generate_code; submit_Click writes it to pgm_sas.
        /// </summary>
        private System.Windows.Forms.Label code;
        private System.Windows.Forms.TextBox maxlvl;
        private System.Windows.Forms.TextBox cutnode;
        private System.Windows.Forms.TextBox outmodel;
        private System.Windows.Forms.TextBox model;
        private System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox outtwig;
        private System.Windows.Forms.Button maxlvl_btn;
        /// <summary>
        /// Hidden; holds the SASMACRFILE setting. Only its directory part is used, as the path of
        /// the mstore1 macro library.
        /// </summary>
        private Label lblSASMACR;
        private System.Windows.Forms.Button cutnode_btn;
        private System.Windows.Forms.Button labeldat_btn;
        private System.Windows.Forms.TextBox labeldat;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labfext;
        private System.Windows.Forms.Label lablibdir;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button reset_allparm_btn;
        private System.Windows.Forms.Button html;
        private System.Windows.Forms.Button sasdisp_btn3;
        private System.Windows.Forms.Button sasdisp_btn2;
        private System.Windows.Forms.Button sasdisp_btn;
        /// <summary>
        /// Hidden abort answer. submit_Click sets "N" before each run, and a "Y" read after the
        /// abort dialog closes kills the job. Process_Exited post-processes only while it is still
        /// "N".
        /// </summary>
        private System.Windows.Forms.Label result;
        /// <summary>
        /// Hidden one-shot flag. It is "0" at submit and set to "1" by the first timer tick or by
        /// Process_Exited, after which ticks change nothing.
        /// </summary>
        private System.Windows.Forms.Label chk;
        /// <summary>
        /// Designer timer wired to timer1_Tick; submit_Click creates its own Timer with the same
        /// handler for each run.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Hidden row count from the disp_obs setting. "MAX" means all rows in the sasdisp_btn3
        /// prompt; any other text is shown as the count.
        /// </summary>
        private System.Windows.Forms.Label disp_obs;
        private System.Windows.Forms.Button sasdisp_btn4;
        private System.Windows.Forms.Button test_btn;
        private System.Windows.Forms.TextBox test;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox disp_modal;
        /// <summary>
        /// Static handle to this form, set just before the abort dialog opens and reachable through
        /// crossInstance.
        /// </summary>
        private static obrazo_treecut _crossInstance;
        /// <summary>
        /// Records whether the outmodel folder existed before the current run. The abort cleanup
        /// deletes that folder only when this is false, so a model folder that was already there is
        /// kept.
        /// </summary>
        private bool outmodel_existed;
        /// <summary>
        /// Twig names whose folders existed before the run. The abort cleanup skips these and
        /// deletes only folders this run created. It is cleared at each submit.
        /// </summary>
        private System.Collections.Generic.List<string> outtwig_existed = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Signature matching DataReceivedEventHandler, so process_DataReceived can pass its
        /// arguments unchanged to event_DataReceived through Invoke.
        /// </summary>
        public delegate void MyEventHandler(object sender, System.Diagnostics.DataReceivedEventArgs e);
        /// <summary>
        /// Assigned in submit_Click before the process starts; process_DataReceived invokes it on
        /// the UI thread for every output line.
        /// </summary>
        public event MyEventHandler myEvent;

        /// <summary>
        /// Restores the last inputs from settings and clears those whose dataset files are gone. It
        /// then hides run-result controls and builds the call text and required-field colouring.
        /// InitializeComponent has already wired the TextChanged handlers, so each Text assignment
        /// below also runs its handler.
        /// </summary>
        public obrazo_treecut()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();


            // rootfolder is the base of every path: data, treemodel, html, pgm.sas and submit.bat
            // all sit directly under it.
            string rootfolder = Properties.Settings.Default.rootfolder;
            var exefile = Properties.Settings.Default.exefile;
            lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;

            /* 必要なディレクトリ */
            datadir.Text = rootfolder + @"\data";
            modeldir.Text = rootfolder + @"\treemodel";
            pgm_sas.Text = rootfolder + @"\pgm.sas";
            submit_bat.Text = rootfolder + @"\submit.bat";
            htmldir.Text = rootfolder + @"\html";

            /* 入力モデル名 */
            model.Text = Properties.Settings.Default.obrazo_treecut_model;
            // model was assigned on the line above, and model_TextChanged then cleared outmodel,
            // maxlvl, cutnode, outtwig, labeldat and test. That is why these saved values are
            // restored after it and not before.
            outmodel.Text = Properties.Settings.Default.obrazo_treecut_outmodel;
            // A non-empty maxlvl or cutnode makes its handler clear test. A test model picked by
            // model_TextChanged is therefore dropped when a depth or cut list was saved.
            maxlvl.Text = Properties.Settings.Default.obrazo_treecut_maxlvl;
            cutnode.Text = Properties.Settings.Default.obrazo_treecut_cutnode;
            outtwig.Text = Properties.Settings.Default.obrazo_treecut_outtwig;
            // Overwrites the labeldat that model_TextChanged may have read from the model's
            // data.txt with the saved value.
            labeldat.Text = Properties.Settings.Default.obrazo_treecut_labeldat;
            lablibdir.Text = Properties.Settings.Default.obrazo_treecut_lablibdir;
            labfext.Text = Properties.Settings.Default.obrazo_treecut_labfext;
            // disp_obs is a hidden label read only by the sasdisp_btn3 prompt.
            disp_obs.Text = Properties.Settings.Default.disp_obs;

            // When the stored value differs from the current state, setting Checked raises
            // disp_modal_CheckedChanged, which writes the value back to settings and saves.
            if (Properties.Settings.Default.disp_modal == "Y")
            {
                disp_modal.Checked = true;
            } else {
                disp_modal.Checked = false;
            }

            /* データセットが削除されていたらクリアする */
            if(model.Text != "") {
                // A model counts as present only when rootfolder\treemodel\NAME\NAME plus the
                // datatype extension exists; model ABC needs treemodel\ABC\ABC plus that
                // extension. Otherwise every dependent input is cleared as well.
                if (!File.Exists(rootfolder + @"\treemodel\" + model.Text + @"\" + model.Text + Properties.Settings.Default.datatype))
                {
                    model.Text = "";
                    outmodel.Text = "";
                    maxlvl.Text = "";
                    cutnode.Text = "";
                    outtwig.Text = "";
                    labeldat.Text = "";
                    lablibdir.Text = "";
                    labfext.Text = "";
                    test.Text = "";
                }
            }

            // test is not restored from settings, so it is non-empty here only if
            // model_TextChanged chose a candidate. It is kept only when that model's dataset file
            // exists.
            if (test.Text != "")
            {
                if (!File.Exists(rootfolder + @"\treemodel\" + test.Text + @"\" + test.Text + Properties.Settings.Default.datatype))
                {
                    test.Text = "";
                }
            }

            if (labeldat.Text != "")
            {
                // Label datasets live under data rather than treemodel, in the same NAME\NAME plus
                // extension layout.
                if (!File.Exists(rootfolder + @"\data\" + labeldat.Text + @"\" + labeldat.Text + Properties.Settings.Default.datatype))
                {
                    labeldat.Text = "";
                }
            }

            // The list is shown only while a picker button is in its second stage, so it starts
            // hidden.
            varlistBox.Text = "";
            varlistBox.Visible = false;

            /* 実行した見た目にしない */
            status.Visible = false;
            submit.Visible =false;
            html.Visible = false;
            // The caption is two lines joined with the platform newline.
            html.Text = "前回" + System.Environment.NewLine + "表示";

            textBox1.Text = "";

            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            sasdisp_btn4.Visible = false;

            // Builds code and disp_code from the restored inputs, so textBox2 shows the call
            // before any edit.
            generate_code();

            // html offers the previous result only when an earlier run left
            // html\treecut\obrazo_treetab.html.
            if (File.Exists(rootfolder + @"\html\treecut\obrazo_treetab.html"))
            {
                html.Visible = true;
            } else {
                html.Visible = false;
            }

            // Runs last, so visibility and colours reflect the final state after all the handler
            // side effects above.
            hissu_chk();

        }

        //モデルの選択を変えた。指定を全部クリアする。
        private void model_TextChanged(object sender, System.EventArgs e)
        {
            // Clears every dependent input when the model changes and preloads labeldat from the
            // model's data.txt. It then looks for a test model. It scans every folder under
            // treemodel and builds a sortable key from each folder's datetime.txt, name and
            // memo.txt. The newest folder whose memo records a %dmt_treescore call with model=
            // naming the current model becomes the test model.
            string rootfolder = Properties.Settings.Default.rootfolder;

            // Clearing test runs test_TextChanged, and clearing maxlvl, cutnode and outtwig runs
            // their handlers; each of them calls generate_code and hissu_chk.
            test.Text = "";
            outmodel.Text = "";
            maxlvl.Text = "";
            cutnode.Text = "";
            outtwig.Text = "";
            labeldat.Text = "";
            textBox1.Text = "";

            // data.txt holds a label dataset name for this model. Line breaks are removed so the
            // name fits the single-line box.
            if (File.Exists(rootfolder + @"\treemodel\" + model.Text + @"\data.txt"))
            {
                StreamReader sr1 = new StreamReader(rootfolder + @"\treemodel\" + model.Text + @"\data.txt", Encoding.GetEncoding("utf-8"));
                labeldat.Text = sr1.ReadToEnd().Replace(System.Environment.NewLine, "");
                sr1.Close();
            }

            // Rebuilt before the candidate search, so the call reflects the cleared inputs even
            // when no candidate is found.
            generate_code();
            hissu_chk();

        /* ここから修正 test 候補 */
        string modeldir = rootfolder + @"\treemodel";

        ArrayList arrList = new ArrayList();
        string line;
        ArrayList arrList2 = new ArrayList();

        // GetDirectories returns full paths. The newline appended here is stripped again in the
        // next loop, leaving each entry as the full folder path.
        foreach (string name in Directory.GetDirectories(@modeldir)) {

            arrList.Add(name + System.Environment.NewLine);

        }

        for (int i = 0; i < arrList.Count; i++) {

            arrList[i] = arrList[i].ToString().Replace(System.Environment.NewLine, "");

        }

        // memof[i] ends up as the last line of the folder's memo.txt, or null when the file has no
        // lines.
        string[] memof = new string[arrList.Count];

        /* memo 取得 */
        for (int i = 0; i < arrList.Count; i++) {
            // FileMode.Open throws FileNotFoundException when a folder lacks memo.txt, so every
            // folder under treemodel is expected to have one. FileShare.ReadWrite allows reading
            // while another process has the file open for writing.
            using (FileStream fs = new FileStream(arrList[i] + "\\memo.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {

            using (StreamReader st = new StreamReader(fs)) {

            line = null;
            while ((line = st.ReadLine()) != null) {

                memof[i] = line;

                }
                        }
                    }
        }

        string[] datetimef = new string[arrList.Count];

        /* datetime 取得 */
        for (int i = 0; i < arrList.Count; i++) {

            // datetime.txt has the same precondition; its last line becomes the sort prefix of the
            // key.
            using (FileStream fs = new FileStream(arrList[i] + "\\datetime.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {

            using (StreamReader st = new StreamReader(fs)) {

                line = null;
                while ((line = st.ReadLine()) != null)  {

                    int t = line.IndexOf(" ");
                    datetimef[i] = line;
                        }
                    }
            }
        }

        /* 生成ディレクトリ保存 */ 
        string[] modellist = new string[arrList.Count];

        for (int i = 0; i < arrList.Count; i++)  {

            // Key layout is the datetime, the marker {}?*?{}, the folder name, the marker //?*?//,
            // and then the memo. Because datetime.txt is written as yyyy/MM/dd HH:mm, sorting the
            // keys puts them in time order.
            modellist[i] = datetimef[i] + "{}?*?{}" + System.IO.Path.GetFileName(arrList[i].ToString()) + 
                                                "//?*?//" + memof[i];

        }

        // 並び替え
        Array.Sort(modellist);

        // Walks the sorted keys from the end, so the newest folder is examined first and the first
        // match wins through break.
        for (int ia = arrList.Count - 1; ia >= 0 ; ia--) {

                /* 表示 リスト */
                string tempstr = modellist[ia].ToString();

                // Both markers are seven characters long, which is why 7 is added to each index
                // when slicing.
                int IndexA = tempstr.IndexOf("{}?*?{}");
                int IndexB = tempstr.IndexOf("//?*?//");

                string datetimef2, modelf2, dispf2;

                // IndexA is 0 when the datetime part is empty, and the name then starts right
                // after the first marker. In both branches datetimef2 receives the memo text after
                // the second marker.
                if(IndexA == 0) {
                    modelf2    = tempstr.Substring(7, IndexB - 7);
                    datetimef2 = tempstr.Substring(IndexB + 7, tempstr.Length - (IndexB + 7));
                } else {
                    dispf2     = tempstr.Substring(0, IndexA);
                    modelf2    = tempstr.Substring(IndexA + 7, IndexB - (IndexA + 7));
                    datetimef2 = tempstr.Substring(IndexB + 7, tempstr.Length - (IndexB + 7));
                }

                // Only memos that contain both model= and %dmt_treescore are considered.
                if (datetimef2.IndexOf("model=") >= 0 && datetimef2.IndexOf("%dmt_treescore") >= 0) {

                        int IndexC = datetimef2.IndexOf("model=");
                        string tmpstr = "";

                        // Collects at most 42 characters after model= and stops at the first comma
                        // or at the end of the memo; ...model=model.TREE1,... yields model.TREE1.
                        for (Int32 ib = 0; ib<=41 && IndexC + 6 + ib < datetimef2.Length; ib++) {
                            if (datetimef2.Substring(IndexC + 6 + ib, 1) == ",") {
                                break;
                            }
                            tmpstr = tmpstr + datetimef2.Substring(IndexC + 6 + ib, 1);
                        }

                        // Keeps the text after the first dot, so model.TREE1 becomes TREE1.
                        // Without a dot, IndexOf returns -1 and the whole string is kept.
                        tmpstr = tmpstr.Substring(tmpstr.IndexOf(".") + 1, tmpstr.Length - 1 - tmpstr.IndexOf(".") );

                        // Matches the model name ignoring case. The matching folder becomes the
                        // test model, which then clears maxlvl, cutnode and outtwig through
                        // test_TextChanged.
                        if(tmpstr.ToUpper() == model.Text.ToUpper()) {
                                    test.Text = modelf2;
                                    break;
                            }
                  }
            }

        /* ここまで修正 test 候補 */

        }

        //枝刈り後のモデルを選択した。
        private void outmodel_TextChanged(object sender, System.EventArgs e)
        {
            // Validates the output model name and rebuilds the call. The name is trimmed and
            // passed to sas_tools.Sasname_chk. A name equal to the input model, ignoring case,
            // turns the box red, logs an error and hides submit instead of rebuilding.
            outmodel.Text = outmodel.Text.Trim();

            /* 容量チェック */
            sas_tools cs1 = new sas_tools();
            cs1.Sasname_chk(outmodel);

            /* コントロールパネルに戻す */
            model_btn.Text = "...";
            // Returning the picker buttons to "..." and hiding varlistBox abandons any open list,
            // so the next picker click starts a fresh helper job.
            maxlvl_btn.Text = "...";
            cutnode_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            /* すべてリセット btn visible enable */
            reset_allparm_btn.Visible = true;

            /* ------ ここから本文 ------ */
            string rootfolder = Properties.Settings.Default.rootfolder;
            // code and disp_code are emptied first; in the red-name branch they stay empty until
            // another input rebuilds them.
            code.Text = "";
            disp_code.Text = "";

            outmodel.Text = outmodel.Text.Trim();

            // Compared ignoring case, so abc and ABC count as the same dataset name.
            if (outmodel.Text.ToUpper() == model.Text.ToUpper())
            {
                outmodel.BackColor = System.Drawing.Color.Red;
                textBox1.Text = "エラー： 入力モデルと同じ名前は指定できません!  指定し直してください! " + "\r\n";
                submit.Visible = false;
            } else {

                /* コードを生成する */
                generate_code();

                /* 実行ボタンvisible disable */
                hissu_chk();

                // An existing output dataset only produces a warning, because the run will
                // overwrite it.
                if (File.Exists(rootfolder + @"\treemodel\" + outmodel.Text + @"\" + outmodel.Text + Properties.Settings.Default.datatype))
                {
                    textBox1.AppendText("\r\n" + " 注意: outmodel=" +  outmodel.Text + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
                }
            }

        }
        //枝刈りの深さが変更された。
        private void maxlvl_TextChanged(object sender, System.EventArgs e)
        {
            // Filters the depth text. A single character must be 1 to 9, or the box is emptied. A
            // two-character value starting with 1 must end in a digit, and one starting with 2
            // loses its second character. Longer text loses its last character. Examples: 0
            // becomes empty, 1x becomes 1, 25 becomes 2, and 15 stays. A two-character value
            // starting with another digit is left unchanged. Each trimming assignment re-enters
            // this handler with the shorter text.
            int length = maxlvl.Text.Length;

            if (length == 1)
            {
                String oneC = maxlvl.Text.Substring(length-1 , 1);
                if (oneC != "1" && oneC != "2" && oneC != "3" && oneC != "4" && oneC != "5" && oneC != "6" && oneC != "7" && oneC != "8" && oneC != "9")
                {
                    maxlvl.Text = "";
                }

            }else if(length == 2)
            {
                String oneC = maxlvl.Text.Substring(length - 1, 1);
                String twoC = maxlvl.Text.Substring(length - 2, 1);

                // Values 10 to 19 pass; any non-digit second character is removed.
                if (twoC == "1")
                {
                    if (oneC != "1" && oneC != "2" && oneC != "3" && oneC != "4" && oneC != "5" && oneC != "6" && oneC != "7" && oneC != "8" && oneC != "9" && oneC != "0")
                    {
                        maxlvl.Text = maxlvl.Text.Substring(0, length - 1);
                        maxlvl.Select(maxlvl.Text.Length, 0);
                    }
                }
                else if(twoC == "2")
                {
                    // Any second character after 2 is removed, so 2 is kept alone.
                    maxlvl.Text = maxlvl.Text.Substring(0, length - 1);
                    maxlvl.Select(maxlvl.Text.Length, 0);
                }
            }else if(length > 2)
            {
                // Three or more characters are cut back one at a time through the re-entered
                // handler.
                maxlvl.Text = maxlvl.Text.Substring(0, length - 1);
                maxlvl.Select(maxlvl.Text.Length, 0);
            }
            // maxlvl and test exclude each other: a depth limit clears test, and test_TextChanged
            // clears maxlvl in turn.
            if (maxlvl.Text != "")
            {
                test.Text = "";
            }

            // Rebuilt after filtering, so the call never carries a rejected depth.
            generate_code();
            hissu_chk();
        }

        //切断ノードの指示を変えた。
        private void cutnode_TextChanged(object sender, System.EventArgs e)
        {
            // Rebuilds the call after the cut list changes. It warns in the log about each output
            // that already exists: the output model and every name listed in outtwig.
            string rootfolder = Properties.Settings.Default.rootfolder;

            /* コントロールパネルに戻す */
            model_btn.Text = "...";
            maxlvl_btn.Text = "...";
            cutnode_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            /* すべてリセット btn visible enable */
            reset_allparm_btn.Visible = true;

            // A cut list clears test, as a depth limit does.
            if (cutnode.Text != "")
            {
                test.Text = "";
            }

            generate_code();
            hissu_chk();

            if (File.Exists(rootfolder + @"\treemodel\" + outmodel.Text + @"\" + outmodel.Text + Properties.Settings.Default.datatype))
            {
                textBox1.AppendText("\r\n" + " 注意: outmodel=" + outmodel.Text + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
            }

            // outtwig is split on spaces with empty entries removed, so repeated spaces produce no
            // empty names.
            string[] ss = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < ss.Length; i++)
            {
                if (File.Exists(rootfolder + @"\treemodel\" +  ss[i] + @"\" + ss[i]  + Properties.Settings.Default.datatype))
                {
                    textBox1.AppendText("\r\n" + " 注意: outtwig=" + ss[i] + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
                }
            }


        }

        //切断ノードを変えた。
        private void outtwig_TextChanged(object sender, System.EventArgs e)
        {

            /* コントロールパネルに戻す */
            model_btn.Text = "...";
            // Reacts to edits of the twig output list. A lone space is cleared. If any name equals
            // the input or output model, ignoring case, the box turns red and an error is logged
            // instead of rebuilding the call.
            maxlvl_btn.Text = "...";
            cutnode_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;

            /* すべてリセット btn visible enable */
            reset_allparm_btn.Visible = true;

            // Only the exact text " " is trimmed; other spaces stay, and later splits drop them.
            if (outtwig.Text == " ") outtwig.Text = outtwig.Text.Trim();


            /* コントロールパネルに戻す */
            model_btn.Text = "...";
            maxlvl_btn.Text = "...";
            cutnode_btn.Text = "...";
            labeldat_btn.Text = "...";
            varlistBox.Visible = false;
            reset_allparm_btn.Visible = true;


            /* ------ ここから本文 ------ */
            string rootfolder = Properties.Settings.Default.rootfolder;
            code.Text = "";
            disp_code.Text = "";

            int check = 0;

            // With model A, outmodel B and outtwig "_TWIG1 b", b is flagged because it matches B
            // ignoring case.
            string[] words = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < words.Length; i++)
            {
                if (words[i].ToUpper() == model.Text.ToUpper() || words[i].ToUpper() == outmodel.Text.ToUpper())
                {
                    check = 1;
                    break;
                }
            }


            // In the error branch neither generate_code nor hissu_chk runs, so code stays empty
            // and submit keeps its previous visibility.
            if (check == 1) {
                outtwig.BackColor = System.Drawing.Color.Red;
                textBox1.AppendText("エラー: 入力モデル、枝刈り後の出力モデルと同じ名前は指定できません!  指定し直してください! " + "\r\n");
            }else {

            /* コードを生成する */
            generate_code();

            /* 実行ボタンvisible disable */
            hissu_chk();

            } 

        }

        // 入力データモデルのbuttonを押した.
        private void model_btn_Click(object sender, System.EventArgs e)
        {

            /* すべての操作を一時的にできないようにする */
            model_btn.Visible = true;
            // Hides the other buttons and passes the current model name to the loadmodel dialog
            // through the selected_item1 setting. After the dialog closes, it reads the chosen
            // name back from the same setting.
            maxlvl_btn.Visible = false;
            cutnode_btn.Visible = false;
            labeldat_btn.Visible = false;
            submit.Visible = false;
            html.Visible =false;
            cancel.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            test_btn.Visible = false;
            sasdisp_btn4.Visible = false;

            string rootfolder = Properties.Settings.Default.rootfolder;

            // selected_item1 is the shared slot for the dialog; it is preloaded with the current
            // value, so model keeps its value if the dialog leaves the slot unchanged.
            Properties.Settings.Default.selected_item1 = model.Text;

            loadmodel Name = new loadmodel(' ');
            //Nameを開く
            Name.ShowDialog();
            Name.Dispose();

            // Assigning a different name runs model_TextChanged, which clears the dependent inputs
            // and searches for a test model.
            model.Text = Properties.Settings.Default.selected_item1;

            /* すべての操作を元に戻す */
            if (model.Text != "")
            {
                model_btn.Visible = true;
                maxlvl_btn.Visible = true;
                cutnode_btn.Visible = true;
                labeldat_btn.Visible = true;
                submit.Visible = false;
                cancel.Visible = false;
            }

            if (File.Exists(rootfolder + @"\html\treecut\obrazo_treetab.html"))
            {
                html.Visible = true;
            }else{
                html.Visible = false;
            }

            // cancel was hidden above and is shown again whatever the dialog returned.
            cancel.Visible = true;

            hissu_chk();
        }

        // 刈り取る枝分かれの最大深さを選ぶbuttonを押した.
        private void maxlvl_btn_Click(object sender, System.EventArgs e)
        {
            // Two-stage picker for the depth limit. While the button shows "...", it runs a helper
            // job that writes the numbers 1 to the model's maximum depth into maxlvl.txt. It lists
            // them in varlistBox and relabels itself "セット". The next click copies the selected
            // number to maxlvl and restores "...".
            otherbtn_invisible(maxlvl_btn);

            // Moves focus to the previous tab stop, wrapping and searching nested controls.
            SelectNextControl(this.ActiveControl, false, true, true, true);

            string rootfolder = Properties.Settings.Default.rootfolder;

            string outfile = rootfolder + @"\maxlvl.txt";

            // Single selection, since maxlvl holds one number.
            varlistBox.SelectionMode = SelectionMode.One;

            if (maxlvl_btn.Text == "...")
            {
                /* sasプログラム書き */
                string code1 = "libname model \"" + rootfolder + @"\treemodel\" + model.Text + "\";" + "\r\n";
                // The data step reads the model dataset, with eee true on its last row, and writes
                // to maxlvl.txt; parent starts as '_N'.
                string code2 = "data _null_;set model." + model.Text + " end=eee;" + "file '" + outfile + "';parent='_N';" + "\r\n";
                // For each row whose cnode1 contains parent, depth is the compressed length of
                // cnode1 minus that of parent minus 1, and maxdepth keeps the largest, starting at
                // 1. With lengths 6 and 2, depth is 3. On the last row the numbers 1 to maxdepth
                // are written, one per line.
                string code3 = "retain maxdepth 1;" +
                                "if index(cnode1,parent)>0 then do;" + "\r\n" + "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n" + "if depth>maxdepth then maxdepth=depth;" +
                                "end;if index(cnode1,parent)>0 then do;" + "\r\n" + "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n" + "if depth>maxdepth then maxdepth=depth;" +
                                "end; " + "\r\n" +
                                "if eee then do i=1 to maxdepth;" + "put i;" + "end;run;";

                string code4 = code1 + code2 + code3;


                string windir = System.Environment.GetEnvironmentVariable("windir");
                // StreamWriter opened on a path overwrites pgm_sas with only this helper program.
                StreamWriter sw = new StreamWriter(pgm_sas.Text);
                sw.WriteLine(code4);
                sw.Close();

                // Runs synchronously. WaitForExit blocks the UI thread until the helper ends, so
                // maxlvl.txt is complete before it is read.
                var p = new Process();
                p.StartInfo.FileName = submit_bat.Text;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.Start();
                p.WaitForExit();



                var Submit_Time = DateTime.Now;
                DateTime Update0 = DateTime.Parse("2011/07/01 00:00:00");

                varlistBox.Visible = true;

                /* display varlist */
                string line;


        ArrayList arrList = new ArrayList();
        ArrayList arrData = new ArrayList();
        // Items are cleared first, so a second visit does not accumulate entries.
        varlistBox.Items.Clear();

        //ファイルを開く
        if (File.Exists(outfile))
        using (FileStream fs = new FileStream(outfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            //ストリームリーダーを作る(Shift-JIS)
            using (StreamReader st = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
            {

            // maxlvl.txt is read as Shift_JIS, one list item per line. If the file is missing, the
            // whole block is skipped and the list stays empty, with no [クリア] entry either.
            line = null;
            while ((line = st.ReadLine()) != null)
            {
            //ファイルから1行ずつ読み込んでコレクションに収める
                arrList.Add(line);
            }
        }


              for (int i = 0; i < arrList.Count; i++)
                {
                    varlistBox.Items.Add(arrList[i]);
                }

              // [クリア] is a sentinel entry; choosing it in the second stage empties maxlvl.
              varlistBox.Items.Add("[クリア]");

              varlistBox.Refresh();
                        }


                /* コントロールパネルに戻す */
                maxlvl_btn.Text = "セット";

                // The scratch list is deleted so a later visit cannot show stale numbers.
                // incpgm.log and incpgm.lst, resolved against the current directory, are removed
                // after each helper job.
                File.Delete(outfile);
                FileInfo lg = new FileInfo("incpgm.log");
                if (lg.Exists == true){
                            lg.Delete();
                    }

                FileInfo lp = new FileInfo("incpgm.lst");
                if (lp.Exists == true){
                            lp.Delete();
                    }

            }else if(maxlvl_btn.Text == "セット") {

                string list1;

                // In single selection mode at most one item is selected; [クリア] empties maxlvl and
                // stops.
                for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
                {

                    list1 = varlistBox.SelectedItems[i].ToString();

                    if (list1 == "[クリア]")
                    {
                        maxlvl.Text = "";
                        break;
                    }
                        // Setting maxlvl runs maxlvl_TextChanged, which filters the number, clears
                        // test and rebuilds the call.
                        maxlvl.Text = list1;
                }

                /* コントロールパネルに戻す */
                maxlvl_btn.Text = "...";
                // Back to the first stage; the next click runs the helper job again.
                varlistBox.Visible = false;


                if (File.Exists(rootfolder + @"\html\treecut\obrazo_treetab.html"))
                {
                    html.Visible = true;
                } else {
                    html.Visible = false;
                }

                hissu_chk();
            }
        }

        // 刈り取るノードを選ぶbuttonを押した.
        private void cutnode_btn_Click(object sender, System.EventArgs e)
        {
            // Two-stage picker for cut nodes. The first click runs a helper job listing the
            // distinct PNODE values of the model without their first character. It hides nodes
            // already in cutnode and relabels the button "追加". The second click appends each
            // selected node to cutnode and a matching _TWIG name to outtwig, or handles the [クリア]
            // and [逆転ノード] entries.
            otherbtn_invisible(cutnode_btn);

            SelectNextControl(this.ActiveControl, false, true, true, true);

        string rootfolder = Properties.Settings.Default.rootfolder;

        // Reuses the maxlvl.txt file name as its scratch output.
        string outfile = rootfolder + "\\maxlvl.txt";

        // MultiExtended lets several nodes be added in one pass.
        varlistBox.SelectionMode = SelectionMode.MultiExtended;

            if (cutnode_btn.Text == "...")
            {
                /* sasプログラム書き */
                string code10 = "libname model \"" + rootfolder + @"\treemodel\" + model.Text + "\";" + "\r\n";

                // proc freq with noprint and out= writes one row per distinct PNODE value into
                // _contents.
                string code11 = "proc freq data=model." + model.Text + "(keep=PNODE);" + "tables PNODE/noprint out=_contents(keep=PNODE);" +
                                    "run;" + "\r\n" ;
                // substr(PNODE,2) drops the first character, and these shortened values are what
                // cutnode and the _TWIG names use.
                string code12 = "data _null_;set _contents;PNODE2=substr(PNODE,2);file '" + outfile + "';put PNODE2;run;";
                string code13 = code10 + code11 + code12;

                string windir = System.Environment.GetEnvironmentVariable("windir");
                StreamWriter sw = new StreamWriter(pgm_sas.Text);
                sw.WriteLine(code13);
                sw.Close();

                // Blocks until the helper ends, so the list file is complete before it is read.
                var p = new Process();
                p.StartInfo.FileName = submit_bat.Text;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.Start();
                p.WaitForExit();
                p.Close();


                var Submit_Time = DateTime.Now;
                DateTime Update0 = DateTime.Parse("2011/07/01 00:00:00");

                varlistBox.Visible = true;

                /* display varlist */
                string line;


        ArrayList arrList = new ArrayList();
        ArrayList arrData = new ArrayList();
        varlistBox.Items.Clear();

        //ファイルを開く
        if (File.Exists(outfile))
        using (FileStream fs = new FileStream(outfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            //ストリームリーダーを作る(Shift-JIS)
            using (StreamReader st = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS")))
            {

            line = null;
            while ((line = st.ReadLine()) != null)
            {
            //ファイルから1行ずつ読み込んでコレクションに収める
                arrList.Add(line);
            }
        }

              for (int i = 0; i < arrList.Count; i++)
                {

                    /* 刈りノードを表示させない */
                    if (cutnode.Text != "")
                    {
                        int check = 0;
                        // cutnode is split on single spaces without removing empties, and a node
                        // is hidden only when it exactly matches one of the words.
                        string[] word = cutnode.Text.Split(new char[] { ' ' });

                        for (int j = 0; j < Enumerable.Count(word); j++)
                        {
                            if (word[j] == arrList[i].ToString())
                            {
                                check = 1;
                            }
                        }

                        if (check == 0)
                        {
                            varlistBox.Items.Add(arrList[i]);
                        }
                    }
                    else
                    {
                        varlistBox.Items.Add(arrList[i]);
                    }
                }
                        
                // The [クリア] entry lets the second stage empty the whole cut list.
                varlistBox.Items.Add("[クリア]");

                varlistBox.Refresh();
                    }


                /* コントロールパネルに戻す */
                cutnode_btn.Text = "追加";
                // Removes the scratch list and the _contents dataset file the helper left under
                // data, plus the incpgm log and listing.
                File.Delete(outfile);

                if (File.Exists(rootfolder + @"\data\_contents" + Properties.Settings.Default.datatype))
                {
                    File.Delete(rootfolder + @"\data\_CONTENTS" + Properties.Settings.Default.datatype);
                }

                FileInfo lg = new FileInfo("incpgm.log");
                if (lg.Exists == true)
                {
                        lg.Delete();
                }

                FileInfo lp = new FileInfo("incpgm.lst");
                if (lp.Exists == true)
                {
                        lp.Delete();
                }

            }else if(cutnode_btn.Text == "追加") {

                string list1;

            // Items are handled in selection order. [クリア] and [逆転ノード] end the loop, so items after
            // them are ignored.
            for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
            {
                list1 = varlistBox.SelectedItems[i].ToString();

                /* クリア */
                if (list1 == "[クリア]")
                {
                    cutnode.Text = "";
                    break;
                }

                /* 逆転ノード */
                if (list1 == "[逆転ノード]")
                {

                    // [逆転ノード] needs the model's ytype.txt; without it the loop ends and nothing
                    // changes.
                    string ytype = rootfolder + @"\treemodel\" + model.Text + "\\ytype.txt";

                    if (!File.Exists(ytype))
                    {
                        break;
                    }

                    StreamReader sr1 = new StreamReader(ytype, Encoding.GetEncoding("shift_jis"));
                    string ytypeStr = sr1.ReadToEnd();
                    sr1.Close();

                    string code = "";

                    // With ytype "N", it compares the sign of CNODE1_MEAN minus CNODE2_MEAN in the
                    // model with the same difference in the test model, after renaming the test
                    // columns. Any other ytype compares TARG_N over TOT_N for each child node
                    // instead. Rows whose signs differ go to PROBLEM_PNODE. Model means 5 and 3
                    // (sign +1) against test means 2 and 4 (sign -1) flag that row.
                    if (ytypeStr.Replace("\r\n", "") == "N" )
                    {
                        code = "libname model '" + rootfolder + @"\treemodel\" + model.Text + "';" + "\r\n" +

                        "libname test " + "'" + rootfolder + @"\treemodel\" + test.Text + "';" + "\r\n" +

                        "data PROBLEM_PNODE;" + "\r\n" +

                        "merge" + " " + "model." + model.Text + " " + "test." + test.Text +

                        "(rename=(" + "\r\n" +

                        "CNODE1_MEAN =TEST_CNODE1_MEAN" + " " +

                        "CNODE2_MEAN =TEST_CNODE2_MEAN" +

                        "));" + "\r\n" +

                        "if SIGN(CNODE1_MEAN-CNODE2_MEAN) ^= SIGN(TEST_CNODE1_MEAN-TEST_CNODE2_MEAN) then output;" + "\r\n" +
                        "run;"+ "\r\n";

                    } else {
                        // The merge statement has no BY, so model and test rows are paired by
                        // position, and the sign test compares the nth row of each.
                        code =  "libname model '" + rootfolder + @"\treemodel\" + model.Text + "';" + "\r\n" +

                        "libname test " + "'" + rootfolder + @"\treemodel\" + test.Text + "';" + "\r\n" +

                        "data PROBLEM_PNODE;" + "\r\n" +

                        "merge" + " " + "model." + model.Text + " " + "test." + test.Text +

                        "(rename=(" + "\r\n" +

                        "CNODE1_TOT_N =TEST_CNODE1_TOT_N" + " " +

                        "CNODE1_TARG_N=TEST_CNODE1_TARG_N" + "\r\n" +

                        "CNODE2_TOT_N =TEST_CNODE2_TOT_N" + " " +
                        
                        "CNODE2_TARG_N=TEST_CNODE2_TARG_N" +

                        "));" + "\r\n" +

                        "MODEL_CNODE1_CONF=CNODE1_TARG_N/CNODE1_TOT_N;" + "\r\n" +
                        "MODEL_CNODE2_CONF=CNODE2_TARG_N/CNODE2_TOT_N;" + "\r\n" +
                        "TEST_CNODE1_CONF=TEST_CNODE1_TARG_N/TEST_CNODE1_TOT_N;" + "\r\n" +
                        "TEST_CNODE2_CONF=TEST_CNODE2_TARG_N/TEST_CNODE2_TOT_N;" + "\r\n" +

                        "if SIGN(MODEL_CNODE1_CONF-MODEL_CNODE2_CONF) ^= SIGN(TEST_CNODE1_CONF-TEST_CNODE2_CONF) then output;" + "\r\n" +
                        "run;"+ "\r\n";

                    }

                        // The macro counts PROBLEM_PNODE rows through attrn NOBS. With none, it
                        // writes a single blank line to PROBLEM_PNODE.txt and jumps to %owari;
                        // otherwise it writes one PNODE per line.
                        code = code + "%macro treecut1;" + "\r\n" +
                        "%let dsid=%sysfunc(open(PROBLEM_PNODE));" + "\r\n" + 
                        "%if &dsid>0 %then %let prob_n=%sysfunc(attrn(&dsid,NOBS));%else %let prob_n=0;" + "\r\n" +
                        "%let rc=%sysfunc(close(&dsid));" + "\r\n" +
                        "%if &prob_n=0 %then %do;" + "\r\n" +
                        "data _null_;" + "\r\n" +
                        "file " + "'" + rootfolder + @"\PROBLEM_PNODE.txt" +  "';" + "\r\n" +
                        "put ' ';run;" + "\r\n" +
                        "%goto owari;" + "\r\n" +
                        "%end;" + "\r\n" +
                        "data _null_;" + "\r\n" +
                        "file " + "'" + rootfolder + @"\PROBLEM_PNODE.txt" +  "';" + "\r\n" +
                        "set" + " " + "PROBLEM_PNODE(keep=PNODE);" + "\r\n" +
                        "put" + " " + "PNODE;" +"\r\n" +
                        "run;" + "\r\n" + 

                        "%owari:" + "%mend treecut1;" + "\r\n" +
                        "%treecut1;" + "\r\n";
   
          
                        string windir = System.Environment.GetEnvironmentVariable("windir");
                        StreamWriter sw = new StreamWriter(pgm_sas.Text);
                        sw.WriteLine(code);
                        sw.Close();

                        // The program is first written with StreamWriter's default UTF-8, then
                        // read back and rewritten as Shift_JIS, so the batch job receives a
                        // Shift_JIS file.
                        StreamReader sr = new StreamReader(pgm_sas.Text, Encoding.GetEncoding("utf-8"));
                        string strings = sr.ReadToEnd();
                        sr.Close();

                        StreamWriter sw01 = new StreamWriter(pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
                        sw01.Write(strings);
                        sw01.Close();

                        var p = new Process();
                        p.StartInfo.FileName = submit_bat.Text;
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.UseShellExecute = false;


                        p.Start();
                        p.WaitForExit();
                        // Read right after WaitForExit; StreamReader throws if the job did not
                        // create PROBLEM_PNODE.txt.
                        StreamReader sr2 = new StreamReader(rootfolder + @"\PROBLEM_PNODE.txt" , Encoding.GetEncoding("utf-8"));
                        string strings2 = sr2.ReadToEnd();
                        sr2.Close();

                        // Lines _12 and _34 become "12  34 " after underscores and line breaks are
                        // replaced and the start is trimmed. generate_code later turns the double
                        // space into a line break. A blank file yields an empty cutnode.
                        cutnode.Text = strings2.Replace("_", " ").Replace("\r\n", " ").TrimStart();

                        // outtwig is emptied, and unlike manual additions no _TWIG names are
                        // generated for these nodes.
                        outtwig.Text = "";
 
                        if (cutnode.Text == "")
                        {
                                    textBox1.AppendText("\r\n" + string.Format(" 注意: 検証モデルとの逆転ノードは存在しませんでした! " + "\r\n"));
                        }

                        // The result file is deleted so a later request cannot reuse it.
                        FileInfo tempfile = new FileInfo(rootfolder + @"\PROBLEM_PNODE.txt"); 
                        if (tempfile.Exists == true)
                        {
                            tempfile.Delete();
                        }

                    break;

                }

                // Nodes are joined with single spaces: selecting 12 and then 3 gives cutnode "12
                // 3" and outtwig "_TWIG12 _TWIG3". Each assignment runs cutnode_TextChanged or
                // outtwig_TextChanged.
                if (cutnode.Text == "")
                {
                    cutnode.Text = list1;
                    }else {
                    cutnode.Text = cutnode.Text + " " + list1;
                }

                if (outtwig.Text == "")
                {
                    outtwig.Text = "_TWIG" + list1;
                    }else {
                    outtwig.Text = outtwig.Text + " " + "_TWIG" + list1;
                }
            }

            /* コントロールパネルに戻す */
            cutnode_btn.Text = "...";
            // Back to the first stage; the list stays hidden until the next click.
            varlistBox.Visible = false;

                if (File.Exists(rootfolder + @"\html\treecut\obrazo_treetab.html"))
                {
                    html.Visible = true;
                }else {
                    html.Visible = false;
                }

                hissu_chk();

            }
        }

        /// <summary>
        /// Static access to the form while the abort dialog is open; submit_Click sets it before
        /// showing treecut_chudan.
        /// </summary>
        public static obrazo_treecut crossInstance
        {
            set { _crossInstance = value; }
            get { return _crossInstance; }
        }

        // 外部からTextBoxの値にアクセスできるプロパティを用意します。
        public string textBoxText
        {
            // Exposes the hidden result label, the slot that submit_Click and Process_Exited read
            // as the abort answer: "Y" to kill, "N" otherwise.
            set { result.Text = value; }
            get { return result.Text; }
        }

        //********************************* 実行 ***********************************************
        private void submit_Click(object sender, System.EventArgs e)
        {
            // Either starts a run or, when the button reads "中断", handles an abort request.
            // Starting saves the inputs, prepares output folders, writes pgm_sas and launches
            // submit_bat asynchronously. Aborting asks for confirmation and kills matching
            // processes. It then finishes the post-processing if the output dataset is newer than
            // the start time, or deletes the folders this run created.
            string rootfolder = Properties.Settings.Default.rootfolder;


            /* 実行 */
            if ( submit.Text == "実行")
            {

                // chuudan "N" marks that no abort dialog is open, so Process_Exited does not
                // dispose one.
                chuudan.Text = "N";

                html.Visible = false;
                cancel.Visible = false;

                // Hides every action button but submit; submit is hidden again at the end of this
                // branch until the timer relabels it.
                otherbtn_invisible(submit);

                // Files in html\treecut are deleted, so the previous-result view is gone from here
                // on. Directory.GetFiles throws if that folder does not exist.
                string[] fileEntries = Directory.GetFiles(rootfolder + @"\html\treecut", "*.*");
                foreach (string fileName in fileEntries)
                {
                    File.Delete(fileName);
                }

                // result "N" means no abort was confirmed; Process_Exited post-processes only
                // while it stays "N".
                result.Text = "N";

                // Inputs are saved so the constructor can restore them next time; test is not
                // among them.
                Properties.Settings.Default.obrazo_treecut_model = model.Text;
                Properties.Settings.Default.obrazo_treecut_outmodel = outmodel.Text;
                Properties.Settings.Default.obrazo_treecut_maxlvl = maxlvl.Text;
                Properties.Settings.Default.obrazo_treecut_cutnode = cutnode.Text;
                Properties.Settings.Default.obrazo_treecut_outtwig = outtwig.Text;
                Properties.Settings.Default.obrazo_treecut_labeldat = labeldat.Text;
                Properties.Settings.Default.obrazo_treecut_lablibdir = lablibdir.Text;
                Properties.Settings.Default.obrazo_treecut_labfext = labfext.Text;
                Properties.Settings.Default.Save();

                // Rebuilt once more so code matches exactly the inputs just saved.
                generate_code();

                String dname = Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text;

                // Existence is recorded before CreateDirectory, so the abort cleanup can tell
                // created folders from existing ones.
                outmodel_existed = Directory.Exists(dname);
                outtwig_existed.Clear();

                // CreateDirectory does nothing when the folder already exists.
                System.IO.Directory.CreateDirectory(string.Format(@"{0}\", dname));

                if (outtwig.Text != "")
                {

                    string[] couttwig = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    for (int ic2 = 0; ic2 < couttwig.Length; ic2++)
                    {

                        String di2name = Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwig[ic2];

                        // The same bookkeeping is done for each twig folder named in outtwig.
                        if (Directory.Exists(di2name)) outtwig_existed.Add(couttwig[ic2]);
                        System.IO.Directory.CreateDirectory(string.Format(@"{0}\", di2name));

                    }
                }



                /* ここより実行 部分*/
                string windir = System.Environment.GetEnvironmentVariable("windir");

                StreamWriter sw = new StreamWriter(pgm_sas.Text);

                // When the configured exefile ends with the executable name tested here, the code
                // goes in as is. Otherwise a prefix routes the log to the terminal, so it reaches
                // standard output and the log box.
                if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
                {
                    sw.WriteLine(code.Text);
                }
                else
                {
                    sw.WriteLine("filename foo terminal;proc printto log=foo new;run;" + "\r\n" + code.Text);
                }

                sw.Close();


                // As with the helper jobs, the file is rewritten as Shift_JIS before launch.
                StreamReader sr = new StreamReader(pgm_sas.Text, Encoding.GetEncoding("utf-8"));
                string strings = sr.ReadToEnd();
                sr.Close();

                StreamWriter sw01 = new StreamWriter(pgm_sas.Text, false, Encoding.GetEncoding("shift_jis"));
                sw01.Write(strings);
                sw01.Close();

                textBox1.Text="";

                // myEvent must be set before output arrives, because process_DataReceived invokes
                // it for each line.
                myEvent = new MyEventHandler(event_DataReceived);

                // Standard output is redirected so its lines can be streamed into textBox1 while
                // the job runs.
                Process p = new Process()
                {
                    StartInfo =
                      {
                        FileName = submit_bat.Text,
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        RedirectStandardOutput = true
                        }
                    };

                // Lines are read asynchronously after BeginOutputReadLine and arrive on a worker
                // thread.
                p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
                p.Start();
                p.BeginOutputReadLine();
                p.EnableRaisingEvents = true;
                // SynchronizingObject makes Exited run on the form's thread, so Process_Exited can
                // touch controls directly.
                p.SynchronizingObject = this;
                p.Exited += new EventHandler(Process_Exited);

                status.Visible = true;
                status.Text = "実行中です";
                // StartTime is the reference for the success test. The output counts as produced
                // by this run only if its last write time is later.
                DateTime Submit_Time = p.StartTime;

                Submit_time.Text = Submit_Time.ToString();
                DateTime Update_0 = DateTime.Parse("2011/07/01 00:00:00");
                // Update0 stores the fixed fallback timestamp that Process_Exited uses when the
                // dataset is absent.
                Update0.Text = Update_0.ToString();

                string[] rsts = new string[2];
                rsts[0] = rootfolder + @"\data\" + outmodel.Text + Properties.Settings.Default.datatype;
                rsts[1] = "/";
                string rsts2 = string.Join("", rsts);

                // chk "0" arms timer1_Tick to relabel submit once.
                chk.Text = "0";

                    //1000ミリ秒毎に開く
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                    // A new timer per run fires every 1000 ms. After the first tick sets chk to
                    // "1", later ticks do nothing.
                    timer.Tick += new System.EventHandler(timer1_Tick);
                    timer.Interval = 1000;
                    timer.Enabled = true;

                //コントロールパネルに戻す
                submit.Visible = false;

            }else if (submit.Text == "中断")
            {

                // crossInstance lets the abort dialog reach this form while it is modal.
                crossInstance = this;

                // chuudan "Y" tells Process_Exited that the dialog is open and must be disposed if
                // the job ends meanwhile.
                chuudan.Text = "Y";

                // treecut_chudan.Instance is shown modally, and result.Text is read after it
                // closes.
                treecut_chudan.Instance.ShowDialog();

                if (result.Text == "Y") {

            // Every running process named by the exename setting that sas_tools.Started_by_submit
            // matches against Submit_time is killed.
            Process[] aprocess = Process.GetProcessesByName(Properties.Settings.Default.exename);
            foreach (Process process in aprocess)
            {
                if (sas_tools.Started_by_submit(process, Submit_time.Text))
                {
                    process.Kill();
                    process.Close();
                }
            }

                    // 実行することなく終わったら

                    submit.Visible = false;

                    // Even after a kill, the output dataset may already be finished. If it exists
                    // and its write time is later than the start, the run is treated as complete.
                    string data = rootfolder + @"\treemodel\" + outmodel.Text + @"\" + outmodel.Text + Properties.Settings.Default.datatype;

                    if (File.Exists(data))
                    {
                        DateTime Update = File.GetLastWriteTime(data);
                        DateTime Submit_Time = DateTime.Parse(Submit_time.Text);

                         // Completed branch. It repeats the post-processing Process_Exited does
                         // for a normal finish; Process_Exited skips that work because result is
                         // now "Y".
                         if (Update > Submit_Time)
                        {
                            textBox1.AppendText("\r\n お知らせ: 実行が終了しました! " + "\r\n");
                            MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            status.Visible = true;
                            status.Text = "実行が終了しました";

                            // data.txt, y.txt, ytype.txt and target.txt are copied from the input
                            // model folder to the output folder, replacing earlier copies. Each
                            // one is skipped when absent in the source.
                            string FromPATH = Properties.Settings.Default.rootfolder + @"\treemodel\" + model.Text;
                            string ToPATH = Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text;

                            var datafile = FromPATH + @"\data.txt";

                            if (File.Exists(datafile))
                            {
                                    FileInfo asasas = new FileInfo(ToPATH +  @"\data.txt");
                                if (File.Exists(ToPATH + @"\data.txt") == true)
                                {
                                    asasas.Delete();
                                }

                                File.Copy(datafile, ToPATH +  @"\data.txt");
                            }

                            datafile = FromPATH + @"\y.txt";

                            if (File.Exists(datafile))
                            {
                                FileInfo asasas = new FileInfo(ToPATH + @"\y.txt");
                                if (File.Exists(ToPATH + @"\y.txt") == true)
                                {
                                    asasas.Delete();
                                }

                                File.Copy(datafile, ToPATH + @"\y.txt");
                            }


                            datafile = FromPATH + @"\ytype.txt";

                            if (File.Exists(datafile))
                            {
                                FileInfo asasas = new FileInfo(ToPATH + @"\ytype.txt");
                                if (File.Exists(ToPATH + @"\ytype.txt") == true)
                                {
                                    asasas.Delete();
                                }

                                File.Copy(datafile, ToPATH + @"\ytype.txt");
                            }

                            datafile = FromPATH + @"\target.txt";

                            if (File.Exists(datafile))
                            {
                                FileInfo asasas = new FileInfo(ToPATH + @"\target.txt");
                                if (File.Exists(ToPATH + @"\target.txt") == true)
                                {
                                    asasas.Delete();
                                }

                                File.Copy(datafile, ToPATH + @"\target.txt");
                            }


                            // generate_code always emits the %dmt_treecut line, so '%' is found.
                            // The memo is [TREECUT] followed by the call from %dmt_treecut onward
                            // with all line breaks removed, such as
                            // %dmt_treecut(model=model.A,outmodel=outmodel.B,language=...).
                            int m2 = disp_code.Text.IndexOf('%');
                            int l2 = disp_code.Text.Length - m2;

                            string memof = "[TREECUT] "+ disp_code.Text.Substring(m2, l2);
                            memof = memof.ToString().Replace("\r\n", "");
                            StreamWriter memof2 = new StreamWriter(ToPATH + @"\memo.txt");
                            memof2.WriteLine(memof);
                            memof2.Close();

                            // Stores the dataset's write time as yyyy/MM/dd HH:mm, the form
                            // model_TextChanged sorts on; memo.txt is what it searches.
                            StreamWriter datetimef2 = new StreamWriter(ToPATH + @"\datetime.txt");
                            datetimef2.WriteLine(Update.ToString("yyyy/MM/dd HH:mm"));
                            datetimef2.Close();

                                    /* 変数リスト */
                                    var code = "libname model \"" + ToPATH + "\";" + "\r\n" + "options nofmterr;" + "\r\n" +
                                                "proc freq data=model." + outmodel.Text + ";" + "tables item/noprint out=varlist;" + "run;" + "\r\n" +
                                                "data oldmodel_varlist;" + "\r\n" + "infile '" + FromPATH + @"\varlist.txt" + "' lrecl=32000 missover;" + "\r\n" + 
                                                "input item:$32. type:$1. label:$256.;item=upcase(item);run;" + "\r\n" + "proc sort data=oldmodel_varlist;by item;run;" +
                                                "data varlist2;merge oldmodel_varlist varlist(in=in1);by item;if in1;run;" + "\r\n" +
                                                "data _null_;" + "set varlist2;" + "\r\n" +
                                                "file '" + ToPATH + @"\varlist.txt" +  "';" + "put item type label;run;"  + "\r\n" +

                                                /*depth.txt作成*/
                                                "data _null_;" + "set model." + outmodel.Text + " end=eee;" + "file '" + ToPATH + @"\depth.txt" + "';" + "parent='N';" + "\r\n" +
                                                "retain maxdepth 1;" +
                                                "if index(cnode1,parent)>0 then do;" + "\r\n" + "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n" + "if depth>maxdepth then maxdepth=depth;" +
                                                "end;if index(cnode1,parent)>0 then do;" + "\r\n" + "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n" + "if depth>maxdepth then maxdepth=depth;" +
                                                "end;" + "\r\n" +
                                                "if eee then put maxdepth;run;" + "\r\n";

                            // The job lists the distinct item values of the new model. It keeps
                            // only those rows of the input model's varlist.txt whose uppercased
                            // item appears there and writes them as the new varlist.txt. It also
                            // writes the new model's maximum depth, computed as in the maxlvl
                            // helper but with parent 'N', to depth.txt.
                            string windir = System.Environment.GetEnvironmentVariable("windir");
                            StreamWriter sw = new StreamWriter(pgm_sas.Text);
                            sw.WriteLine(code);
                            sw.Close();

                            var p = new Process();
                            p.StartInfo.FileName = submit_bat.Text;
                            p.StartInfo.CreateNoWindow = true;
                            p.StartInfo.UseShellExecute = false;
                            p.Start();
                            p.WaitForExit();

                            //************* incpgm削除 *******************
                            FileInfo fg = new FileInfo("incpgm.log");
                            if (fg.Exists == true)
                            {
                                fg.Delete();
                            }

                            FileInfo fp = new FileInfo("incpgm.lst");
                            if (fp.Exists == true)
                            {
                                fp.Delete();
                            }
                            //**************************************************

                            if (File.Exists(data))
                            {
                                // Success is judged only by whether the output dataset file exists
                                // after the helper job.
                                MessageBox.Show(string.Format("モデルデータセット {0} を " + @"ツリーモデルディレクトリ {1} に保存しました", outmodel.Text, ToPATH), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(string.Format("モデルデータセット {0} を " + @"ツリーモデルディレクトリ {1} に作成できませんでした", outmodel.Text, ToPATH), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                // On failure, the output folder and every twig folder are deleted
                                // recursively, including folders that existed before; a failed
                                // delete only shows a message.
                                try {
	                                    if (Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text)) {
                                                Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text, true);
	                                    }
                                    } catch {
                                        MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                string[] couttwigv1 = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                    for (int ic = 0; ic < couttwigv1.Length; ic++)
                                    {

                                    try {
                        	                if (Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic])) {
                                            Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic], true);
                        	                }
                                        } catch {
                                            MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                         }
                                    }
                            }


                            // Light blue marks an existing output, and the overwrite note warns
                            // about the next run.
                            if (File.Exists(data)) {
                                outmodel.BackColor = System.Drawing.Color.LightBlue;
                                textBox1.AppendText("\r\n" + " 注意: 保存データ名 " + outmodel.Text + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
                                sasdisp_btn2.Visible = true;

                            this.Refresh();
                                }

                            submit.Visible = true;
                            cancel.Visible = true;

                            // Each twig folder gets the same side files, memo and datetime, plus
                            // its own varlist and depth job against its own dataset.
                            string[] couttwig = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                            for (int ic = 0; ic < couttwig.Length; ic++) {

                                // FromPATH stays the input model folder while ToPATH moves to each
                                // twig folder in turn.
                                FromPATH = Properties.Settings.Default.rootfolder + @"\treemodel\" + model.Text;
                                ToPATH = Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwig[ic];

                                datafile = FromPATH + @"\data.txt";
                                if (File.Exists(datafile))
                                {
                                    FileInfo asasas = new FileInfo(ToPATH + @"\data.txt");
                                    if (File.Exists(ToPATH + @"\data.txt") == true)
                                    {
                                        asasas.Delete();
                                    }

                                    File.Copy(datafile, ToPATH + @"\data.txt");
                                }

                                datafile = FromPATH + @"\y.txt";

                                if (File.Exists(datafile))
                                {
                                    FileInfo asasas = new FileInfo(ToPATH + @"\y.txt");
                                    if (File.Exists(ToPATH + @"\y.txt") == true)
                                    {
                                        asasas.Delete();
                                    }

                                    File.Copy(datafile, ToPATH + @"\y.txt");
                                }


                                datafile = FromPATH + @"\ytype.txt";

                                if (File.Exists(datafile))
                                {
                                    FileInfo asasas = new FileInfo(ToPATH + @"\ytype.txt");
                                    if (File.Exists(ToPATH + @"\ytype.txt") == true)
                                    {
                                        asasas.Delete();
                                    }

                                    File.Copy(datafile, ToPATH + @"\ytype.txt");
                                }

                                datafile = FromPATH + @"\target.txt";

                                if (File.Exists(datafile))
                                {
                                    FileInfo asasas = new FileInfo(ToPATH + @"\target.txt");
                                    if (File.Exists(ToPATH + @"\target.txt") == true)
                                    {
                                        asasas.Delete();
                                    }

                                    File.Copy(datafile, ToPATH + @"\target.txt");
                                }



                            int m = disp_code.Text.IndexOf('%');
                            int l = disp_code.Text.Length - m;

                            memof = "[TREECUT] "+ disp_code.Text.Substring(m, l);
                            memof = memof.ToString().Replace("\r\n", "");
                            memof2 = new StreamWriter(ToPATH + @"\memo.txt");
                            memof2.WriteLine(memof);
                            memof2.Close();

                            datetimef2 = new StreamWriter(ToPATH + @"\datetime.txt");
                            datetimef2.WriteLine(Update.ToString("yyyy/MM/dd HH:mm"));
                            datetimef2.Close();


                                /* 変数リスト */
                                code = "libname model \"" + ToPATH + "\";" + "\r\n" + "options nofmterr;" + "\r\n" +
                                            "proc freq data=model." + couttwig[ic] + ";" + "tables item/noprint out=varlist;" + "run;" + "\r\n" +
                                            "data oldmodel_varlist;" + "\r\n" + "infile '" + FromPATH + @"\varlist.txt" + "' lrecl=32000 missover;" + "\r\n" + 
                                            "input item:$32. type:$1. label:$256.;item=upcase(item);run;" + "\r\n" + "proc sort data=oldmodel_varlist;by item;run;" +
                                            "data varlist2;merge oldmodel_varlist varlist(in=in1);by item;if in1;run;" + "\r\n" +
                                            "data _null_;" + "set varlist2;" + "\r\n" +
                                            "file '" + ToPATH + @"\varlist.txt" +  "';" + "put item type label;run;"  + "\r\n" +

                                            /*depth.txt作成*/
                                            "data _null_;" + "set model." + couttwig[ic] + " end=eee;" + "file '" + ToPATH + @"\depth.txt" + "';" + "parent='N';" + "\r\n" +
                                            "retain maxdepth 1;" +
                                            "if index(cnode1,parent)>0 then do;" + "\r\n" + "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n" + "if depth>maxdepth then maxdepth=depth;" +
                                            "end;if index(cnode1,parent)>0 then do;" + "\r\n" + "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n" + "if depth>maxdepth then maxdepth=depth;" +
                                            "end;" + "\r\n" +
                                            "if eee then put maxdepth;run;" + "\r\n";

                                windir = System.Environment.GetEnvironmentVariable("windir");
                                sw = new StreamWriter(pgm_sas.Text);
                                sw.WriteLine(code);
                                sw.Close();

                                p = new Process();
                                p.StartInfo.FileName = submit_bat.Text;
                                p.StartInfo.CreateNoWindow = true;
                                p.StartInfo.UseShellExecute = false;
                                p.Start();
                                p.WaitForExit();

                                //************* incpgm削除 *******************
                                fg = new FileInfo("incpgm.log");
                                if (fg.Exists == true)
                                {
                                    fg.Delete();
                                }

                                fp = new FileInfo("incpgm.lst");
                                if (fp.Exists == true)
                                {
                                    fp.Delete();
                                }
                                //**************************************************



                            if (File.Exists(data))
                            {
                                // Success here is tested on the path in data, which is the output
                                // model's dataset.
                                MessageBox.Show(string.Format("刈った枝データセット {0} を " + @"ツリーモデルディレクトリ {1} に保存しました", couttwig[ic], ToPATH), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(string.Format("刈った枝データセット {0} を " + @"ツリーモデルディレクトリ {1} に作成できませんでした", couttwig[ic], ToPATH), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                try {
	                                    if (Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwig[ic])) {
                        	                Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwig[ic], true);
	                                    }
                                    } catch {
                                        MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwig[ic]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                            }


                                if (File.Exists(data)) {

                                outmodel.BackColor = System.Drawing.Color.LightBlue;
                                textBox1.AppendText("\r\n" + " 注意: 保存データ名 " + couttwig[ic] + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
                                sasdisp_btn2.Visible = true;

                            this.Refresh();
                                    }

                                submit.Visible = true;
                                cancel.Visible = true;

                            }


                            // Optional HTML view. With no test model, %dmt_treetab renders the new
                            // model. With one, %dmt_treecut first prunes the test model into
                            // work.TEST_CUT_MODEL with the same maxlvl and cutnode, and
                            // %dmt_treetab gets that result as test=.
                            if (MessageBox.Show("枝刈り後のツリーを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {

                                // Libraries point at the output model folder and the macro store,
                                // and gif output on white is set before rendering.
                                var code01 = "libname model \"" + rootfolder + @"\treemodel\" + outmodel.Text + "\";" + "\r\n" + "options nofmterr;" + "\r\n";
                                var code02 = "libname mstore1 " +  "\"" + System.IO.Path.GetDirectoryName(lblSASMACR.Text) + "\"" + ";" + "\r\n" + "options mstored sasmstore=mstore1;" + "\r\n";
                                var code03 = "goptions device=gif cback=white;" + "\r\n";

                                var code04 = "";

                                if (test.Text == "")
                                {
                                    if (labeldat.Text == "")
                                    {
                                        code04 = "%dmt_treetab(model=model." + outmodel.Text + ",outpath=" + rootfolder + @"\html";
                                        }else {
                                        code04 = "libname data " + "\"" + rootfolder + @"\data\" + labeldat.Text + "\";" + "\r\n" +
                                                 "libname library (data);" + "\r\n" + 
                                                 "%dmt_treetab(model=model." + outmodel.Text + ",labeldat=data." + labeldat.Text + ",outpath=" + rootfolder + @"\html";
                                    }

                        }else {
                                    code04 = "libname test " + "'" + rootfolder + @"\treemodel\" + test.Text + "';" + "\r\n" +
                                        "%dmt_treecut(model=test." + test.Text + ",outmodel=work." + "TEST_CUT_MODEL" + "\r\n"; 

                                // maxlvl and cutnode are applied to the test model here, so both
                                // trees are cut the same way.
                                if (maxlvl.Text != "")
                                {
                                    code04 = code04 + ",maxlvl=" + maxlvl.Text + "\r\n";  
                                }

                                if (cutnode.Text != "")
                                {
                                    code04 = code04 + ",cutnode=" + cutnode.Text;  
                                }

                                        // These lines close the %dmt_treecut call; the same pctf,
                                        // meanf and label settings are appended again after
                                        // %dmt_treetab below.
                                        code04 = code04 + ",pctf=" + Properties.Settings.Default.settei_pctf + ",meanf=" + Properties.Settings.Default.settei_meanf + "\r\n";
                                        code04 = code04 + ",d_label=" + Properties.Settings.Default.settei_d_label + ",c_label="+ Properties.Settings.Default.settei_c_label + ",dif_label=" + Properties.Settings.Default.settei_dif_label + "\r\n";
                                        code04 = code04 + ")" + "\r\n"; 

                                        if (labeldat.Text == "")
                                    {
                                        code04 = code04 + "%dmt_treetab(model=model." + outmodel.Text + ",test=work." + "TEST_CUT_MODEL" + ",outpath=" + rootfolder + @"\html";
                                    }else {
                                        code04 = code04 + "libname data " + "\"" + rootfolder + @"\data\" + labeldat.Text + "\";" + "\r\n" +
                                                 "libname library (data);" + "\r\n" + 
                                                 "%dmt_treetab(model=model." + outmodel.Text + ",labeldat=data." + labeldat.Text + ",test=work." + "TEST_CUT_MODEL" + ",outpath=" + rootfolder + @"\html";
                                    }
                        }

                                code04 = code04 + ",pctf=" + Properties.Settings.Default.settei_pctf+ ",meanf=" + Properties.Settings.Default.settei_meanf + "\r\n";
                                        code04 = code04 + ",d_label=" + Properties.Settings.Default.settei_d_label + ",c_label="+ Properties.Settings.Default.settei_c_label + ",dif_label=" + Properties.Settings.Default.settei_dif_label + "\r\n";
                                        code04 = code04 + ")";


                                        var code05 = code01 + code02 + code03 + code04;

                                windir = System.Environment.GetEnvironmentVariable("windir2");
                                sw = new StreamWriter(pgm_sas.Text);
                                sw.WriteLine(code05);
                                sw.Close();

                                p = new Process();
                                p.StartInfo.FileName = submit_bat.Text;
                                p.StartInfo.CreateNoWindow = true;
                                p.StartInfo.UseShellExecute = false;
                                p.Start();
                                p.WaitForExit();

                                /* Browse処理 */
                                string KeyVal = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");

                                // The job writes html\obrazo_treetab.html. It is copied to
                                // html\treecut for the previous-result button and to a per-run
                                // folder, and then the original is deleted.
                                FileInfo td4 = new FileInfo(string.Format(@"{0}\obrazo_treetab.html", rootfolder + @"\html\treecut"));
                                if (td4.Exists == true)
                                {
                                    td4.Delete();
                                }

                                File.Copy(rootfolder + @"\html\obrazo_treetab.html", string.Format(@"{0}\obrazo_treetab.html", rootfolder + @"\html\treecut"));

                                // Folder name is treeCUT_ plus Submit_time with slashes and colons
                                // removed and spaces turned into underscores, giving a key per run
                                // that is safe in a file name.
                                System.IO.Directory.CreateDirectory(@"" + rootfolder + @"\html\temp\treeCUT_" + KeyVal + @"");

                                File.Copy(rootfolder + @"\html\obrazo_treetab.html", string.Format(@"" + rootfolder + @"\html\temp\treeCUT_" + KeyVal + @"\TREECUT.html"));

                                File.Delete(rootfolder + @"\html\obrazo_treetab.html");

                                string url = string.Format(@"" + rootfolder + @"\html\temp\treeCUT_" + KeyVal + @"\TREECUT.html");
                                //Browsを開く
                                Browse Name2 = new Browse("表示", url);

                                //********* 操作可能／不可能 *********
                                if (Properties.Settings.Default.disp_modal == "Y") {
                                    // disp_modal "Y" opens the browser modeless with the active
                                    // form as owner; otherwise it blocks until closed and is then
                                    // disposed.
                                    Name2.Owner = ActiveForm;
                                    Name2.Show();
                                }
                                else {
                                    Name2.ShowDialog();
                                    Name2.Dispose();
                                }
                                //************************************

                                FileInfo td = new FileInfo(rootfolder + @"\html\obrazo_treetab.html");
                                // The read-only attribute is cleared first, because deleting a
                                // read-only file throws.
                                if (td.Exists == true)
                                {
                                    if ((td.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) td.Attributes = FileAttributes.Normal;
                                    td.Delete();
                                }

                                //************* incpgm削除 *******************
                                FileInfo fg0 = new FileInfo("incpgm.log");
                                if (fg0.Exists == true)
                                {
                                    fg0.Delete();
                                }

                                FileInfo fp0 = new FileInfo("incpgm.lst");
                                if (fp0.Exists == true)
                                {
                                    fp0.Delete();
                                }
                                //**************************************************
                            }

                        }else{
                            // Aborted branch. Output folders are deleted only if this run created
                            // them, as checked through outmodel_existed and outtwig_existed.
                            textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! " + "\r\n");
                            MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            status.Visible = true;
                            status.Text = "実行を中断しました";

                            try {
	                                if (!outmodel_existed && Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text)) {
                                   Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text, true);
	                                }
                                } catch {
                                    MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                            string[] couttwigv1 = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                for (int ic = 0; ic < couttwigv1.Length; ic++)
                                {

                                try {
                                    if (!outtwig_existed.Contains(couttwigv1[ic]) && Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic])) {
                                        Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic], true);
                                        }
                                    } catch {
                                        MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                        }

                        }else {
                        // Reached when the dialog answer is not "Y"; it shows the same abort
                        // message and cleanup as the aborted branch above.
                        textBox1.AppendText("\r\n お知らせ: ユーザーリクエストにより実行を中断しました! " + "\r\n");
                        MessageBox.Show("実行を中断しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        status.Visible = true;
                        status.Text = "実行を中断しました";

                        try {
	                                if (!outmodel_existed && Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text)) {
                            Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text, true);
	                                }
                            } catch {
                                MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        string[] couttwigv1 = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                            for (int ic = 0; ic < couttwigv1.Length; ic++)
                            {

                                try {
                                        if (!outtwig_existed.Contains(couttwigv1[ic]) && Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic])) {
                                   Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic], true);
                                        }
                                    } catch {
                                        MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                        }



                    // Common tail: submit returns to start mode, and html reflects whether
                    // html\treecut still holds a view.
                    submit.Text = "実行";
                    submit.Visible = true;

                    if (File.Exists(rootfolder + @"\html\treecut\obrazo_treetab.html"))
                    {
                        html.Visible = true;

                            this.Refresh();
                    }else{
                        html.Visible = false;
                    }

                    cancel.Visible = true;


                    // incpgm files are removed from the working directory after every abort
                    // request.
                    FileInfo g = new FileInfo("incpgm.log");
                    if (g.Exists == true)
                    {
                        g.Delete();
                    }

                    FileInfo p0 = new FileInfo("incpgm.lst");
                    if (p0.Exists == true)
                    {
                        p0.Delete();
                    }
                    /**************************************************************/

                    }
                }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It appends the line, moves the caret to the end
        /// and scrolls, so the latest output stays visible. e.Data is null at end of stream, which
        /// appends only a line break.
        /// </summary>
        private void event_DataReceived(object sender, DataReceivedEventArgs e)
        {

            textBox1.Text = textBox1.Text + (e.Data + "\r\n");
            //テキストボックスの最後にカーソルを合わせる
            textBox1.SelectionStart = textBox1.Text.Length;
            //テキストボックスにフォーカスを合わせる
            textBox1.Focus();
            //テキストボックスをスクロールする
            textBox1.ScrollToCaret();
        }

        private void process_DataReceived(object sender, DataReceivedEventArgs e)
        {

            // Invoke blocks the reader thread until the UI thread has appended the line, so lines
            // keep their order.
            this.Invoke(myEvent, new object[] { sender, e });
        }


        /// <summary>
        /// Runs when the batch job ends. It disposes an open abort dialog and removes the incpgm
        /// files. If no abort was confirmed, it compares the output dataset's write time with
        /// Submit_time. On success it copies side files, writes memo and datetime, regenerates
        /// varlist and depth for the output and each twig, and can render the tree. On failure it
        /// deletes the output and twig folders.
        /// </summary>
        private void Process_Exited(object sender, EventArgs e)
        {
        string rootfolder = Properties.Settings.Default.rootfolder;

        // Disposes the abort dialog when it is open, that is, when the job ended while the user
        // was being asked.
        if(chuudan.Text == "Y") {
            treecut_chudan.Instance.Dispose();
        }

        //************* incpgm削除 *******************
        FileInfo g = new FileInfo("incpgm.log");
        if (g.Exists == true)
        {
            g.Delete();
        }

        FileInfo p0 = new FileInfo("incpgm.lst");
        if (p0.Exists == true)
        {
            p0.Delete();
        }
        //**************************************************

        Process wkprocess = (Process)sender;

            // Skipped when result is "Y", because the abort branch of submit_Click already did the
            // post-processing or the cleanup.
            if (result.Text == "N") {

                    ////// 実行あり  、中断は押していない。   Process_Exited//////
                    submit.Visible = false;

                    //終わったら終わったウィンドウが開く
                    MessageBox.Show("実行が終了しました", "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    status.Text = "実行が終了しました";

                    // Path of the output dataset whose presence and write time decide success.
                    string data = rootfolder + @"\treemodel\" + outmodel.Text + @"\" + outmodel.Text + Properties.Settings.Default.datatype;

                    DateTime Update; 

                    // Without the dataset, the fixed Update0 timestamp is used, so the comparison
                    // below fails for any later start time.
                    if (File.Exists(data))
                    {
                    Update = File.GetLastWriteTime(data);
                    }else{
                    Update = DateTime.Parse(Update0.Text);
                    }

                    DateTime Submit_Time = DateTime.Parse(Submit_time.Text);

                    // A start at 10:00:05 and a write time of 10:03:12 count as success. A dataset
                    // left from an older run keeps an earlier write time and fails.
                    if (Update > Submit_Time)
                {
                            // Side files, memo and datetime follow the same steps as the completed
                            // branch in submit_Click.
                            string FromPATH = Properties.Settings.Default.rootfolder + @"\treemodel\" + model.Text;
                            string ToPATH = Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text;

                            var datafile = FromPATH + @"\data.txt";

                            if (File.Exists(datafile))
                            {
                                    FileInfo asasas = new FileInfo(ToPATH +  @"\data.txt");
                                if (File.Exists(ToPATH + @"\data.txt") == true)
                                {
                                    asasas.Delete();
                                }

                                File.Copy(datafile, ToPATH +  @"\data.txt");
                            }

                            datafile = FromPATH + @"\y.txt";

                            if (File.Exists(datafile))
                            {
                                FileInfo asasas = new FileInfo(ToPATH + @"\y.txt");
                                if (File.Exists(ToPATH + @"\y.txt") == true)
                                {
                                    asasas.Delete();
                                }

                                File.Copy(datafile, ToPATH + @"\y.txt");
                            }


                            datafile = FromPATH + @"\ytype.txt";

                            if (File.Exists(datafile))
                            {
                                FileInfo asasas = new FileInfo(ToPATH + @"\ytype.txt");
                                if (File.Exists(ToPATH + @"\ytype.txt") == true)
                                {
                                    asasas.Delete();
                                }

                                File.Copy(datafile, ToPATH + @"\ytype.txt");
                            }

                            datafile = FromPATH + @"\target.txt";

                            if (File.Exists(datafile))
                            {
                                FileInfo asasas = new FileInfo(ToPATH + @"\target.txt");
                                if (File.Exists(ToPATH + @"\target.txt") == true)
                                {
                                    asasas.Delete();
                                }

                                File.Copy(datafile, ToPATH + @"\target.txt");
                            }


                            int m2 = disp_code.Text.IndexOf('%');
                            int l2 = disp_code.Text.Length - m2;

                            string memof = "[TREECUT] "+ disp_code.Text.Substring(m2, l2);
                            memof = memof.ToString().Replace("\r\n", "");
                            StreamWriter memof2 = new StreamWriter(ToPATH + @"\memo.txt");
                            memof2.WriteLine(memof);
                            memof2.Close();

                            StreamWriter datetimef2 = new StreamWriter(ToPATH + @"\datetime.txt");
                            datetimef2.WriteLine(Update.ToString("yyyy/MM/dd HH:mm"));
                            datetimef2.Close();

                                /* 変数リスト */
                                var code = "libname model \"" + ToPATH + "\";" + "\r\n" + "options nofmterr;" + "\r\n" +
                                            "proc freq data=model." + outmodel.Text + ";" + "tables item/noprint out=varlist;" + "run;" + "\r\n" +
                                            "data oldmodel_varlist;" + "\r\n" + "infile '" + FromPATH + @"\varlist.txt" + "' lrecl=32000 missover;" + "\r\n" + 
                                            "input item:$32. type:$1. label:$256.;item=upcase(item);run;" + "\r\n" + "proc sort data=oldmodel_varlist;by item;run;" +
                                            "data varlist2;merge oldmodel_varlist varlist(in=in1);by item;if in1;run;" + "\r\n" +
                                            "data _null_;" + "set varlist2;" + "\r\n" +
                                            "file '" + ToPATH + @"\varlist.txt" +  "';" + "put item type label;run;"  + "\r\n" +

                                            /*depth.txt作成*/
                                            "data _null_;" + "set model." + outmodel.Text + " end=eee;" + "file '" + ToPATH + @"\depth.txt" + "';" + "parent='N';" + "\r\n" +
                                            "retain maxdepth 1;" +
                                            "if index(cnode1,parent)>0 then do;" + "\r\n" + "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n" + "if depth>maxdepth then maxdepth=depth;" +
                                            "end;if index(cnode1,parent)>0 then do;" + "\r\n" + "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n" + "if depth>maxdepth then maxdepth=depth;" +
                                            "end;" + "\r\n" +
                                            "if eee then put maxdepth;run;" + "\r\n";
                            string windir = System.Environment.GetEnvironmentVariable("windir");
                            StreamWriter sw = new StreamWriter(pgm_sas.Text);
                            sw.WriteLine(code);
                            sw.Close();

                            var p = new Process();
                            p.StartInfo.FileName = submit_bat.Text;
                            p.StartInfo.CreateNoWindow = true;
                            p.StartInfo.UseShellExecute = false;
                            p.Start();
                            p.WaitForExit();


                            //************* incpgm削除 *******************
                            FileInfo fg = new FileInfo("incpgm.log");
                            if (fg.Exists == true)
                            {
                                fg.Delete();
                            }

                            FileInfo fp = new FileInfo("incpgm.lst");
                            if (fp.Exists == true)
                            {
                                fp.Delete();
                            }
                            //**************************************************

                            if (File.Exists(data))
                            {
                                MessageBox.Show(string.Format("モデルデータセット {0} を " + @"ツリーモデルディレクトリ {1} に保存しました", outmodel.Text, ToPATH), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(string.Format("モデルデータセット {0} を " + @"ツリーモデルディレクトリ {1} に作成できませんでした", outmodel.Text, ToPATH), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                try {
	                                    if (Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text)) {
                                                Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text, true);
	                                    }
                                    } catch {
                                        MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                string[] couttwigv1 = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                    for (int ic = 0; ic < couttwigv1.Length; ic++)
                                    {

                                    try {
	                                    if (Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic])) {
                                            Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic], true);
	                                    }
                                    } catch {
                                        MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                            }

                            // Light blue plus the overwrite note mark the freshly written output
                            // for the next run.
                            if (File.Exists(data)) {
                                outmodel.BackColor = System.Drawing.Color.LightBlue;
                                textBox1.AppendText("\r\n" + " 注意: 保存データ名 " + outmodel.Text + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
                                sasdisp_btn2.Visible = true;

                            this.Refresh();
                                }

                            submit.Visible = true;
                            cancel.Visible = true;

                    ////// couttwig mulitple  Process_Exited//////

                            string[] couttwig = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                            // Each twig gets the same side files, memo, datetime and its own
                            // varlist and depth job.
                            for (int ic = 0; ic < couttwig.Length; ic++) {

                                FromPATH = Properties.Settings.Default.rootfolder + @"\treemodel\" + model.Text;
                                ToPATH = Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwig[ic];

                                datafile = FromPATH + @"\data.txt";
                                if (File.Exists(datafile))
                                {
                                    FileInfo asasas = new FileInfo(ToPATH + @"\data.txt");
                                    if (File.Exists(ToPATH + @"\data.txt") == true)
                                    {
                                        asasas.Delete();
                                    }

                                    File.Copy(datafile, ToPATH + @"\data.txt");
                                }

                                datafile = FromPATH + @"\y.txt";

                                if (File.Exists(datafile))
                                {
                                    FileInfo asasas = new FileInfo(ToPATH + @"\y.txt");
                                    if (File.Exists(ToPATH + @"\y.txt") == true)
                                    {
                                        asasas.Delete();
                                    }

                                    File.Copy(datafile, ToPATH + @"\y.txt");
                                }


                                datafile = FromPATH + @"\ytype.txt";

                                if (File.Exists(datafile))
                                {
                                    FileInfo asasas = new FileInfo(ToPATH + @"\ytype.txt");
                                    if (File.Exists(ToPATH + @"\ytype.txt") == true)
                                    {
                                        asasas.Delete();
                                    }

                                    File.Copy(datafile, ToPATH + @"\ytype.txt");
                                }

                                datafile = FromPATH + @"\target.txt";

                                if (File.Exists(datafile))
                                {
                                    FileInfo asasas = new FileInfo(ToPATH + @"\target.txt");
                                    if (File.Exists(ToPATH + @"\target.txt") == true)
                                    {
                                        asasas.Delete();
                                    }

                                    File.Copy(datafile, ToPATH + @"\target.txt");
                                }



                            int m = disp_code.Text.IndexOf('%');
                            int l = disp_code.Text.Length - m;

                            memof = "[TREECUT] "+ disp_code.Text.Substring(m, l);
                            memof = memof.ToString().Replace("\r\n", "");
                            memof2 = new StreamWriter(ToPATH + @"\memo.txt");
                            memof2.WriteLine(memof);
                            memof2.Close();

                            datetimef2 = new StreamWriter(ToPATH + @"\datetime.txt");
                            datetimef2.WriteLine(Update.ToString("yyyy/MM/dd HH:mm"));
                            datetimef2.Close();


                                /* 変数リスト */
                                code = "libname model \"" + ToPATH + "\";" + "\r\n" + "options nofmterr;" + "\r\n" +
                                            "proc freq data=model." + couttwig[ic] + ";" + "tables item/noprint out=varlist;" + "run;" + "\r\n" +
                                            "data oldmodel_varlist;" + "\r\n" + "infile '" + FromPATH + @"\varlist.txt" + "' lrecl=32000 missover;" + "\r\n" + 
                                            "input item:$32. type:$1. label:$256.;item=upcase(item);run;" + "\r\n" + "proc sort data=oldmodel_varlist;by item;run;" +
                                            "data varlist2;merge oldmodel_varlist varlist(in=in1);by item;if in1;run;" + "\r\n" +
                                            "data _null_;" + "set varlist2;" + "\r\n" +
                                            "file '" + ToPATH + @"\varlist.txt" +  "';" + "put item type label;run;"  + "\r\n" +

                                            /*depth.txt作成*/
                                            "data _null_;" + "set model." + couttwig[ic] + " end=eee;" + "file '" + ToPATH + @"\depth.txt" + "';" + "parent='N';" + "\r\n" +
                                            "retain maxdepth 1;" +
                                            "if index(cnode1,parent)>0 then do;" + "\r\n" + "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n" + "if depth>maxdepth then maxdepth=depth;" +
                                            "end;if index(cnode1,parent)>0 then do;" + "\r\n" + "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n" + "if depth>maxdepth then maxdepth=depth;" +
                                            "end;" + "\r\n" +
                                            "if eee then put maxdepth;run;" + "\r\n";
                                windir = System.Environment.GetEnvironmentVariable("windir");
                                sw = new StreamWriter(pgm_sas.Text);
                                sw.WriteLine(code);
                                sw.Close();

                                p = new Process();
                                p.StartInfo.FileName = submit_bat.Text;
                                p.StartInfo.CreateNoWindow = true;
                                p.StartInfo.UseShellExecute = false;
                                p.Start();
                                p.WaitForExit();


                                //************* incpgm削除 *******************
                                fg = new FileInfo("incpgm.log");
                                if (fg.Exists == true)
                                {
                                    fg.Delete();
                                }

                                fp = new FileInfo("incpgm.lst");
                                if (fp.Exists == true)
                                {
                                    fp.Delete();
                                }
                                //**************************************************



                            if (File.Exists(data))
                            {
                                MessageBox.Show(string.Format("刈った枝データセット {0} を " + @"ツリーモデルディレクトリ {1} に保存しました", couttwig[ic], ToPATH), "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(string.Format("刈った枝データセット {0} を " + @"ツリーモデルディレクトリ {1} に作成できませんでした", couttwig[ic], ToPATH), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                try {
	                                    if (Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwig[ic])) {
                        	                Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwig[ic], true);
	                                    }
                                    } catch {
                                        MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwig[ic]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }


                                // On failure inside the twig loop, every twig folder listed in
                                // outtwig is deleted, not only the current one.
                                string[] couttwigv1 = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                    for (int ic2 = 0; ic2 < couttwigv1.Length; ic2++)
                                    {

                                    try {
                                        if (Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic2])) {
                                            Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic2], true);
                                            }
                                        } catch {
                                            MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic2]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                            }


                                if (File.Exists(data)) {

                                outmodel.BackColor = System.Drawing.Color.LightBlue;
                                textBox1.AppendText("\r\n" + " 注意: 保存データ名 " + couttwig[ic] + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
                                sasdisp_btn2.Visible = true;

                            this.Refresh();
                                    }

                                submit.Visible = true;
                                cancel.Visible = true;

                            }


                            // Optional tree view, built as in submit_Click and written to the same
                            // previous-result and per-run locations.
                            if (MessageBox.Show("枝刈り後のツリーを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {

                                var code01 = "libname model \"" + rootfolder + @"\treemodel\" + outmodel.Text + "\";" + "\r\n" + "options nofmterr;" + "\r\n";
                                var code02 = "libname mstore1 " +  "\"" + System.IO.Path.GetDirectoryName(lblSASMACR.Text) + "\"" + ";" + "\r\n" + "options mstored sasmstore=mstore1;" + "\r\n";
                                var code03 = "goptions device=gif cback=white;" + "\r\n";

                                var code04 = "";

                                if (test.Text == "")
                                {
                                    if (labeldat.Text == "")
                                    {
                                        code04 = "%dmt_treetab(model=model." + outmodel.Text + ",outpath=" + rootfolder + @"\html";
                                        }else {
                                        code04 = "libname data " + "\"" + rootfolder + @"\data\" + labeldat.Text + "\";" + "\r\n" +
                                                 "libname library (data);" + "\r\n" + 
                                                 "%dmt_treetab(model=model." + outmodel.Text + ",labeldat=data." + labeldat.Text + ",outpath=" + rootfolder + @"\html";
                                    }

                        }else {
                                    // Here the test model is pruned with the input model passed as
                                    // test= and without maxlvl or cutnode, writing
                                    // work.TEST_CUT_model.
                                    code04 = "libname test " + "'" + rootfolder + @"\treemodel\" + test.Text + "';" + "\r\n" +
                                    "libname org " + "'" + rootfolder + @"\treemodel\" + model.Text + "';" + "\r\n" +
                                    "%dmt_treecut(model=test." + test.Text + ", test=org." + model.Text  +
                                    ",outmodel=work." + "TEST_CUT_model" + "\r\n"; 


                                        code04 = code04 + ",pctf=" + Properties.Settings.Default.settei_pctf + ",meanf=" + Properties.Settings.Default.settei_meanf + "\r\n";
                                        code04 = code04 + ",d_label=" + Properties.Settings.Default.settei_d_label + ",c_label="+ Properties.Settings.Default.settei_c_label + ",dif_label=" + Properties.Settings.Default.settei_dif_label + "\r\n";
                                        code04 = code04 + ")" + "\r\n"; 

                                        if (labeldat.Text == "")
                                    {
                                        code04 = code04 + "%dmt_treetab(model=model." + outmodel.Text + ",test=work." + "TEST_CUT_model" + ",outpath=" + rootfolder + @"\html";
                                    }else {
                                        code04 = code04 + "libname data " + "\"" + rootfolder + @"\data\" + labeldat.Text + "\";" + "\r\n" +
                                                 "libname library (data);" + "\r\n" + 
                                                 "%dmt_treetab(model=model." + outmodel.Text + ",labeldat=data." + labeldat.Text + ",test=work." + "TEST_CUT_model" + ",outpath=" + rootfolder + @"\html";
                                    }
                        }

                                code04 = code04 + ",pctf=" + Properties.Settings.Default.settei_pctf+ ",meanf=" + Properties.Settings.Default.settei_meanf + "\r\n";
                                        code04 = code04 + ",d_label=" + Properties.Settings.Default.settei_d_label + ",c_label="+ Properties.Settings.Default.settei_c_label + ",dif_label=" + Properties.Settings.Default.settei_dif_label + "\r\n";
                                        code04 = code04 + ")";


                                        var code05 = code01 + code02 + code03 + code04;

                                windir = System.Environment.GetEnvironmentVariable("windir2");
                                sw = new StreamWriter(pgm_sas.Text);
                                sw.WriteLine(code05);
                                sw.Close();

                                p = new Process();
                                p.StartInfo.FileName = submit_bat.Text;
                                p.StartInfo.CreateNoWindow = true;
                                p.StartInfo.UseShellExecute = false;
                                p.Start();
                                p.WaitForExit();


                                /* Browse処理 */
                                string KeyVal = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");

                                FileInfo td4 = new FileInfo(string.Format(@"{0}\obrazo_treetab.html", rootfolder + @"\html\treecut"));
                                if (td4.Exists == true)
                                {
                                    td4.Delete();
                                }

                                File.Copy(rootfolder + @"\html\obrazo_treetab.html", string.Format(@"{0}\obrazo_treetab.html", rootfolder + @"\html\treecut"));

                                System.IO.Directory.CreateDirectory(@"" + rootfolder + @"\html\temp\treeCUT_" + KeyVal + @"");

                                File.Copy(rootfolder + @"\html\obrazo_treetab.html", string.Format(@"" + rootfolder + @"\html\temp\treeCUT_" + KeyVal + @"\TREECUT.html"));

                                File.Delete(rootfolder + @"\html\obrazo_treetab.html");

                                string url = string.Format(@"" + rootfolder + @"\html\temp\treeCUT_" + KeyVal + @"\TREECUT.html");
                                //Browsを開く
                                Browse Name2 = new Browse("表示", url);

                                //********* 操作可能／不可能 *********
                                if (Properties.Settings.Default.disp_modal == "Y") {
                                    Name2.Owner = ActiveForm;
                                    Name2.Show();
                                }
                                else {
                                    Name2.ShowDialog();
                                    Name2.Dispose();
                                }
                                //************************************

                                FileInfo td = new FileInfo(rootfolder + @"\html\obrazo_treetab.html");
                                if (td.Exists == true)
                                {
                                    if ((td.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) td.Attributes = FileAttributes.Normal;
                                    td.Delete();
                                }

                                //************* incpgm削除 *******************
                                FileInfo fg0 = new FileInfo("incpgm.log");
                                if (fg0.Exists == true)
                                {
                                    fg0.Delete();
                                }

                                FileInfo fp0 = new FileInfo("incpgm.lst");
                                if (fp0.Exists == true)
                                {
                                    fp0.Delete();
                                }
                                //**************************************************
                            }

                        }else{
                                // Failure branch with no post-processing. The output folder and
                                // all twig folders are deleted, even if they existed before the
                                // run.
                                MessageBox.Show(string.Format("モデルデータセット {0} を " + @"ツリーモデルディレクトリ {1} に作成できませんでした", outmodel.Text, rootfolder + @"\treemodel"), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                try {
	                                    if (Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text)) {
                                               Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text, true);
	                                    }
                                    } catch {
                                        MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + outmodel.Text), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                string[] couttwigv1 = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                    for (int ic = 0; ic < couttwigv1.Length; ic++)
                                    {

                                    try {
                                    if (Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic])) {
                                            Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic], true);
                                    }
                                    } catch {
                                        MessageBox.Show(string.Format("ディレクトリ {0} を " + "削除できませんでした. " + "手動で削除してください.", Properties.Settings.Default.rootfolder + @"\treemodel\" + couttwigv1[ic]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                        }



                    // chk "1" stops the timer from relabelling submit after the job has ended.
                    chk.Text = "1";
                    submit.Text = "実行";
                    submit.Visible = true;

                    if (File.Exists(rootfolder + @"\html\treecut\obrazo_treetab.html"))
                    {
                        html.Visible = true;

                            this.Refresh();
                    }else{
                        html.Visible = false;
                    }

                    cancel.Visible = true;
                }
            /**************************************************************/

        hissu_chk();

      }

        //************* 戻る Click Event ******************************************
        private void cancel_Click(object sender, System.EventArgs e)
        {

            //選択変数が表示されていれば、ボタンとリストボックスを元に戻して、nameの表示
            if (varlistBox.Visible == true)
            {

                /* コントロールパネルに戻す */
                model_btn.Text = "...";
                // While a picker list is open, a press only returns the picker buttons to their
                // first stage and rechecks visibility. With no list open, the form closes.
                maxlvl_btn.Text = "...";
                cutnode_btn.Text = "...";
                labeldat_btn.Text = "...";
                varlistBox.Visible = false;
                hissu_chk();

            }
            else
            {
                this.Close();

            }
        }
        //************* indepvar ラベルフォーマット参照データ:Click Event ******************************************
        private void labeldat_btn_Click(object sender, System.EventArgs e)
        {
            // Hides the other buttons, then uses the loaddata dialog through the selected_item1
            // setting, as model_btn_Click uses loadmodel.
            otherbtn_invisible(labeldat_btn);

            string rootfolder = Properties.Settings.Default.rootfolder;

            Properties.Settings.Default.selected_item1 = labeldat.Text;
            /* selected_item1 は選ばれた名前を取り出すために使う */
            /* selected_item2 は選ばれた名前の付属情報を取り出すために使う */

            loaddata Name = new loaddata(' ');
            //Nameを開く
            Name.ShowDialog();
            Name.Dispose();
            // labeldat_TextChanged does nothing, so the call is not rebuilt; labeldat only affects
            // the tree-view calls after a run.
            labeldat.Text = Properties.Settings.Default.selected_item1;

            cancel.Visible = true;

            hissu_chk();

            if (File.Exists(rootfolder + @"\html\treecut\obrazo_treetab.html"))
            {
                html.Visible = true;
            }else{
                html.Visible = false;
            }
        }

        //*************  ラベルフォーマット参照データ:Text ******************************************
        private void labeldat_TextChanged(object sender, System.EventArgs e)
        {

        }

        //************* すべてリセット ボチッ　  Event ******************************************
        private void reset_allparm_btn_Click(object sender, System.EventArgs e)
        {

            // Each assignment fires its TextChanged handler. model is cleared first, and hissu_chk
            // then hides everything that depends on it.
            model.Text = "";
            test.Text = "";
            outmodel.Text = "";
            maxlvl.Text = "";
            cutnode.Text = "";
            outtwig.Text = "";
            labeldat.Text = "";
            lablibdir.Text = "";
            labfext.Text = "";
            textBox1.Text = "";

            string rootfolder = Properties.Settings.Default.rootfolder;

            hissu_chk();

        }

        /// <summary>
        /// Shows the last saved view from html\treecut after confirmation, honouring the disp_modal
        /// setting as after a run.
        /// </summary>
        private void html_Click(object sender, EventArgs e)
        {
            String rootfolder = Properties.Settings.Default.rootfolder;

            String url = rootfolder + @"\html\treecut\obrazo_treetab.html";

            if (File.Exists(url))
            {
                if (MessageBox.Show("枝刈り後のツリーを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    //Browsを開く
                    Browse Name2 = new Browse("表示", url);

                    //********* 操作可能／不可能 *********
                    if (Properties.Settings.Default.disp_modal == "Y") {
                        Name2.Owner = ActiveForm;
                        Name2.Show();
                    }
                    else {
                        Name2.ShowDialog();
                        Name2.Dispose();
                    }
                    //************************************
                }
            }
        }

        /// <summary>
        /// Each sasdisp button passes a folder relative to rootfolder, the dataset name and a flag
        /// to sas_tools.Sasdisp. This one covers the input model; the ones below cover the output
        /// and test models, and the label dataset with flag "Y".
        /// </summary>
        private void sasdisp_btn_Click(object sender, EventArgs e)
        {
            sas_tools cs1 = new sas_tools();
            cs1.Sasdisp(@"treemodel\" + model.Text , model.Text, "N");
        }

        private void sasdisp_btn2_Click(object sender, EventArgs e)
        {
            sas_tools cs2 = new sas_tools();
            cs2.Sasdisp(@"treemodel\" + outmodel.Text , outmodel.Text, "N");
        }

        private void sasdisp_btn4_Click(object sender, EventArgs e)
        {
            sas_tools cs4 = new sas_tools();
            cs4.Sasdisp(@"treemodel\" + test.Text , test.Text, "N");
        }

        private void sasdisp_btn3_Click(object sender, EventArgs e)
        {

            DialogResult result0;

            // disp_obs "MAX" asks about showing all rows; any other value appears as the row count
            // in the prompt.
            if (disp_obs.Text == "MAX") {
                result0 = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }else{
                result0 = MessageBox.Show(string.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (result0 == System.Windows.Forms.DialogResult.Yes)
            {

                sas_tools cs3 = new sas_tools();
                cs3.Sasdisp(@"data\" + labeldat.Text , labeldat.Text, "Y");
            }
        }

        /// <summary>
        /// Fires once per second during a run. The first tick after submit turns the button into
        /// the abort button "中断"; while chk is "1", it does nothing.
        /// </summary>
        private void timer1_Tick(Object sender, EventArgs e)
        {
            if (chk.Text == "0")
            {
                chk.Text = "1";
                submit.Text = "中断";
                submit.Visible = true;
            }
        }

        /// <summary>
        /// Picks the test model through loadmodel and selected_item1, as model_btn_Click does. A
        /// non-empty result clears maxlvl, cutnode and outtwig through test_TextChanged.
        /// </summary>
        private void test_btn_Click(object sender, EventArgs e)
        {
            /* すべての操作を一時的にできないようにする */
            model_btn.Visible = true;
            maxlvl_btn.Visible = false;
            cutnode_btn.Visible = false;
            labeldat_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            cancel.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            test_btn.Visible = false;
            sasdisp_btn4.Visible = false;


            string rootfolder = Properties.Settings.Default.rootfolder;

            Properties.Settings.Default.selected_item1 = test.Text;

            loadmodel Name = new loadmodel(' ');
            //Nameを開く
            Name.ShowDialog();
            Name.Dispose();

            test.Text = Properties.Settings.Default.selected_item1;

            cancel.Visible = true;

            hissu_chk();

    }

                /// <summary>
                /// Stores the checkbox as "Y" or "N" in the disp_modal setting and saves at once;
                /// the browse code reads the setting, not the checkbox.
                /// </summary>
                private void disp_modal_CheckedChanged(object sender, EventArgs e)
        {
            if (disp_modal.Checked)
            {
                Properties.Settings.Default.disp_modal = "Y";
            }else{
                Properties.Settings.Default.disp_modal = "N";
            }
            Properties.Settings.Default.Save();
        }

                    /// <summary>
                    /// A test model replaces maxlvl and cutnode: choosing one clears both and
                    /// outtwig, and then the call and visibility are rebuilt.
                    /// </summary>
                    private void test_TextChanged(object sender, EventArgs e)
        {
            if(test.Text != "") {
                maxlvl.Text = "";
                cutnode.Text = "";
                outtwig.Text = "";
            }

            generate_code();
            hissu_chk();
        }

        //code ノードを編集するコントロールの値を変更する
        internal void generate_code()
        {
            // Assembles the program in eleven slots. These are the library statements, the macro
            // store, ods listing, the %dmt_treecut call head, one slot per optional argument, and
            // settings-driven options. code receives every slot. disp_code, shown in textBox2,
            // skips the macro-store and ods slots and empty arguments. Both end with a closing
            // parenthesis.
            string rootfolder = Properties.Settings.Default.rootfolder;

            code.Text = "";
            disp_code.Text = "";

            string[] pcode = new string[11];

            // outmodel always gets a libname, even when empty, while test gets one only when
            // chosen.
            pcode[0] = string.Format("libname model " + "\"" + rootfolder + @"\treemodel\" + model.Text + "\""
                                                    + ";" + "\r\n") +

                        /* outmodelがある場合 */
                        string.Format("libname outmodel " + "\"" + rootfolder + @"\treemodel\" + outmodel.Text + "\""
                                                        + ";" + "\r\n");

                         if (test.Text != "") {
                         pcode[0] = pcode[0] + string.Format("libname test " + "'" + rootfolder + @"\treemodel\" + test.Text + @"'" + ";" + "\r\n");
            }

            /* twigファイルがある場合 */
            if(outtwig.Text != "") {

                string[] twiglibnm = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                for (int ic = 0; ic < twiglibnm.Length ; ic++){

                // Twig libraries are numbered from 1 in outtwig order, and pcode[8] uses the same
                // split, so twigN refers to the Nth folder; "_TWIG12 _TWIG3" gives twig1 and
                // twig2.
                twiglibnm[ic] = string.Format("libname twig" + (ic+1) + " \"" + rootfolder + @"\treemodel\" + twiglibnm[ic] + "\"" + ";" + "\r\n");

                pcode[0] = pcode[0] + twiglibnm[ic];
                }
            }

            /* マクロがあるディレクトリ */

            pcode[1] = string.Format("libname mstore1 \"" + System.IO.Path.GetDirectoryName(lblSASMACR.Text)  + "\"" + ";" + "\r\n" + 
                                                  "options mstored sasmstore=mstore1;" + "\r\n");



            pcode[2] = "ods listing;" + "\r\n";

             // The call is opened here without a closing parenthesis; it is closed after the loop.
             pcode[3] = "%dmt_treecut(model=model." + model.Text;

             pcode[4] = ",outmodel=outmodel." + outmodel.Text + "\r\n";

            if (test.Text == ""){
             pcode[5] = "";
            }else {
            pcode[5] = string.Format(",test=test." + test.Text);
            }

            if (maxlvl.Text == ""){
             pcode[6] = "";
            }else {
             pcode[6] = string.Format(",maxlvl=" + maxlvl.Text);          
            }

            if (cutnode.Text == ""){
             pcode[7] = "";
            }else {
             // Double spaces become line breaks, so "12  34 " turns into 12, a line break, and
             // then "34 ".
             pcode[7] = string.Format(",cutnode=" + cutnode.Text.Replace("  ", "\r\n") + "\r\n"); 
            }



            if (outtwig.Text == ""){
             pcode[8] = "";
            }else {
                    string[] twig3 = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int ic = 0; ic < twig3.Length; ic++){
                    // "_TWIG12 _TWIG3" becomes ",outtwig=twig1._TWIG12 twig2._TWIG3" plus line
                    // breaks; every entry after the first is followed by a line break.
                    twig3[ic] = string.Format("twig" + (ic+1) + ".") + twig3[ic];
                        if(ic == 0) {
                            pcode[8] = twig3[ic];
                        }else {
                            pcode[8] = pcode[8] + " " + twig3[ic] + "\r\n"; 
                        }
                    }
                    pcode[8] = string.Format(",outtwig=" + pcode[8] + "\r\n"); 


            }

             // language, pctf, meanf and the three label options come from settings on every call.
             pcode[9] = string.Format(",language=" + Properties.Settings.Default.settei_language + "\r\n");
             pcode[9] = pcode[9] + string.Format(",pctf=" + Properties.Settings.Default.settei_pctf + ",meanf=" + Properties.Settings.Default.settei_meanf + "\r\n");
             pcode[9] = pcode[9] + string.Format(",d_label=" + Properties.Settings.Default.settei_d_label + ",c_label="+ Properties.Settings.Default.settei_c_label + ",dif_label=" + Properties.Settings.Default.settei_dif_label + "\r\n");
             pcode[10] = "";


            for (int p = 0; p <= 10; p++)
            {
                //CODEに追記する
                code.Text += pcode[p] ;
                // Slot 0 and the non-empty slots from 3 on go to disp_code; slots 1 and 2 appear
                // only in code.
                if (p == 0 || (pcode[p] != "" && p >= 3) )
                {
                //CODEに追記する
                disp_code.Text += pcode[p] ;
                }
            }

            code.Text = code.Text  + ")" + "\r\n";
            disp_code.Text = disp_code.Text  + ")" + "\r\n";

            textBox2.Text = disp_code.Text;
        }
        //hissu 必須
        internal void hissu_chk()
        {
            // Sets visibility and colours from the current inputs. submit shows only when model,
            // outmodel and at least one of maxlvl, cutnode or test are set. Yellow marks missing
            // required inputs, and light blue marks outputs whose dataset already exists. The
            // model-dependent controls are hidden while model is empty.
            string rootfolder = Properties.Settings.Default.rootfolder;

            /* 実行ボタン */
            if (model.Text != "")
            {
                if (maxlvl.Text != "" || cutnode.Text != "" || test.Text != "")
                {
                    if (outmodel.Text != "")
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
            }else{
                submit.Visible = false;
            }


            model_btn.Visible = true;
            model.Visible = true;

            if (model.Text == "") {
                model.BackColor = System.Drawing.Color.Yellow;
                maxlvl_btn.Visible = false;
                maxlvl.Visible = false;
                cutnode_btn.Visible = false;
                cutnode.Visible = false;
                outtwig.Visible = false;
                // Emptying outtwig when it held text runs outtwig_TextChanged, which rebuilds the
                // call and calls hissu_chk again.
                outtwig.Text = "";
                labeldat_btn.Visible = false;
                labeldat.Visible = false;
                sasdisp_btn.Visible = false;
                test.Visible = false;
                test_btn.Visible = false;
                sasdisp_btn4.Visible = false;
            }else {

                model.BackColor = System.Drawing.Color.White;
                maxlvl_btn.Visible = true;
                maxlvl.Visible = true;
                cutnode_btn.Visible = true;
                cutnode.Visible = true;
                test.Visible = true;
                test_btn.Visible = true;
                sasdisp_btn4.Visible = true;

                // maxlvl, cutnode and test are alternatives, so all three turn yellow while none
                // is set.
                if (maxlvl.Text == "" && cutnode.Text == "" && test.Text == "")
                {
                    maxlvl.BackColor = System.Drawing.Color.Yellow;
                    cutnode.BackColor = System.Drawing.Color.Yellow;
                    test.BackColor = System.Drawing.Color.Yellow;
                }else {
                    maxlvl.BackColor = System.Drawing.Color.White;
                cutnode.BackColor = System.Drawing.Color.White;
                test.BackColor = System.Drawing.Color.White;

                }


                labeldat_btn.Visible = true;
                labeldat.Visible = true;
                sasdisp_btn.Visible = true;
                }


            if (outmodel.Text == "") {

                    outmodel.BackColor = System.Drawing.Color.Yellow;
                    sasdisp_btn2.Visible = false;
            }else {

                // Light blue and the output model's display button appear only when its dataset
                // file exists.
                if (File.Exists(rootfolder + @"\treemodel\" + outmodel.Text + @"\" + outmodel.Text + Properties.Settings.Default.datatype)) {
                outmodel.BackColor = System.Drawing.Color.LightBlue;
                sasdisp_btn2.Visible = true;

                }else{
                            outmodel.BackColor = System.Drawing.Color.White;
                            sasdisp_btn2.Visible = false;
                    }
            }


            if (labeldat.Text == "") {
                sasdisp_btn3.Visible = false;
                            }else{
                sasdisp_btn3.Visible = true;
            }

            // outtwig is shown only once cutnode has entries. Its colour is light blue when at
            // least one listed twig dataset already exists.
            if (cutnode.Text != "") {


                outtwig.Visible = true;
                int i = 0;

                string[] outtwigl = outtwig.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                for (int ii = 0; ii < outtwigl.Length; ii++) {


                if (File.Exists(rootfolder + @"\treemodel\" + outtwigl[ii] + @"\" + outtwigl[ii] + Properties.Settings.Default.datatype)) {
                    i = i + 1;
                            }
                        }

                if (outtwig.Text == "") {
                                outtwig.BackColor = System.Drawing.Color.White;
                        }else {
                        if (i == 0) {
                                    outtwig.BackColor = System.Drawing.Color.White;
                            }else{
                                outtwig.BackColor = System.Drawing.Color.LightBlue;
                        }
                    }

            }


            if (test.Text != "") {
                        sasdisp_btn4.Visible = true;
                        }else{
                        sasdisp_btn4.Visible = false;
                        }

            // The reset button is shown at the end of every check.
            reset_allparm_btn.Visible = true;

        }

        // 他のボタンを非アクティブにする
        internal void otherbtn_invisible(System.Windows.Forms.Button pushbutton)
        {
            // Hides every action button except the one passed in, which stays visible for its
            // second stage; cancel is not touched.
            model_btn.Visible = false;
            maxlvl_btn.Visible = false;
            cutnode_btn.Visible = false;
            labeldat_btn.Visible = false;
            submit.Visible = false;
            html.Visible = false;
            reset_allparm_btn.Visible = false;
            sasdisp_btn.Visible = false;
            sasdisp_btn2.Visible = false;
            sasdisp_btn3.Visible = false;
            test_btn.Visible = false;
            sasdisp_btn4.Visible = false;
            pushbutton.Visible = true;
        }

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container, which owns timer1, is disposed only on an explicit Dispose,
            // not from a finalizer.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        // ============================================
        // デザイナのサポートに必要なメソッドです。。
        // コード エディタで、このメソッドの内容を変更しないでください。
        // ============================================
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer layout. It wires every TextChanged, Click and CheckedChanged handler before the
        /// constructor body runs, which is why constructor assignments trigger them. Hidden
        /// controls such as code, disp_code, chuudan, result, chk, Submit_time, Update0, lblSASMACR
        /// and the path boxes hold state rather than user input. model, maxlvl and test are
        /// read-only and change only through pickers and code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label11 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.modeldir = new System.Windows.Forms.TextBox();
            this.chuudan = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Update0 = new System.Windows.Forms.Label();
            this.Submit_time = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.status = new System.Windows.Forms.Label();
            this.varlistBox = new System.Windows.Forms.ListBox();
            this.model_btn = new System.Windows.Forms.Button();
            this.disp_code = new System.Windows.Forms.Label();
            this.htmldir = new System.Windows.Forms.TextBox();
            this.datadir = new System.Windows.Forms.TextBox();
            this.pgm_sas = new System.Windows.Forms.TextBox();
            this.submit_bat = new System.Windows.Forms.TextBox();
            this.cancel = new System.Windows.Forms.Button();
            this.submit = new System.Windows.Forms.Button();
            this.code = new System.Windows.Forms.Label();
            this.maxlvl = new System.Windows.Forms.TextBox();
            this.cutnode = new System.Windows.Forms.TextBox();
            this.outmodel = new System.Windows.Forms.TextBox();
            this.model = new System.Windows.Forms.TextBox();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.process1 = new System.Diagnostics.Process();
            this.label1 = new System.Windows.Forms.Label();
            this.outtwig = new System.Windows.Forms.TextBox();
            this.maxlvl_btn = new System.Windows.Forms.Button();
            this.lblSASMACR = new System.Windows.Forms.Label();
            this.cutnode_btn = new System.Windows.Forms.Button();
            this.labeldat_btn = new System.Windows.Forms.Button();
            this.labeldat = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labfext = new System.Windows.Forms.Label();
            this.lablibdir = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.reset_allparm_btn = new System.Windows.Forms.Button();
            this.html = new System.Windows.Forms.Button();
            this.sasdisp_btn3 = new System.Windows.Forms.Button();
            this.sasdisp_btn2 = new System.Windows.Forms.Button();
            this.sasdisp_btn = new System.Windows.Forms.Button();
            this.result = new System.Windows.Forms.Label();
            this.chk = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.disp_obs = new System.Windows.Forms.Label();
            this.sasdisp_btn4 = new System.Windows.Forms.Button();
            this.test_btn = new System.Windows.Forms.Button();
            this.test = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.disp_modal = new System.Windows.Forms.CheckBox();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(16, 103);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(187, 12);
            this.label11.TabIndex = 13;
            this.label11.Text = "最大階層を指定した枝刈り (maxlvl=)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label31.Location = new System.Drawing.Point(16, 124);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(251, 12);
            this.label31.TabIndex = 17;
            this.label31.Text = "終端ノードに変更する中間ノードの指定 (cutnode=)";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label36.Location = new System.Drawing.Point(16, 81);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(182, 12);
            this.label36.TabIndex = 10;
            this.label36.Text = "枝刈り後の出力モデル (*outmodel=)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(16, 62);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "入力モデル (*model=)";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(292, 10);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(246, 39);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "ツリーモデルの枝刈り";
            this.richTextBox1.ZoomFactor = 2.5F;
            // 
            // modeldir
            // 
            this.modeldir.Location = new System.Drawing.Point(668, 388);
            this.modeldir.Margin = new System.Windows.Forms.Padding(2);
            this.modeldir.Name = "modeldir";
            this.modeldir.Size = new System.Drawing.Size(8, 19);
            this.modeldir.TabIndex = 297;
            this.modeldir.Text = "C:\\users\\sampleuser\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.modeldir.Visible = false;
            // 
            // chuudan
            // 
            this.chuudan.AutoSize = true;
            this.chuudan.Location = new System.Drawing.Point(770, 397);
            this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chuudan.Name = "chuudan";
            this.chuudan.Size = new System.Drawing.Size(47, 12);
            this.chuudan.TabIndex = 295;
            this.chuudan.Text = "chuudan";
            this.chuudan.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(16, 309);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(540, 121);
            this.textBox2.TabIndex = 30;
            this.textBox2.Text = "textBox2";
            // 
            // Update0
            // 
            this.Update0.AutoSize = true;
            this.Update0.Location = new System.Drawing.Point(722, 397);
            this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Update0.Name = "Update0";
            this.Update0.Size = new System.Drawing.Size(47, 12);
            this.Update0.TabIndex = 293;
            this.Update0.Text = "Update0";
            this.Update0.Visible = false;
            // 
            // Submit_time
            // 
            this.Submit_time.AutoSize = true;
            this.Submit_time.Location = new System.Drawing.Point(652, 397);
            this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Submit_time.Name = "Submit_time";
            this.Submit_time.Size = new System.Drawing.Size(60, 12);
            this.Submit_time.TabIndex = 292;
            this.Submit_time.Text = "Sumit_time";
            this.Submit_time.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(16, 468);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(817, 147);
            this.textBox1.TabIndex = 36;
            this.textBox1.Text = "textBox1";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(595, 397);
            this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(37, 12);
            this.status.TabIndex = 31;
            this.status.Text = "status";
            // 
            // varlistBox
            // 
            this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.varlistBox.FormattingEnabled = true;
            this.varlistBox.HorizontalScrollbar = true;
            this.varlistBox.ItemHeight = 12;
            this.varlistBox.Location = new System.Drawing.Point(569, 94);
            this.varlistBox.Margin = new System.Windows.Forms.Padding(2);
            this.varlistBox.Name = "varlistBox";
            this.varlistBox.Size = new System.Drawing.Size(257, 256);
            this.varlistBox.TabIndex = 16;
            // 
            // model_btn
            // 
            this.model_btn.Location = new System.Drawing.Point(340, 58);
            this.model_btn.Margin = new System.Windows.Forms.Padding(2);
            this.model_btn.Name = "model_btn";
            this.model_btn.Size = new System.Drawing.Size(45, 20);
            this.model_btn.TabIndex = 4;
            this.model_btn.Text = "...";
            this.model_btn.UseVisualStyleBackColor = true;
            this.model_btn.Click += new System.EventHandler(this.model_btn_Click);
            // 
            // disp_code
            // 
            this.disp_code.AutoSize = true;
            this.disp_code.Location = new System.Drawing.Point(752, 366);
            this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_code.Name = "disp_code";
            this.disp_code.Size = new System.Drawing.Size(40, 12);
            this.disp_code.TabIndex = 286;
            this.disp_code.Text = "???????";
            this.disp_code.Visible = false;
            // 
            // htmldir
            // 
            this.htmldir.Location = new System.Drawing.Point(740, 364);
            this.htmldir.Margin = new System.Windows.Forms.Padding(2);
            this.htmldir.Name = "htmldir";
            this.htmldir.Size = new System.Drawing.Size(8, 19);
            this.htmldir.TabIndex = 285;
            this.htmldir.Text = "C:\\users\\sampleuser\\documents\\obrazo_tree_batch_wps\\html\r\n";
            this.htmldir.Visible = false;
            // 
            // datadir
            // 
            this.datadir.Location = new System.Drawing.Point(668, 364);
            this.datadir.Margin = new System.Windows.Forms.Padding(2);
            this.datadir.Name = "datadir";
            this.datadir.Size = new System.Drawing.Size(8, 19);
            this.datadir.TabIndex = 284;
            this.datadir.Text = "C:\\users\\sampleuser\\documents\\obrazo_tree_batch_wps\\data\r\n";
            this.datadir.Visible = false;
            // 
            // pgm_sas
            // 
            this.pgm_sas.Location = new System.Drawing.Point(690, 364);
            this.pgm_sas.Margin = new System.Windows.Forms.Padding(2);
            this.pgm_sas.Name = "pgm_sas";
            this.pgm_sas.Size = new System.Drawing.Size(8, 19);
            this.pgm_sas.TabIndex = 283;
            this.pgm_sas.Text = "C:\\users\\sampleuser\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
            this.pgm_sas.Visible = false;
            // 
            // submit_bat
            // 
            this.submit_bat.Location = new System.Drawing.Point(719, 364);
            this.submit_bat.Margin = new System.Windows.Forms.Padding(2);
            this.submit_bat.Name = "submit_bat";
            this.submit_bat.Size = new System.Drawing.Size(8, 19);
            this.submit_bat.TabIndex = 282;
            this.submit_bat.Text = "C:\\users\\sampleuser\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
            this.submit_bat.Visible = false;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(734, 421);
            this.cancel.Margin = new System.Windows.Forms.Padding(2);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(56, 36);
            this.cancel.TabIndex = 34;
            this.cancel.Text = "戻る";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // submit
            // 
            this.submit.Location = new System.Drawing.Point(612, 421);
            this.submit.Margin = new System.Windows.Forms.Padding(2);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(56, 36);
            this.submit.TabIndex = 32;
            this.submit.Text = "実行";
            this.submit.UseVisualStyleBackColor = true;
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // code
            // 
            this.code.AutoSize = true;
            this.code.Location = new System.Drawing.Point(637, 366);
            this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(10, 12);
            this.code.TabIndex = 279;
            this.code.Text = "?";
            this.code.Visible = false;
            // 
            // maxlvl
            // 
            this.maxlvl.BackColor = System.Drawing.Color.White;
            this.maxlvl.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.maxlvl.Location = new System.Drawing.Point(219, 100);
            this.maxlvl.Margin = new System.Windows.Forms.Padding(2);
            this.maxlvl.Name = "maxlvl";
            this.maxlvl.ReadOnly = true;
            this.maxlvl.Size = new System.Drawing.Size(121, 19);
            this.maxlvl.TabIndex = 14;
            this.maxlvl.TextChanged += new System.EventHandler(this.maxlvl_TextChanged);
            // 
            // cutnode
            // 
            this.cutnode.BackColor = System.Drawing.Color.White;
            this.cutnode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cutnode.Location = new System.Drawing.Point(16, 140);
            this.cutnode.Margin = new System.Windows.Forms.Padding(2);
            this.cutnode.Multiline = true;
            this.cutnode.Name = "cutnode";
            this.cutnode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cutnode.Size = new System.Drawing.Size(537, 51);
            this.cutnode.TabIndex = 19;
            this.cutnode.TextChanged += new System.EventHandler(this.cutnode_TextChanged);
            // 
            // outmodel
            // 
            this.outmodel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.outmodel.Location = new System.Drawing.Point(219, 79);
            this.outmodel.Margin = new System.Windows.Forms.Padding(2);
            this.outmodel.MaxLength = 32;
            this.outmodel.Name = "outmodel";
            this.outmodel.Size = new System.Drawing.Size(166, 19);
            this.outmodel.TabIndex = 11;
            this.outmodel.TextChanged += new System.EventHandler(this.outmodel_TextChanged);
            // 
            // model
            // 
            this.model.BackColor = System.Drawing.Color.White;
            this.model.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.model.Location = new System.Drawing.Point(219, 59);
            this.model.Margin = new System.Windows.Forms.Padding(2);
            this.model.MaxLength = 32;
            this.model.Name = "model";
            this.model.ReadOnly = true;
            this.model.Size = new System.Drawing.Size(121, 19);
            this.model.TabIndex = 3;
            this.model.TextChanged += new System.EventHandler(this.model_TextChanged);
            // 
            // dlgFileOpen
            // 
            this.dlgFileOpen.FileName = "openFileDialog1";
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(16, 197);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "刈り取った枝部分の出力モデル (outtwig=)";
            // 
            // outtwig
            // 
            this.outtwig.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.outtwig.Location = new System.Drawing.Point(18, 211);
            this.outtwig.Margin = new System.Windows.Forms.Padding(2);
            this.outtwig.Multiline = true;
            this.outtwig.Name = "outtwig";
            this.outtwig.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.outtwig.Size = new System.Drawing.Size(537, 51);
            this.outtwig.TabIndex = 21;
            this.outtwig.TextChanged += new System.EventHandler(this.outtwig_TextChanged);
            // 
            // maxlvl_btn
            // 
            this.maxlvl_btn.Location = new System.Drawing.Point(340, 99);
            this.maxlvl_btn.Margin = new System.Windows.Forms.Padding(2);
            this.maxlvl_btn.Name = "maxlvl_btn";
            this.maxlvl_btn.Size = new System.Drawing.Size(45, 20);
            this.maxlvl_btn.TabIndex = 15;
            this.maxlvl_btn.Text = "...";
            this.maxlvl_btn.UseVisualStyleBackColor = true;
            this.maxlvl_btn.Click += new System.EventHandler(this.maxlvl_btn_Click);
            // 
            // lblSASMACR
            // 
            this.lblSASMACR.AutoSize = true;
            this.lblSASMACR.Location = new System.Drawing.Point(730, 385);
            this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSASMACR.Name = "lblSASMACR";
            this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
            this.lblSASMACR.TabIndex = 320;
            this.lblSASMACR.Text = "??";
            this.lblSASMACR.Visible = false;
            // 
            // cutnode_btn
            // 
            this.cutnode_btn.Location = new System.Drawing.Point(340, 120);
            this.cutnode_btn.Margin = new System.Windows.Forms.Padding(2);
            this.cutnode_btn.Name = "cutnode_btn";
            this.cutnode_btn.Size = new System.Drawing.Size(45, 20);
            this.cutnode_btn.TabIndex = 18;
            this.cutnode_btn.Text = "...";
            this.cutnode_btn.UseVisualStyleBackColor = true;
            this.cutnode_btn.Click += new System.EventHandler(this.cutnode_btn_Click);
            // 
            // labeldat_btn
            // 
            this.labeldat_btn.Location = new System.Drawing.Point(340, 269);
            this.labeldat_btn.Margin = new System.Windows.Forms.Padding(2);
            this.labeldat_btn.Name = "labeldat_btn";
            this.labeldat_btn.Size = new System.Drawing.Size(45, 20);
            this.labeldat_btn.TabIndex = 24;
            this.labeldat_btn.Text = "...";
            this.labeldat_btn.UseVisualStyleBackColor = true;
            this.labeldat_btn.Click += new System.EventHandler(this.labeldat_btn_Click);
            // 
            // labeldat
            // 
            this.labeldat.BackColor = System.Drawing.SystemColors.Window;
            this.labeldat.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.labeldat.Location = new System.Drawing.Point(219, 270);
            this.labeldat.Margin = new System.Windows.Forms.Padding(2);
            this.labeldat.MaxLength = 32;
            this.labeldat.Name = "labeldat";
            this.labeldat.Size = new System.Drawing.Size(121, 19);
            this.labeldat.TabIndex = 23;
            this.labeldat.TextChanged += new System.EventHandler(this.labeldat_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(16, 273);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(199, 12);
            this.label6.TabIndex = 22;
            this.label6.Text = "ラベル・フォーマット参照データ (labeldat=)";
            // 
            // labfext
            // 
            this.labfext.AutoSize = true;
            this.labfext.Location = new System.Drawing.Point(595, 376);
            this.labfext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labfext.Name = "labfext";
            this.labfext.Size = new System.Drawing.Size(40, 12);
            this.labfext.TabIndex = 330;
            this.labfext.Text = "labfext";
            this.labfext.Visible = false;
            // 
            // lablibdir
            // 
            this.lablibdir.AutoSize = true;
            this.lablibdir.Location = new System.Drawing.Point(592, 364);
            this.lablibdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lablibdir.Name = "lablibdir";
            this.lablibdir.Size = new System.Drawing.Size(45, 12);
            this.lablibdir.TabIndex = 329;
            this.lablibdir.Text = "lablibdir";
            this.lablibdir.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(16, 295);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "[生成コード]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(16, 451);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 35;
            this.label3.Text = "[ログ]";
            // 
            // reset_allparm_btn
            // 
            this.reset_allparm_btn.Location = new System.Drawing.Point(698, 20);
            this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reset_allparm_btn.Name = "reset_allparm_btn";
            this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
            this.reset_allparm_btn.TabIndex = 1;
            this.reset_allparm_btn.Text = "入力指定のリセット";
            this.reset_allparm_btn.UseVisualStyleBackColor = true;
            this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
            // 
            // html
            // 
            this.html.Location = new System.Drawing.Point(672, 421);
            this.html.Margin = new System.Windows.Forms.Padding(2);
            this.html.Name = "html";
            this.html.Size = new System.Drawing.Size(56, 36);
            this.html.TabIndex = 33;
            this.html.Text = "前回\r\n表示";
            this.html.UseVisualStyleBackColor = true;
            this.html.Click += new System.EventHandler(this.html_Click);
            // 
            // sasdisp_btn3
            // 
            this.sasdisp_btn3.Location = new System.Drawing.Point(397, 269);
            this.sasdisp_btn3.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn3.Name = "sasdisp_btn3";
            this.sasdisp_btn3.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn3.TabIndex = 25;
            this.sasdisp_btn3.Text = "表示";
            this.sasdisp_btn3.UseVisualStyleBackColor = true;
            this.sasdisp_btn3.Click += new System.EventHandler(this.sasdisp_btn3_Click);
            // 
            // sasdisp_btn2
            // 
            this.sasdisp_btn2.Location = new System.Drawing.Point(397, 78);
            this.sasdisp_btn2.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn2.Name = "sasdisp_btn2";
            this.sasdisp_btn2.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn2.TabIndex = 12;
            this.sasdisp_btn2.Text = "表示";
            this.sasdisp_btn2.UseVisualStyleBackColor = true;
            this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
            // 
            // sasdisp_btn
            // 
            this.sasdisp_btn.Location = new System.Drawing.Point(397, 58);
            this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn.Name = "sasdisp_btn";
            this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn.TabIndex = 5;
            this.sasdisp_btn.Text = "表示";
            this.sasdisp_btn.UseVisualStyleBackColor = true;
            this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
            // 
            // result
            // 
            this.result.AutoSize = true;
            this.result.Location = new System.Drawing.Point(617, 28);
            this.result.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(34, 12);
            this.result.TabIndex = 507;
            this.result.Text = "result";
            this.result.Visible = false;
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(617, 11);
            this.chk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(23, 12);
            this.chk.TabIndex = 510;
            this.chk.Text = "chk";
            this.chk.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // disp_obs
            // 
            this.disp_obs.AutoSize = true;
            this.disp_obs.Location = new System.Drawing.Point(567, 11);
            this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.disp_obs.Name = "disp_obs";
            this.disp_obs.Size = new System.Drawing.Size(48, 12);
            this.disp_obs.TabIndex = 625;
            this.disp_obs.Text = "disp_obs";
            this.disp_obs.Visible = false;
            // 
            // sasdisp_btn4
            // 
            this.sasdisp_btn4.Location = new System.Drawing.Point(780, 58);
            this.sasdisp_btn4.Margin = new System.Windows.Forms.Padding(2);
            this.sasdisp_btn4.Name = "sasdisp_btn4";
            this.sasdisp_btn4.Size = new System.Drawing.Size(45, 20);
            this.sasdisp_btn4.TabIndex = 9;
            this.sasdisp_btn4.Text = "表示";
            this.sasdisp_btn4.UseVisualStyleBackColor = true;
            this.sasdisp_btn4.Click += new System.EventHandler(this.sasdisp_btn4_Click);
            // 
            // test_btn
            // 
            this.test_btn.Location = new System.Drawing.Point(719, 58);
            this.test_btn.Margin = new System.Windows.Forms.Padding(2);
            this.test_btn.Name = "test_btn";
            this.test_btn.Size = new System.Drawing.Size(45, 20);
            this.test_btn.TabIndex = 8;
            this.test_btn.Text = "...";
            this.test_btn.UseVisualStyleBackColor = true;
            this.test_btn.Click += new System.EventHandler(this.test_btn_Click);
            // 
            // test
            // 
            this.test.BackColor = System.Drawing.SystemColors.Window;
            this.test.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.test.Location = new System.Drawing.Point(614, 59);
            this.test.Margin = new System.Windows.Forms.Padding(2);
            this.test.MaxLength = 32;
            this.test.Name = "test";
            this.test.ReadOnly = true;
            this.test.Size = new System.Drawing.Size(105, 19);
            this.test.TabIndex = 7;
            this.test.TextChanged += new System.EventHandler(this.test_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(455, 62);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(155, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "検証モデルによる枝刈り (test=)";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.disp_modal);
            this.panel4.Location = new System.Drawing.Point(415, 433);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(123, 32);
            this.panel4.TabIndex = 635;
            // 
            // disp_modal
            // 
            this.disp_modal.AutoSize = true;
            this.disp_modal.Location = new System.Drawing.Point(5, 10);
            this.disp_modal.Margin = new System.Windows.Forms.Padding(2);
            this.disp_modal.Name = "disp_modal";
            this.disp_modal.Size = new System.Drawing.Size(115, 16);
            this.disp_modal.TabIndex = 626;
            this.disp_modal.Text = "別々の画面に表示";
            this.disp_modal.UseVisualStyleBackColor = true;
            this.disp_modal.CheckedChanged += new System.EventHandler(this.disp_modal_CheckedChanged);
            // 
            // obrazo_treecut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 626);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.sasdisp_btn4);
            this.Controls.Add(this.test_btn);
            this.Controls.Add(this.test);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.disp_obs);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.result);
            this.Controls.Add(this.sasdisp_btn3);
            this.Controls.Add(this.sasdisp_btn2);
            this.Controls.Add(this.sasdisp_btn);
            this.Controls.Add(this.html);
            this.Controls.Add(this.reset_allparm_btn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labfext);
            this.Controls.Add(this.lablibdir);
            this.Controls.Add(this.labeldat_btn);
            this.Controls.Add(this.labeldat);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cutnode_btn);
            this.Controls.Add(this.lblSASMACR);
            this.Controls.Add(this.maxlvl_btn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.outtwig);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.modeldir);
            this.Controls.Add(this.chuudan);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Update0);
            this.Controls.Add(this.Submit_time);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.varlistBox);
            this.Controls.Add(this.model_btn);
            this.Controls.Add(this.disp_code);
            this.Controls.Add(this.htmldir);
            this.Controls.Add(this.datadir);
            this.Controls.Add(this.pgm_sas);
            this.Controls.Add(this.submit_bat);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.submit);
            this.Controls.Add(this.code);
            this.Controls.Add(this.maxlvl);
            this.Controls.Add(this.cutnode);
            this.Controls.Add(this.outmodel);
            this.Controls.Add(this.model);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "obrazo_treecut";
            this.Text = "OBRAZO_TREECUT 指定画面";
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
    }

}
