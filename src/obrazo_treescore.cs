/*
 * Collects the parameters for a tree-scoring macro call in form fields, shows the generated
 * program text, and runs it as an external batch job. The constructor restores saved values from
 * Properties.Settings. Every field's TextChanged handler then reruns generate_code, which rebuilds
 * the program text in hidden labels, and hissu_chk, which recolours fields and decides which
 * buttons are shown. submit_Click writes pgm_sas, starts submit_bat asynchronously and streams its
 * output into the log box. When the run ends, Process_Exited or the interrupt branch compares
 * output file write times with the recorded start time and, on success, writes memo.txt and
 * datetime.txt and copies metadata files. Hidden labels such as Submit_time, Update0, chk, chuudan
 * and result carry state between these handlers.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;

using System.Windows.Forms;
using System.Security.Permissions;

namespace WindowsFormsApplication1 {

	public class obrazo_treescore : System.Windows.Forms.Form {

		/// <summary>
		/// Backing field for crossInstance, set to the running form just before the interrupt
		/// confirmation dialog is shown modally; after the dialog closes, submit_Click reads
		/// result.Text, which the textBoxText property exposes.
		/// </summary>
		private static obrazo_treescore _crossInstance;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Rebuilds two views of the program from the current field values: code holds every
		/// non-empty fragment and is what submit_Click writes to pgm_sas, while disp_code and
		/// textBox2 leave out the macro-store and listing lines. Example: model m1, data d1,
		/// outscore _treescore and all else empty or default give the call
		/// "%dmt_treescore(data=data.d1,model=model.m1,outscore=outscore._treescore" plus a line
		/// break, then ",language=" with the setting, then ")". It ends by syncing the unmatch
		/// radio buttons to unmatch.Text.
		/// </summary>
		internal void generate_code() {

			string rootfolder = Properties.Settings.Default.rootfolder;

			// Both labels are cleared first because the loop below only appends to them.
			code.Text = "";
			disp_code.Text = "";

		// Only indexes 0 to 13 are filled and read.
		string[] gcode = new string[20];
		// These four libname lines are emitted whatever the field values are; an empty field
		// leaves the path ending at the data or treemodel folder itself.
		gcode[0] = "libname data \"" + rootfolder + "\\data\\" + data.Text + "\";" + "\r\n" +
		           "libname model \"" + rootfolder + "\\treemodel\\" + model.Text + "\";" + "\r\n" +
							 "libname outscore \"" + rootfolder + "\\data\\" + outscore.Text + "\";" + "\r\n" +
							 "libname outmodel \"" + rootfolder + "\\treemodel\\" + outmodel.Text + "\";" + "\r\n" +
		           "options nofmterr;" + "\r\n";
		// The macro store library is the folder that contains the macro file path held in
		// lblSASMACR, which the constructor loads from settings.
		gcode[1] = "libname mstore1 " + '\"' + Path.GetDirectoryName(lblSASMACR.Text) + "\";" + "\r\n" +
		           "options mstored sasmstore=mstore1;" + "\r\n";
			gcode[2] = "ods listing;" + "\r\n";
			// Fragment 3 opens the macro call without closing it; fragments 4 to 12 append
			// comma-prefixed options and fragment 13 supplies the closing parenthesis.
			gcode[3] = "libname library (data);" + "\r\n" +
			           "%dmt_treescore(data=data." + data.Text;
			// An empty field drops its option entirely; some options end with a line break so the
			// displayed call wraps after them.
			if(model.Text == "") {gcode[4] = "";} else  {gcode[4]            = ",model=model." + model.Text;}
			if(outscore.Text == "") {gcode[5] = "";} else {gcode[5]          = ",outscore=outscore." + outscore.Text + "\r\n";}
			if(pred.Text == "") {gcode[6] = "";} else {gcode[6]              = ",pred=" + pred.Text + "\r\n";}
			if(outmodel.Text == "") {gcode[7] = "";} else {gcode[7]          = ",outmodel=outmodel." + outmodel.Text + "\r\n";}
			if(y.Text == "") {gcode[8] = "";} else {gcode[8]                 = ",y=" + y.Text;}
			if(target.Text == "") {gcode[9] = "";} else {gcode[9]            = ",target=" + target.Text + "\r\n";}
			// MISSING and _score_sas_code are the values the reset paths assign, and when a field
			// holds exactly that value the option is left out. This comparison is case-sensitive,
			// while the radio sync below upper-cases the text.
			if(unmatch.Text == "MISSING") {gcode[10] = "";} else {gcode[10]  = ",unmatch=" + unmatch.Text;}
			if(outcode.Text == "_score_sas_code") {gcode[11] = "";} else {gcode[11]      = ",outcode=" + outcode.Text;}

			// The language option is always present and comes only from the settings, not from a
			// control on this form.
			gcode[12]       = ",language=" + Properties.Settings.Default.settei_language;
			gcode[13]       = ")" + "\r\n";

	// Index 0 is never empty, so it always enters both outputs.
	for(int i1 = 0; i1 <= 13; i1++) {
					if(gcode[i1] != "") {
					code.Text = code.Text + gcode[i1];
					}
					// The display copy takes index 0 and non-empty fragments from index 3 on,
					// which skips the macro-store and listing lines.
					if(i1 == 0 || (gcode[i1] != "" && i1 >= 3)) {
					disp_code.Text = disp_code.Text + gcode[i1];
					}
		}

		textBox2.Text = disp_code.Text;

		// Setting Checked to a new value raises that radio button's CheckedChanged handler, which
		// writes the upper-case word back into unmatch. That in turn raises unmatch_TextChanged
		// and a second pass through this method, which stops because the radio is then already
		// checked.
		if(unmatch.Text.ToUpper() == "MISSING") {radio_unmatch_missing.Checked = true;}
		if(unmatch.Text.ToUpper() == "FREQ") {radio_unmatch_freq.Checked = true;}
		if(unmatch.Text.ToUpper() == "LOW") {radio_unmatch_low.Checked = true;}
		if(unmatch.Text.ToUpper() == "HIGH") {radio_unmatch_high.Checked = true;}

		}

		/// <summary>
		/// Shows submit only when the required fields fit one of three shapes: model output only
		/// (outmodel, y and target set; outscore and pred empty), score output only (outscore and
		/// pred set; outmodel, y and target empty), or both. Model, data and outcode must always be
		/// set. Under _MEAN, target must be empty instead of set, and any other predtype hides
		/// submit. Colours: Yellow means required but empty, DarkCyan means the output name equals
		/// its input, LightBlue means the output already exists on disk, White otherwise.
		/// </summary>
		internal void hissu_chk() {

			// rootfolder is the base of the existence checks below, which look for
			// rootfolder\treemodel or \data, then a folder named after the field, then a file with
			// the same name plus the configured datatype extension.
			string rootfolder = Properties.Settings.Default.rootfolder;

			/**************************************************
			必須チェック
				必ず指定　入力モデル(model)、入力データ(data)、出力スコアコード(outcode)
				予測タイプ(_CONF/_MEAN)で必要な変数も異なる
				入力モデルの目的変数"ytype"が"N"なら予測タイプ(_MEAN)となる
			**************************************************/

			if ((predtype.Text == "_CONF" &&
			    model.Text    != "" &&
			    data.Text     != "" &&
			    ((outmodel.Text != "" && y.Text != "" && target.Text != "" && outscore.Text == "" && pred.Text == "") ||
			     (outscore.Text != "" && pred.Text != "" && outmodel.Text == "" && y.Text == "" && target.Text == "") ||
			     (outmodel.Text != "" && y.Text != "" && target.Text != "" && outscore.Text != "" && pred.Text != "")) &&
			    outcode.Text != "") ||
			    (predtype.Text == "_MEAN" &&
			    model.Text    != "" &&
			    data.Text     != "" &&
			    ((outmodel.Text != "" && y.Text != "" && target.Text == "" && outscore.Text == "" && pred.Text == "") ||
			     (outscore.Text != "" && pred.Text != "" && outmodel.Text == "" && y.Text == ""  && target.Text == "") ||
			     (outmodel.Text != "" && y.Text != "" && target.Text == "" && outscore.Text != "" && pred.Text != "")) &&
			    outcode.Text != ""))
			    {submit.Visible = true;} else {submit.Visible = false;}

			// The model and data pickers are re-shown on every pass because submit_Click and the y
			// and target pickers hide them.
			model_btn.Visible = true;
			model.Visible     = true;
			data_btn.Visible  = true;
			data.Visible      = true;

			// An empty model is marked as required and its view button hidden, since there is
			// nothing to display.
			if (model.Text.ToUpper() == "") {
				model.BackColor =  System.Drawing.Color.Yellow;
				sasdisp_btn.Visible  = false;
			} else {
				model.BackColor         = System.Drawing.Color.White;
				sasdisp_btn.Visible  = true;
				}
			if (data.Text.ToUpper() == "") {
				data.BackColor =  System.Drawing.Color.Yellow;
				sasdisp_btn2.Visible  = false;
			} else {
				data.BackColor         = System.Drawing.Color.White;
				sasdisp_btn2.Visible  = true;
				}


			// Output-specific rules apply only once both inputs are chosen; otherwise the branch
			// at the end just hides y and target.
			if (model.Text != "" &&
			    data.Text  != "") {
				// Neither output is named, so both are marked Yellow: at least one is needed
				// before submit can appear.
				if (outmodel.Text == "" && outscore.Text == "") {
					outmodel.BackColor= System.Drawing.Color.Yellow;
					outscore.BackColor= System.Drawing.Color.Yellow;
					} else {

						if (outmodel.Text != "") {
						// An output model named like the input model is marked DarkCyan, and its
						// view button is hidden because a run would overwrite that model.
						if (outmodel.Text.ToUpper() == model.Text.ToUpper()) {outmodel.BackColor     = System.Drawing.Color.DarkCyan; sasdisp_btn4.Visible = false;
							} else if(System.IO.File.Exists(rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype)) {outmodel.BackColor = System.Drawing.Color.LightBlue; sasdisp_btn4.Visible = true;
							} else {outmodel.BackColor = System.Drawing.Color.White;sasdisp_btn4.Visible = false;}
						// Choosing y belongs to the model-output path; pred is hidden here and
						// shown again below only when outscore is also set.
						y_btn.Visible      = true;
						y.Visible          = true;
						pred.Visible       = false;

						if (y.Text == "") {
							y.BackColor   = System.Drawing.Color.Yellow;
							target_btn.Visible = false;
							target.Visible     = false;
							} else {
							y.BackColor         = System.Drawing.Color.White;

							// predtype is _MEAN when model_TextChanged found a numeric target
							// type, and then no target value is needed, so the target picker stays
							// hidden.
							if (predtype.Text == "_MEAN") {
								target_btn.Visible = false;
								target.Visible     = false;
							} else {
								target_btn.Visible = true;
								target.Visible     = true;

								if (target.Text == "") {
									target.BackColor   = System.Drawing.Color.Yellow;
										} else {
									target.BackColor         = System.Drawing.Color.White;
										}
								}
							}

						} else {
						// Without an output model, y and target play no part, so their controls
						// and the output-model view button are hidden.
						y_btn.Visible      = false;
						y.Visible          = false;
						target_btn.Visible = false;
						target.Visible     = false;
						sasdisp_btn4.Visible  = false;
						}

					if (outscore.Text != "") {
					// The same three-way colouring as for outmodel, comparing outscore with the
					// input data name.
					if (outscore.Text.ToUpper() == data.Text.ToUpper()) {outscore.BackColor   = System.Drawing.Color.DarkCyan; sasdisp_btn3.Visible = false;
						} else if (File.Exists(rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype)) {outscore.BackColor = System.Drawing.Color.LightBlue; sasdisp_btn3.Visible = true;
						} else {outscore.BackColor = System.Drawing.Color.White;sasdisp_btn3.Visible = false;}
					// pred is shown whenever outscore is set, because the score output needs a
					// prediction variable name.
					pred.Visible       = true;
					if (pred.Text == "") {
						pred.BackColor         = System.Drawing.Color.Yellow;
						} else {
						pred.BackColor         = System.Drawing.Color.White;
						}
					}
				} // それ以外
				} else {
				// With model or data missing, y and target are hidden, but both output names are
				// still coloured. Here a DarkCyan outscore keeps its view button visible.
				y_btn.Visible      = false;
				y.Visible          = false;
				target_btn.Visible = false;
				target.Visible     = false;

									if (outmodel.Text.ToUpper() == model.Text.ToUpper()) {outmodel.BackColor     = System.Drawing.Color.DarkCyan; sasdisp_btn4.Visible = false;
						} else if(File.Exists(rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype)) {outmodel.BackColor = System.Drawing.Color.LightBlue; sasdisp_btn4.Visible = true;
						} else {outmodel.BackColor = System.Drawing.Color.White;sasdisp_btn4.Visible = false;}
					if (outscore.Text.ToUpper() == data.Text.ToUpper()) {outscore.BackColor   = System.Drawing.Color.DarkCyan; sasdisp_btn3.Visible = true;
						} else if (File.Exists(rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype)) {outscore.BackColor = System.Drawing.Color.LightBlue; sasdisp_btn3.Visible = true;
						} else {outscore.BackColor = System.Drawing.Color.White;sasdisp_btn3.Visible = false;}
				}

			// The score-code check looks for rootfolder\scorecode\<name>\<name> with no extension
			// added, unlike the dataset checks above.
			if (outcode.Text == "") {
			outcode.BackColor = System.Drawing.Color.Yellow;
			sasdisp_btn5.Visible = false;
			} else
				if (File.Exists(rootfolder + "\\scorecode\\" + outcode.Text + "\\" + outcode.Text)) {outcode.BackColor = System.Drawing.Color.LightBlue; sasdisp_btn5.Visible = true;
				} else {outcode.BackColor = System.Drawing.Color.White; sasdisp_btn5.Visible = false;}

			// reset_allparm_btn is re-shown here because submit_Click and the pickers hide it.
			reset_allparm_btn.Visible   = true;

		}

		/// <summary>
		/// Set in submit_Click before each run; process_DataReceived invokes it on the UI thread to
		/// append each output line to the log.
		/// </summary>
		public event MyEventHandler myEvent = null;
		public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);

		/// <summary>
		/// Order matters: InitializeComponent wires the TextChanged handlers, so each restored
		/// value below already runs generate_code and hissu_chk. Stale model or data names are then
		/// cleared, visibility is reset, both methods are called once more, and the data's variable
		/// list and overwrite warnings are loaded.
		/// </summary>
		public obrazo_treescore() {

		 	InitializeComponent();

			string rootfolder  = Properties.Settings.Default.rootfolder;
			string exefile     = Properties.Settings.Default.exefile;


			// Holds the macro file path; generate_code takes its folder for the macro store
			// libname.
			lblSASMACR.Text = Properties.Settings.Default.SASMACRFILE;

			// These hidden boxes hold derived paths for other handlers; every run writes its
			// program to pgm_sas and then starts submit_bat.
			datadir.Text    = rootfolder + "\\data";
			pgm_sas.Text    = rootfolder + "\\pgm.sas";
			submit_bat.Text = rootfolder + "\\submit.bat";
			htmldir.Text    = rootfolder + "\\html";

			// Setting model first fires model_TextChanged, which fills pred, predtype, y and
			// target from the model's files. The saved values assigned on the following lines then
			// overwrite those, so the saved state wins. For example, pred starts empty, so
			// model_TextChanged sets it to _MEAN or _CONF, and the next assignment replaces it
			// with the saved pred.
			model.Text     = Properties.Settings.Default.obrazo_treescore_model;
			data.Text      = Properties.Settings.Default.obrazo_treescore_data;
			outscore.Text  = Properties.Settings.Default.obrazo_treescore_outscore;
			pred.Text      = Properties.Settings.Default.obrazo_treescore_pred;
			outmodel.Text  = Properties.Settings.Default.obrazo_treescore_outmodel;
			y.Text         = Properties.Settings.Default.obrazo_treescore_y;
			target.Text    = Properties.Settings.Default.obrazo_treescore_target;
			unmatch.Text   = Properties.Settings.Default.obrazo_treescore_unmatch;
			outcode.Text	 = Properties.Settings.Default.obrazo_treescore_outcode;
			libdir.Text    = Properties.Settings.Default.obrazo_treescore_libdir;
			fext.Text      = Properties.Settings.Default.obrazo_treescore_fext;

			// predtype is restored after model, so the saved value replaces the one
			// model_TextChanged derived from ytype.txt.
			predtype.Text      = Properties.Settings.Default.obrazo_treescore_predtype;

			disp_obs.Text = Properties.Settings.Default.disp_obs;


	// If the saved model's dataset file no longer exists, every parameter returns to the same
	// defaults reset_allparm_btn_Click uses.
	if(model.Text  != "" && (System.IO.File.Exists(rootfolder + "\\treemodel\\" + model.Text + "\\" + model.Text + Properties.Settings.Default.datatype) == false)) {

			model.Text     = "";
			data.Text      = "";
			outscore.Text  = "_treescore";
			pred.Text      = "";
			outmodel.Text  = "";
			y.Text         = "";
			target.Text    = "";
			unmatch.Text   = "MISSING";
			outcode.Text	 = "_score_sas_code";
			libdir.Text    = "";
			fext.Text      = "";

	}

	// A missing saved data dataset clears only data and leaves the other fields as restored.
	if(data.Text   != "" && (System.IO.File.Exists(rootfolder + "\\data\\" + data.Text + "\\" + data.Text + Properties.Settings.Default.datatype) == false)) {
		   data.Text     = "";
	}

		// The log, status, run and result buttons start hidden; hissu_chk and the checks below
		// decide which to show.
		varlistBox.Text          = "";
		varlistBox.Visible       = false;
		status.Visible           = false;
		submit.Visible           = false;
		html.Visible             = false;

		html.Text               = "予測値" + System.Environment.NewLine + "表示";

		textBox1.Text         = "";
		code.Text             = "";
		disp_code.Text        = "";

			sort_btn.Visible     = false;

		#region reset_visible
			sasdisp_btn.Visible  = false;
			sasdisp_btn2.Visible = false;
			sasdisp_btn3.Visible = false;
			sasdisp_btn4.Visible = false;
			sasdisp_btn5.Visible = false;
		#endregion

		// Called explicitly because a restored value equal to the designer default, such as
		// _treescore or _score_sas_code, raises no TextChanged and so would not refresh the code
		// or the colours.
		generate_code();

		hissu_chk();

		string buf;

		int ans1;

		// The data folder's varlist.txt is read as Shift_JIS, opened with ReadWrite sharing, into
		// the hidden varlistBox2 so pred can be checked against existing variables.
		if(data.Text != "") {
			string filename1 = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";

			if (System.IO.File.Exists(filename1)) {

				varlistBox2.Visible = false;
				string line;
				System.Collections.ArrayList list = new System.Collections.ArrayList();
				System.Collections.ArrayList stlist = new System.Collections.ArrayList();

				this.varlistBox2.Items.Clear();

				using (FileStream fs = new FileStream(filename1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (StreamReader sr = new StreamReader(fs,
				Encoding.GetEncoding("Shift_JIS"))) {
					while ((line = sr.ReadLine()) != null) {
						list.Add(line);
					}


				for (int i = 0; i < list.Count; i++) {
					this.varlistBox2.Items.Add(list[i]);
                     }
				}
			}
		}


		// ans1 becomes 1 when pred matches, case-sensitively, the second space-separated token of
		// some varlist line. A line without a space makes Split return one element, and indexing
		// [1] then throws.
		ans1 = 0;
		if(data.Text != "" && pred.Text != "") {

		 for (int i = 0; i < varlistBox2.Items.Count; i++) {
					buf = varlistBox2.Items[i].ToString().Split(' ')[1];

					if(pred.Text == buf) {
							ans1 = 1;
					}
			}
		}

		// LightBlue on pred marks that scoring will overwrite an existing column of the input
		// data.
		if(ans1 > 0) {pred.BackColor         = System.Drawing.Color.LightBlue;} else {pred.BackColor         = System.Drawing.Color.White;}

			// The result button appears only if a result page from an earlier run is still in
			// html\treescore.
			if(System.IO.File.Exists(rootfolder +  "\\html\\treescore\\obrazo_outscore.html")) {
					html.Visible    = true;
					} else {
					html.Visible    = false;
					}

/**************************************************
実行前にログ出力される注意喚起メッセージ
***************************************************/
							if(ans1 > 0) {
								// Pre-run warnings are appended to the log box textBox1; they only
								// inform and do not block submit.
								textBox1.AppendText("\r\n" +
								string.Format(" 注意: pred={0}", pred.Text) + " 指定した変数は入力データセットに存在します。実行するとこの変数は予測変数値で上書きされて出力データセットに出力されます! " + "\r\n");}

							// Equal names, compared case-insensitively, give the stronger warning
							// and an existing output model the milder one. Two empty names also
							// count as equal.
							if(outmodel.Text.ToUpper() == model.Text.ToUpper()) {
								textBox1.AppendText("\r\n" +
								string.Format(" 警告: outmodel={0}", outmodel.Text) + " 指定した出力モデルデータは入力モデルデータと同じ名前です。\r\n 実行すると上書きされます! " + "\r\n");
							} else if(System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype)) {
								textBox1.AppendText("\r\n" +
								string.Format(" 注意: outmodel={0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");}


							if(outscore.Text.ToUpper() == data.Text.ToUpper()) {
								textBox1.AppendText("\r\n" +
								string.Format(" 警告: outscore={0}", outscore.Text) + " 指定したデータセットは入力データと同じ名前です。\r\n 実行すると上書きされます! (ただし入力データの全変数は残ります) " + "\r\n");
							} else if(System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype)) {
								textBox1.AppendText("\r\n" +
								string.Format(" 注意: outscore={0}", outscore.Text) + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");}


							// The score-code existence test uses the same scorecode\<name>\<name>
							// path as hissu_chk.
							if(System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text + "\\" + outcode.Text))
								 {textBox1.AppendText("\r\n"  +
									string.Format(" 注意: outcode={0}", outcode.Text) + " 指定したファイルは存在します。実行すると上書きされます! " + "\r\n");}


		} // 本体プログラムの終わり


		#region 終了シーケンス

  		////////////////////////////
		public static obrazo_treescore crossInstance {
			get { return _crossInstance;}
			set { _crossInstance = value;}
		}

		///////////////////////
		/// 内部使用(受け取り側)
		///////////////////////
		public string textBoxText {
			// Exposes the hidden result label: submit_Click sets it to N before a run, and after
			// the interrupt dialog it treats Y as a confirmed interrupt.
			get { return result.Text;}
			set { result.Text = value;}
		}
		/////////////////////////
		/// 処理
		/////////////////////////
		private void submit_Click(object sender, System.EventArgs e) {

		// The button caption selects the mode: 実行 (run) starts a job, and 中断 (interrupt), which
		// timer1_Tick sets about a second after the start, handles a user interrupt.
		if(submit.Text == "実行") {
					// chuudan N tells Process_Exited that no interrupt dialog needs disposing.
					chuudan.Text    = "N";
					html.Visible  = false;
					cancel.Visible             = false;

					model_btn.Visible       = true;
					data_btn.Visible       = false;
					y_btn.Visible          = false;
					target_btn.Visible     = false;

					reset_allparm_btn.Visible   = false;

					sasdisp_btn.Visible  = false;
					sasdisp_btn2.Visible = false;
					sasdisp_btn3.Visible = false;
					sasdisp_btn4.Visible = false;
					sasdisp_btn5.Visible = false;
					// outcode is locked for the whole run, and Process_Exited unlocks it. The loop
					// below empties html\treescore so a stale result page cannot be shown
					// afterwards.
					outcode.ReadOnly = true;

					//Htmlフォルダの中身を削除する。
					foreach (string file1 in System.IO.Directory.GetFiles(
					Properties.Settings.Default.rootfolder + "\\html\\treescore", "*.*")) {System.IO.File.Delete(file1);}

					// Process_Exited does its post-run work only while result still reads N; a
					// confirmed interrupt changes it, and submit_Click does that work instead.
					result.Text = "N";

		// Parameters are saved before the run, so the next time this form opens, the constructor
		// restores them even if the run fails.
		Properties.Settings.Default.obrazo_treescore_model     = model.Text;
		Properties.Settings.Default.obrazo_treescore_data      = data.Text;
		Properties.Settings.Default.obrazo_treescore_outscore  = outscore.Text;
		Properties.Settings.Default.obrazo_treescore_pred      = pred.Text;
		Properties.Settings.Default.obrazo_treescore_outmodel  = outmodel.Text;
		Properties.Settings.Default.obrazo_treescore_y         = y.Text;
		Properties.Settings.Default.obrazo_treescore_target    = target.Text;
		Properties.Settings.Default.obrazo_treescore_unmatch   = unmatch.Text;
		Properties.Settings.Default.obrazo_treescore_outcode   = outcode.Text;
		Properties.Settings.Default.obrazo_treescore_libdir    = libdir.Text;
		Properties.Settings.Default.obrazo_treescore_fext      = fext.Text;

		Properties.Settings.Default.obrazo_treescore_predtype      = predtype.Text;

		Properties.Settings.Default.Save();

					// Regenerated so code.Text surely matches the fields being written to pgm_sas.
					generate_code();

		// Output folders are created up front; CreateDirectory does nothing if a folder exists,
		// and the failure paths later delete them again.
		if(outmodel.Text != "") {
			string outfolder      = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
      System.IO.Directory.CreateDirectory(String.Format("{0}\\", outfolder));
		}

		if(outscore.Text != "") {
			string outfolder      = Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text;
			System.IO.Directory.CreateDirectory(String.Format("{0}\\", outfolder));
		}

		if(outcode.Text != "") {
			string outfolder      = Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text;
			System.IO.Directory.CreateDirectory(String.Format("{0}\\", outfolder));
		}

		string windir        = System.Environment.GetEnvironmentVariable("windir");

		System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
		// When the configured executable name ends with the suffix tested here, the code is
		// written as is. Otherwise, statements routing the log to the terminal fileref come first,
		// so log lines reach the redirected standard output read below.
		if(Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE")) {

		sw.WriteLine(code.Text);

		} else{

		sw.WriteLine(
					"filename foo terminal;" +
					"proc printto log=foo new;" +
					"run;" + "\r\n" +
					code.Text);
		}
		sw.Close();

		//////////////////////////
		// ①初期化
		//////////////////////////
		textBox1.Text         = "";
		// Assigned before Start, so the first output line already has a handler to invoke.
		myEvent = new MyEventHandler(event_DataReceived);

		//////////////////////////
		// ② sasプログラムを外部プロセスとして起動
		//////////////////////////

			Process p=new Process();

			// Output is read asynchronously and SynchronizingObject makes Exited run on the UI
			// thread, so neither handler blocks the form.
			p.StartInfo.FileName = submit_bat.Text;
			p.StartInfo.CreateNoWindow         = true;
			p.StartInfo.UseShellExecute        = false;
			p.StartInfo.RedirectStandardOutput = true;

			p.OutputDataReceived += new DataReceivedEventHandler(process_DataReceived);
			p.Start();
			p.BeginOutputReadLine();
			p.EnableRaisingEvents = true;
			p.SynchronizingObject = this;
			p.Exited += new EventHandler(Process_Exited);

			status.Visible         = true;
			status.Text            = "実行中です";

			// Submit_time keeps the process start time as text, and later checks parse it back.
			// ToString drops the fraction of a second, so a file written in the same second as the
			// start still counts as newer. Update0 holds a fixed early time that replaces a
			// missing file's time, so that comparison fails.
			var t02 = p.StartTime;
			Submit_time.Text       = t02.ToString();
			var t03 = DateTime.Parse("2011/7/1 00:00:00");
			Update0.Text           = t03.ToString();

			// chk 0 arms the timer: its first tick switches the caption to 中断 and sets chk to 1,
			// and later ticks do nothing.
			chk.Text = "0";

			// A new one-second timer is created for each run and not stored; chk alone keeps its
			// ticks from acting twice.
			System.Windows.Forms.Timer timer2 = new System.Windows.Forms.Timer();
			timer2.Tick += new EventHandler(timer1_Tick);
			timer2.Interval = 1000;
			timer2.Enabled = true;

			// The run button stays hidden until the timer shows it again as the interrupt button.
			submit.Visible         = false;

		} else if(submit.Text == "中断") {

				// crossInstance and chuudan Y let the modal dialog reach this form, and tell
				// Process_Exited to dispose the dialog.
				crossInstance = this;
				this.chuudan.Text = "Y";
				treescore_chudan Instance = treescore_chudan.Instance;
				Instance.ShowDialog();

					// Only a confirmed interrupt (Y) acts; any other value leaves the run going.
					if(this.result.Text == "Y") {
						//実行中プロセスの終了
						Process[] ps = System.Diagnostics.Process.GetProcessesByName(Properties.Settings.Default.exename);
						// Only processes with the configured name that sas_tools.Started_by_submit
						// accepts for the recorded start time are killed.
						foreach (Process p in ps) {
							if(sas_tools.Started_by_submit(p, Submit_time.Text)) {
							p.Kill();
							p.Close();
							}
						}

						submit.Visible         = false;
					///////////////////////////////////////////////////////////////////////
					//  outcodeファイルの更新チェック..
				  //  実行が開始された後に出力されたファイルだったら更新あり
						///////////////////////////////////////////////////////////////////////
						string rootfolder      = Properties.Settings.Default.rootfolder;


						// filename7 is outcode.Text taken as a path relative to the working
						// directory. If it was written after the start, the run is treated as
						// finished despite the interrupt; otherwise the else branch reports an
						// interrupt.
						string filename7      = string.Format("{0}", outcode.Text);
						if (System.IO.File.Exists(filename7)) {
							DateTime t = System.IO.File.GetLastWriteTime(filename7);
							if(t > DateTime.Parse(Submit_time.Text)) {

				textBox1.AppendText("\r\n" + " お知らせ: 実行が終了しました! " + "\r\n");
				MessageBox.Show("実行が終了しました", "お知らせ",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
				status.Visible        = true;
				status.Text           = "実行が終了しました";

				html.Visible     = true;


				// Each requested output is judged on its own: its dataset file must be newer than
				// Submit_time, and a missing file counts as the Update0 time, so it fails.
				if(outmodel.Text != "") {

			        string outfolder      = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
			        string infolder       = Properties.Settings.Default.rootfolder + "\\treemodel\\" + model.Text;
							filename7      = outfolder + "\\" + outmodel.Text + Properties.Settings.Default.datatype;

							if (File.Exists(filename7)) {t = System.IO.File.GetLastWriteTime(filename7);} else {t = DateTime.Parse(Update0.Text);}
							if(t > DateTime.Parse(Submit_time.Text)) {

							// The macro call is cut from disp_code at the first '%', which always
							// exists because fragment 3 is always displayed. For example "libname
							// …;\r\n…%dmt_treescore(data=data.d1)\r\n" becomes "[TREESCORE]
							// %dmt_treescore(data=data.d1)" after line breaks are removed.
							int p1 = disp_code.Text.IndexOf('%');
	            int p2 = disp_code.Text.Length - p1;
	            string testStr = "[TREESCORE] " + disp_code.Text.Substring(p1, p2);

							testStr = testStr.ToString().Replace("\r\n", "");

							StreamWriter sw2 = new System.IO.StreamWriter(outfolder + "\\memo.txt");
							sw2.WriteLine(testStr);
							sw2.Close();


							// datetime.txt records the output's own write time in yyyy/MM/dd HH:mm
							// form, not the start time.
							StreamWriter sw3 = new System.IO.StreamWriter(outfolder + "\\datetime.txt");
 							string foo5          = t.ToString("yyyy/MM/dd HH:mm");
							sw3.WriteLine(foo5);
							sw3.Close();

							// The input model's y, data, depth, ytype and varlist files are
							// copied, overwriting existing ones; File.Copy throws if any is
							// missing, and only target.txt is optional.
							System.IO.File.Copy(infolder + "\\y.txt", outfolder + "\\y.txt", true);
							System.IO.File.Copy(infolder + "\\data.txt", outfolder + "\\data.txt", true);
							System.IO.File.Copy(infolder + "\\depth.txt", outfolder + "\\depth.txt", true);
			    		System.IO.File.Copy(infolder + "\\ytype.txt",  outfolder + "\\ytype.txt", true);
							if(File.Exists(infolder + "\\target.txt")) {
								System.IO.File.Copy(infolder + "\\target.txt", outfolder + "\\target.txt", true);
							}
							System.IO.File.Copy(infolder + "\\varlist.txt", outfolder + "\\varlist.txt", true);

								MessageBox.Show(String.Format("モデル {0} を ディレクトリ {1} に保存しました", outmodel.Text, outfolder), "お知らせ",
								MessageBoxButtons.OK, MessageBoxIcon.Information);

							} else {
								// On failure the folder created before the run is deleted
								// recursively; if that throws, the user is asked to delete it
								// manually.
								MessageBox.Show(String.Format("モデル {0} を ディレクトリ {1} に作成できませんでした", outmodel.Text, outfolder), "エラー",
								MessageBoxButtons.OK, MessageBoxIcon.Error);

								try {
								if(Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text)) {
										System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
									}
								} catch {
								MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
								}


							}
				}

				// After a successful score output, a second program is run synchronously to write
				// a fresh varlist.txt for the new dataset.
				if(outscore.Text != "") {
			        string outfolder      = Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text;
			        string infolder       = Properties.Settings.Default.rootfolder + "\\data\\" + data.Text;
							filename7      = outfolder + "\\" + outscore.Text + Properties.Settings.Default.datatype;

							if (File.Exists(filename7)) {t = System.IO.File.GetLastWriteTime(filename7);} else {t = DateTime.Parse(Update0.Text);}
							if(t > DateTime.Parse(Submit_time.Text)) {

							int p1 = disp_code.Text.IndexOf('%');
	            int p2 = disp_code.Text.Length - p1;
	            string testStr = "[TREESCORE] " + disp_code.Text.Substring(p1, p2);

							testStr = testStr.ToString().Replace("\r\n", "");

							StreamWriter sw2 = new System.IO.StreamWriter(outfolder + "\\memo.txt");
							sw2.WriteLine(testStr);
							sw2.Close();

							StreamWriter sw3 = new System.IO.StreamWriter(outfolder + "\\datetime.txt");
 							string foo5          = t.ToString("yyyy/MM/dd HH:mm");
							sw3.WriteLine(foo5);
							sw3.Close();

							string filename1        = outfolder + "\\varlist.txt";

 							string code2;
							code2                   = "options nofmterr;" + "\r\n" +
			                	"libname data \"" + outfolder + "\";" + "\r\n";

							// The program lists variables in definition order (varnum) and writes
							// each as name, N or C for the type, and label.
							string code3  = "libname library (data);" + "\r\n" + String.Format("proc contents data=data.{0} noprint out=_contents(keep=name type label varnum);run;proc sort data=_contents;by varnum;run;\r\n", outscore.Text)
											+ String.Format("data _null_;set _contents;if type=1 then type2='N';else type2='C';file '{0}';", filename1)
							        	+	"put name type2 label;run;" + "\r\n";

							string code4 = code2 + code3;
							string windir        = System.Environment.GetEnvironmentVariable("windir");

		System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
		sw.WriteLine(code4);
		sw.Close();


		// Unlike the main run, this helper program runs without output redirection, and the form
		// waits until it exits.
		Process p1a=new System.Diagnostics.Process();
		ProcessStartInfo psi = p1a.StartInfo;
		psi.FileName = submit_bat.Text;
		psi.CreateNoWindow          = true;
		psi.UseShellExecute         = false;
		Process proc = System.Diagnostics.Process.Start(p1a.StartInfo);
		proc.WaitForExit();

		// incpgm.log and incpgm.lst are removed from the working directory if present.
		var f4 = new FileInfo("incpgm.log");
		if(f4.Exists == true) {f4.Delete();}

		var f5 = new FileInfo("incpgm.lst");
		if(f5.Exists == true) {f5.Delete();}

			  		// The formats file is copied only when the input data folder has one.
			  		if(File.Exists(infolder + "\\formats.wpccat")) {
			    		System.IO.File.Copy(infolder + "\\formats.wpccat", outfolder + "\\formats.wpccat", true);
						}

							MessageBox.Show(String.Format("予測値付与データ {0} を ディレクトリ {1} に保存しました", outscore.Text, outfolder), "お知らせ",
							MessageBoxButtons.OK, MessageBoxIcon.Information);


							} else {
								MessageBox.Show(String.Format("予測値付与データ {0} を ディレクトリ {1} に作成できませんでした", outscore.Text, outfolder), "エラー",
								MessageBoxButtons.OK, MessageBoxIcon.Error);

								try {
								if(Directory.Exists(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text)) {
										System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text, true);
									}
								} catch {
								MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text), "エラー",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
								}


							}

				}


				// filename7 now holds the last path assigned above: the outscore file if outscore
				// is set, else the outmodel file if that is set, else outcode.Text.
				if (File.Exists(filename7)) {t = System.IO.File.GetLastWriteTime(filename7);} else {t = DateTime.Parse(Update0.Text);}
				if(t > DateTime.Parse(Submit_time.Text)) {

			  if (File.Exists(filename7)) {
					html.Visible     = true;
					}  else {
					html.Visible     = false;
					}
					// A small program copies the score code from outcode.Text in the working
					// directory into scorecode\<name>\<name>, line by line with a 32000-byte
					// record length.
					string outfolder      = Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text;
					string infolder       = Properties.Settings.Default.rootfolder + "\\treemodel\\" + model.Text;

					string code3          = "data _null_;\r\n" +
																			 String.Format("infile \"{0}\" missover lrecl=32000;\r\n", outcode.Text) +
																			 String.Format("file \"{0}\\{1}\" lrecl=32000;\r\n", outfolder, outcode.Text);

					string code4          = "input;" + "\r\n" +
		                              "put _infile_;" + "\r\n" + "run;" + "\r\n";


					string code5          = code3 + code4;

		string windir2        = System.Environment.GetEnvironmentVariable("windir2");

		System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);

		sw.WriteLine(code5);
		sw.Close();

		Process p1a=new System.Diagnostics.Process();
		ProcessStartInfo psi = p1a.StartInfo;
		psi.FileName = submit_bat.Text;
		psi.CreateNoWindow          = true;
		psi.UseShellExecute         = false;
		Process proc = System.Diagnostics.Process.Start(p1a.StartInfo);
		proc.WaitForExit();

						///////////////////////////////////////////////////////////////////////
						// スコアコードで作成された、memo.txtを更新する。
				    /////////////////////////////////////////////////////////////////////////

							int p1 = disp_code.Text.IndexOf('%');
	            int p2 = disp_code.Text.Length - p1;
	            string testStr = "[TREESCORE] " + disp_code.Text.Substring(p1, p2);


							testStr = testStr.ToString().Replace("\r\n", "");

							StreamWriter sw2 = new System.IO.StreamWriter(outfolder + "\\memo.txt");
							sw2.WriteLine(testStr);
							sw2.Close();

							StreamWriter sw3 = new System.IO.StreamWriter(outfolder + "\\datetime.txt");
 							string foo5          = t.ToString("yyyy/MM/dd HH:mm");
							sw3.WriteLine(foo5);
							sw3.Close();

							// The score-code folder receives the model's y, ytype, varlist and, if
							// present, target files, but not data.txt or depth.txt.
							System.IO.File.Copy(infolder + "\\y.txt", outfolder + "\\y.txt", true);
			    		System.IO.File.Copy(infolder + "\\ytype.txt",  outfolder + "\\ytype.txt", true);
							if(File.Exists(infolder + "\\target.txt")) {
								System.IO.File.Copy(infolder + "\\target.txt", outfolder + "\\target.txt", true);
							}
							System.IO.File.Copy(infolder + "\\varlist.txt", outfolder + "\\varlist.txt", true);


					// The working-directory copy is deleted after being copied; the read-only
					// attribute is cleared first because FileInfo.Delete throws on read-only
					// files.
					System.IO.FileInfo fi = new System.IO.FileInfo(String.Format("{0}", outcode.Text));
					if(fi.Exists == true) {
						if((fi.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) {
							fi.Attributes = System.IO.FileAttributes.Normal;
						}
						fi.Delete();
					}


							// The message shows the name with .sas appended, although the copy
							// written above has no extension.
							MessageBox.Show(String.Format("スコアコード {0} を ディレクトリ {1} に保存しました", outcode.Text + ".sas", outfolder), "お知らせ",
							MessageBoxButtons.OK, MessageBoxIcon.Information);

				}


				////////////すべてを終了....


	      			} else { // コンソールで中断したがファイルの更新時刻が実行前なので、コンソールでの中断と判定されている.
							// The score code was not rewritten after the start, so the run is
							// reported as interrupted and the score-code folder made before the
							// run is removed.
							textBox1.AppendText("\r\n" + " お知らせ: ユーザーリクエストにより実行を中断しました! " + "\r\n");

							MessageBox.Show("実行を中断しました", "お知らせ",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);

								try {
								if(Directory.Exists(Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text)) {
										System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text, true);
									}
								} catch {
								MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text), "エラー",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
								}

							status.Visible         = true;
							status.Text            = "実行を中断しました";
							html.Visible           = false;

						}


					} else { // 出力スコアコードが無い場合
							// No score code file exists at all, which is also reported as an
							// interrupt with the same cleanup.
							textBox1.AppendText("\r\n" + " お知らせ: ユーザーリクエストにより実行を中断しました! " + "\r\n");

							MessageBox.Show("実行を中断しました", "お知らせ",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);

								try {
								if(Directory.Exists(Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text)) {
										System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text, true);
									}
								} catch {
								MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text), "エラー",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
								}

							status.Visible         = true;
							status.Text            = "実行を中断しました";
							html.Visible           = false;

					}
						// The caption returns to 実行 so the next click starts a new run.
						submit.Text              = "実行";
						submit.Visible           = true;

			    string filename6      = rootfolder +  "\\html\\treescore\\obrazo_outscore.html";
			  if (File.Exists(filename6)) {
					html.Visible     = true;
						this.Refresh();
					} else {
					html.Visible     = false;
					}


					cancel.Visible             = true;

		// Log files are cleaned here as well because, with result set to Y, Process_Exited skips
		// its post-run work.
		var f2 = new FileInfo("incpgm.log");
		if(f2.Exists == true) {f2.Delete();}

		var f3 = new FileInfo("incpgm.lst");
		if(f3.Exists == true) {f3.Delete();}


				} // チャックウィンドウの「はい」が選択された場合の終わり
		} //  中断の終わり

		}

		/// <summary>
		/// Appends one output line to the log and scrolls to the end; the end-of-stream event
		/// carries null Data, which adds only a line break.
		/// </summary>
		private void event_DataReceived(object sender, DataReceivedEventArgs e) {
				textBox1.Text = textBox1.Text + e.Data + "\r\n";
				textBox1.SelectionStart = textBox1.Text.Length;
				textBox1.Focus();
				textBox1.ScrollToCaret();
		}
		/// <summary>
		/// Called on a pool thread; Invoke blocks until myEvent has run on the UI thread, so lines
		/// stay in order.
		/// </summary>
		private void process_DataReceived(object sender, DataReceivedEventArgs e) {
				//invoke が必要
				this.Invoke(myEvent, new object[] { sender,e });
		}

		///////////////////////
		/// sasが終了したとき
		/////////////////////// 中断したとき以外もこのセクションに到達する。
		private void Process_Exited(object sender, EventArgs e) {
		// Runs on the UI thread for every exit, interrupted or not; the unlock and the log cleanup
		// always happen.
		outcode.ReadOnly = false;

		// Disposes the interrupt dialog singleton when the interrupt path showed it.
		if(chuudan.Text == "Y") {
		treescore_chudan.Instance.Dispose();
		}
		// incpgm.logとincpgm.lstの削除
		var f = new FileInfo("incpgm.log");
		if(f.Exists == true) {f.Delete();}

		var g = new FileInfo("incpgm.lst");
		if(g.Exists == true) {g.Delete();}



///////////////////////////////////////////
/// sas終了後の出力処理
///////////////////////////////////////////
			string rootfolder      = Properties.Settings.Default.rootfolder;
				Process p = ((Process)sender);

				// N means no confirmed interrupt, so success or failure of each output is decided
				// here; with Y, submit_Click already did it.
				if(result.Text == "N") {

					submit.Visible         = false;
				MessageBox.Show("実行が終了しました", "お知らせ",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
				status.Text            = "実行が終了しました";

			    string filename6      = rootfolder +  "\\html\\treescore\\obrazo_outscore.html";
			  if (File.Exists(filename6)) {
					html.Visible     = true;
						this.Refresh();
					} else {
					html.Visible     = false;
					}


					cancel.Visible     = true;


				// Same model-output check and copies as the interrupt branch, using the output's
				// write time t02.
				if(outmodel.Text != "") {

			        string outfolder      = Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text;
			        string infolder       = Properties.Settings.Default.rootfolder + "\\treemodel\\" + model.Text;
							string filename      = outfolder     + "\\" + outmodel.Text     + Properties.Settings.Default.datatype;

							DateTime t02;
							if (File.Exists(filename)) {t02 = System.IO.File.GetLastWriteTime(filename);} else {t02 = DateTime.Parse(Update0.Text);}
							if(t02 > DateTime.Parse(Submit_time.Text)) {

							int p1 = disp_code.Text.IndexOf('%');
	            int p2 = disp_code.Text.Length - p1;
	            string testStr = "[TREESCORE] " + disp_code.Text.Substring(p1, p2);


							testStr = testStr.ToString().Replace("\r\n", "");

							StreamWriter sw2 = new System.IO.StreamWriter(outfolder + "\\memo.txt");
							sw2.WriteLine(testStr);
							sw2.Close();

							StreamWriter sw3 = new System.IO.StreamWriter(outfolder + "\\datetime.txt");
 							string foo5          = t02.ToString("yyyy/MM/dd HH:mm");
							sw3.WriteLine(foo5);
							sw3.Close();

							System.IO.File.Copy(infolder + "\\y.txt", outfolder + "\\y.txt", true);
							System.IO.File.Copy(infolder + "\\data.txt", outfolder + "\\data.txt", true);
							System.IO.File.Copy(infolder + "\\depth.txt", outfolder + "\\depth.txt", true);
			    		System.IO.File.Copy(infolder + "\\ytype.txt",  outfolder + "\\ytype.txt", true);
							if(File.Exists(infolder + "\\target.txt")) {
								System.IO.File.Copy(infolder + "\\target.txt", outfolder + "\\target.txt", true);
							}
							System.IO.File.Copy(infolder + "\\varlist.txt", outfolder + "\\varlist.txt", true);

								MessageBox.Show(String.Format("モデル {0} を ディレクトリ {1} に保存しました", outmodel.Text, outfolder), "お知らせ",
								MessageBoxButtons.OK, MessageBoxIcon.Information);

							} else {
								MessageBox.Show(String.Format("モデル {0} を ディレクトリ {1} に作成できませんでした", outmodel.Text, outfolder), "エラー",
								MessageBoxButtons.OK, MessageBoxIcon.Error);

								try {
								if(Directory.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text)) {
										System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text, true);
									}
								} catch {
								MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text), "エラー",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
								}

							}
				}
				// Same score-output handling as the interrupt branch, but the formats file copied
				// afterwards has a different name.
				if(outscore.Text != "") {
			        string outfolder      = Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text;
			        string infolder       = Properties.Settings.Default.rootfolder + "\\data\\" + data.Text;
							string filename      = outfolder     + "\\" + outscore.Text     + Properties.Settings.Default.datatype;

							DateTime t02;
							if (File.Exists(filename)) {t02 = System.IO.File.GetLastWriteTime(filename);} else {t02 = DateTime.Parse(Update0.Text);}
							if(t02 > DateTime.Parse(Submit_time.Text)) {

							int p1 = disp_code.Text.IndexOf('%');
	            int p2 = disp_code.Text.Length - p1;
	            string testStr = "[TREESCORE] " + disp_code.Text.Substring(p1, p2);


							testStr = testStr.ToString().Replace("\r\n", "");

							StreamWriter sw2 = new System.IO.StreamWriter(outfolder + "\\memo.txt");
							sw2.WriteLine(testStr);
							sw2.Close();

							StreamWriter sw3 = new System.IO.StreamWriter(outfolder + "\\datetime.txt");
 							string foo5          = t02.ToString("yyyy/MM/dd HH:mm");
							sw3.WriteLine(foo5);
							sw3.Close();

							string filename1        = outfolder + "\\varlist.txt";

 							string code2;
							code2                   = "options nofmterr;" + "\r\n" +
			                	"libname data \"" + outfolder + "\";" + "\r\n";

							string code3  = "libname library (data);" + "\r\n" + String.Format("proc contents data=data.{0} noprint out=_contents(keep=name type label varnum);run;proc sort data=_contents;by varnum;run;\r\n", outscore.Text)
											+ String.Format("data _null_;set _contents;if type=1 then type2='N';else type2='C';file '{0}';", filename1)
							        	+	"put name type2 label;run;" + "\r\n";

							string code4 = code2 + code3;
							string windir        = System.Environment.GetEnvironmentVariable("windir");
		System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);

		sw.WriteLine(code4);
		sw.Close();

		Process p1a=new System.Diagnostics.Process();
		ProcessStartInfo psi = p1a.StartInfo;
		psi.FileName = submit_bat.Text;
		psi.CreateNoWindow          = true;
		psi.UseShellExecute         = false;
		Process proc = System.Diagnostics.Process.Start(p1a.StartInfo);
		proc.WaitForExit();

		var f4 = new FileInfo("incpgm.log");
		if(f4.Exists == true) {f4.Delete();}

		var f5 = new FileInfo("incpgm.lst");
		if(f5.Exists == true) {f5.Delete();}

			  		if(File.Exists(infolder + "\\formats.wpd")) {
			    		System.IO.File.Copy(infolder + "\\formats.wpd", outfolder + "\\formats.wpd", true);
						}

							MessageBox.Show(String.Format("予測値付与データ {0} を ディレクトリ {1} に保存しました", outscore.Text, outfolder), "お知らせ",
							MessageBoxButtons.OK, MessageBoxIcon.Information);


							} else {
								MessageBox.Show(String.Format("予測値付与データ {0} を ディレクトリ {1} に作成できませんでした", outscore.Text, outfolder), "エラー",
								MessageBoxButtons.OK, MessageBoxIcon.Error);

								try {
								if(Directory.Exists(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text)) {
										System.IO.Directory.Delete(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text, true);
									}
								} catch {
								MessageBox.Show(String.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.", Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text), "エラー",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
								}

							}
				}


		    // Unlike the interrupt branch, filename7 here is always outcode.Text relative to the
		    // working directory.
		    string filename7      = string.Format("{0}", outcode.Text);

				DateTime t04;
				if (File.Exists(filename7)) {t04 = System.IO.File.GetLastWriteTime(filename7);} else {t04 = DateTime.Parse(Update0.Text);}

				// The score code counts as produced only if it was written after the recorded
				// start; otherwise nothing is copied and no message appears.
				if(t04 > DateTime.Parse(Submit_time.Text)) {

			  if (File.Exists(filename7)) {
					html.Visible     = true;
					}  else {
					html.Visible     = false;
					}

					string outfolder      = Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text;
					string infolder       = Properties.Settings.Default.rootfolder + "\\treemodel\\" + model.Text;

					string code3          = "data _null_;\r\n" +
																			 String.Format("infile \"{0}\" missover lrecl=32000;\r\n", outcode.Text) +
																			 String.Format("file \"{0}\\{1}\" lrecl=32000;\r\n", outfolder, outcode.Text);

					string code4          = "input;" + "\r\n" +
		                              "put _infile_;" + "\r\n" + "run;" + "\r\n";

					string code5          = code3 + code4;
		string windir2        = System.Environment.GetEnvironmentVariable("windir2");

		System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
		sw.WriteLine(code5);
		sw.Close();

		Process p1a=new System.Diagnostics.Process();
		ProcessStartInfo psi = p1a.StartInfo;
		psi.FileName = submit_bat.Text;
		psi.CreateNoWindow          = true;
		psi.UseShellExecute         = false;
		Process proc = System.Diagnostics.Process.Start(p1a.StartInfo);
		proc.WaitForExit();

						///////////////////////////////////////////////////////////////////////
						// スコアコードで作成された、memo.txtを更新する。
				    /////////////////////////////////////////////////////////////////////////

							int p1 = disp_code.Text.IndexOf('%');
	            int p2 = disp_code.Text.Length - p1;
	            string testStr = "[TREESCORE] " + disp_code.Text.Substring(p1, p2);

							testStr = testStr.ToString().Replace("\r\n", "");

							StreamWriter sw2 = new System.IO.StreamWriter(outfolder + "\\memo.txt");
							sw2.WriteLine(testStr);
							sw2.Close();

							StreamWriter sw3 = new System.IO.StreamWriter(outfolder + "\\datetime.txt");
 							string foo5          = t04.ToString("yyyy/MM/dd HH:mm");
							sw3.WriteLine(foo5);
							sw3.Close();

							System.IO.File.Copy(infolder + "\\y.txt", outfolder + "\\y.txt", true);
			    		System.IO.File.Copy(infolder + "\\ytype.txt",  outfolder + "\\ytype.txt", true);
							if(File.Exists(infolder + "\\target.txt")) {
								System.IO.File.Copy(infolder + "\\target.txt", outfolder + "\\target.txt", true);
							}
							System.IO.File.Copy(infolder + "\\varlist.txt", outfolder + "\\varlist.txt", true);


					System.IO.FileInfo fi = new System.IO.FileInfo(String.Format("{0}", outcode.Text));
					if(fi.Exists == true) {
						if((fi.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) {
							fi.Attributes = System.IO.FileAttributes.Normal;
						}
						fi.Delete();
					}


							MessageBox.Show(String.Format("スコアコード {0} を ディレクトリ {1} に保存しました", outcode.Text + ".sas", outfolder), "お知らせ",
							MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				////////////すべてを終了....

		chk.Text                 = "1";
		submit.Text              = "実行";
		submit.Visible           = true;
	      	}

		// Runs for every exit, so submit visibility again follows the required-field rules after
		// the lines above show it.
		hissu_chk();

		}
		#endregion

		#region 入力ソースを指定するためのイベント

		/// <summary>
		/// Loads the chosen model's metadata: ytype.txt selects the prediction type, and y.txt and
		/// target.txt, when present, fill y and target with their whole content. Example: ytype.txt
		/// holding exactly N and one line break gives _MEAN and clears target; "N" without a line
		/// break, or any other content, gives _CONF.
		/// </summary>
		private void model_TextChanged(object sender, EventArgs e)
		{

		if(model.Text != "") {

			string rootfolder = Properties.Settings.Default.rootfolder;
			string filename5 = rootfolder + "\\treemodel\\" + model.Text + "\\ytype.txt";
			if(System.IO.File.Exists(filename5)) {
				System.IO.StreamReader fr = new System.IO.StreamReader(filename5, System.Text.Encoding.GetEncoding("shift_jis"));
					string t1 = fr.ReadToEnd();
					fr.Close();
						if(t1 == "N" + Environment.NewLine) {
							// A default pred is set only when the user has not typed one.
							if(pred.Text == "") {pred.Text = "_MEAN";}
							predtype.Text = "_MEAN";
							target.Text = "";
						} else {
							if(pred.Text == "") {pred.Text = "_CONF";}
							predtype.Text = "_CONF";
						}
			}

			filename5 = rootfolder + "\\treemodel\\" + model.Text + "\\y.txt";
			if(System.IO.File.Exists(filename5)) {
				System.IO.StreamReader fr = new System.IO.StreamReader(filename5, System.Text.Encoding.GetEncoding("shift_jis"));
					y.Text = fr.ReadToEnd();
					fr.Close();
			}


			filename5 = rootfolder + "\\treemodel\\" + model.Text + "\\target.txt";
			if(System.IO.File.Exists(filename5)) {
				System.IO.StreamReader fr = new System.IO.StreamReader(filename5, System.Text.Encoding.GetEncoding("shift_jis"));
					target.Text = fr.ReadToEnd();
					fr.Close();
			}

		}

			generate_code();
			hissu_chk();
		}
		/// <summary>
		/// data is read-only in the designer, so this runs when data_btn_Click or the constructor
		/// assigns it.
		/// </summary>
		private void data_TextChanged(object sender, EventArgs e)
		{
			generate_code();
			hissu_chk();
		}
	/// <summary>
	/// Passes the box to sas_tools.Sasname_chk, then closes any open picker by resetting the
	/// captions to "...". An empty outscore clears and hides pred, since pred only applies to a
	/// score output.
	/// </summary>
	private void outscore_TextChanged(object sender, EventArgs e)
		{

					sas_tools a1 = new sas_tools();

					a1.Sasname_chk(outscore);

    				model_btn.Text         = "...";
    				data_btn.Text          = "...";
    				y_btn.Text             = "...";
    				target_btn.Text        = "...";

    				sort_btn.Visible       = false;
						varlistBox.Visible     = false;

						if(outscore.Text == "") {
								pred.Text         	= "";
								pred.Visible        = false;
						} else {
								pred.Visible        = true;
						}

							// Repeats the constructor's overwrite warning each time the name
							// changes, so the log can hold several copies.
							if(outscore.Text.ToUpper() == data.Text.ToUpper()) {
								textBox1.AppendText("\r\n" +
								string.Format(" 警告: outscore={0}", outscore.Text) + " 指定したデータセットは入力データと同じ名前です。\r\n 実行すると上書きされます! (ただし入力データの全変数は残ります) " + "\r\n");
							} else if(System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text + "\\" + outscore.Text + Properties.Settings.Default.datatype)) {
								textBox1.AppendText("\r\n" +
								string.Format(" 注意: outscore={0}", outscore.Text) + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");}

		generate_code();
		hissu_chk();
		}
	/// <summary>
	/// Trimming inside its own TextChanged raises the event again only when the text actually
	/// changes, so it settles after one extra pass.
	/// </summary>
	private void pred_TextChanged(object sender, EventArgs e)
		{
			pred.Text = pred.Text.Trim();
					sas_tools a1 = new sas_tools();
					a1.Sasname_chk(pred);

			generate_code();
			hissu_chk();
		}
	/// <summary>
	/// Same pattern as outscore_TextChanged: trim, name check, close pickers, and warn about
	/// overwriting the input model or an existing one.
	/// </summary>
	private void outmodel_TextChanged(object sender, EventArgs e)
		{
			outmodel.Text = outmodel.Text.Trim();
					sas_tools a1 = new sas_tools();
					a1.Sasname_chk(outmodel);

    				model_btn.Text         = "...";
    				data_btn.Text          = "...";
    				y_btn.Text             = "...";
    				target_btn.Text        = "...";

    				sort_btn.Visible       = false;
						varlistBox.Visible     = false;

							if(outmodel.Text.ToUpper() == model.Text.ToUpper()) {
								textBox1.AppendText("\r\n" +
								string.Format(" 警告: outmodel={0}", outmodel.Text) + " 指定した出力モデルデータは入力モデルデータと同じ名前です。\r\n 実行すると上書きされます! " + "\r\n");
							} else if(System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + "\\" + outmodel.Text + Properties.Settings.Default.datatype)) {
								textBox1.AppendText("\r\n" +
								string.Format(" 注意: outmodel={0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");}

			generate_code();
			hissu_chk();
		}
	private void y_TextChanged(object sender, EventArgs e)
		{
			generate_code();
			hissu_chk();
		}
	/// <summary>
	/// Trimming here also strips the line break that target.txt content may carry.
	/// </summary>
	private void target_TextChanged(object sender, EventArgs e)
		{
			target.Text = target.Text.Trim();
			generate_code();
			hissu_chk();
		}
	/// <summary>
	/// Uses sas_tools.Sasname1_chk instead of Sasname_chk; the second Trim catches text that the
	/// check leaves with edge spaces.
	/// </summary>
	private void outcode_TextChanged(object sender, EventArgs e)
		{
			outcode.Text = outcode.Text.Trim();
					sas_tools a1 = new sas_tools();
					a1.Sasname1_chk(outcode);

    				model_btn.Text         = "...";
    				data_btn.Text          = "...";
    				y_btn.Text             = "...";
    				target_btn.Text        = "...";

    				sort_btn.Visible       = false;
						varlistBox.Visible     = false;

			outcode.Text = outcode.Text.Trim();

							if(System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text + "\\" + outcode.Text))
								 {textBox1.AppendText("\r\n"  +
									string.Format(" 注意: outcode={0}", outcode.Text) + " 指定したファイルは存在します。実行すると上書きされます! " + "\r\n");}

			generate_code();
			hissu_chk();
		}

	/// <summary>
	/// The current value goes to loadmodel through settings.selected_item1, and the value left
	/// there is read back. Assigning model.Text then runs model_TextChanged.
	/// </summary>
	private void model_btn_Click(object sender, EventArgs e) {

		string rootfolder    = Properties.Settings.Default.rootfolder;

		Properties.Settings.Default.selected_item1 = model.Text;

		loadmodel F2 = new loadmodel(' ');
		F2.ShowDialog();
		F2.Dispose();

		model.Text = Properties.Settings.Default.selected_item1;

			   if(System.IO.File.Exists(rootfolder +  "\\html\\treescore\\obrazo_outscore.html")) {
			    html.Visible     = true;
			    } else {
			    html.Visible     = false;
			    }
						cancel.Visible             = true;

						hissu_chk();

	}

	/// <summary>
	/// Same settings hand-off with loaddata; afterwards the variable list and overwrite warnings
	/// are refreshed as in the constructor, using the new data.
	/// </summary>
	private void data_btn_Click(object sender, EventArgs e) {

				string rootfolder    = Properties.Settings.Default.rootfolder;

		Properties.Settings.Default.selected_item1 = data.Text;
		loaddata F2 = new loaddata(' ');
		F2.ShowDialog();
		F2.Dispose();
		data.Text  = Properties.Settings.Default.selected_item1;


			   if(System.IO.File.Exists(rootfolder +  "\\html\\treescore\\obrazo_outscore.html")) {
			    html.Visible     = true;
			    } else {
			    html.Visible     = false;
			    }
						cancel.Visible             = true;

						hissu_chk();


			string filename1 = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";

			varlistBox2.Visible = false;
			string line;
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			System.Collections.ArrayList stlist = new System.Collections.ArrayList();

			this.varlistBox2.Items.Clear();

			// The if without braces guards the using statements and the loop inside them, so a
			// missing varlist.txt leaves varlistBox2 empty.
			if (System.IO.File.Exists(filename1))
			using (FileStream fs = new FileStream(filename1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (StreamReader sr = new StreamReader(fs,
				Encoding.GetEncoding("Shift_JIS"))) {
					while ((line = sr.ReadLine()) != null) {
						list.Add(line);
					}

			for (int i = 0; i < list.Count; i++) {
					this.varlistBox2.Items.Add(list[i]);
			}
			}

			string buf;
			int ans1 = 0;
		if(data.Text != "" && pred.Text != "") {

		 for (int i = 0; i < varlistBox2.Items.Count; i++) {
					buf = varlistBox2.Items[i].ToString().Split(' ')[1];

					if(pred.Text == buf) {
							ans1 = 1;
					}
			}
		}

		if(ans1 > 0) {pred.BackColor         = System.Drawing.Color.LightBlue;} else {pred.BackColor         = System.Drawing.Color.White;}

										if(ans1 > 0) {
								textBox1.AppendText("\r\n" +
								string.Format(" 注意: pred={0}", pred.Text) + " 指定した変数は入力データセットに存在します。実行するとこの変数は予測変数値に上書きされて出力データセットに出力されます! " + "\r\n");
							}

									if(outmodel.Text != "" && System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\treemodel\\" + outmodel.Text + Properties.Settings.Default.datatype)) {
								textBox1.AppendText("\r\n" +
								string.Format(" 注意: outmodel={0}", outmodel.Text) + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");
							}


							if(outscore.Text != "") {
								if(outscore.Text.ToUpper() == data.Text.ToUpper()) {
								textBox1.AppendText("\r\n" +
								string.Format(" 警告: outscore={0}", outscore.Text) + " 指定したデータセットは入力データと同じ名前です。\r\n 実行すると上書きされます! (ただし入力データの全変数は残ります) " + "\r\n");
								} else if(System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\data\\" + outscore.Text + Properties.Settings.Default.datatype)) {
								textBox1.AppendText("\r\n" +
								string.Format(" 注意: outscore={0}", outscore.Text) + " 指定したデータセットは存在します。実行すると上書きされます! " + "\r\n");}
							}

							if(System.IO.File.Exists(Properties.Settings.Default.rootfolder + "\\scorecode\\" + outcode.Text))
								 {textBox1.AppendText("\r\n"  +
									string.Format(" 注意: outcode={0}", outcode.Text) + " 指定したファイルは存在します。実行すると上書きされます! " + "\r\n");}

									reset_allparm_btn.Visible   = true;

	}

	/// <summary>
	/// A two-step picker keyed on the caption: "..." fills the list and switches to セット (set), and
	/// セット reads the selection back. Opening hides the other pickers and the run button so no run
	/// can start midway.
	/// </summary>
	private void y_btn_Click(object sender, EventArgs e) {


				model_btn.Visible          = false;
				data_btn.Visible           = false;
				y_btn.Visible              = true;
				target_btn.Visible         = false;

				submit.Visible             = false;
				html.Visible               = false;
				reset_allparm_btn.Visible   = false;

				#region reset_visible
					sasdisp_btn.Visible  = false;
					sasdisp_btn2.Visible = false;
					sasdisp_btn3.Visible = false;
					sasdisp_btn4.Visible = false;
					sasdisp_btn5.Visible = false;
				#endregion

		string rootfolder        = Properties.Settings.Default.rootfolder;
		string filename2         = rootfolder + "\\y.txt";



		// Single selection makes the loop at the セット step run at most once.
		varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;

		if(y_btn.Text == "...") {

		string filename1         = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";
		varlistBox.Visible       = true;

		string line;
		System.Collections.ArrayList list1 = new System.Collections.ArrayList();

		this.varlistBox.Items.Clear();
		this.varlistBox1.Items.Clear();
		this.varlistBox2.Items.Clear();

			// No existence check here: without the data's varlist.txt, FileStream throws
			// FileNotFoundException.
			using (FileStream fs = new FileStream(filename1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (StreamReader sr = new StreamReader(fs,
				 Encoding.GetEncoding("Shift_JIS"))) {

					while ((line = sr.ReadLine()) != null) {
							list1.Add(line);
				  }
			}

			// The current y is left out of the list. varlistBox shows the rest, and varlistBox1
			// keeps them in file order for sort_btn.
			for (int i = 0; i < list1.Count; i++) {
				string[] b5 = (list1[i]).ToString().Split(' ');
				if(b5[1] != y.Text) {
					this.varlistBox.Items.Add(list1[i]);
					this.varlistBox1.Items.Add(list1[i]);
				}
			}

			string[] arry1 = new string[this.varlistBox.Items.Count];
			if(this.varlistBox.Items.Count >= 1) {
					for (int i = 0; i < this.varlistBox.Items.Count; i++) {
					arry1[i] = this.varlistBox1.Items[i].ToString();
				}

				// varlistBox2 gets the same items ordered by their second token using
				// culture-sensitive string.Compare.
				Array.Sort(arry1, (a, b) => string.Compare(a.Split(' ')[1], b.Split(' ')[1]));

				for (int i = 0; i < this.varlistBox.Items.Count; i++) {
					this.varlistBox2.Items.Add(arry1[i]);
				}
			}

						y_btn.Text             = "セット";
						sort_btn.Text          = "ABC順に並べ替え";
						sort_btn.Visible       = true;


			this.varlistBox.Refresh();


		} else if(y_btn.Text == "セット") {



    string serect_var;
    int ans2;
	  int j;
	  for (j = 0; j < this.varlistBox.SelectedItems.Count; j++) {
					serect_var              = this.varlistBox.SelectedItems[j].ToString();
					// The text between the first and second space becomes y, and the character
					// after that becomes ytype. Example: "3 AGE N age" gives y AGE and ytype N.
					serect_var              = serect_var.Substring(serect_var.IndexOf(' ') + 1);
					ans2                    = serect_var.IndexOf(' ');

					y.Text             = serect_var.Substring(0,ans2);
					ytype.Text         = serect_var.Substring(ans2 + 1,1);
	 	}

						y_btn.Text             = "...";

						varlistBox.Visible     = false;

			    if(System.IO.File.Exists(rootfolder +  "\\html\\treescore\\obrazo_outscore.html")) {
			    html.Visible     = true;
			    } else {
			    html.Visible     = false;
			    }

						hissu_chk();
						sort_btn.Visible           = false;
		}
	}

	/// <summary>
	/// "..." runs a helper program that writes the distinct values of y, unformatted, to
	/// rootfolder\target.txt, waits for it, lists them and deletes the file. セット takes the chosen
	/// value, quoted unless ytype is N.
	/// </summary>
	private void target_btn_Click(object sender, EventArgs e) {

				model_btn.Visible          = false;
				data_btn.Visible           = false;
				y_btn.Visible              = false;
				target_btn.Visible         = true;
				reset_allparm_btn.Visible  = false;

				submit.Visible             = false;
				html.Visible               = false;

				#region reset_visible
					sasdisp_btn.Visible  = false;
					sasdisp_btn2.Visible = false;
					sasdisp_btn3.Visible = false;
					sasdisp_btn4.Visible = false;
					sasdisp_btn5.Visible = false;
				#endregion

		string rootfolder      = Properties.Settings.Default.rootfolder;
		string filename3       = rootfolder + "\\target.txt";

		varlistBox.SelectionMode = System.Windows.Forms.SelectionMode.One;

		if(target_btn.Text == "...") {

		// The data library path is datadir, which the constructor set to rootfolder\data, plus the
		// data name.
		string foo1 = String.Format("libname data \"{0}\";" + "\r\n", datadir.Text + @"\" + data.Text);
		string foo2 = "options nofmterr;" + "\r\n" +
		              "libname library (data sasuser);" + "\r\n" +
									String.Format("proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};run;",data.Text, y.Text) + "\r\n";
		string foo3 = String.Format("data _null_;set _contents;file '{0}';put {1};run;", filename3, y.Text);
		string foo4 = foo1 + foo2 + foo3;

		string windir        = System.Environment.GetEnvironmentVariable("windir");

		System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
		sw.WriteLine(foo4);
		sw.Close();

		Process p1a=new System.Diagnostics.Process();
		ProcessStartInfo psi = p1a.StartInfo;
		psi.FileName = submit_bat.Text;
		psi.CreateNoWindow          = true;
		psi.UseShellExecute         = false;
		Process proc = System.Diagnostics.Process.Start(p1a.StartInfo);
		proc.WaitForExit();

			var t02 = DateTime.Now;
			var t03 = DateTime.Parse("2011/7/1 00:00:00");

		varlistBox.Visible       = true;

		string line;
		System.Collections.ArrayList list1 = new System.Collections.ArrayList();

		this.varlistBox.Items.Clear();

			if (File.Exists(filename3))
			using (FileStream fs = new FileStream(filename3, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (StreamReader sr = new StreamReader(fs,
				 Encoding.GetEncoding("Shift_JIS"))) {

					while ((line = sr.ReadLine()) != null) {
							list1.Add(line);
				  }
			}

			for (int i = 0; i < list1.Count; i++) {
					this.varlistBox.Items.Add(list1[i]);
			}

			this.varlistBox.Refresh();

						target_btn.Text        = "セット";

				// File.Delete does not throw when the file is absent, so a failed helper run
				// leaves nothing to clean.
				System.IO.File.Delete(filename3);

		} else if(target_btn.Text == "セット") {

		string serect_var;
	  for (int j = 0; j < this.varlistBox.SelectedItems.Count; j++) {

		serect_var              = this.varlistBox.SelectedItems[j].ToString();

		// A character target is wrapped in double quotes so it reads as a string in the macro
		// call; for example Male becomes "Male".
		if(ytype.Text == "N") {target.Text = serect_var;} else {target.Text = String.Format("\"{0}\"", serect_var);}

	 	}

						target_btn.Text        = "...";

						varlistBox.Visible     = false;

			    if(System.IO.File.Exists(rootfolder +  "\\html\\treescore\\obrazo_outscore.html")) {
			    html.Visible     = true;
			    } else {
			    html.Visible     = false;
			    }
						hissu_chk();
		}
	}

	/// <summary>
	/// The four radio handlers are identical. CheckedChanged fires for both the radio being cleared
	/// and the one being set, and reading whichever is checked gives the same result either way.
	/// </summary>
	private void radio_unmatch_missing_CheckedChanged(object sender, EventArgs e) {
							model_btn.Text         = "...";
    				data_btn.Text          = "...";
    				y_btn.Text             = "...";
    				target_btn.Text        = "...";

    				sort_btn.Visible       = false;
						varlistBox.Visible     = false;

		if(radio_unmatch_missing.Checked) {unmatch.Text = "MISSING";}
		if(radio_unmatch_freq.Checked)    {unmatch.Text = "FREQ";}
		if(radio_unmatch_high.Checked)    {unmatch.Text = "HIGH";}
		if(radio_unmatch_low.Checked)     {unmatch.Text = "LOW";}

  }
	private void radio_unmatch_freq_CheckedChanged(object sender, EventArgs e) {
							model_btn.Text         = "...";
    				data_btn.Text          = "...";
    				y_btn.Text             = "...";
    				target_btn.Text        = "...";

    				sort_btn.Visible       = false;
						varlistBox.Visible     = false;

		if(radio_unmatch_missing.Checked) {unmatch.Text = "MISSING";}
		if(radio_unmatch_freq.Checked)    {unmatch.Text = "FREQ";}
		if(radio_unmatch_high.Checked)    {unmatch.Text = "HIGH";}
		if(radio_unmatch_low.Checked)     {unmatch.Text = "LOW";}
  }

	private void radio_unmatch_low_CheckedChanged(object sender, EventArgs e) {
							model_btn.Text         = "...";
    				data_btn.Text          = "...";
    				y_btn.Text             = "...";
    				target_btn.Text        = "...";

    				sort_btn.Visible       = false;
						varlistBox.Visible     = false;

		if(radio_unmatch_missing.Checked) {unmatch.Text = "MISSING";}
		if(radio_unmatch_freq.Checked)    {unmatch.Text = "FREQ";}
		if(radio_unmatch_high.Checked)    {unmatch.Text = "HIGH";}
		if(radio_unmatch_low.Checked)     {unmatch.Text = "LOW";}
  }
	private void radio_unmatch_high_CheckedChanged(object sender, EventArgs e) {
							model_btn.Text         = "...";
    				data_btn.Text          = "...";
    				y_btn.Text             = "...";
    				target_btn.Text        = "...";

    				sort_btn.Visible       = false;
						varlistBox.Visible     = false;

		if(radio_unmatch_missing.Checked) {unmatch.Text = "MISSING";}
		if(radio_unmatch_freq.Checked)    {unmatch.Text = "FREQ";}
		if(radio_unmatch_high.Checked)    {unmatch.Text = "HIGH";}
		if(radio_unmatch_low.Checked)     {unmatch.Text = "LOW";}
  }
	/// <summary>
	/// Closes the form; the run parameters were already saved when submit was clicked.
	/// </summary>
	private void cancel_Click(object sender, EventArgs e) {
		Close();
  }

	private void unmatch_TextChanged(object sender, EventArgs e) {

			generate_code();
			hissu_chk();
  }

	/// <summary>
	/// Only when an outscore dataset exists and the user confirms: one program prints up to 1000
	/// rows into obrazo_outscore.html in the working directory. A second program copies it into
	/// html\treescore, and the Browse form shows the copy before the working copy and logs are
	/// deleted.
	/// </summary>
	private void html_Click(object sender, System.EventArgs e) {
			string rootfolder     = Properties.Settings.Default.rootfolder;
			string reportFileName;

			if(outscore.Text != "") {
				reportFileName = rootfolder + String.Format("\\data\\{0}\\{0}", outscore.Text) + Properties.Settings.Default.datatype;
			} else {
				reportFileName = "";
			}

      string reportFileName7;

			if(outmodel.Text != "") {
				reportFileName7 = rootfolder + String.Format("\\treemodel\\{0}",outmodel.Text) + Properties.Settings.Default.datatype;
			}

				if(outscore.Text != "") {
				if(File.Exists(reportFileName)) {

				 if (MessageBox.Show("スコア付与結果(最大1000)を表示しますか？", "確認",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {

			//SASプログラム作成
			string foo1 = String.Format("libname data \"{0}\";" + "\r\n", datadir.Text + "\\" + outscore.Text);
			string foo2 = String.Format("libname model \"{0}\";" + "\r\n", rootfolder + "\\treemodel");

			string foo8 = "options nofmterr;" + "\r\n";

			string foo10          = String.Format("libname mstore1 \"{0}\";" + "\r\n" +
			                        "options mstored sasmstore=mstore1;" + "\r\n", Path.GetDirectoryName(lblSASMACR.Text));

			string foo11          =	"goptions device=gif cback=white;" + "\r\n" + "options nofmterr;" + "ods html body=\"obrazo_outscore.html\";" + "\r\n";

				string foo7;
			// If fext matches the datatype and libdir is the data folder, only the data library is
			// needed. Otherwise libdir is added as library in, using the engine keyword in the
			// statement when the extension differs.
			if(fext.Text == Properties.Settings.Default.datatype) {
				if(libdir.Text == rootfolder + "\\data") {
				foo7 = "libname library (data sasuser);" + "\r\n" +
				String.Format("proc print data=data.{0}(obs=1000);run;" + "\r\n", outscore.Text);
				} else {
				foo7 = String.Format("libname in \"{0}\";" + "\r\n", libdir.Text) +
				"libname library (in data sasuser);" + "\r\n" +
				String.Format("proc print data=data.{0}(obs=1000);run;" + "\r\n", outscore.Text);
				}
			} else  {
				foo7 = String.Format("libname in wpd \"{0}\";" + "\r\n", libdir.Text) +
				"libname library (in data sasuser);" + "\r\n" +
				String.Format("proc print data=data.{0}(obs=1000);run;" + "\r\n", outscore.Text);
			}


			string foo12 =	foo1  + foo2  + foo8 + foo10 + foo11 + foo7;
			string windir2        = System.Environment.GetEnvironmentVariable("windir2");

		System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text);
		sw.WriteLine(foo12);
		sw.Close();

			Process p1a=new System.Diagnostics.Process();
			ProcessStartInfo psi = p1a.StartInfo;
			psi.FileName = submit_bat.Text;
			psi.CreateNoWindow          = true;
			psi.UseShellExecute         = false;
			Process proc = System.Diagnostics.Process.Start(p1a.StartInfo);
			proc.WaitForExit();

		//SASプログラム作成
			string foo1a = "data _null_;\r\n" +
			               "infile 'obrazo_outscore.html' missover lrecl=32000;" + "\r\n" +
			               String.Format("file \"{0}\\obrazo_outscore.html\" lrecl=32000;", rootfolder + "\\html\\treescore")  + "\r\n";

			// Whenever an input line contains charset=, a Shift_JIS meta line is written just
			// before it, and every line is then copied unchanged.
			string foo5 = "input;" + "\r\n" +
			             "if index(_infile_,'charset=')>0 then do;" + "\r\n";

			string foo6 = "addline='<META http-equiv=" + '\"' + "Content-Type" + '\"'  + " content=" + '\"' + "text/html; charset=Shift_JIS" + '\"' + '>' + "';\r\n";

			string foo4 =           "put addline;" + "\r\n" +
			             "end;\r\n" +
			             "put _infile_;" +"\r\n" +"run;";

			string foo9 = foo1a   + foo5   + foo6 + foo4;

			string windir3        = System.Environment.GetEnvironmentVariable("windir3");

			System.IO.StreamWriter sw2 = new System.IO.StreamWriter(pgm_sas.Text);
			sw2.WriteLine(foo9);
			sw2.Close();

			Process p2a=new System.Diagnostics.Process();
			ProcessStartInfo psi2 = p2a.StartInfo;
			psi2.FileName = submit_bat.Text;
			psi2.CreateNoWindow          = true;
			psi2.UseShellExecute         = false;
			Process proc2 = System.Diagnostics.Process.Start(p2a.StartInfo);
			proc2.WaitForExit();

		string reportFileName1 = rootfolder + "\\html\\treescore\\obrazo_outscore.html";

					//パラメータをセット
				Form F = new Browse("表示", reportFileName1);

				//表示画面を表示
				F.ShowDialog();
				F.Dispose();

		System.IO.FileInfo fi2 = new System.IO.FileInfo("obrazo_outscore.html");
			if(fi2.Exists == true) {
				if((fi2.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) {
				fi2.Attributes = System.IO.FileAttributes.Normal;
				}
				fi2.Delete();
			}

		 var f = new FileInfo("incpgm.log");
		if(f.Exists == true) {f.Delete();}

		 var g = new FileInfo("incpgm.lst");
		if(g.Exists == true) {g.Delete();}



		} // messagebox の終わり

			} // ファイルがあったときの終わり
		} // ファイル指定のあるときの終わり
	}

	/// <summary>
	/// Returns every field to the constructor's fallback defaults. Each assignment raises its
	/// TextChanged handler, so code and colours refresh along the way before the final hissu_chk.
	/// </summary>
	private void reset_allparm_btn_Click(object sender, EventArgs e) {

  			model.Text     = "";
  			data.Text      = "";
  			outscore.Text  = "_treescore";
  			pred.Text      = "";
  			outmodel.Text  = "";
  			y.Text         = "";
  			target.Text    = "";
  			unmatch.Text   = "MISSING";
  			outcode.Text	 = "_score_sas_code";
  			libdir.Text    = "";
  			fext.Text      = "";

				textBox1.Text         = "";

				string rootfolder      = Properties.Settings.Default.rootfolder;

				// Needed because unmatch may already read MISSING with another radio checked, in
				// which case setting the text raises no event.
				if(unmatch.Text.ToUpper() == "MISSING") {radio_unmatch_missing.Checked = true;}
				if(unmatch.Text.ToUpper() == "FREQ") {radio_unmatch_freq.Checked = true;}
				if(unmatch.Text.ToUpper() == "LOW") {radio_unmatch_low.Checked = true;}
				if(unmatch.Text.ToUpper() == "HIGH") {radio_unmatch_high.Checked = true;}

			hissu_chk();

	}

	/// <summary>
	/// Overwrites varlistBox item by item from varlistBox2 (alphabetical) or varlistBox1 (file
	/// order). All three were filled from the same filtered lines, so their counts match.
	/// </summary>
	private void sort_btn_Click(object sender, EventArgs e) {

		if(sort_btn.Text == "ABC順に並べ替え") {

		int j = 0;
		for (int i = 0; i < varlistBox.Items.Count; i++) {
			varlistBox.Items[j] = varlistBox2.Items[i];
			j = j + 1;
		}
			sort_btn.Text             = "定義順に並べ替え";

	} else {

		int j = 0;
		for (int i = 0; i < varlistBox.Items.Count; i++) {
			varlistBox.Items[j] = varlistBox1.Items[i];
			j = j + 1;
		}

		sort_btn.Text             = "ABC順に並べ替え";
		}

	}

	/// <summary>
	/// Passes the model folder path relative to rootfolder, the name, and N; the data views below
	/// pass Y after the user confirms.
	/// </summary>
	private void sasdisp_btn_Click(object sender, EventArgs e) {
		 sas_tools sdisp1 = new sas_tools();
		 sdisp1.Sasdisp("treemodel\\" + model.Text,model.Text,"N");
	}

	private void sasdisp_btn2_Click(object sender, EventArgs e) {
		 			DialogResult result1;
			 // disp_obs, loaded from settings, is either MAX or a row count that the question
			 // quotes.
			 if(disp_obs.Text == "MAX") {
		 	result1 = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認",
			MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			 } else {
			result1 = MessageBox.Show(String.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text), "確認",
			MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			 }

			 if(result1 == DialogResult.Yes) {
		   sas_tools sdisp1 = new sas_tools();
		   sdisp1.Sasdisp("data\\" + data.Text,data.Text,"Y");
		 }
	}
	private void sasdisp_btn3_Click(object sender, EventArgs e) {
			 DialogResult result1;

			 if(disp_obs.Text == "MAX") {
		 	result1 = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認",
			MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			 } else {
			result1 = MessageBox.Show(String.Format("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text), "確認",
			MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			 }
			 if(result1 == DialogResult.Yes) {
		   sas_tools sdisp1 = new sas_tools();
		   sdisp1.Sasdisp("data\\" + outscore.Text,outscore.Text,"Y");
		 }
	}

	private void sasdisp_btn4_Click(object sender, EventArgs e) {
		 sas_tools sdisp1 = new sas_tools();
		 sdisp1.Sasdisp("treemodel\\" + outmodel.Text,outmodel.Text,"N");
	}

	/// <summary>
	/// Shows the saved score code under scorecode\&lt;name&gt; after a confirmation.
	/// </summary>
	private void sasdisp_btn5_Click(object sender, EventArgs e) {
			string rootfolder      = Properties.Settings.Default.rootfolder;

			if (MessageBox.Show("スコアコードを表示しますか？", "確認",
			MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
		   sas_tools sdisp1 = new sas_tools();
		   sdisp1.Sasdisp("scorecode\\" + outcode.Text,outcode.Text,"N");
			}
	}

	/// <summary>
	/// 実行開始後に実行ボタンを中断ボタンへ切り替えるタイマー
	/// </summary>
	private void timer1_Tick(object sender, EventArgs e) {
		// Each run's timer calls this every second, but only the first tick after chk is armed
		// changes anything.
		if(chk.Text == "0") {
			submit.Text               = "中断";
			chk.Text                  = "1";
			submit.Visible            = true;
		}
	}
	#endregion

  /// <summary>
  /// Disposes the designer container, which holds timer1; the per-run timers are not in it.
  /// </summary>
  protected override void Dispose(bool disposing)
			{
				if(disposing && (components != null)) {
					components.Dispose();
				}
				base.Dispose(disposing);
			}

		/// <summary>
		/// Designer layout. It attaches the TextChanged, Click and CheckedChanged handlers used
		/// throughout, so any later Text or Checked assignment runs them. timer1 gets a handler
		/// here but is not enabled in this method.
		/// </summary>
		private void InitializeComponent() {

			this.components = new System.ComponentModel.Container();
			this.modeldir = new System.Windows.Forms.TextBox();
			this.radio_unmatch_low = new System.Windows.Forms.RadioButton();
			this.radio_unmatch_high = new System.Windows.Forms.RadioButton();
			this.radio_unmatch_missing = new System.Windows.Forms.RadioButton();
			this.radio_unmatch_freq = new System.Windows.Forms.RadioButton();
			this.chuudan = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.Update0 = new System.Windows.Forms.Label();
			this.Submit_time = new System.Windows.Forms.Label();
			this.lblSASMACR = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.status = new System.Windows.Forms.Label();
			this.varlistBox = new System.Windows.Forms.ListBox();
			this.data_btn = new System.Windows.Forms.Button();
			this.model_btn = new System.Windows.Forms.Button();
			this.disp_code = new System.Windows.Forms.Label();
			this.htmldir = new System.Windows.Forms.TextBox();
			this.datadir = new System.Windows.Forms.TextBox();
			this.pgm_sas = new System.Windows.Forms.TextBox();
			this.submit_bat = new System.Windows.Forms.TextBox();
			this.cancel = new System.Windows.Forms.Button();
			this.submit = new System.Windows.Forms.Button();
			this.code = new System.Windows.Forms.Label();
			this.unmatch = new System.Windows.Forms.TextBox();
			this.pred = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.outcode = new System.Windows.Forms.TextBox();
			this.outmodel = new System.Windows.Forms.TextBox();
			this.outscore = new System.Windows.Forms.TextBox();
			this.data = new System.Windows.Forms.TextBox();
			this.model = new System.Windows.Forms.TextBox();
			this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
			this.process1 = new System.Diagnostics.Process();
			this.target_btn = new System.Windows.Forms.Button();
			this.y_btn = new System.Windows.Forms.Button();
			this.target = new System.Windows.Forms.TextBox();
			this.y = new System.Windows.Forms.TextBox();
			this.radio_language_JAPAN = new System.Windows.Forms.RadioButton();
			this.radio_language_ENGLISH = new System.Windows.Forms.RadioButton();
			this.language = new System.Windows.Forms.TextBox();
			this.fext = new System.Windows.Forms.Label();
			this.libdir = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.ytype = new System.Windows.Forms.Label();
			this.html = new System.Windows.Forms.Button();
			this.predtype = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.reset_allparm_btn = new System.Windows.Forms.Button();
			this.varlistBox2 = new System.Windows.Forms.ListBox();
			this.labeldat = new System.Windows.Forms.TextBox();
			this.labfext = new System.Windows.Forms.Label();
			this.lablibdir = new System.Windows.Forms.Label();
			this.sort_btn = new System.Windows.Forms.Button();
			this.varlistBox1 = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.sasdisp_btn5 = new System.Windows.Forms.Button();
			this.sasdisp_btn4 = new System.Windows.Forms.Button();
			this.sasdisp_btn3 = new System.Windows.Forms.Button();
			this.sasdisp_btn2 = new System.Windows.Forms.Button();
			this.sasdisp_btn = new System.Windows.Forms.Button();
			this.result = new System.Windows.Forms.Label();
			this.chk = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.disp_obs = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// modeldir
			// 
			this.modeldir.Location = new System.Drawing.Point(512, 337);
			this.modeldir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.modeldir.Name = "modeldir";
			this.modeldir.Size = new System.Drawing.Size(28, 19);
			this.modeldir.TabIndex = 248;
			this.modeldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
			this.modeldir.Visible = false;
			// 
			// radio_unmatch_low
			// 
			this.radio_unmatch_low.AutoSize = true;
			this.radio_unmatch_low.Location = new System.Drawing.Point(139, 2);
			this.radio_unmatch_low.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.radio_unmatch_low.Name = "radio_unmatch_low";
			this.radio_unmatch_low.Size = new System.Drawing.Size(103, 16);
			this.radio_unmatch_low.TabIndex = 69;
			this.radio_unmatch_low.Text = "予測値が低い方";
			this.radio_unmatch_low.UseVisualStyleBackColor = true;
			this.radio_unmatch_low.CheckedChanged += new System.EventHandler(this.radio_unmatch_low_CheckedChanged);
			// 
			// radio_unmatch_high
			// 
			this.radio_unmatch_high.AutoSize = true;
			this.radio_unmatch_high.Location = new System.Drawing.Point(245, 3);
			this.radio_unmatch_high.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.radio_unmatch_high.Name = "radio_unmatch_high";
			this.radio_unmatch_high.Size = new System.Drawing.Size(103, 16);
			this.radio_unmatch_high.TabIndex = 68;
			this.radio_unmatch_high.Text = "予測値が高い方";
			this.radio_unmatch_high.UseVisualStyleBackColor = true;
			this.radio_unmatch_high.CheckedChanged += new System.EventHandler(this.radio_unmatch_high_CheckedChanged);
			// 
			// radio_unmatch_missing
			// 
			this.radio_unmatch_missing.AutoSize = true;
			this.radio_unmatch_missing.Checked = true;
			this.radio_unmatch_missing.Location = new System.Drawing.Point(2, 2);
			this.radio_unmatch_missing.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.radio_unmatch_missing.Name = "radio_unmatch_missing";
			this.radio_unmatch_missing.Size = new System.Drawing.Size(47, 16);
			this.radio_unmatch_missing.TabIndex = 65;
			this.radio_unmatch_missing.TabStop = true;
			this.radio_unmatch_missing.Text = "欠損";
			this.radio_unmatch_missing.UseVisualStyleBackColor = true;
			this.radio_unmatch_missing.CheckedChanged += new System.EventHandler(this.radio_unmatch_missing_CheckedChanged);
			// 
			// radio_unmatch_freq
			// 
			this.radio_unmatch_freq.AutoSize = true;
			this.radio_unmatch_freq.Location = new System.Drawing.Point(50, 1);
			this.radio_unmatch_freq.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.radio_unmatch_freq.Name = "radio_unmatch_freq";
			this.radio_unmatch_freq.Size = new System.Drawing.Size(91, 16);
			this.radio_unmatch_freq.TabIndex = 66;
			this.radio_unmatch_freq.Text = "件数が多い方";
			this.radio_unmatch_freq.UseVisualStyleBackColor = true;
			this.radio_unmatch_freq.CheckedChanged += new System.EventHandler(this.radio_unmatch_freq_CheckedChanged);
			// 
			// chuudan
			// 
			this.chuudan.AutoSize = true;
			this.chuudan.Location = new System.Drawing.Point(659, 355);
			this.chuudan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.chuudan.Name = "chuudan";
			this.chuudan.Size = new System.Drawing.Size(47, 12);
			this.chuudan.TabIndex = 242;
			this.chuudan.Text = "chuudan";
			this.chuudan.Visible = false;
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(11, 293);
			this.textBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox2.Size = new System.Drawing.Size(456, 121);
			this.textBox2.TabIndex = 241;
			this.textBox2.Text = "textBox2";
			// 
			// Update0
			// 
			this.Update0.AutoSize = true;
			this.Update0.Location = new System.Drawing.Point(610, 355);
			this.Update0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Update0.Name = "Update0";
			this.Update0.Size = new System.Drawing.Size(47, 12);
			this.Update0.TabIndex = 240;
			this.Update0.Text = "Update0";
			this.Update0.Visible = false;
			// 
			// Submit_time
			// 
			this.Submit_time.AutoSize = true;
			this.Submit_time.Location = new System.Drawing.Point(542, 355);
			this.Submit_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Submit_time.Name = "Submit_time";
			this.Submit_time.Size = new System.Drawing.Size(60, 12);
			this.Submit_time.TabIndex = 239;
			this.Submit_time.Text = "Sumit_time";
			this.Submit_time.Visible = false;
			// 
			// lblSASMACR
			// 
			this.lblSASMACR.AutoSize = true;
			this.lblSASMACR.Location = new System.Drawing.Point(563, 335);
			this.lblSASMACR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblSASMACR.Name = "lblSASMACR";
			this.lblSASMACR.Size = new System.Drawing.Size(15, 12);
			this.lblSASMACR.TabIndex = 238;
			this.lblSASMACR.Text = "??";
			this.lblSASMACR.Visible = false;
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.Location = new System.Drawing.Point(11, 430);
			this.textBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(726, 60);
			this.textBox1.TabIndex = 236;
			this.textBox1.Text = "textBox1";
			// 
			// status
			// 
			this.status.AutoSize = true;
			this.status.Location = new System.Drawing.Point(489, 355);
			this.status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(37, 12);
			this.status.TabIndex = 235;
			this.status.Text = "status";
			// 
			// varlistBox
			// 
			this.varlistBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.varlistBox.FormattingEnabled = true;
			this.varlistBox.HorizontalScrollbar = true;
			this.varlistBox.ItemHeight = 12;
			this.varlistBox.Location = new System.Drawing.Point(424, 73);
			this.varlistBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.varlistBox.Name = "varlistBox";
			this.varlistBox.Size = new System.Drawing.Size(320, 160);
			this.varlistBox.TabIndex = 233;
			// 
			// data_btn
			// 
			this.data_btn.Location = new System.Drawing.Point(217, 82);
			this.data_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.data_btn.Name = "data_btn";
			this.data_btn.Size = new System.Drawing.Size(45, 20);
			this.data_btn.TabIndex = 232;
			this.data_btn.Text = "...";
			this.data_btn.UseVisualStyleBackColor = true;
			this.data_btn.Click += new System.EventHandler(this.data_btn_Click);
			// 
			// model_btn
			// 
			this.model_btn.Location = new System.Drawing.Point(217, 62);
			this.model_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.model_btn.Name = "model_btn";
			this.model_btn.Size = new System.Drawing.Size(45, 20);
			this.model_btn.TabIndex = 231;
			this.model_btn.Text = "...";
			this.model_btn.UseVisualStyleBackColor = true;
			this.model_btn.Click += new System.EventHandler(this.model_btn_Click);
			// 
			// disp_code
			// 
			this.disp_code.AutoSize = true;
			this.disp_code.Location = new System.Drawing.Point(623, 318);
			this.disp_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.disp_code.Name = "disp_code";
			this.disp_code.Size = new System.Drawing.Size(40, 12);
			this.disp_code.TabIndex = 230;
			this.disp_code.Text = "???????";
			this.disp_code.Visible = false;
			// 
			// htmldir
			// 
			this.htmldir.Location = new System.Drawing.Point(602, 315);
			this.htmldir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.htmldir.Name = "htmldir";
			this.htmldir.Size = new System.Drawing.Size(18, 19);
			this.htmldir.TabIndex = 229;
			this.htmldir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\html\r\n";
			this.htmldir.Visible = false;
			// 
			// datadir
			// 
			this.datadir.Location = new System.Drawing.Point(520, 315);
			this.datadir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.datadir.Name = "datadir";
			this.datadir.Size = new System.Drawing.Size(28, 19);
			this.datadir.TabIndex = 228;
			this.datadir.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\data\r\n";
			this.datadir.Visible = false;
			// 
			// pgm_sas
			// 
			this.pgm_sas.Location = new System.Drawing.Point(552, 315);
			this.pgm_sas.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.pgm_sas.Name = "pgm_sas";
			this.pgm_sas.Size = new System.Drawing.Size(18, 19);
			this.pgm_sas.TabIndex = 227;
			this.pgm_sas.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\pgm.sas\r\n";
			this.pgm_sas.Visible = false;
			// 
			// submit_bat
			// 
			this.submit_bat.Location = new System.Drawing.Point(574, 315);
			this.submit_bat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.submit_bat.Name = "submit_bat";
			this.submit_bat.Size = new System.Drawing.Size(25, 19);
			this.submit_bat.TabIndex = 226;
			this.submit_bat.Text = "C:\\users\\norsano\\documents\\obrazo_tree_batch_wps\\submit.bat\r\n";
			this.submit_bat.Visible = false;
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(613, 378);
			this.cancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(56, 36);
			this.cancel.TabIndex = 225;
			this.cancel.Text = "戻る";
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// submit
			// 
			this.submit.Location = new System.Drawing.Point(491, 378);
			this.submit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.submit.Name = "submit";
			this.submit.Size = new System.Drawing.Size(56, 36);
			this.submit.TabIndex = 224;
			this.submit.Text = "実行";
			this.submit.UseVisualStyleBackColor = true;
			this.submit.Click += new System.EventHandler(this.submit_Click);
			// 
			// code
			// 
			this.code.AutoSize = true;
			this.code.Location = new System.Drawing.Point(508, 318);
			this.code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.code.Name = "code";
			this.code.Size = new System.Drawing.Size(10, 12);
			this.code.TabIndex = 223;
			this.code.Text = "?";
			this.code.Visible = false;
			// 
			// unmatch
			// 
			this.unmatch.Location = new System.Drawing.Point(126, 237);
			this.unmatch.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.unmatch.Name = "unmatch";
			this.unmatch.Size = new System.Drawing.Size(20, 19);
			this.unmatch.TabIndex = 218;
			this.unmatch.Text = "Y";
			this.unmatch.Visible = false;
			this.unmatch.TextChanged += new System.EventHandler(this.unmatch_TextChanged);
			// 
			// pred
			// 
			this.pred.BackColor = System.Drawing.Color.White;
			this.pred.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.pred.Location = new System.Drawing.Point(119, 131);
			this.pred.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.pred.MaxLength = 32;
			this.pred.Name = "pred";
			this.pred.Size = new System.Drawing.Size(93, 19);
			this.pred.TabIndex = 216;
			this.pred.TextChanged += new System.EventHandler(this.pred_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(11, 134);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(101, 12);
			this.label4.TabIndex = 215;
			this.label4.Text = "予測変数名(pred=)";
			// 
			// outcode
			// 
			this.outcode.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.outcode.Location = new System.Drawing.Point(149, 217);
			this.outcode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.outcode.Name = "outcode";
			this.outcode.Size = new System.Drawing.Size(93, 19);
			this.outcode.TabIndex = 214;
			this.outcode.Text = "_score_sas_code";
			this.outcode.TextChanged += new System.EventHandler(this.outcode_TextChanged);
			// 
			// outmodel
			// 
			this.outmodel.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.outmodel.Location = new System.Drawing.Point(190, 154);
			this.outmodel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.outmodel.MaxLength = 32;
			this.outmodel.Name = "outmodel";
			this.outmodel.Size = new System.Drawing.Size(93, 19);
			this.outmodel.TabIndex = 212;
			this.outmodel.TextChanged += new System.EventHandler(this.outmodel_TextChanged);
			// 
			// outscore
			// 
			this.outscore.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.outscore.Location = new System.Drawing.Point(160, 109);
			this.outscore.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.outscore.MaxLength = 32;
			this.outscore.Name = "outscore";
			this.outscore.Size = new System.Drawing.Size(87, 19);
			this.outscore.TabIndex = 210;
			this.outscore.Text = "_treescore";
			this.outscore.TextChanged += new System.EventHandler(this.outscore_TextChanged);
			// 
			// data
			// 
			this.data.BackColor = System.Drawing.SystemColors.Window;
			this.data.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.data.Location = new System.Drawing.Point(124, 83);
			this.data.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.data.MaxLength = 32;
			this.data.Name = "data";
			this.data.ReadOnly = true;
			this.data.Size = new System.Drawing.Size(93, 19);
			this.data.TabIndex = 208;
			this.data.TextChanged += new System.EventHandler(this.data_TextChanged);
			// 
			// model
			// 
			this.model.BackColor = System.Drawing.Color.White;
			this.model.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.model.Location = new System.Drawing.Point(124, 63);
			this.model.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.model.MaxLength = 32;
			this.model.Name = "model";
			this.model.ReadOnly = true;
			this.model.Size = new System.Drawing.Size(93, 19);
			this.model.TabIndex = 206;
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
			// target_btn
			// 
			this.target_btn.Location = new System.Drawing.Point(219, 196);
			this.target_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.target_btn.Name = "target_btn";
			this.target_btn.Size = new System.Drawing.Size(45, 20);
			this.target_btn.TabIndex = 254;
			this.target_btn.Text = "...";
			this.target_btn.UseVisualStyleBackColor = true;
			this.target_btn.Click += new System.EventHandler(this.target_btn_Click);
			// 
			// y_btn
			// 
			this.y_btn.Location = new System.Drawing.Point(219, 175);
			this.y_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.y_btn.Name = "y_btn";
			this.y_btn.Size = new System.Drawing.Size(45, 20);
			this.y_btn.TabIndex = 253;
			this.y_btn.Text = "...";
			this.y_btn.UseVisualStyleBackColor = true;
			this.y_btn.Click += new System.EventHandler(this.y_btn_Click);
			// 
			// target
			// 
			this.target.Location = new System.Drawing.Point(126, 196);
			this.target.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.target.Name = "target";
			this.target.Size = new System.Drawing.Size(93, 19);
			this.target.TabIndex = 252;
			this.target.TextChanged += new System.EventHandler(this.target_TextChanged);
			// 
			// y
			// 
			this.y.BackColor = System.Drawing.Color.White;
			this.y.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.y.Location = new System.Drawing.Point(126, 175);
			this.y.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.y.MaxLength = 32;
			this.y.Name = "y";
			this.y.ReadOnly = true;
			this.y.Size = new System.Drawing.Size(93, 19);
			this.y.TabIndex = 250;
			this.y.TextChanged += new System.EventHandler(this.y_TextChanged);
			// 
			// radio_language_JAPAN
			// 
			this.radio_language_JAPAN.Location = new System.Drawing.Point(0, 0);
			this.radio_language_JAPAN.Name = "radio_language_JAPAN";
			this.radio_language_JAPAN.Size = new System.Drawing.Size(104, 24);
			this.radio_language_JAPAN.TabIndex = 0;
			// 
			// radio_language_ENGLISH
			// 
			this.radio_language_ENGLISH.Location = new System.Drawing.Point(0, 0);
			this.radio_language_ENGLISH.Name = "radio_language_ENGLISH";
			this.radio_language_ENGLISH.Size = new System.Drawing.Size(104, 24);
			this.radio_language_ENGLISH.TabIndex = 1;
			// 
			// language
			// 
			this.language.Location = new System.Drawing.Point(0, 0);
			this.language.Name = "language";
			this.language.Size = new System.Drawing.Size(100, 19);
			this.language.TabIndex = 626;
			// 
			// fext
			// 
			this.fext.AutoSize = true;
			this.fext.Location = new System.Drawing.Point(387, 104);
			this.fext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.fext.Name = "fext";
			this.fext.Size = new System.Drawing.Size(25, 12);
			this.fext.TabIndex = 259;
			this.fext.Text = "fext";
			this.fext.Visible = false;
			// 
			// libdir
			// 
			this.libdir.AutoSize = true;
			this.libdir.Location = new System.Drawing.Point(385, 91);
			this.libdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.libdir.Name = "libdir";
			this.libdir.Size = new System.Drawing.Size(30, 12);
			this.libdir.TabIndex = 258;
			this.libdir.Text = "libdir";
			this.libdir.Visible = false;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.ForeColor = System.Drawing.Color.Black;
			this.richTextBox1.Location = new System.Drawing.Point(174, 10);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.richTextBox1.Size = new System.Drawing.Size(340, 39);
			this.richTextBox1.TabIndex = 260;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "検証データに予測値を付与";
			this.richTextBox1.ZoomFactor = 2.5F;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(11, 66);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(112, 12);
			this.label8.TabIndex = 261;
			this.label8.Text = "入力モデル (*model=)";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label36.Location = new System.Drawing.Point(11, 86);
			this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(103, 12);
			this.label36.TabIndex = 262;
			this.label36.Text = "入力データ (*data=)";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label31.Location = new System.Drawing.Point(11, 112);
			this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(145, 12);
			this.label31.TabIndex = 263;
			this.label31.Text = "出力スコアデータ (outscore=)";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label11.Location = new System.Drawing.Point(12, 161);
			this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(174, 12);
			this.label11.TabIndex = 264;
			this.label11.Text = "出力モデル形式データ (outmodel=)";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label35.Location = new System.Drawing.Point(12, 180);
			this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(96, 12);
			this.label35.TabIndex = 265;
			this.label35.Text = "ターゲット変数 (y=)";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label34.Location = new System.Drawing.Point(12, 201);
			this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(108, 12);
			this.label34.TabIndex = 266;
			this.label34.Text = "ターゲット値 (target=)";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(12, 220);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 12);
			this.label1.TabIndex = 267;
			this.label1.Text = "出力スコアコード(outcode=)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(11, 241);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(129, 12);
			this.label2.TabIndex = 268;
			this.label2.Text = "アンマッチ処理(unmatch=)";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label22.Location = new System.Drawing.Point(11, 262);
			this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(92, 12);
			this.label22.TabIndex = 269;
			this.label22.Text = "言語 (language=)";
			// 
			// ytype
			// 
			this.ytype.AutoSize = true;
			this.ytype.Location = new System.Drawing.Point(510, 38);
			this.ytype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.ytype.Name = "ytype";
			this.ytype.Size = new System.Drawing.Size(33, 12);
			this.ytype.TabIndex = 270;
			this.ytype.Text = "ytype";
			this.ytype.Visible = false;
			// 
			// html
			// 
			this.html.Location = new System.Drawing.Point(552, 378);
			this.html.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.html.Name = "html";
			this.html.Size = new System.Drawing.Size(56, 36);
			this.html.TabIndex = 271;
			this.html.Text = "予測値\r\n表示";
			this.html.UseVisualStyleBackColor = true;
			this.html.Click += new System.EventHandler(this.html_Click);
			// 
			// predtype
			// 
			this.predtype.AutoSize = true;
			this.predtype.Location = new System.Drawing.Point(550, 38);
			this.predtype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.predtype.Name = "predtype";
			this.predtype.Size = new System.Drawing.Size(49, 12);
			this.predtype.TabIndex = 272;
			this.predtype.Text = "predtype";
			this.predtype.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(11, 279);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 12);
			this.label3.TabIndex = 273;
			this.label3.Text = "[生成コード]";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.Location = new System.Drawing.Point(12, 416);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 12);
			this.label5.TabIndex = 274;
			this.label5.Text = "[ログ]";
			// 
			// reset_allparm_btn
			// 
			this.reset_allparm_btn.Location = new System.Drawing.Point(549, 18);
			this.reset_allparm_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.reset_allparm_btn.Name = "reset_allparm_btn";
			this.reset_allparm_btn.Size = new System.Drawing.Size(128, 19);
			this.reset_allparm_btn.TabIndex = 275;
			this.reset_allparm_btn.Text = "入力指定のリセット";
			this.reset_allparm_btn.UseVisualStyleBackColor = true;
			this.reset_allparm_btn.Click += new System.EventHandler(this.reset_allparm_btn_Click);
			// 
			// varlistBox2
			// 
			this.varlistBox2.FormattingEnabled = true;
			this.varlistBox2.ItemHeight = 12;
			this.varlistBox2.Location = new System.Drawing.Point(625, 270);
			this.varlistBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.varlistBox2.Name = "varlistBox2";
			this.varlistBox2.Size = new System.Drawing.Size(70, 16);
			this.varlistBox2.TabIndex = 283;
			this.varlistBox2.Visible = false;
			// 
			// labeldat
			// 
			this.labeldat.BackColor = System.Drawing.SystemColors.Window;
			this.labeldat.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.labeldat.Location = new System.Drawing.Point(510, 243);
			this.labeldat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.labeldat.Name = "labeldat";
			this.labeldat.ReadOnly = true;
			this.labeldat.Size = new System.Drawing.Size(74, 19);
			this.labeldat.TabIndex = 282;
			this.labeldat.Text = "&data";
			this.labeldat.Visible = false;
			// 
			// labfext
			// 
			this.labfext.AutoSize = true;
			this.labfext.Location = new System.Drawing.Point(512, 274);
			this.labfext.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labfext.Name = "labfext";
			this.labfext.Size = new System.Drawing.Size(40, 12);
			this.labfext.TabIndex = 281;
			this.labfext.Text = "labfext";
			this.labfext.Visible = false;
			// 
			// lablibdir
			// 
			this.lablibdir.AutoSize = true;
			this.lablibdir.Location = new System.Drawing.Point(510, 262);
			this.lablibdir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lablibdir.Name = "lablibdir";
			this.lablibdir.Size = new System.Drawing.Size(45, 12);
			this.lablibdir.TabIndex = 280;
			this.lablibdir.Text = "lablibdir";
			this.lablibdir.Visible = false;
			// 
			// sort_btn
			// 
			this.sort_btn.Location = new System.Drawing.Point(424, 54);
			this.sort_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.sort_btn.Name = "sort_btn";
			this.sort_btn.Size = new System.Drawing.Size(260, 19);
			this.sort_btn.TabIndex = 432;
			this.sort_btn.Text = "sort_btn";
			this.sort_btn.UseVisualStyleBackColor = true;
			this.sort_btn.Click += new System.EventHandler(this.sort_btn_Click);
			// 
			// varlistBox1
			// 
			this.varlistBox1.FormattingEnabled = true;
			this.varlistBox1.ItemHeight = 12;
			this.varlistBox1.Location = new System.Drawing.Point(562, 270);
			this.varlistBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.varlistBox1.Name = "varlistBox1";
			this.varlistBox1.Size = new System.Drawing.Size(59, 16);
			this.varlistBox1.TabIndex = 433;
			this.varlistBox1.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radio_language_JAPAN);
			this.panel1.Controls.Add(this.radio_language_ENGLISH);
			this.panel1.Location = new System.Drawing.Point(114, 260);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(136, 21);
			this.panel1.TabIndex = 434;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radio_unmatch_missing);
			this.panel2.Controls.Add(this.radio_unmatch_low);
			this.panel2.Controls.Add(this.radio_unmatch_freq);
			this.panel2.Controls.Add(this.radio_unmatch_high);
			this.panel2.Location = new System.Drawing.Point(146, 238);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(354, 20);
			this.panel2.TabIndex = 435;
			// 
			// sasdisp_btn5
			// 
			this.sasdisp_btn5.Location = new System.Drawing.Point(261, 217);
			this.sasdisp_btn5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.sasdisp_btn5.Name = "sasdisp_btn5";
			this.sasdisp_btn5.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn5.TabIndex = 461;
			this.sasdisp_btn5.Text = "表示";
			this.sasdisp_btn5.UseVisualStyleBackColor = true;
			this.sasdisp_btn5.Click += new System.EventHandler(this.sasdisp_btn5_Click);
			// 
			// sasdisp_btn4
			// 
			this.sasdisp_btn4.Location = new System.Drawing.Point(300, 154);
			this.sasdisp_btn4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.sasdisp_btn4.Name = "sasdisp_btn4";
			this.sasdisp_btn4.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn4.TabIndex = 460;
			this.sasdisp_btn4.Text = "表示";
			this.sasdisp_btn4.UseVisualStyleBackColor = true;
			this.sasdisp_btn4.Click += new System.EventHandler(this.sasdisp_btn4_Click);
			// 
			// sasdisp_btn3
			// 
			this.sasdisp_btn3.Location = new System.Drawing.Point(261, 108);
			this.sasdisp_btn3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.sasdisp_btn3.Name = "sasdisp_btn3";
			this.sasdisp_btn3.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn3.TabIndex = 459;
			this.sasdisp_btn3.Text = "表示";
			this.sasdisp_btn3.UseVisualStyleBackColor = true;
			this.sasdisp_btn3.Click += new System.EventHandler(this.sasdisp_btn3_Click);
			// 
			// sasdisp_btn2
			// 
			this.sasdisp_btn2.Location = new System.Drawing.Point(275, 82);
			this.sasdisp_btn2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.sasdisp_btn2.Name = "sasdisp_btn2";
			this.sasdisp_btn2.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn2.TabIndex = 458;
			this.sasdisp_btn2.Text = "表示";
			this.sasdisp_btn2.UseVisualStyleBackColor = true;
			this.sasdisp_btn2.Click += new System.EventHandler(this.sasdisp_btn2_Click);
			// 
			// sasdisp_btn
			// 
			this.sasdisp_btn.Location = new System.Drawing.Point(275, 62);
			this.sasdisp_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.sasdisp_btn.Name = "sasdisp_btn";
			this.sasdisp_btn.Size = new System.Drawing.Size(45, 20);
			this.sasdisp_btn.TabIndex = 457;
			this.sasdisp_btn.Text = "表示";
			this.sasdisp_btn.UseVisualStyleBackColor = true;
			this.sasdisp_btn.Click += new System.EventHandler(this.sasdisp_btn_Click);
			// 
			// result
			// 
			this.result.AutoSize = true;
			this.result.Location = new System.Drawing.Point(507, 18);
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
			this.chk.Location = new System.Drawing.Point(385, 73);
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
			this.disp_obs.Location = new System.Drawing.Point(337, 90);
			this.disp_obs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.disp_obs.Name = "disp_obs";
			this.disp_obs.Size = new System.Drawing.Size(48, 12);
			this.disp_obs.TabIndex = 625;
			this.disp_obs.Text = "disp_obs";
			this.disp_obs.Visible = false;
			// 
			// obrazo_treescore
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(694, 586);
			this.Controls.Add(this.disp_obs);
			this.Controls.Add(this.chk);
			this.Controls.Add(this.result);
			this.Controls.Add(this.sasdisp_btn5);
			this.Controls.Add(this.sasdisp_btn4);
			this.Controls.Add(this.sasdisp_btn3);
			this.Controls.Add(this.sasdisp_btn2);
			this.Controls.Add(this.sasdisp_btn);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.varlistBox1);
			this.Controls.Add(this.sort_btn);
			this.Controls.Add(this.varlistBox2);
			this.Controls.Add(this.labeldat);
			this.Controls.Add(this.labfext);
			this.Controls.Add(this.lablibdir);
			this.Controls.Add(this.reset_allparm_btn);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.predtype);
			this.Controls.Add(this.html);
			this.Controls.Add(this.ytype);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.fext);
			this.Controls.Add(this.libdir);
			this.Controls.Add(this.language);
			this.Controls.Add(this.target_btn);
			this.Controls.Add(this.y_btn);
			this.Controls.Add(this.target);
			this.Controls.Add(this.y);
			this.Controls.Add(this.modeldir);
			this.Controls.Add(this.chuudan);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.Update0);
			this.Controls.Add(this.Submit_time);
			this.Controls.Add(this.lblSASMACR);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.status);
			this.Controls.Add(this.varlistBox);
			this.Controls.Add(this.data_btn);
			this.Controls.Add(this.model_btn);
			this.Controls.Add(this.disp_code);
			this.Controls.Add(this.htmldir);
			this.Controls.Add(this.datadir);
			this.Controls.Add(this.pgm_sas);
			this.Controls.Add(this.submit_bat);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.submit);
			this.Controls.Add(this.code);
			this.Controls.Add(this.unmatch);
			this.Controls.Add(this.pred);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.outcode);
			this.Controls.Add(this.outmodel);
			this.Controls.Add(this.outscore);
			this.Controls.Add(this.data);
			this.Controls.Add(this.model);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "obrazo_treescore";
			this.Text = "OBRAZO_TREESCORE 指定画面";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private TextBox modeldir;
		private RadioButton radio_unmatch_missing;
		private RadioButton radio_unmatch_freq;
		/// <summary>
		/// N or Y; Y marks that the interrupt dialog was shown and must be disposed when the
		/// process exits.
		/// </summary>
		private Label chuudan;
		private TextBox textBox2;
		/// <summary>
		/// Fixed early time that stands in for a missing output file's write time, so that output
		/// never counts as newer than Submit_time.
		/// </summary>
		private Label Update0;
		/// <summary>
		/// Start time of the current run as text, parsed back for every write-time comparison.
		/// </summary>
		private Label Submit_time;
		private Label lblSASMACR;
		private TextBox textBox1;
		private Label status;
		private ListBox varlistBox;
		private Button data_btn;
		private Button model_btn;
		/// <summary>
		/// The program as displayed, without the macro-store and listing lines; memo.txt takes the
		/// macro call from it.
		/// </summary>
		private Label disp_code;
		private TextBox htmldir;
		private TextBox datadir;
		private TextBox pgm_sas;
		private TextBox submit_bat;
		private Button cancel;
		private Button submit;
		/// <summary>
		/// The full program that submit_Click writes to pgm_sas.
		/// </summary>
		private Label code;
		private TextBox unmatch;
		private TextBox pred;
		private Label label4;
		private TextBox outcode;
		private TextBox outmodel;
		private TextBox outscore;
		private TextBox data;
		private TextBox model;
		private OpenFileDialog dlgFileOpen;
		/// <summary>
		/// Configured in the designer, but each run here starts its own Process object.
		/// </summary>
		private System.Diagnostics.Process process1;
		private Button target_btn;
		private Button y_btn;
		private TextBox target;
		private TextBox y;
		private RadioButton radio_language_JAPAN;
		private RadioButton radio_language_ENGLISH;
		private TextBox language;
		private RadioButton radio_unmatch_high;
		private RadioButton radio_unmatch_low;
		/// <summary>
		/// Restored from settings and used only by html_Click to choose the libname lines.
		/// </summary>
		private Label fext;
		private Label libdir;
		private RichTextBox richTextBox1;
		private Label label8;
		private Label label36;
		private Label label11;
		private Label label31;
		private Label label35;
		private Label label34;
		private Label label2;
		private Label label1;
		private Label label22;
		/// <summary>
		/// Type letter of the chosen y (N for numeric), set by the y picker and used to decide
		/// whether target is quoted.
		/// </summary>
		private Label ytype;
		private Button html;
		/// <summary>
		/// _MEAN or _CONF; it selects which required-field rule hissu_chk applies.
		/// </summary>
		private Label predtype;
		private Label label3;
		private Label label5;
		private Button reset_allparm_btn;
		/// <summary>
		/// Hidden list: the data's variables, for pred checks, or the alphabetical copy used by
		/// sort_btn.
		/// </summary>
		private ListBox varlistBox2;
		private TextBox labeldat;
		private Label labfext;
		private Label lablibdir;
		private Button sort_btn;
		/// <summary>
		/// Hidden copy of the y list in file order, used by sort_btn to restore that order.
		/// </summary>
		private ListBox varlistBox1;
		private Panel panel2;
		private Panel panel1;
		private Button sasdisp_btn5;
		private Button sasdisp_btn4;
		private Button sasdisp_btn3;
		private Button sasdisp_btn2;
		private Button sasdisp_btn;
		/// <summary>
		/// Exposed through textBoxText; N during a normal run and Y after a confirmed interrupt.
		/// </summary>
		private Label result;
		/// <summary>
		/// 0 while a new run's timer may still switch the caption, 1 once it has or once the run
		/// has ended.
		/// </summary>
		private Label chk;
		private Timer timer1;
		private Label disp_obs;
	}
}
