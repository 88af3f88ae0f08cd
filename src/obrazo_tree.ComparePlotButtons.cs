/*
 * After an external run finishes, this code optionally builds a comparison-plot program, runs it
 * through the batch file in `submit_bat`, and then archives the result pages. `Process_Exited5`
 * writes either a real program or a one-line skip program to the `pgm_sas` path and starts the
 * batch file; its `Exited` event always chains to `Process_Exited6`. `Process_Exited6` records the
 * run's parameters into the `TEST_` model folder and runs two more blocking programs. It then
 * moves the fresh HTML and GIF output into `tree_compareplot` and a per-run temp folder, shows it,
 * and refreshes the buttons. The `Submit_time` text is the shared clock: a file counts as produced
 * by this run only when its last write time is later than that value. The remaining handlers reset
 * inputs and reopen pickers, and each ends by calling `hissu_chk`.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace WindowsFormsApplication1 {
	public partial class obrazo_tree : System.Windows.Forms.Form { 

		/// <summary>
		/// Runs when the previous external process exits, on the form's thread. Every path writes a
		/// program to `pgm_sas.Text` and starts `submit_bat.Text` again, even when the user
		/// declines, so `Process_Exited6` always runs and restores the buttons.
		/// </summary>
		private void Process_Exited5(object sender, EventArgs e) {

			// Removes the log and listing that the batch run leaves in the working directory, so
			// the next run does not find stale output.
			FileInfo f1 = new FileInfo("incpgm.log");
			if (f1.Exists) {f1.Delete();}
			FileInfo f2 = new FileInfo("incpgm.lst");
			if (f2.Exists) {f2.Delete();}


            // A comparison needs a second model to compare against: either the cross-validation
            // models (flag `Y`) or a named test dataset.
            if (testdata_CV_flg.Text=="Y" || testdata.Text!="")
            {
                // The dialog asks whether to display the comparison plot; No falls through to the
                // skip program further down.
                if ( MessageBox.Show("比較プロットを表示しますか？" , "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==DialogResult.Yes) {
				string rootfolder = Properties.Settings.Default.rootfolder;
				// Empties the target folder before the new output arrives, so files left from an
				// earlier comparison cannot mix with this run's.
				foreach (string s in Directory.GetFiles(rootfolder+@"\html\tree_compareplot", "*.*")) {File.Delete(s);}
				// The program is assembled as plain text: library assignments first, then options,
				// then the macro calls built into `plot_option`. `sas_program` concatenates them
				// in exactly this order.
				string libname1 = string.Format("libname data \"{0}\";\r\n", datadir.Text +"\\"+ data.Text);
				string libname2 = string.Format("libname model \"{0}\";\r\n", rootfolder + @"\treemodel\"+ outmodel.Text);
				string options = "options nofmterr;\r\n";

				// The stored macro catalogue is taken from the folder holding the file named in
				// `lblSASMACR`, so the `%dmt_` macros resolve from there.
				string libname3 = string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;\r\n", System.IO.Path.GetDirectoryName(lblSASMACR.Text));
				string print_option = "ods listing;";

				// In the branches below, every path reassigns `plot_option` rather than appending
				// to it.
				string plot_option = "goptions device=" +Properties.Settings.Default.settei_dev + " cback=white;\r\n";
                // In the cross-validation case, the model is compared with the `<outmodel>_CV`
                // library without any rescoring.
                if (testdata_CV_flg.Text == "Y")
                {
                    // Each `%dmt_compareplot` call is deliberately left without its closing
                    // parenthesis; the block after the branches appends the remaining arguments
                    // and the `)`.
                    plot_option = string.Format("libname cvmodel \"{0}\";\r\n",rootfolder + @"\treemodel\" + outmodel.Text + "_CV") +
                    string.Format("%dmt_compareplot(model=model.{0},test=cvmodel.{1},language={2},graph_language={3},outpath={4}\r\n", outmodel.Text, outmodel.Text + "_CV", Properties.Settings.Default.settei_language, Properties.Settings.Default.settei_graph_language,rootfolder+@"\html");
                }
                else
                {


				// A test comparison keeps its scored model in `treemodel\TEST_<outmodel>`. For
				// example, `outmodel` `_tree` gives `TEST__tree`.
				string outpath_folder1 = Properties.Settings.Default.rootfolder + @"\treemodel\" + "TEST_" + outmodel.Text;

				// A missing folder means the test data was never scored for this model. The folder
				// is created and a `%dmt_treescore` call is always emitted before the plot.
				if( ! System.IO.Directory.Exists( outpath_folder1 ) ){
					System.IO.Directory.CreateDirectory(string.Format("{0}\\",  outpath_folder1));
						// Besides the `testmdl` output library, the test data library points at
						// `data\<testdata>`, and `library` is mapped to the data library so stored
						// formats are found.
						plot_option = string.Format("libname testmdl \"{0}\";\r\n", rootfolder + @"\treemodel\" + "TEST_" + outmodel.Text) +
						string.Format("libname testdata \"{0}\";\r\n", rootfolder + @"\data\" + testdata.Text) +
						"libname library (data);\r\n";
						// These six branches choose the score call from three switches: whether
						// `control` is set, whether a test-data filter variable is set, and
						// whether a control filter variable is set. When `control` is blank, the
						// control filter is ignored entirely. The four combinations with `control`
						// set each get their own call. The filter is built as `where=(var op
						// value)` from the three text boxes, so `x` with `>` and `3` yields
						// `where=(x>3)`.
						if(control.Text=="" && testdata_where_var.Text==""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1},outmodel=testmdl.{2},y={3},target={4},outcode={5});\r\n",outmodel.Text,testdata.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode"+@"\_temp_code");
						}else if(control.Text=="" && testdata_where_var.Text!=""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),outmodel=testmdl.{5},y={6},target={7},outcode={8});\r\n",outmodel.Text,testdata.Text,testdata_where_var.Text,testdata_where_hikaku.Text,testdata_where_value.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode"+@"\_temp_code");
						}else if(control.Text!="" && testdata_where_var.Text=="" && testcontrol_where_var.Text==""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1},control=testdata.{2},outmodel=testmdl.{3},y={4},target={5},outcode={6});\r\n",outmodel.Text,testdata.Text,testcontrol.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode"+@"\_temp_code");
						}else if(control.Text!="" && testdata_where_var.Text!="" && testcontrol_where_var.Text==""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),control=testdata.{5},outmodel=testmdl.{6},y={7},target={8},outcode={9});\r\n",outmodel.Text,testdata.Text,testdata_where_var.Text,testdata_where_hikaku.Text,testdata_where_value.Text,testcontrol.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode" + @"\_temp_code");
						}else if(control.Text!="" && testdata_where_var.Text=="" && testcontrol_where_var.Text!=""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1},control=testdata.{2}(where=({3}{4}{5})),outmodel=testmdl.{6},y={7},target={8},outcode={9});\r\n",outmodel.Text,testdata.Text,testcontrol.Text,testcontrol_where_var.Text,testcontrol_where_hikaku.Text,testcontrol_where_value.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode" + @"\_temp_code");
						}else if(control.Text!="" && testdata_where_var.Text!="" && testcontrol_where_var.Text!=""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),control=testdata.{5}(where=({6}{7}{8})),outmodel=testmdl.{9},y={10},target={11},outcode={12});\r\n",outmodel.Text,testdata.Text,testdata_where_var.Text,testdata_where_hikaku.Text,testdata_where_value.Text,testcontrol.Text,testcontrol_where_var.Text,testcontrol_where_hikaku.Text,testcontrol_where_value.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode" + @"\_temp_code");
						}
						// The plot always compares the original model library with the freshly
						// scored `testmdl` copy.
						plot_option = plot_option + string.Format("%dmt_compareplot(model=model.{0},test=testmdl.{1},language={2},graph_language={3},outpath={4}\r\n", outmodel.Text, "TEST_" + outmodel.Text, Properties.Settings.Default.settei_language, Properties.Settings.Default.settei_graph_language,rootfolder+@"\html");
				}else{
					//処理未実行のとき(exe.file.dateは前の時刻）
					int exefilediff = 0;
					// The folder already exists, so the question is whether its model dataset was
					// rewritten after this submission. `DateTime.Parse` throws if `Submit_time`
					// does not hold a parsable time.
					if ( File.GetLastWriteTime(rootfolder + @"\treemodel\" + "TEST_" + outmodel.Text + @"\"+ "TEST_" + outmodel.Text + Properties.Settings.Default.datatype) > DateTime.Parse( this.Submit_time.Text )  ) {
						exefilediff = 1;
					}
					//テストフォルダから実行モジュールがあるとき(compareplotのみ）
					if(exefilediff==1){
						// The scored model is newer than the submission, so only the plot is
						// requested and scoring is not repeated.
						plot_option = string.Format("libname testmdl \"{0}\";\r\n", rootfolder + @"\treemodel\" + "TEST_" + outmodel.Text) +
						"libname library (data);\r\n" +
						string.Format("%dmt_compareplot(model=model.{0},test=testmdl.{1},language={2},graph_language={3},outpath={4}\r\n", outmodel.Text, "TEST_" + outmodel.Text, Properties.Settings.Default.settei_language, Properties.Settings.Default.settei_graph_language,rootfolder+@"\html");
					}else{
						// The existing scored model predates this submission, so the test data is
						// rescored using the same six-way choice as above before plotting.
						plot_option = string.Format("libname testmdl \"{0}\";\r\n", rootfolder + @"\treemodel\" + "TEST_" + outmodel.Text) +
						string.Format("libname testdata \"{0}\";\r\n", rootfolder + @"\data\" + testdata.Text) +
						"libname library (data);\r\n";
						if(control.Text=="" && testdata_where_var.Text==""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1},outmodel=testmdl.{2},y={3},target={4},outcode={5});\r\n",outmodel.Text,testdata.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode"+@"\_temp_code");
						}else if(control.Text=="" && testdata_where_var.Text!=""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),outmodel=testmdl.{5},y={6},target={7},outcode={8});\r\n",outmodel.Text,testdata.Text,testdata_where_var.Text,testdata_where_hikaku.Text,testdata_where_value.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode"+@"\_temp_code");
						}else if(control.Text!="" && testdata_where_var.Text=="" && testcontrol_where_var.Text==""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1},control=testdata.{2},outmodel=testmdl.{3},y={4},target={5},outcode={6});\r\n",outmodel.Text,testdata.Text,testcontrol.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode"+@"\_temp_code");
						}else if(control.Text!="" && testdata_where_var.Text!="" && testcontrol_where_var.Text==""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),control=testdata.{5},outmodel=testmdl.{6},y={7},target={8},outcode={9});\r\n",outmodel.Text,testdata.Text,testdata_where_var.Text,testdata_where_hikaku.Text,testdata_where_value.Text,testcontrol.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode" + @"\_temp_code");
						}else if(control.Text!="" && testdata_where_var.Text=="" && testcontrol_where_var.Text!=""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1},control=testdata.{2}(where=({3}{4}{5})),outmodel=testmdl.{6},y={7},target={8},outcode={9});\r\n",outmodel.Text,testdata.Text,testcontrol.Text,testcontrol_where_var.Text,testcontrol_where_hikaku.Text,testcontrol_where_value.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode" + @"\_temp_code");
						}else if(control.Text!="" && testdata_where_var.Text!="" && testcontrol_where_var.Text!=""){
							plot_option = plot_option +
								string.Format("%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),control=testdata.{5}(where=({6}{7}{8})),outmodel=testmdl.{9},y={10},target={11},outcode={12});\r\n",outmodel.Text,testdata.Text,testdata_where_var.Text,testdata_where_hikaku.Text,testdata_where_value.Text,testcontrol.Text,testcontrol_where_var.Text,testcontrol_where_hikaku.Text,testcontrol_where_value.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode" + @"\_temp_code");
						}
						plot_option = plot_option + string.Format("%dmt_compareplot(model=model.{0},test=testmdl.{1},language={2},graph_language={3},outpath={4}\r\n", outmodel.Text, "TEST_" + outmodel.Text, Properties.Settings.Default.settei_language, Properties.Settings.Default.settei_graph_language,rootfolder+@"\html");
					}
				}
				} //CV

				// This closes the open `%dmt_compareplot` argument list with the fit and label
				// settings. Without it, the generated program would end inside an unterminated
				// macro call.
				plot_option = plot_option +
						string.Format(",r2f={0},rmsef={1}\r\n",Properties.Settings.Default.settei_r2f,Properties.Settings.Default.settei_meanf) +
						string.Format(",d_label={0},c_label={1},dif_label={2}\r\n",Properties.Settings.Default.settei_d_label,Properties.Settings.Default.settei_c_label,Properties.Settings.Default.settei_dif_label) +
						")";

				// The order matters: data and model libraries and the macro store must be assigned
				// before the macro calls in `plot_option` run.
				string sas_program = libname1 + libname2 + options + libname3 + print_option + plot_option;

				string tempdir = System.Environment.GetEnvironmentVariable("windir");
				// The program file is overwritten (append is false) and written in Shift_JIS, so
				// any Japanese text in labels or settings survives.
				StreamWriter sw = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
				// When the configured executable ends in `WPS.EXE`, the program is written
				// unchanged. Otherwise, a PROC PRINTTO prefix sends the log to the terminal, where
				// the redirected standard output picks it up.
				if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE")) {
					sw.WriteLine(                                                                              sas_program);
				}
				else{
					sw.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + sas_program);
				}
				sw.Close();
			
				// Output lines from the child arrive through `process_DataReceived`. `myEvent` is
				// set first so that handler has a delegate to forward them to.
				myEvent             = new MyEventHandler(this.event_DataReceived);
				Process SasProc = new Process();
				SasProc.StartInfo.FileName = submit_bat.Text;
				SasProc.StartInfo.CreateNoWindow = true;
				SasProc.StartInfo.UseShellExecute = false;
				SasProc.StartInfo.RedirectStandardOutput = true;
				SasProc.OutputDataReceived+= new System.Diagnostics.DataReceivedEventHandler(this.process_DataReceived);

				// Reading standard output must begin after `Start`; `BeginOutputReadLine` only
				// works once the process is running and output is redirected.
				SasProc.Start();
				SasProc.BeginOutputReadLine();
				// `EnableRaisingEvents` is needed for `Exited` to fire at all.
				// `SynchronizingObject` marshals that event onto the form's thread, so
				// `Process_Exited6` can touch controls.
				SasProc.EnableRaisingEvents = true;
				// 同期するオブジェクトを設定する。
				SasProc.SynchronizingObject = this;
				// プロセスが終了したときに Process_Exited6 メソッドが呼び出されるように設定する。
                SasProc.Exited += new EventHandler(this.Process_Exited6); 
                }
                else
                {
					//スキップ用のプログラムを作る                                 処理時間短縮のため
					string plot_option = "%put %str(Skipped)";

					// The user declined. A program that only writes `Skipped` to the log is run
					// anyway, so `Process_Exited6` still performs the end-of-run UI updates, and
					// quickly.
					string tempdir = System.Environment.GetEnvironmentVariable("windir");
					StreamWriter sw = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
					sw.WriteLine(                                                                              plot_option);
					sw.Close();
					myEvent             = new MyEventHandler(this.event_DataReceived);
					Process SasProc = new Process();
					SasProc.StartInfo.FileName = submit_bat.Text;
					SasProc.StartInfo.CreateNoWindow = true;
					SasProc.StartInfo.UseShellExecute = false;
					SasProc.StartInfo.RedirectStandardOutput = true;
					SasProc.OutputDataReceived+= new System.Diagnostics.DataReceivedEventHandler(this.process_DataReceived);

					SasProc.Start();
					SasProc.BeginOutputReadLine();
					SasProc.EnableRaisingEvents = true;
					// 同期するオブジェクトを設定する。
					SasProc.SynchronizingObject = this;
					// プロセスが終了したときに Process_Exited6 メソッドが呼び出されるように設定する。
					SasProc.Exited += new EventHandler(this.Process_Exited6);
                }
				// Returns here so the no-test-data branch below is never reached after a run has
				// been launched.
				return;
            }
            else
            {
				// This branch is reached with the CV flag not `Y` and `testdata` blank, so the
				// user is told that no test dataset is set and no comparison plot can be shown.
				if(testdata.Text==""){
					MessageBox.Show("テストデータセットが指定されていませんので比較プロットは表示できません","お知らせ",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}



					//スキップ用のプログラムを作る                                 処理時間短縮のため
					string plot_option = "%put %str(Skipped)";

					// The same skip program and launch sequence as the declined case keeps the
					// `Process_Exited6` chain intact.
					string tempdir = System.Environment.GetEnvironmentVariable("windir");
					StreamWriter sw = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
					sw.WriteLine(                                                                              plot_option);
					sw.Close();
					myEvent             = new MyEventHandler(this.event_DataReceived);
					Process SasProc = new Process();
					SasProc.StartInfo.FileName = submit_bat.Text;
					SasProc.StartInfo.CreateNoWindow = true;
					SasProc.StartInfo.UseShellExecute = false;
					SasProc.StartInfo.RedirectStandardOutput = true;
					SasProc.OutputDataReceived+= new System.Diagnostics.DataReceivedEventHandler(this.process_DataReceived);

					SasProc.Start();
					SasProc.BeginOutputReadLine();
					SasProc.EnableRaisingEvents = true;
					// 同期するオブジェクトを設定する。
					SasProc.SynchronizingObject = this;
					// プロセスが終了したときに Process_Exited6 メソッドが呼び出されるように設定する。
					SasProc.Exited += new EventHandler(this.Process_Exited6);


			    }

			}

		/// <summary>
		/// Finishes the comparison step on the form's thread. It stores the parameters beside a
		/// freshly scored test model, derives its variable list and tree depth, and moves any new
		/// comparison page into place for display.
		/// </summary>
		private void Process_Exited6(object sender, EventArgs e) {
	        string rootfolder = Properties.Settings.Default.rootfolder;
	        // The `@` prefix on `rootfolder` only marks a verbatim identifier; this is the same
	        // `TEST_<outmodel>` folder used by `Process_Exited5`.
	        string analysis_folder = @rootfolder+@"\treemodel\"+"TEST_"+outmodel.Text;
	        // When this folder does not exist (the CV or skip paths), recording and cleanup are
	        // skipped and only the HTML handling below runs.
	        if ( Directory.Exists(analysis_folder)){
	        	//完了判定
	        	if( File.Exists(analysis_folder+@"\"+"TEST_"+outmodel.Text+Properties.Settings.Default.datatype) && File.GetLastWriteTime(analysis_folder+@"\"+"TEST_"+outmodel.Text+Properties.Settings.Default.datatype) > DateTime.Parse( this.Submit_time.Text ) ){
	                //ファイル書き込み
	                StreamWriter sw0 = new StreamWriter(@analysis_folder+@"\data.txt");
	                sw0.WriteLine(data.Text);
	                sw0.Close();
	                //空欄の場合には既存のデータを消去する
	                if(control.Text=="" && File.Exists(@analysis_folder+@"\control.txt")){
	                    File.Delete(@analysis_folder+@"\control.txt");
	                }else if (control.Text!=""){
	                    StreamWriter sw1 = new StreamWriter(@analysis_folder+@"\control.txt");
	                    sw1.WriteLine(control.Text);
	                    sw1.Close();
	                }

	                StreamWriter sw2 = new StreamWriter(@analysis_folder+@"\y.txt");
	                sw2.WriteLine(y.Text);
	                sw2.Close();
					StreamWriter sw2_2 = new StreamWriter(@analysis_folder+@"\ytype.txt");
	                sw2_2.WriteLine(ytype.Text);
	                sw2_2.Close();

	                StreamWriter sw3 = new StreamWriter(@analysis_folder+@"\target.txt");
	                sw3.WriteLine(target.Text);
	                sw3.Close();

                    // The memo records a `%dmt_treescore` call without any filter or control
                    // arguments, whichever call was actually run. `Replace` strips the line break
                    // so the memo is a single line.
                    string memotxt ="[TREESCORE] "+ string.Format("%dmt_treescore(model=model.{0},data=testdata.{1},outmodel=testmdl.{2},y={3},target={4},outcode={5});\r\n",outmodel.Text,testdata.Text,"TEST_" + outmodel.Text,y.Text,target.Text,rootfolder + @"\scorecode"+@"\_temp_code");;
                    memotxt = memotxt.ToString().Replace("\r\n","");
                    StreamWriter swmemo= new StreamWriter(@analysis_folder+@"\memo.txt");
                    swmemo.WriteLine(memotxt);
                    swmemo.Close();

	                StreamWriter sw4 = new StreamWriter(@analysis_folder+@"\datetime.txt");
	                // The time stamp uses a fixed `yyyy/MM/dd HH:mm` pattern, independent of the
	                // machine's culture settings.
	                sw4.WriteLine(System.DateTime.Now.ToString("yyyy/MM/dd HH:mm"));
	                sw4.Close();


	                //変数リスト作成
                    string varlist_sas = string.Format("libname testmdl \"{0}\";\r\n",analysis_folder) +
					"options nofmterr;\r\n"+
					string.Format("proc freq data=testmdl.{0};",    "TEST_" + outmodel.Text) +
		                     "tables item/noprint out=varlist;" + "run;\r\n" +
							 "data data_varlist;\r\n" + 
							string.Format("infile '{0}' lrecl=32000 missover;\r\n",Properties.Settings.Default.rootfolder+@"\data\"+ data.Text+@"\varlist.txt") +
							"input item:$32. type:$1. label:$256.;" +
							"item=upcase(item);" +
							"run;\r\n" +
							"proc sort data=data_varlist;by item;run;" +
							"data varlist2;merge data_varlist varlist(in=in1);by item;if in1;" +
							"run;\r\n" +
							"data _null_;set varlist2;\r\n" +
							string.Format("file '{0}';put item type label;run;\r\n",analysis_folder+@"\varlist.txt");

	                string tempdir = System.Environment.GetEnvironmentVariable("windir");
	                // Overwrites the same program file that the comparison run used; this is safe
	                // here only because that run has already exited.
	                StreamWriter sw = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
	                sw.WriteLine(varlist_sas);
	                sw.Close();

	                Process p = new Process();
	                p.StartInfo.FileName = submit_bat.Text;
	                p.StartInfo.CreateNoWindow = true;
	                p.StartInfo.UseShellExecute = false;

	                // `WaitForExit` blocks the UI thread until the variable-list run finishes. The
	                // depth program reuses the same program file, so it must not be written
	                // earlier.
	                p.Start();
	                p.WaitForExit();	
                    //depth計算


                      string tree_depth =string.Format("libname testmdl \"{0}\";\r\n",analysis_folder) +
					"options nofmterr;\r\n" +
					string.Format("data _null_;set testmdl.{0} end=eee;file '{1}';parent='N';\r\n", "TEST_" + outmodel.Text,analysis_folder+@"\depth.txt") +
							"retain maxdepth 1;if index(cnode1,parent)>0 then do;\r\n" +
							"depth=length(compress(cnode1))-length(compress(parent))-1;\r\n" +
							"if depth>maxdepth then maxdepth=depth;end;if index(cnode1,parent)>0 then do;\r\n" +
							"depth=length(compress(cnode1))-length(compress(parent))-1;\r\n" +
							"if depth>maxdepth then maxdepth=depth;end;\r\n" +
							"if eee then put maxdepth;run;\r\n";

	                string tempdir2 = System.Environment.GetEnvironmentVariable("windir");
	                StreamWriter sw2_0 = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
	                sw2_0.WriteLine(tree_depth);
	                sw2_0.Close();

	                Process p2 = new Process();
	                p2.StartInfo.FileName = submit_bat.Text;
	                p2.StartInfo.CreateNoWindow = true;
	                p2.StartInfo.UseShellExecute = false;

	                p2.Start();
	                // Waits for the depth run too, so `depth.txt` exists before anything that
	                // follows.
	                p2.WaitForExit();	
	                //計算儀sasログとlstファイルの削除
	                FileInfo f3 = new FileInfo("incpgm.log");
	                if (f3.Exists) {f3.Delete();}
	                FileInfo f4 = new FileInfo("incpgm.lst");
	                if (f4.Exists) {f4.Delete();}


	        	}else if( ! File.Exists(analysis_folder+@"\"+"TEST_"+outmodel.Text+Properties.Settings.Default.datatype) ){//モデル作成失敗というご報告；解析フォルダ削除
	                // No model dataset was produced at all, so the half-built `TEST_` folder is
	                // removed recursively; the next comparison then takes the "folder missing"
	                // path and rescores.
	                Directory.Delete(analysis_folder, true);
	        	}


	        }

			// Runs on every path, including CV and skip runs, which do not pass through the
			// cleanup inside the folder check.
			FileInfo f1 = new FileInfo("incpgm.log");
			if (f1.Exists) {f1.Delete();}
			FileInfo f2 = new FileInfo("incpgm.lst");
			if (f2.Exists) {f2.Delete();}

			// compareplotのファイルを退避する
			string outfile_html  = rootfolder + @"\html\obrazo_compareplot.html";

			// Archives the page only if the plot macro rewrote it after this submission; a page
			// left from an earlier run is not moved or shown.
			if (File.Exists(outfile_html) && File.GetLastWriteTime(outfile_html) > DateTime.Parse( this.Submit_time.Text )  ) {
				
				// Builds a folder suffix from the submission time by removing `/` and `:` and
				// turning the space into `_`, so a value shaped `a/b/c d:e` becomes `abc_de`.
				string temp = this.Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
				
				//移動先が文字コードが?になるのでいったん書き換える
				StreamReader sr2 = new StreamReader(@rootfolder + @"\html\obrazo_compareplot.html",System.Text.Encoding.GetEncoding("Shift_JIS"));
				// Reads the page as Shift_JIS and writes it back in Shift_JIS. The inline comment
				// says Japanese text would otherwise show as `?` once the page is moved.
				string data2 = sr2.ReadToEnd();
				sr2.Close();
				//書き込み：日本語サポート
				StreamWriter sw2 = new StreamWriter(@rootfolder + @"\html\obrazo_compareplot.html",false,System.Text.Encoding.GetEncoding("shift_jis"));
				sw2.Write( data2 );
				sw2.Close();
				
				// `File.Delete` does not throw when the file is absent. Clearing the old copy lets
				// the `File.Move` below succeed, since `Move` will not overwrite an existing file.
				File.Delete(                       rootfolder + @"\html\tree_compareplot\obrazo_compareplot.html");
				Directory.CreateDirectory( string.Format( @rootfolder + @"\html\temp\tree_compareplot_{0}",   temp ) );
				// Copy first, then move. The timestamped temp folder keeps a per-run copy, and
				// `tree_compareplot` holds the current one.
				File.Copy(@rootfolder + @"\html\obrazo_compareplot.html",  string.Format( @rootfolder + @"\html\temp\tree_compareplot_{0}\TREE_COMPAREPLOT.html", temp )  );
				File.Move(@rootfolder + @"\html\obrazo_compareplot.html", rootfolder + @"\html\tree_compareplot\obrazo_compareplot.html" );
				

                
                // Old images are cleared so the current folder holds only this run's GIFs; each
                // new GIF is copied into the run folder and then moved.
                foreach (string s in Directory.GetFiles(rootfolder+@"\html\tree_compareplot", "*.gif")) {File.Delete(s);}
				foreach (string s in Directory.GetFiles(rootfolder+@"\html", "*.gif")) {
					string sfilename = Path.GetFileName(s);
					File.Copy(    s ,  string.Format( @rootfolder + @"\html\temp\tree_compareplot_{0}\"+sfilename, temp ) );
					File.Move(  s , rootfolder + @"\html\tree_compareplot\"+sfilename );
				}
				
				

				string htmlpath = string.Format( @rootfolder + @"\html\temp\tree_compareplot_{0}\TREE_COMPAREPLOT.html",   temp );
				// The browser opens the archived copy in the temp folder, not the current one.
				Browse b1 = new Browse("表示",htmlpath);
				// The setting value `Y` opens a non-blocking window owned by the active form. Any
				// other value blocks in `ShowDialog` and disposes the window once it is closed.
				if (Properties.Settings.Default.disp_modal == "Y") {
					b1.Owner = ActiveForm;
					b1.Show();
				}
				else{
					b1.ShowDialog();
					b1.Dispose();
				}
				//一つ前に開いて閉じたhtml画面を削除する
				FileInfo f0 = new FileInfo(rootfolder + @"\html\obrazo_compareplot.html");
				if (f0.Exists) {
					if ((f0.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
						f0.Attributes = FileAttributes.Normal;
					}
					f0.Delete();
				}

			}

		// From here on, the code runs whether or not a new page was produced.
		string html2dir = Properties.Settings.Default.rootfolder; 

		string outpath = html2dir +   @"\html\tree_treetab\obrazo_treetab.html";
		string gaindir   = html2dir +   @"\html\tree_gainchart\obrazo_gainchart.html";
		string comparedir   = html2dir +   @"\html\tree_compareplot\obrazo_compareplot.html";
		string upliftdir   = html2dir +   @"\html\tree_upliftchart\obrazo_upliftchart.html";
		
		// The second result button appears when any one of the four result pages exists.
		if ( File.Exists(outpath) || File.Exists(gaindir) || File.Exists(comparedir) || File.Exists(upliftdir) ){
                this.html2.Visible     = true;
                this.Refresh();
		}else{
                this.html2.Visible     = false;
		}
		
		// The result buttons are shown only when the main model dataset exists under
		// `treemodel\<outmodel>`.
		if(File.Exists(Properties.Settings.Default.rootfolder + string.Format(@"\treemodel\{0}",                                ( outmodel.Text + @"\" + outmodel.Text + Properties.Settings.Default.datatype )   ) ) ){
                this.sasdisp_btn3.Visible = true;
				html.Text                 = "結果表示";
				html.Visible              = true;
		}
		
		//処理終了後にキャンセルボタンにする
		cancel.Visible = true;

		// Each handler here ends with `hissu_chk`, so the dependent controls are re-evaluated
		// after every change.
		hissu_chk();

		}
	
		/// <summary>
		/// Has two roles. While the variable list is open, it acts as "back": it clears the picker
		/// state and keeps the form open. Otherwise it closes the form.
		/// </summary>
		private void cancel_Click(object sender, EventArgs e) {
			if (varlistBox.Visible) {
				// Resets the picker buttons to `...`, their idle label; while the list is shown,
				// one of them carries a different label.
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

				hissu_chk();
			}
			else{
				Close();
				
			}

		}

		/// <summary>
		/// The filter fields are cleared because they name variables of the previous test dataset.
		/// The operator returns to `=`, the same starting value the reset gives it.
		/// </summary>
		private void testdata_TextChanged(object sender, EventArgs e) {
			testdata_btn.Text          = "...";
			varlistBox.Visible         = false;
			testdata_where_var.Text    = "";
			testdata_where_var_btn.Text= "...";
			testdata_where_hikaku.Text= "=";
			testdata_where_value.Text  = "";
			testdata_where_value_btn.Text= "...";

			// Rebuilds the displayed code after the clearing, so it never shows a filter that
			// refers to the old dataset.
			generate_code();
			hissu_chk();
		}

		/// <summary>
		/// The picker dialog exchanges its value through the `selected_item1` setting: the current
		/// name is stored before opening, and the choice is read back after the modal dialog
		/// closes.
		/// </summary>
		private void testdata_btn_Click(object sender, EventArgs e) {
			string rootfolder = Properties.Settings.Default.rootfolder;
			Properties.Settings.Default.selected_item1              = testdata.Text;
			loaddata Nextform1  = new loaddata(' ');
			Nextform1.ShowDialog();
			Nextform1.Dispose();
			// When the chosen name differs, this assignment raises `testdata_TextChanged`, which
			// clears the test filters.
			testdata.Text= Properties.Settings.Default.selected_item1;
                    //モデル　存在するかどうかで判定
	                if(File.Exists(rootfolder + string.Format(@"\treemodel\{0}",    outmodel.Text + @"\" + outmodel.Text + Properties.Settings.Default.datatype)  ) ){
	                this.html.Visible      = true;
	                }else{
	                this.html.Visible      = false;
					// A failed deletion (for example, a file held open) is reported with the
					// folder path and a request to delete it manually, instead of stopping the
					// handler.
					try{
					if(Directory.Exists(Properties.Settings.Default.rootfolder + @"\treemodel\"+ outmodel.Text)){
					Directory.Delete(Properties.Settings.Default.rootfolder + @"\treemodel\"+ outmodel.Text , true);}
					}catch{
					MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.",Properties.Settings.Default.rootfolder + @"\treemodel\"+ outmodel.Text),
					"エラー",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					}
	                }
	        //処理終了後にキャンセルボタンにする
	        cancel.Visible = true;

			hissu_chk();
		}




		/// <summary>
		/// Returns every input to its default. Most defaults come from `obrazo_tree_*` settings;
		/// `maxlvl` 5, `mincnt` `AUTO`, `cv_fold` 5 and the CV flag `N` are fixed.
		/// </summary>
		private void reset_allparm_btn_Click(object sender, EventArgs e) {
			data.Text              = "";
			control.Text           = "";
			y.Text                 = "";
			target.Text            = "";
			x.Text                 = "";
			dropx.Text             = "&y";
			ordinalx.Text          = "";
			cyclicx.Text           = "";
			outmodel.Text          = "_tree";

			err_rate.Text = Properties.Settings.Default.obrazo_tree_err_rate;
			splitpts.Text = Properties.Settings.Default.obrazo_tree_splitpts;
			maxlvl.Text   = "5";
			lastcatm.Text = Properties.Settings.Default.obrazo_tree_lastcatm;
			maxcatn.Text  = Properties.Settings.Default.obrazo_tree_maxcatn;
			nomergen.Text = Properties.Settings.Default.obrazo_tree_nomergen;
			mincnt.Text   = "AUTO";
			// Clearing `testdata` raises its `TextChanged` handler if it held a value, which also
			// clears the test filters.
			testdata.Text          = "";
			libdir.Text            = "";
			fext.Text              = "";
			testdir.Text           = "";
			tfext.Text             = "";
			textBox1.Text          = "";
			precat.Text            = Properties.Settings.Default.obrazo_tree_precat ;
            cv_fold.Text           ="5";
            cv_seed.Text           = Properties.Settings.Default.obrazo_tree_cv_seed ;
            save_CV_models.Text    = Properties.Settings.Default.obrazo_tree_save_CV_models ;

            testdata_CV_flg.Text   = "N";
			

			string rootfolder = Properties.Settings.Default.rootfolder;

			// The radio buttons mirror the text values. A `splitpts`, `lastcatm` or `precat` value
			// other than the two listed leaves those radio buttons unchanged.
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
			// Any `mincnt` other than `AUTO` is treated as an explicit count, shown in the visible
			// text box.
			if (mincnt.Text == "AUTO") {
				radio_mincnt_AUTO.Checked = true;
				mincnt_txtBox.Visible = false;
			}
			else {
				radio_mincnt_nodeN.Checked = true;
				mincnt_txtBox.Visible = true;
				mincnt_txtBox.Text = mincnt.Text;
			}
			// Likewise, any `nomergen` other than `STURGES` is shown as an explicit category
			// count.
			if (nomergen.Text == "STURGES") {
				radio_nomergen_STURGES.Checked = true;
				nomergen_txtBox.Visible = false;
			}
			else {
				radio_nomergen_CATN.Checked = true;
				nomergen_txtBox.Visible = true;
				nomergen_txtBox.Text = nomergen.Text;
			}
			// The status text means "execution has finished"; after a completed run, results stay
			// viewable through a reset.
			if (status.Text == "実行が終了しました") {
				//可視化の制御
				this.html.Visible      = true;

			}

			hissu_chk();

		}

		/// <summary>
		/// Uses the same settings-based exchange as the test data picker, but only updates the
		/// label dataset name and the buttons.
		/// </summary>
		private void labeldat_btn_Click(object sender, EventArgs e) {
			Properties.Settings.Default.selected_item1 = labeldat.Text;
			loaddata Nextform1 = new loaddata(' ');
			Nextform1.ShowDialog();
			Nextform1.Dispose();
			labeldat.Text = Properties.Settings.Default.selected_item1;
			cancel.Visible = true;
			hissu_chk();
		}

	}
}
