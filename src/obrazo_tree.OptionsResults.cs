/*
 * Handles the option radio buttons and the result-display flow of the tree form. Each option
 * change puts the twelve variable-picker captions back to "..." and hides the variable list and
 * sort button. It then mirrors the choice into a label (mincnt, lastcatm or nomergen). html_Click
 * builds a SAS program from form fields and saved settings, writes it to the path in pgm_sas.Text
 * and starts the batch in submit_bat.Text; Process_Exited1 runs on the form's thread when that
 * batch exits. Process_Exited1 records test-scoring metadata, runs two more SAS jobs
 * synchronously, files the generated tree-table HTML and starts a placeholder run whose exit leads
 * to Process_Exited2. Submit_time links the two steps, so only outputs written after the click are
 * accepted.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
	public partial class obrazo_tree : System.Windows.Forms.Form
	{	

		/// <summary>
		/// The AUTO and node-count handlers have identical bodies. The outcome therefore depends
		/// only on the final Checked states, not on which button raised the event. When AUTO is
		/// checked it wins and returns early.
		/// </summary>
		private void radio_mincnt_AUTO_CheckedChanged(object sender, System.EventArgs e)
		{
			// Every option handler in this group begins the same way: it puts these twelve button
			// captions back to "..." and hides the variable list box and the sort button before
			// recording the new option value.
			this.data_btn.Text = "...";
			this.testdata_btn.Text = "...";
			this.y_btn.Text = "...";
			this.target_btn.Text = "...";
			this.x_btn.Text = "...";
			this.dropx_btn.Text= "...";
			this.ordinalx_btn.Text= "...";
			this.cyclicx_btn.Text= "...";
			this.data_where_var_btn.Text = "...";
			this.data_where_value_btn.Text = "...";
			this.control_where_var_btn.Text = "...";
			this.control_where_value_btn.Text = "...";
			varlistBox.Visible = false;
			this.sort_btn.Visible = false;
			// With AUTO, mincnt holds the literal AUTO, the count box is hidden and the error-rate
			// control is shown in its place.
			if (radio_mincnt_AUTO.Checked == true){ //true
					mincnt.Text = "AUTO";
					mincnt_txtBox.Visible = false;
					err_rate.Visible = true;
					return;
				}

			if (radio_mincnt_nodeN.Checked == true){
					// With an explicit count, mincnt copies the box's current text. A box holding
					// 50 gives "50", and an empty box gives an empty label.
					mincnt.Text = mincnt_txtBox.Text;
					mincnt_txtBox.Visible = true;
					err_rate.Visible = false;
					mincnt_txtBox.Focus();
					// mincnt.Text now equals the box text, so Select(length, 0) puts the caret
					// after the last character with nothing selected.
					mincnt_txtBox.Select(mincnt.Text.Length, 0);
			}
		}

		/// <summary>
		/// Same body as the AUTO handler. In WinForms a radio group raises CheckedChanged on both
		/// the button losing and the button gaining the check, and both calls reach the same final
		/// state.
		/// </summary>
		private void radio_mincnt_nodeN_CheckedChanged(object sender, System.EventArgs e)
		{
			this.data_btn.Text = "...";
			this.testdata_btn.Text = "...";
			this.y_btn.Text = "...";
			this.target_btn.Text = "...";
			this.x_btn.Text = "...";
			this.dropx_btn.Text= "...";
			this.ordinalx_btn.Text= "...";
			this.cyclicx_btn.Text= "...";
			this.data_where_var_btn.Text = "...";
			this.data_where_value_btn.Text = "...";
			this.control_where_var_btn.Text = "...";
			this.control_where_value_btn.Text = "...";
			varlistBox.Visible = false;
			this.sort_btn.Visible = false;
			if (radio_mincnt_AUTO.Checked == true){ //true
				mincnt.Text = "AUTO";
				mincnt_txtBox.Visible = false;
				err_rate.Visible = true;
				return;
			}

			if (radio_mincnt_nodeN.Checked == true){
				mincnt.Text = mincnt_txtBox.Text;
				mincnt_txtBox.Visible = true;
				err_rate.Visible = false;
				mincnt_txtBox.Focus();
				mincnt_txtBox.Select(mincnt.Text.Length, 0);
			}
		}
		/// <summary>
		/// Copies the caption of whichever Y/N radio is checked into lastcatm, so the stored value
		/// is the text that radio displays.
		/// </summary>
		private void radio_lastcatm_Y_CheckedChanged(object sender, System.EventArgs e)
		{
			this.data_btn.Text = "...";
			this.testdata_btn.Text = "...";
			this.y_btn.Text = "...";
			this.target_btn.Text = "...";
			this.x_btn.Text = "...";
			this.dropx_btn.Text= "...";
			this.ordinalx_btn.Text= "...";
			this.cyclicx_btn.Text= "...";
			this.data_where_var_btn.Text = "...";
			this.data_where_value_btn.Text = "...";
			this.control_where_var_btn.Text = "...";
			this.control_where_value_btn.Text = "...";
			varlistBox.Visible = false;
			this.sort_btn.Visible = false;
			if (radio_lastcatm_Y.Checked == true){
					lastcatm.Text = radio_lastcatm_Y.Text;
			}
			if (radio_lastcatm_N.Checked == true){
					lastcatm.Text = radio_lastcatm_N.Text;
			}
		}
		/// <summary>
		/// Identical to the Y handler, so whichever of the pair fires, lastcatm ends up with the
		/// checked radio's caption.
		/// </summary>
		private void radio_lastcatm_N_CheckedChanged(object sender, System.EventArgs e)
		{
			this.data_btn.Text = "...";
			this.testdata_btn.Text = "...";
			this.y_btn.Text = "...";
			this.target_btn.Text = "...";
			this.x_btn.Text = "...";
			this.dropx_btn.Text= "...";
			this.ordinalx_btn.Text= "...";
			this.cyclicx_btn.Text= "...";
			this.data_where_var_btn.Text = "...";
			this.data_where_value_btn.Text = "...";
			this.control_where_var_btn.Text = "...";
			this.control_where_value_btn.Text = "...";
			varlistBox.Visible = false;
			this.sort_btn.Visible = false;
				if (radio_lastcatm_Y.Checked == true){
				lastcatm.Text = radio_lastcatm_Y.Text;
			}
			if (radio_lastcatm_N.Checked == true){
				lastcatm.Text = radio_lastcatm_N.Text;
			}
		}
		/// <summary>
		/// STURGES stores the literal STURGES and hides the count box. CATN copies the box text
		/// into nomergen and shows the box. The two radios are exclusive, so at most one branch
		/// applies.
		/// </summary>
		private void radio_nomergen_STURGES_CheckedChanged(object sender, System.EventArgs e)
		{
			this.data_btn.Text = "...";
			this.testdata_btn.Text = "...";
			this.y_btn.Text = "...";
			this.target_btn.Text = "...";
			this.x_btn.Text = "...";
			this.dropx_btn.Text= "...";
			this.ordinalx_btn.Text= "...";
			this.cyclicx_btn.Text= "...";
			this.data_where_var_btn.Text = "...";
			this.data_where_value_btn.Text = "...";
			this.control_where_var_btn.Text = "...";
			this.control_where_value_btn.Text = "...";
			varlistBox.Visible = false;
			this.sort_btn.Visible = false;
			if (radio_nomergen_STURGES.Checked == true){
					nomergen.Text = "STURGES";
					nomergen_txtBox.Visible = false;
			}
			if (radio_nomergen_CATN.Checked == true){
					nomergen.Text = nomergen_txtBox.Text;
					nomergen_txtBox.Visible = true;
			}
		}
		
		/// <summary>
		/// Same mirroring as the STURGES handler, except that choosing CATN also moves focus into
		/// the count box.
		/// </summary>
		private void radio_nomergen_CATN_CheckedChanged(object sender, System.EventArgs e)
		{
				this.data_btn.Text = "...";
				this.testdata_btn.Text = "...";
				this.y_btn.Text = "...";
				this.target_btn.Text = "...";
				this.x_btn.Text = "...";
				this.dropx_btn.Text= "...";
				this.ordinalx_btn.Text= "...";
				this.cyclicx_btn.Text= "...";
				this.data_where_var_btn.Text = "...";
				this.data_where_value_btn.Text = "...";
				this.control_where_var_btn.Text = "...";
				this.control_where_value_btn.Text = "...";
				varlistBox.Visible = false;
				this.sort_btn.Visible = false;
			if (radio_nomergen_STURGES.Checked == true){
				nomergen.Text = "STURGES";
				nomergen_txtBox.Visible = false;
			}
			if (radio_nomergen_CATN.Checked == true){
				nomergen.Text = nomergen_txtBox.Text;
				nomergen_txtBox.Visible = true;
				nomergen_txtBox.Focus();
				nomergen_txtBox.Select(mincnt.Text.Length, 0);
			} 

		}
		
		/// <summary>
		/// Hides the action and picker buttons and stamps Submit_time, then asks whether to show
		/// the tree result. Both answers write a program file and start submit_bat with
		/// Process_Exited1 attached to its exit. Only Yes writes the real tree-table program.
		/// </summary>
		private void html_Click(object sender, System.EventArgs e)
		{
			submit.Visible = false;
			html.Visible = false;
			html2.Visible = false;
			cancel.Visible = false;
			data_btn.Visible = false;
			y_btn.Visible = false;
			target_btn.Visible = false;
			x_btn.Visible = false;
			dropx_btn.Visible = false;
			ordinalx_btn.Visible = false;
			cyclicx_btn.Visible = false;
			testdata_btn.Visible = false;
			labeldat_btn.Visible = false;
			reset_allparm_btn.Visible = false;
			sasdisp_btn.Visible = false;
			sasdisp_btn2.Visible = false;
			sasdisp_btn3.Visible = false;
			// rootfolder is the base for the html, treemodel and scorecode paths used throughout
			// this method and in Process_Exited1.
			string rootfolder = Properties.Settings.Default.rootfolder;
			DateTime dtNow = DateTime.Now ;
			// Submit_time holds the click time as text, and Process_Exited1 parses it back to
			// accept only files written after this moment. ToString drops fractional seconds, so
			// the stamp is truncated to the second.
			Submit_time.Text = dtNow.ToString();

			// A Yes answer runs the block below and returns. Any other answer falls through to the
			// placeholder run at the end of the method.
			if( System.Windows.Forms.MessageBox.Show("ツリー生成結果を表示しますか？\r\n(注意)結果が複雑な場合は表示できない場合があります\r\nその場合は分岐表で「ツリー分岐表データ」を作成し表示してください","確認",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			
				//「OKが選択されたときの処理」
			{	//<Submit>
				string[] filelist;
				// Empties the three output folders before the run. Directory.GetFiles throws if a
				// folder is missing, so tree_treetab, tree_gainchart and tree_compareplot must
				// already exist under rootfolder\html.
				filelist = System.IO.Directory.GetFiles(rootfolder + @"\html\tree_treetab", "*.*");
				foreach (string filename in filelist)
				{
					System.IO.File.Delete(filename);
				};
				filelist = System.IO.Directory.GetFiles(rootfolder + @"\html\tree_gainchart", "*.*");
				foreach (string filename in filelist)
				{
					System.IO.File.Delete(filename);
				};
				filelist = System.IO.Directory.GetFiles(rootfolder + @"\html\tree_compareplot", "*.*");
				foreach (string filename in filelist)
				{
					System.IO.File.Delete(filename);
				}
				// Copies the current data name, library folder and extension into the label-data
				// fields. Those, together with the test-data fields, are then stored in user
				// settings, and Save writes them out.
				labeldat.Text = data.Text;
				lablibdir.Text = libdir.Text;
				labfext.Text = fext.Text;

				Properties.Settings.Default.obrazo_tree_testdata = testdata.Text ;   
				Properties.Settings.Default.obrazo_tree_testdir = testdir.Text ;   
				Properties.Settings.Default.obrazo_tree_tfext = tfext.Text ;   
				Properties.Settings.Default.obrazo_tree_labeldat = labeldat.Text ;   
				Properties.Settings.Default.obrazo_tree_lablibdir = lablibdir.Text ;   
				Properties.Settings.Default.obrazo_tree_labfext = labfext.Text ;   
				Properties.Settings.Default.Save();

				string labeldat_str;
				// labeldat_str starts with a comma so it can follow the language value directly.
				// With label data X the call reads language=<lang> ,labeldat=data.X; with none,
				// nothing is added.
				if (labeldat.Text == "") {
					labeldat_str = "";
				}
				else
				{
					labeldat_str = String.Format(",labeldat=data.{0}", labeldat.Text);
				}
				string Submit_head;
				// The libname header depends on the mode. With the cross-validation flag set to Y,
				// it also assigns cvmodel to the model folder with the suffix _CV. With no test
				// data, only data and model are assigned. Otherwise a testdata libname points at
				// the test data's folder under datadir. All three set nofmterr.
				if (testdata_CV_flg.Text == "Y")
				{
					Submit_head = String.Format(@"libname data ""{0}"";" + "\r\n", datadir.Text + @"\" + data.Text)
								+ String.Format(@"libname model ""{0}"";" + "\r\n", rootfolder + @"\treemodel" + @"\" + outmodel.Text)
								+ String.Format(@"libname cvmodel ""{0}"";" + "\r\n", rootfolder + @"\treemodel" + @"\" + outmodel.Text + "_CV")
								+ "options nofmterr;\r\n";
				}				
				else if (testdata.Text == "")
				{
					Submit_head = String.Format(@"libname data ""{0}"";" + "\r\n", datadir.Text + @"\" + data.Text)
								+ String.Format(@"libname model ""{0}"";" + "\r\n", rootfolder + @"\treemodel" + @"\" + outmodel.Text)
								+ "options nofmterr;\r\n";
				}
				else
				{
					Submit_head = String.Format(@"libname data ""{0}"";" + "\r\n", datadir.Text + @"\" + data.Text)
								+String.Format(@"libname testdata ""{0}"";" + "\r\n", datadir.Text + @"\" + testdata.Text)
								+ String.Format(@"libname model ""{0}"";" + "\r\n", rootfolder + @"\treemodel" + @"\" + outmodel.Text)
								+ "options nofmterr;\r\n";
				}

				// mstore1 points at the folder holding the file named in lblSASMACR. mstored and
				// sasmstore make the stored macros in that catalog callable by the %dmt_ calls
				// below.
				String libmstre=
				 String.Format(@"libname mstore1 ""{0}"";"+"\r\noptions mstored sasmstore=mstore1;\r\n",System.IO.Path.GetDirectoryName(lblSASMACR.Text));

				string odsfmt ="ods listing;";
				string sw = "goptions device=" + WindowsFormsApplication1.Properties.Settings.Default.settei_dev + " cback=white;\r\n";
				if (testdata_CV_flg.Text == "Y")
				{
					// Cross-validation mode passes the _CV copy of the model as test=. The call is
					// left open after the newline; the shared options and the closing parenthesis
					// are appended after the branches.
					sw = "libname library (data);\r\n" + String.Format(@"%dmt_treetab(model=model.{0},language={1} {2},outpath={3}, test=cvmodel.{4}" + "\r\n", outmodel.Text, WindowsFormsApplication1.Properties.Settings.Default.settei_language, labeldat_str, rootfolder + @"\html", outmodel.Text + "_CV");
				}
				else if (testdata.Text == "")
				{
					sw = "libname library (data);\r\n" + String.Format(@"%dmt_treetab(model=model.{0},language={1} {2},outpath={3}" + "\r\n", outmodel.Text, WindowsFormsApplication1.Properties.Settings.Default.settei_language, labeldat_str, rootfolder + @"\html");
				}
				else
				{
					// Test-data mode scores the test data into
					// rootfolder\treemodel\TEST_<outmodel>, then tabulates the model against that
					// output. The folder is created first so the testmdl libname has a target.
					// Process_Exited1 removes it if no scored dataset file appears there.
					string outdir_Test = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\treemodel\" + "TEST_" + outmodel.Text ;
					if (System.IO.Directory.Exists(outdir_Test) == false)
					{
						System.IO.Directory.CreateDirectory(String.Format("{0}\\", outdir_Test));
					}


					sw = String.Format(@"libname testmdl ""{0}"";"+"\r\n", rootfolder + @"\treemodel\" + "TEST_" + outmodel.Text)
						+ "libname library (data);\r\n";

					// Six %dmt_treescore variants cover the combinations of control set and where
					// filters. A non-empty control.Text adds control=testdata.<testcontrol.Text>.
					// The control's where filter is used only together with a control. Each filter
					// joins variable, operator and value with no spaces, so AGE, >= and 30 give
					// where=(AGE>=30).
					if (control.Text == "" && testdata_where_var.Text == "")
					{
						sw = sw + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1},outmodel=testmdl.{2},y={3},target={4},outcode={5});" + "\r\n"
											, outmodel.Text, testdata.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					else if (control.Text == "" && testdata_where_var.Text != "")
					{
						sw = sw + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),outmodel=testmdl.{5},y={6},target={7},outcode={8});" + "\r\n"
											, outmodel.Text, testdata.Text, testdata_where_var.Text, testdata_where_hikaku.Text, testdata_where_value.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					else if (control.Text != "" && testdata_where_var.Text == "" && testcontrol_where_var.Text == "")
					{
						sw = sw + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1},control=testdata.{2},outmodel=testmdl.{3},y={4},target={5},outcode={6});" + "\r\n"
											, outmodel.Text, testdata.Text, testcontrol.Text, "TEST_"+outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					else if (control.Text != "" && testdata_where_var.Text != "" && testcontrol_where_var.Text == "")
					{
						sw = sw + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),control=testdata.{5},outmodel=testmdl.{6},y={7},target={8},outcode={9});" + "\r\n"
											, outmodel.Text, testdata.Text, testdata_where_var.Text, testdata_where_hikaku.Text, testdata_where_value.Text, testcontrol.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					else if (control.Text != "" && testdata_where_var.Text == "" && testcontrol_where_var.Text != "")
					{
						sw = sw + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1},control=testdata.{2}(where=({3}{4}{5})),outmodel=testmdl.{6},y={7},target={8},outcode={9});" + "\r\n"
											, outmodel.Text, testdata.Text, testcontrol.Text, testcontrol_where_var.Text, testcontrol_where_hikaku.Text, testcontrol_where_value.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					else if (control.Text != "" && testdata_where_var.Text != "" && testcontrol_where_var.Text != "")
					{
						sw = sw + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),control=testdata.{5}(where=({6}{7}{8})),outmodel=testmdl.{9},y={10},target={11},outcode={12});" + "\r\n"
											, outmodel.Text, testdata.Text, testdata_where_var.Text, testdata_where_hikaku.Text, testdata_where_value.Text, testcontrol.Text, testcontrol_where_var.Text, testcontrol_where_hikaku.Text, testcontrol_where_value.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}

					// Names the scored output as test= and, like the other branches, ends open for
					// the shared options appended next.
					sw = sw + String.Format(@"%dmt_treetab(model=model.{0},test=testmdl.{1},language={2} {3},outpath={4}" + "\r\n", outmodel.Text, "TEST_" + outmodel.Text, WindowsFormsApplication1.Properties.Settings.Default.settei_language, labeldat_str, rootfolder + @"\html");

				}

				// Appends ",pctf=P,meanf=M", then on a new line
				// ",d_label=..,c_label=..,dif_label=..". The final ")" closes whichever
				// %dmt_treetab call was opened above, so every branch must leave its call open.
				sw = sw +String.Format(@"," +"pctf={0},",WindowsFormsApplication1.Properties.Settings.Default.settei_pctf);
				sw = sw+String.Format(@"" +"meanf={0}",WindowsFormsApplication1.Properties.Settings.Default.settei_meanf)+"\r\n";
				sw = sw + String.Format(@"," + "d_label={0},", WindowsFormsApplication1.Properties.Settings.Default.settei_d_label) 
						+ String.Format(@"" + "c_label={0},", WindowsFormsApplication1.Properties.Settings.Default.settei_c_label) 
						+ String.Format(@"" + "dif_label={0}", WindowsFormsApplication1.Properties.Settings.Default.settei_dif_label) + "\r\n";
				sw = sw + ")";
				String incode="";
				// The order matters: libnames first, then the macro store, ods listing, and
				// finally the macro calls that use them.
				incode=Submit_head+libmstre+odsfmt+sw;

				////////////////////////////////////
				string env = Environment.GetEnvironmentVariable("windir") ;
				// Overwrites the program file, not appending, in Shift_JIS, the same encoding used
				// for the placeholder runs.
				StreamWriter sw1 = new StreamWriter(pgm_sas.Text , false , System.Text.Encoding.GetEncoding("shift_jis"));

				// If the configured executable's name ends in WPS.EXE, the code is written as is.
				// Otherwise it is preceded by a proc printto that sends the log to the terminal
				// fileref.
				if (WindowsFormsApplication1.Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE")){
					sw1.WriteLine (incode ) ;
				}else{
					sw1.WriteLine ("filename foo terminal;proc printto log=foo new;run;\r\n"+incode) ;
				}
				// The writer is closed before the process starts, so the program text is flushed
				// to disk when the batch reads it.
				sw1.Close();
	
				
				// Output lines from the batch go to process_DataReceived. SynchronizingObject =
				// this makes Exited run on the form's thread, so Process_Exited1 can use the
				// controls directly.
				myEvent = new MyEventHandler(event_DataReceived) ;
				System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
				
				myProcess.StartInfo.FileName = submit_bat.Text;
				myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.UseShellExecute = false;
				myProcess.StartInfo.RedirectStandardOutput = true;
				myProcess.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
				// Standard output is redirected, so BeginOutputReadLine must follow Start; without
				// it, OutputDataReceived never fires.
				myProcess.Start();
				myProcess.BeginOutputReadLine();
				myProcess.EnableRaisingEvents = true;
				myProcess.SynchronizingObject = this;
				myProcess.Exited += new System.EventHandler(Process_Exited1);
				// Returning here keeps the placeholder block below from running after a real
				// submit.
				return;
				//</Submit>
			}

			//「Cancelが選択されたときの処理」
			//実行せずに終了
				{
				//<Cancel>
				string incode = "%put %str(Skipped)";
				// On No, a program that only puts Skipped in the log is run through the same
				// batch. Process_Exited1 still follows, but it finds no outputs newer than
				// Submit_time.
				string env = Environment.GetEnvironmentVariable("windir") ;
				StreamWriter sw1 = new StreamWriter(pgm_sas.Text , false , System.Text.Encoding.GetEncoding("shift_jis"));
				sw1.WriteLine (incode ) ;
				sw1.Close();
				myEvent = new MyEventHandler(event_DataReceived) ;
				System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
				myProcess.StartInfo.FileName = submit_bat.Text;
				myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.RedirectStandardOutput = true;
				myProcess.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
				myProcess.Start();
				myProcess.BeginOutputReadLine();
				myProcess.EnableRaisingEvents = true;
				myProcess.SynchronizingObject = this;
				myProcess.Exited += new System.EventHandler(Process_Exited1);
				}
		}


		///<Process_Exited1>
		private void Process_Exited1(object sender, System.EventArgs e)
		{

			// Runs on the form's thread when the html_Click batch exits, whichever answer was
			// chosen. If the TEST_ folder exists and holds TEST_<outmodel> with the configured
			// datatype extension, written after Submit_time, the test run counts as done. If the
			// folder exists but that file is missing, the folder is deleted with its contents. If
			// the file exists but is older, the folder is left untouched.
			string rootfolder = Properties.Settings.Default.rootfolder;
			string outdir_Test = WindowsFormsApplication1.Properties.Settings.Default.rootfolder + @"\treemodel\" + "TEST_" + outmodel.Text ;
			if (System.IO.Directory.Exists(outdir_Test) == true)
			{
				if (System.IO.File.Exists(outdir_Test + @"\" +"TEST_" + outmodel.Text + Properties.Settings.Default.datatype) == true && System.IO.File.GetLastWriteTime(outdir_Test + @"\" +"TEST_" + outmodel.Text + Properties.Settings.Default.datatype) > System.DateTime.Parse(Submit_time.Text))
				{
					StreamWriter fs_txt;
					// Writes one-line text files beside the scored model for data, control, y,
					// ytype and target. control.txt is deleted when there is no control, so an
					// earlier value cannot remain.
					fs_txt = new StreamWriter(outdir_Test + @"\"+"data.txt");
					fs_txt.WriteLine(data.Text);
					fs_txt.Close();
					if (control.Text == "")
					{
						if (System.IO.File.Exists(outdir_Test + @"\" + "control.txt") == true)
						{
							System.IO.File.Delete(outdir_Test + @"\" + "control.txt");
						}
					}
					else
					{
						StreamWriter fs_txt_control;
						fs_txt_control = new StreamWriter(outdir_Test + @"\" + "control.txt");
						fs_txt_control.WriteLine(control.Text);
						fs_txt_control.Close();
					}
					StreamWriter fs_txt_y;
					fs_txt_y = new StreamWriter(outdir_Test + @"\"+"y.txt");
					fs_txt_y.WriteLine(y.Text);
					fs_txt_y.Close();
					StreamWriter fs_txt_ytype;
					fs_txt_ytype = new StreamWriter(outdir_Test + @"\"+"ytype.txt");
					fs_txt_ytype.WriteLine(ytype.Text);
					fs_txt_ytype.Close();
					StreamWriter fs_txt_target;
					fs_txt_target = new StreamWriter(outdir_Test + @"\"+"target.txt");
					fs_txt_target.WriteLine(target.Text);
					fs_txt_target.Close();

					////////////////////////////////////
					string memo = "[TREESCORE] ";
					// memo rebuilds, from the same fields, the %dmt_treescore call html_Click
					// submitted, with the prefix [TREESCORE]. The branch conditions here and in
					// html_Click must match, or the memo describes a different call than the one
					// run.
					if (control.Text == "" && testdata_where_var.Text == "")
					{
						memo = memo + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1},outmodel=testmdl.{2},y={3},target={4},outcode={5});" + "\r\n"
											, outmodel.Text, testdata.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					else if (control.Text == "" && testdata_where_var.Text != "")
					{
						memo = memo + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),outmodel=testmdl.{5},y={6},target={7},outcode={8});" + "\r\n"
											, outmodel.Text, testdata.Text, testdata_where_var.Text, testdata_where_hikaku.Text, testdata_where_value.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					else if (control.Text != "" && testdata_where_var.Text == "" && testcontrol_where_var.Text == "")
					{
						memo = memo + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1},control=testdata.{2},outmodel=testmdl.{3},y={4},target={5},outcode={6});" + "\r\n"
											, outmodel.Text, testdata.Text, testcontrol.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					else if (control.Text != "" && testdata_where_var.Text != "" && testcontrol_where_var.Text == "")
					{
						memo = memo + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),control=testdata.{5},outmodel=testmdl.{6},y={7},target={8},outcode={9});" + "\r\n"
											, outmodel.Text, testdata.Text, testdata_where_var.Text, testdata_where_hikaku.Text, testdata_where_value.Text, testcontrol.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					else if (control.Text != "" && testdata_where_var.Text == "" && testcontrol_where_var.Text != "")
					{
						memo = memo + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1},control=testdata.{2}(where=({3}{4}{5})),outmodel=testmdl.{6},y={7},target={8},outcode={9});" + "\r\n"
											, outmodel.Text, testdata.Text, testcontrol.Text, testcontrol_where_var.Text, testcontrol_where_hikaku.Text, testcontrol_where_value.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					else if (control.Text != "" && testdata_where_var.Text != "" && testcontrol_where_var.Text != "")
					{
						memo = memo + String.Format(@"%dmt_treescore(model=model.{0},data=testdata.{1}(where=({2}{3}{4})),control=testdata.{5}(where=({6}{7}{8})),outmodel=testmdl.{9},y={10},target={11},outcode={12});" + "\r\n"
											, outmodel.Text, testdata.Text, testdata_where_var.Text, testdata_where_hikaku.Text, testdata_where_value.Text, testcontrol.Text, testcontrol_where_var.Text, testcontrol_where_hikaku.Text, testcontrol_where_value.Text, "TEST_" + outmodel.Text, y.Text, target.Text, rootfolder + @"\scorecode\_temp_code");
					}
					// Removing CRLF leaves the memo as a single line in memo.txt.
					memo=memo.ToString().Replace("\r\n","");
					StreamWriter fs_txt_memo ;
					fs_txt_memo = new StreamWriter(outdir_Test + @"\"+"memo.txt");
					fs_txt_memo.WriteLine(memo);
					fs_txt_memo.Close();
					///////////////

					StreamWriter fs_txt_datetime;
					// datetime.txt records the current time to the minute, taken now rather than
					// from Submit_time.
					fs_txt_datetime = new StreamWriter(outdir_Test + @"\"+"datetime.txt");
					///////////////
					fs_txt_datetime.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm"));
					fs_txt_datetime.Close();

					// The first follow-up job collects the distinct item values of the scored
					// dataset. It reads the data's varlist.txt as item, one-letter type and label,
					// upper-casing item, and sorts by item. It keeps only items present in the
					// scored data and writes them to varlist.txt in the TEST_ folder. Matching is
					// on the upper-cased name.
					String incode_sas = String.Format(@"libname testmdl ""{0}"";" + "\r\n", outdir_Test)
							+ "options nofmterr;\r\n"
							+ String.Format(@"proc freq data=testmdl.{0};", "TEST_" + outmodel.Text)
							+ "tables item/noprint out=varlist;run;\r\n"
							+ "data data_varlist;\r\n"
							+ String.Format(@"infile '{0}' lrecl=32000 missover;" + "\r\n", rootfolder + @"\data" + "\\" + data.Text + @"\" + "varlist.txt")
							+ "input item:$32. type:$1. label:$256.;"
							+ "item=upcase(item);"
							+ "run;\r\n"
							+ "proc sort data=data_varlist;"
							+ "by item;"
							+ "run;"
							+ "data varlist2;"
							+ "merge data_varlist varlist(in=in1);"
							+ "by item;"
							+ "if in1;run;\r\n"
							+ "data _null_;"
							+ "set varlist2;\r\n"
							+ String.Format(@"file '{0}';", outdir_Test + @"\" + "varlist.txt")
							+ "put item type label;run;\r\n";
					System.Environment.GetEnvironmentVariable("windir");
					// Reuses the program path of the main run, which has already exited, so
					// overwriting the file cannot affect it.
					StreamWriter sw1 = new StreamWriter(pgm_sas.Text, false, System.Text.Encoding.GetEncoding("shift_jis"));
					sw1.WriteLine(incode_sas);
					sw1.Close();
					System.Diagnostics.ProcessStartInfo proc = new System.Diagnostics.ProcessStartInfo();
					proc.FileName = submit_bat.Text;
					proc.CreateNoWindow = true;
					proc.UseShellExecute = false;
					System.Diagnostics.Process pro = System.Diagnostics.Process.Start(proc);
					// WaitForExit blocks the form's thread until the job ends. The next job
					// overwrites the same program file, so it must not start earlier.
					pro.WaitForExit();

					///////////////max_depth.txtの取得
					incode_sas = String.Format(@"libname testmdl ""{0}"";" + "\r\n", outdir_Test)
							+ "options nofmterr;\r\n"
							+ String.Format(@"data _null_;set testmdl.{0} end=eee;file '{1}';parent='N';" + "\r\n", "TEST_" + outmodel.Text, outdir_Test + @"\" + "depth.txt")
							+ "retain maxdepth 1;if index(cnode1,parent)>0 then do;" + "\r\n"
							+ "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n"
							+ "if depth>maxdepth then maxdepth=depth;end;if index(cnode1,parent)>0 then do;" + "\r\n"
							+ "depth=length(compress(cnode1))-length(compress(parent))-1;" + "\r\n"
							+ "if depth>maxdepth then maxdepth=depth;end;" + "\r\n"
							+ "if eee then put maxdepth;run;" + "\r\n";

					// The second job writes the largest depth to depth.txt. maxdepth starts at 1.
					// For each row whose cnode1 contains N, depth is the compressed length minus
					// two, so cnode1 N123 gives 4 - 1 - 1 = 2. The value is put only at the last
					// row.
					System.Environment.GetEnvironmentVariable("windir");
					// No encoding argument is passed, so StreamWriter writes UTF-8 here instead of
					// the Shift_JIS used for the other program writes.
					StreamWriter sw1_2 = new StreamWriter(pgm_sas.Text);

					sw1_2.WriteLine(incode_sas);

					sw1_2.Close();

					System.Diagnostics.ProcessStartInfo proc2 = new System.Diagnostics.ProcessStartInfo();
					proc2.FileName = submit_bat.Text;
					proc2.CreateNoWindow = true;
					proc2.UseShellExecute = false;
					pro = System.Diagnostics.Process.Start(proc2);

					// The job must finish before its log and listing files are removed below.
					pro.WaitForExit();


					////深さ取得後のシステムファイル削除
					System.IO.FileInfo fi_del = new System.IO.FileInfo("incpgm.log");
					// incpgm.log and incpgm.lst are relative paths, so they are looked up in the
					// process's current working directory.
					if (fi_del.Exists)
					{
						fi_del.Delete();
					}
					fi_del = new System.IO.FileInfo("incpgm.lst");
					if (fi_del.Exists)
					{
						fi_del.Delete();
					}

				}
				else if (System.IO.File.Exists(outdir_Test + @"\" +"TEST_" + outmodel.Text + Properties.Settings.Default.datatype) == false)
				{
					//SASを読み込んでないのにフォルダが出来た場合削除
					System.IO.Directory.Delete(outdir_Test, true);
				}
			}
			////深さ取得後のシステムファイル削除
			System.IO.FileInfo fi_del0 = new System.IO.FileInfo("incpgm.log");
			// This cleanup runs on every path, including the No answer and a missing TEST_ folder.
			// _score_sas_code in the working directory is removed as well.
			if (fi_del0.Exists)
			{
				fi_del0.Delete();
			}
			fi_del0 = new System.IO.FileInfo("incpgm.lst");
			if (fi_del0.Exists)
			{
				fi_del0.Delete();
			}
			fi_del0 = new System.IO.FileInfo("_score_sas_code");
			if (fi_del0.Exists)
			{
				fi_del0.Delete();
			}

			System.Diagnostics.Process myProcess = (System.Diagnostics.Process)sender;
			//********** <File Copy> **********

			if (System.IO.File.Exists(rootfolder + @"\html" + @"\dmt_treetab.html") == true)
			{
				// Only a tree table written after Submit_time is filed. If the HTML exists but is
				// older, nothing more is started, so Process_Exited2 is not reached on that path.
				if (System.IO.File.GetLastWriteTime(rootfolder + @"\html" + @"\dmt_treetab.html") > System.DateTime.Parse(Submit_time.Text))
				{
					// fileHeader turns the submit stamp into a folder suffix by dropping slashes
					// and colons and turning spaces into underscores. A time part of 12:34:56
					// becomes 123456.
					string fileHeader = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
					// The previous obrazo_treetab.html is deleted first because File.Copy without
					// the overwrite flag throws when the target exists.
					System.IO.FileInfo fi_del = new System.IO.FileInfo(String.Format(@"{0}"
											, rootfolder + @"\html" + @"\tree_treetab") + @"\" + "obrazo_treetab.html");
					if (fi_del.Exists)
					{
						fi_del.Delete();
					}

					System.IO.File.Copy(rootfolder + @"\html" + @"\dmt_treetab.html",
					String.Format(@"{0}" + @"\" + "obrazo_treetab.html"
					, rootfolder + @"\html" + @"\tree_treetab"));

					// Each run also keeps a copy named TREE_TREETAB.html in its own
					// temp\tree_treetab_<fileHeader> folder.
					System.IO.Directory.CreateDirectory(String.Format(rootfolder + @"\html\temp" + @"\tree_treetab_{0}", fileHeader));

					System.IO.File.Copy(rootfolder + @"\html" + @"\dmt_treetab.html",
					String.Format(rootfolder + @"\html" + @"\temp\tree_treetab_{0}" + @"\" + "TREE_TREETAB.html", fileHeader));

					// Deleting the source means a later run's timestamp check cannot pick up this
					// HTML again.
					System.IO.File.Delete(rootfolder + @"\html" + @"\dmt_treetab.html");


					//********** </File Copy> **********


					string env = Environment.GetEnvironmentVariable("windir") ;
					// A placeholder Skipped run whose only role is to raise Exited, which hands
					// control to Process_Exited2 on the form's thread.
					string incode = "%put %str(Skipped)";
					StreamWriter sw1 = new StreamWriter(pgm_sas.Text , false , System.Text.Encoding.GetEncoding("shift_jis"));
					sw1.WriteLine (incode ) ;
					sw1.Close();
					myEvent = new MyEventHandler(event_DataReceived);
					System.Diagnostics.Process myProcess_out = new System.Diagnostics.Process();
					myProcess_out.StartInfo.FileName = submit_bat.Text;
					myProcess_out.StartInfo.CreateNoWindow = true;
                    myProcess_out.StartInfo.UseShellExecute = false;
                    myProcess_out.StartInfo.RedirectStandardOutput = true;
					myProcess_out.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
					myProcess_out.Start();
					myProcess_out.BeginOutputReadLine();
					myProcess_out.EnableRaisingEvents = true;
					myProcess_out.SynchronizingObject = this;
					myProcess_out.Exited += new System.EventHandler(Process_Exited2);
					return;
				}

			}
			else
			{
				//Cancelが選択されたときの処理
				//実行せずに終了

				//<Cancel>
				string incode = "%put %str(Skipped)";
				// When no dmt_treetab.html exists, the same placeholder run still leads to
				// Process_Exited2, so that step runs whether or not a table was produced.
				string env = Environment.GetEnvironmentVariable("windir") ;
				StreamWriter sw1 = new StreamWriter(pgm_sas.Text , false , System.Text.Encoding.GetEncoding("shift_jis"));
				sw1.WriteLine (incode ) ;
				sw1.Close();
				myEvent = new MyEventHandler(event_DataReceived);
				System.Diagnostics.Process myProcess_out = new System.Diagnostics.Process();
				myProcess_out.StartInfo.FileName = submit_bat.Text;
				myProcess_out.StartInfo.CreateNoWindow = true;
                myProcess_out.StartInfo.UseShellExecute = false;
                myProcess_out.StartInfo.RedirectStandardOutput = true;
				myProcess_out.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
				myProcess_out.Start();
				myProcess_out.BeginOutputReadLine();
				myProcess_out.EnableRaisingEvents = true;
				myProcess_out.SynchronizingObject = this;
				myProcess_out.Exited += new System.EventHandler(Process_Exited2);
			}
		}
	}
}
