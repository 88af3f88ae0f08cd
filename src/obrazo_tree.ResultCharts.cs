/*
 * Chains the follow-up SAS runs that start after a tree model job ends, with each step launched as
 * a process whose Exited handler starts the next one. Process_Exited2 shows the tree table HTML if
 * this submission produced it, then runs a placeholder program. Process_Exited3 builds a gain
 * chart or uplift chart program from the form fields, or the same placeholder, and hands off to
 * Process_Exited4. Every step rewrites the program file named in pgm_sas and runs the batch file
 * in submit_bat, so only one step may be in flight at a time.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace WindowsFormsApplication1
{
	public partial class obrazo_tree : Form
	{
		/// <summary>
		/// Exited handler for the earlier job; it always starts exactly one new batch run, so the
		/// chain continues whether or not a table was shown.
		/// </summary>
		private void Process_Exited2(object sender, EventArgs e)
		{
			string rootfolder = Properties.Settings.Default.rootfolder;
			// Turns the submit time into a folder-safe suffix: slashes and colons are dropped and
			// spaces become underscores, so "a/b c:d" yields "ab_cd". The job must have written to
			// the folder built from the same rule.
			string text = Submit_time.Text.Replace("/", "").Replace(":", "").Replace(" ", "_");
			string text2 = $"{rootfolder}\\html\\temp\\tree_treetab_{text}\\TREE_TREETAB.html";
			if (File.Exists(text2))
			{
				// An HTML file older than the submit time is left over from an earlier run, so it
				// is not shown. Submit_time.Text must parse as a DateTime or this throws.
				if (File.GetLastWriteTime(text2) > DateTime.Parse(Submit_time.Text))
				{
					Browse browse = new Browse("表示", text2);
					// When disp_modal is "Y" the browser opens modeless with the active form as
					// owner and stays open; otherwise ShowDialog blocks this handler until it
					// closes, and only then is it disposed.
					if (Properties.Settings.Default.disp_modal == "Y")
					{
						browse.Owner = Form.ActiveForm;
						browse.Show();
					}
					else
					{
						browse.ShowDialog();
						browse.Dispose();
					}
					// Removes the copy of the table page under the html root, clearing the
					// read-only attribute first because FileInfo.Delete fails on read-only files.
					FileInfo fileInfo = new FileInfo(rootfolder + "\\html\\obrazo_treetab.html");
					if (fileInfo.Exists)
					{
						if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
						{
							fileInfo.Attributes = FileAttributes.Normal;
						}
						fileInfo.Delete();
					}
					// The program file is overwritten, not appended, in Shift-JIS, with a program
					// that only writes a note to the log, so the batch still runs and raises
					// Exited.
					string text3 = "%put %str(Skipped)";
					string environmentVariable = Environment.GetEnvironmentVariable("windir");
					StreamWriter streamWriter = new StreamWriter(pgm_sas.Text, append: false, Encoding.GetEncoding("shift_jis"));
					streamWriter.WriteLine(text3);
					streamWriter.Close();
					myEvent = event_DataReceived;
					Process process = new Process();
					process.StartInfo.FileName = submit_bat.Text;
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.RedirectStandardOutput = true;
					process.OutputDataReceived += process_DataReceived;
					// Output lines go to process_DataReceived asynchronously once
					// BeginOutputReadLine is called, which needs RedirectStandardOutput and
					// UseShellExecute false.
					process.Start();
					process.BeginOutputReadLine();
					process.EnableRaisingEvents = true;
					// SynchronizingObject marshals the Exited event onto this form's UI thread, so
					// the next handler can read controls and show message boxes.
					process.SynchronizingObject = this;
					process.Exited += Process_Exited3;
				}
				else
				{
					// Same placeholder run as the branch above, used when the HTML predates the
					// submission.
					string text4 = "%put %str(Skipped)";
					string environmentVariable2 = Environment.GetEnvironmentVariable("windir");
					StreamWriter streamWriter2 = new StreamWriter(pgm_sas.Text, append: false, Encoding.GetEncoding("shift_jis"));
					streamWriter2.WriteLine(text4);
					streamWriter2.Close();
					myEvent = event_DataReceived;
					Process process2 = new Process();
					process2.StartInfo.FileName = submit_bat.Text;
					process2.StartInfo.CreateNoWindow = true;
					process2.StartInfo.UseShellExecute = false;
					process2.StartInfo.RedirectStandardOutput = true;
					process2.OutputDataReceived += process_DataReceived;
					process2.Start();
					process2.BeginOutputReadLine();
					process2.EnableRaisingEvents = true;
					process2.SynchronizingObject = this;
					process2.Exited += Process_Exited3;
				}
			}
			else
			{
				// Same placeholder run, used when the tree table HTML was never produced.
				string text5 = "%put %str(Skipped)";
				string environmentVariable3 = Environment.GetEnvironmentVariable("windir");
				StreamWriter streamWriter3 = new StreamWriter(pgm_sas.Text, append: false, Encoding.GetEncoding("shift_jis"));
				streamWriter3.WriteLine(text5);
				streamWriter3.Close();
				myEvent = event_DataReceived;
				Process process3 = new Process();
				process3.StartInfo.FileName = submit_bat.Text;
				process3.StartInfo.CreateNoWindow = true;
				process3.StartInfo.UseShellExecute = false;
				process3.StartInfo.RedirectStandardOutput = true;
				process3.OutputDataReceived += process_DataReceived;
				process3.Start();
				process3.BeginOutputReadLine();
				process3.EnableRaisingEvents = true;
				process3.SynchronizingObject = this;
				process3.Exited += Process_Exited3;
			}
		}

		/// <summary>
		/// Exited handler for the run started in Process_Exited2. The control and target fields
		/// choose the chart: an empty control with a non-empty target offers a gain chart, a
		/// non-empty control offers an uplift chart, and anything else runs the placeholder. Each
		/// path ends by launching the batch with Process_Exited4 attached.
		/// </summary>
		private void Process_Exited3(object sender, EventArgs e)
		{
			// These paths are relative, so the log and listing are deleted from the process's
			// current directory, not from the root folder.
			FileInfo fileInfo = new FileInfo("incpgm.log");
			if (fileInfo.Exists)
			{
				fileInfo.Delete();
			}
			FileInfo fileInfo2 = new FileInfo("incpgm.lst");
			if (fileInfo2.Exists)
			{
				fileInfo2.Delete();
			}
			if (control.Text == "" && target.Text != "")
			{
			    string rootfolder;
                string array;
                string text;
                string text2;
                string text3;
                string text4;
                string environmentVariable;
                StreamWriter streamWriter;
                string text6;
                string text7;
                StreamWriter streamWriter2;
				if (MessageBox.Show("ゲインチャートを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					rootfolder = Properties.Settings.Default.rootfolder;
					// Empties the gain chart and compare plot output folders so only this run's
					// files remain. Directory.GetFiles throws if either folder is missing.
					string[] files = Directory.GetFiles(rootfolder + "\\html\\tree_gainchart", "*.*");
			    	foreach (string text5 in files)
					{
						File.Delete(text5);
					}
					files = Directory.GetFiles(rootfolder + "\\html\\tree_compareplot", "*.*");
					foreach (string text8 in files)
					{
						File.Delete(text8);
					}
					// Common header: the data library points at datadir plus data, the model
					// library at the saved model folder, and nofmterr lets the run continue when
					// formats are missing.
					array = $"libname data \"{datadir.Text}\\{data.Text}\";\r\n" + $"libname model \"{rootfolder}\\treemodel\\{outmodel.Text}\";\r\n" + "options nofmterr;\r\n";
					// Points the stored macro catalog at the folder holding lblSASMACR, so the
					// dmt_ macros can be called without being compiled here.
					text = $"libname mstore1 \"{Path.GetDirectoryName(lblSASMACR.Text)}\";\r\noptions mstored sasmstore=mstore1;\r\n";
					text2 = "ods listing;";
					text3 = "goptions device=" + Properties.Settings.Default.settei_dev + " cback=white;\r\n";
					// The test source is chosen in order: cross-validation model if the CV flag is
					// "Y", training only if no test data is named, otherwise a scored TEST_ model.
					if (testdata_CV_flg.Text == "Y")
					{
						// The dmt_gainchart call is left open with no closing parenthesis; the
						// options appended after the branches finish the argument list.
						text3 = "libname library (data);\r\n" + $"libname cvmodel \"{rootfolder}\\treemodel\\{outmodel.Text}_CV\";\r\n" + $"%dmt_gainchart(model=model.{outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html, test=cvmodel.{outmodel.Text}_CV\r\n";
					}
					else if (testdata.Text == "")
					{
						text3 = "libname library (data);\r\n" + $"%dmt_gainchart(model=model.{outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html\r\n";
					}
					else
					{
						// Scored test output is kept in a TEST_-prefixed folder under treemodel; a
						// new folder means the test data must be scored before charting.
						string text9 = Properties.Settings.Default.rootfolder + "\\treemodel\\TEST_" + outmodel.Text;
						if (!Directory.Exists(text9))
						{
							Directory.CreateDirectory($"{text9}\\");
							text3 = $"libname testmdl \"{rootfolder}\\treemodel\\TEST_{outmodel.Text}\";\r\n" + $"libname testdata \"{rootfolder}\\data\\{testdata.Text}\";\r\n" + "libname library (data);\r\n";
							// Adds a where= filter built by plain concatenation of variable,
							// operator text and value, so "age", ">", "30" gives where=(age>30).
							// dmt_treescore writes the TEST_ model that dmt_gainchart then reads.
							text3 = ((!(testdata_where_var.Text == "")) ? (text3 + $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text}(where=({testdata_where_var.Text}{testdata_where_hikaku.Text}{testdata_where_value.Text})),outmodel=testmdl.{("TEST_" + outmodel.Text)},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n" + $"%dmt_gainchart(model=model.{outmodel.Text},test=testmdl.{"TEST_" + outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html\r\n") : (text3 + $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text},outmodel=testmdl.{("TEST_" + outmodel.Text)},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n" + $"%dmt_gainchart(model=model.{outmodel.Text},test=testmdl.{"TEST_" + outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html\r\n"));
						}
						else
						{
							int num = 0;
							// The scored file is named from the folder name plus the datatype
							// setting. If it was written after the submit time, it belongs to this
							// run and scoring is skipped. A missing file reports a very early
							// time, so it is treated as stale.
							if (File.GetLastWriteTime(rootfolder + "\\treemodel\\TEST_" + outmodel.Text + "\\TEST_" + outmodel.Text + Properties.Settings.Default.datatype) > DateTime.Parse(Submit_time.Text))
							{
								num = 1;
							}
							if (num == 1)
							{
								text3 = $"libname testmdl \"{rootfolder}\\treemodel\\TEST_{outmodel.Text}\";\r\n" + "libname library (data);\r\n" + $"%dmt_gainchart(model=model.{outmodel.Text},test=testmdl.{"TEST_" + outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html\r\n";
							}
							else
							{
								// Stale or missing scores: the test data is scored again into the
								// existing folder before charting, with the same optional filter
								// as above.
								text3 = $"libname testmdl \"{rootfolder}\\treemodel\\TEST_{outmodel.Text}\";\r\n" + $"libname testdata \"{rootfolder}\\data\\{testdata.Text}\";\r\n" + "libname library (data);\r\n";
								text3 = ((!(testdata_where_var.Text == "")) ? (text3 + $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text}(where=({testdata_where_var.Text}{testdata_where_hikaku.Text}{testdata_where_value.Text})),outmodel=testmdl.{("TEST_" + outmodel.Text)},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n" + $"%dmt_gainchart(model=model.{outmodel.Text},test=testmdl.{"TEST_" + outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html\r\n") : (text3 + $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text},outmodel=testmdl.{("TEST_" + outmodel.Text)},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n" + $"%dmt_gainchart(model=model.{outmodel.Text},test=testmdl.{"TEST_" + outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html\r\n"));
							}
						}
					}
					// Closes the open macro call with the number format options; ar_rocf takes its
					// value from the settei_r2f setting.
					text3 += $",amountf={Properties.Settings.Default.settei_amountf},pctf={Properties.Settings.Default.settei_pctf},ar_rocf={Properties.Settings.Default.settei_r2f}\r\n";
					text3 += ")";
					text4 = array + text + text2 + text3;
					environmentVariable = Environment.GetEnvironmentVariable("windir");
					streamWriter = new StreamWriter(pgm_sas.Text, append: false, Encoding.GetEncoding("shift_jis"));
					// For a WPS executable the program is written as is. Otherwise it is prefixed
					// with PROC PRINTTO, which sends the log to the terminal so it reaches the
					// redirected standard output read by process_DataReceived.
					if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
					{
						streamWriter.WriteLine(text4);
					}
					else
					{
						streamWriter.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + text4);
					}
					streamWriter.Close();
					// The formatted timestamp is discarded, so Submit_time stays at the original
					// submission and later freshness checks compare against it.
					DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
					myEvent = event_DataReceived;
					Process process = new Process();
					process.StartInfo.FileName = submit_bat.Text;
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.RedirectStandardOutput = true;
					process.OutputDataReceived += process_DataReceived;
					process.Start();
					process.BeginOutputReadLine();
					process.EnableRaisingEvents = true;
					process.SynchronizingObject = this;
					process.Exited += Process_Exited4;
				}
				else
				{
					// Declining the gain chart still runs the placeholder program so
					// Process_Exited4 fires and the chain goes on.
					text6 = "%put %str(Skipped)";
					text7 = Environment.GetEnvironmentVariable("windir");
					streamWriter2 = new StreamWriter(pgm_sas.Text, append: false, Encoding.GetEncoding("shift_jis"));
					streamWriter2.WriteLine(text6);
					streamWriter2.Close();
					myEvent = event_DataReceived;
					Process process2 = new Process();
					process2.StartInfo.FileName = submit_bat.Text;
					process2.StartInfo.CreateNoWindow = true;
					process2.StartInfo.UseShellExecute = false;
					process2.StartInfo.RedirectStandardOutput = true;
					process2.OutputDataReceived += process_DataReceived;
					process2.Start();
					process2.BeginOutputReadLine();
					process2.EnableRaisingEvents = true;
					process2.SynchronizingObject = this;
					process2.Exited += Process_Exited4;
				}
			}
			else if (control.Text != "")
			{
                string rootfolder;
                string array;
                string text;
                string text2;
                string text3;
                string text4;
                string environmentVariable;
                StreamWriter streamWriter;
                string text6;
                string text7;
                StreamWriter streamWriter2;
				if (MessageBox.Show("アップリフトチャートを表示しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					rootfolder = Properties.Settings.Default.rootfolder;
					string[] files = Directory.GetFiles(rootfolder + "\\html\\tree_gainchart", "*.*");
			    	foreach (string text8 in files)
					{
						File.Delete(text8);
					}
					files = Directory.GetFiles(rootfolder + "\\html\\tree_compareplot", "*.*");
					foreach (string text10 in files)
					{
						File.Delete(text10);
					}
					array = $"libname data \"{datadir.Text}\\{data.Text}\";\r\n" + $"libname model \"{rootfolder}\\treemodel\\{outmodel.Text}\";\r\n" + "options nofmterr;\r\n";
					text = $"libname mstore1 \"{Path.GetDirectoryName(lblSASMACR.Text)}\";\r\noptions mstored sasmstore=mstore1;\r\n";
					text2 = "ods listing;";
					text3 = "goptions device=" + Properties.Settings.Default.settei_dev + " cback=white;\r\n";
					// Same test-source choice as the gain chart, but dmt_upliftchart is called
					// instead. Its call is also left open for the options added after the
					// branches.
					if (testdata_CV_flg.Text == "Y")
					{
						text3 = "libname library (data);\r\n" + $"libname cvmodel \"{rootfolder}\\treemodel\\{outmodel.Text}_CV\";\r\n" + $"%dmt_upliftchart(model=model.{outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html, test=cvmodel.{outmodel.Text}_CV\r\n";
					}
					else if (testdata.Text == "")
					{
						text3 = "libname library (data);\r\n" + $"%dmt_upliftchart(model=model.{outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html\r\n";
					}
					else
					{
						string text11 = Properties.Settings.Default.rootfolder + "\\treemodel\\TEST_" + outmodel.Text;
						if (!Directory.Exists(text11))
						{
							Directory.CreateDirectory($"{text11}\\");
							text3 = $"libname testmdl \"{rootfolder}\\treemodel\\TEST_{outmodel.Text}\";\r\n" + $"libname testdata \"{rootfolder}\\data\\{testdata.Text}\";\r\n" + "libname library (data);\r\n";
							// The four cases cover each combination of filters on the test data
							// and on the control data; each filter uses the same var, operator and
							// value concatenation. The control dataset is read from the same
							// testdata library.
							if (testdata_where_var.Text == "" && testcontrol_where_var.Text == "")
							{
								text3 += $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text},control=testdata.{testcontrol.Text},outmodel=testmdl.{"TEST_" + outmodel.Text},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n";
							}
							else if (testdata_where_var.Text != "" && testcontrol_where_var.Text == "")
							{
								text3 += $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text}(where=({testdata_where_var.Text}{testdata_where_hikaku.Text}{testdata_where_value.Text})),control=testdata.{testcontrol.Text},outmodel=testmdl.{"TEST_" + outmodel.Text},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n";
							}
							else if (testdata_where_var.Text == "" && testcontrol_where_var.Text != "")
							{
								text3 += $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text},control=testdata.{testcontrol.Text}(where=({testcontrol_where_var.Text}{testcontrol_where_hikaku.Text}{testcontrol_where_value.Text})),outmodel=testmdl.{"TEST_" + outmodel.Text},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n";
							}
							else if (testdata_where_var.Text != "" && testcontrol_where_var.Text != "")
							{
								text3 += $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text}(where=({testdata_where_var.Text}{testdata_where_hikaku.Text}{testdata_where_value.Text})),control=testdata.{testcontrol.Text}(where=({testcontrol_where_var.Text}{testcontrol_where_hikaku.Text}{testcontrol_where_value.Text})),outmodel=testmdl.{"TEST_" + outmodel.Text},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n";
							}
							text3 += $"%dmt_upliftchart(model=model.{outmodel.Text},test=testmdl.{"TEST_" + outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html\r\n";
						}
						else
						{
							int num = 0;
							// Same freshness rule as the gain chart path: a TEST_ file written
							// after submission is reused without rescoring.
							if (File.GetLastWriteTime(rootfolder + "\\treemodel\\TEST_" + outmodel.Text + "\\TEST_" + outmodel.Text + Properties.Settings.Default.datatype) > DateTime.Parse(Submit_time.Text))
							{
								num = 1;
							}
							if (num == 1)
							{
								text3 = $"libname testmdl \"{rootfolder}\\treemodel\\TEST_{outmodel.Text}\";\r\n" + "libname library (data);\r\n" + $"%dmt_upliftchart(model=model.{outmodel.Text},test=testmdl.{"TEST_" + outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html\r\n";
							}
							else
							{
								text3 = $"libname testmdl \"{rootfolder}\\treemodel\\TEST_{outmodel.Text}\";\r\n" + $"libname testdata \"{rootfolder}\\data\\{testdata.Text}\";\r\n" + "libname library (data);\r\n";
								if (testdata_where_var.Text == "" && testcontrol_where_var.Text == "")
								{
									text3 += $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text},control=testdata.{testcontrol.Text},outmodel=testmdl.{"TEST_" + outmodel.Text},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n";
								}
								else if (testdata_where_var.Text != "" && testcontrol_where_var.Text == "")
								{
									text3 += $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text}(where=({testdata_where_var.Text}{testdata_where_hikaku.Text}{testdata_where_value.Text})),control=testdata.{testcontrol.Text},outmodel=testmdl.{"TEST_" + outmodel.Text},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n";
								}
								else if (testdata_where_var.Text == "" && testcontrol_where_var.Text != "")
								{
									text3 += $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text},control=testdata.{testcontrol.Text}(where=({testcontrol_where_var.Text}{testcontrol_where_hikaku.Text}{testcontrol_where_value.Text})),outmodel=testmdl.{"TEST_" + outmodel.Text},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n";
								}
								else if (testdata_where_var.Text != "" && testcontrol_where_var.Text != "")
								{
									text3 += $"%dmt_treescore(model=model.{outmodel.Text},data=testdata.{testdata.Text}(where=({testdata_where_var.Text}{testdata_where_hikaku.Text}{testdata_where_value.Text})),control=testdata.{testcontrol.Text}(where=({testcontrol_where_var.Text}{testcontrol_where_hikaku.Text}{testcontrol_where_value.Text})),outmodel=testmdl.{"TEST_" + outmodel.Text},y={y.Text},target={target.Text},outcode={rootfolder}\\scorecode\\_temp_code);\r\n";
								}
								text3 += $"%dmt_upliftchart(model=model.{outmodel.Text},test=testmdl.{"TEST_" + outmodel.Text},language={Properties.Settings.Default.settei_language},graph_language={Properties.Settings.Default.settei_graph_language},outpath={rootfolder}\\html\r\n";
							}
						}
					}
					// The uplift call also takes the three label settings from configuration
					// before the format options and the closing parenthesis.
					text3 += $",d_label={Properties.Settings.Default.settei_d_label},c_label={Properties.Settings.Default.settei_c_label},dif_label={Properties.Settings.Default.settei_dif_label}\r\n";
					text3 += $",amountf={Properties.Settings.Default.settei_amountf},pctf={Properties.Settings.Default.settei_pctf}\r\n";
					text3 += ")";
					text4 = array + text + text2 + text3;
					environmentVariable = Environment.GetEnvironmentVariable("windir");
					streamWriter = new StreamWriter(pgm_sas.Text, append: false, Encoding.GetEncoding("shift_jis"));
					if (Properties.Settings.Default.exefile.ToUpper().EndsWith("WPS.EXE"))
					{
						streamWriter.WriteLine(text4);
					}
					else
					{
						streamWriter.WriteLine("filename foo terminal;proc printto log=foo new;run;\r\n" + text4);
					}
					streamWriter.Close();
					DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
					myEvent = event_DataReceived;
					Process process = new Process();
					process.StartInfo.FileName = submit_bat.Text;
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.RedirectStandardOutput = true;
					process.OutputDataReceived += process_DataReceived;
					process.Start();
					process.BeginOutputReadLine();
					process.EnableRaisingEvents = true;
					process.SynchronizingObject = this;
					process.Exited += Process_Exited4;
				}
				else
				{
					// Declining the uplift chart runs the placeholder so the chain still reaches
					// Process_Exited4.
					text6 = "%put %str(Skipped)";
					text7 = Environment.GetEnvironmentVariable("windir");
					streamWriter2 = new StreamWriter(pgm_sas.Text, append: false, Encoding.GetEncoding("shift_jis"));
					streamWriter2.WriteLine(text6);
					streamWriter2.Close();
					myEvent = event_DataReceived;
					Process process3 = new Process();
					process3.StartInfo.FileName = submit_bat.Text;
					process3.StartInfo.CreateNoWindow = true;
					process3.StartInfo.UseShellExecute = false;
					process3.StartInfo.RedirectStandardOutput = true;
					process3.OutputDataReceived += process_DataReceived;
					process3.Start();
					process3.BeginOutputReadLine();
					process3.EnableRaisingEvents = true;
					process3.SynchronizingObject = this;
					process3.Exited += Process_Exited4;
				}
			}
			else
			{
				// Reached when control is empty and target is empty too; no chart is offered, but
				// the placeholder run keeps the sequence going.
				string text11 = "%put %str(Skipped)";
				string environmentVariable = Environment.GetEnvironmentVariable("windir");
				StreamWriter streamWriter = new StreamWriter(pgm_sas.Text, append: false, Encoding.GetEncoding("shift_jis"));
				streamWriter.WriteLine(text11);
				streamWriter.Close();
				myEvent = event_DataReceived;
				Process process4 = new Process();
				process4.StartInfo.FileName = submit_bat.Text;
				process4.StartInfo.CreateNoWindow = true;
				process4.StartInfo.UseShellExecute = false;
				process4.StartInfo.RedirectStandardOutput = true;
				process4.OutputDataReceived += process_DataReceived;
				process4.Start();
				process4.BeginOutputReadLine();
				process4.EnableRaisingEvents = true;
				process4.SynchronizingObject = this;
				process4.Exited += Process_Exited4;
			}
		}
    }
}
