/*
 * Event handlers for the form's variable-picking buttons: choosing a dataset through the loaddata
 * dialog, then the response variable y, its target value, explanatory variables x and variables to
 * drop. Each picker button switches between two states by its own caption. The first click fills
 * the shared varlistBox and shows it, with varlistBox1 holding the lines in file order and
 * varlistBox2 an alphabetical copy for sort_btn. The second click copies the selection into a text
 * box and hides the list. Lists come from the dataset's varlist.txt, or from a SAS program written
 * to pgm_sas.Text and run through submit_bat.Text, whose text-file result is read back. Parsing
 * relies on the second space-separated field of each line being the variable name and the third
 * its type.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace WindowsFormsApplication1
{
	public partial class obrazo_tree : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens the loaddata dialog to choose a dataset, passing the current choice in and reading
		/// the result back through the selected_item1 setting. If a run has finished, it checks the
		/// model output under treemodel\&lt;outmodel&gt;. When the main output file with the
		/// configured data type extension exists, the html button is shown; otherwise the folder is
		/// deleted. A failed delete asks the user to remove it by hand.
		/// </summary>
		private void data_btn_Click(object sender, System.EventArgs e)
		{
			string rootfolder = Properties.Settings.Default.rootfolder;
			// The setting carries the value across the dialog: it is set before ShowDialog and
			// read back into data.Text after Dispose.
			Properties.Settings.Default.selected_item1 = data.Text;

			loaddata loaddata1 = new loaddata(' ');

			loaddata1.ShowDialog();
			loaddata1.Dispose();
 
			data.Text = Properties.Settings.Default.selected_item1;
			// Only when the status shows the run-finished message is the output folder examined.
			if (status.Text == "実行が終了しました")
			{
				if (File.Exists(rootfolder+"\\treemodel\\"+outmodel.Text+"\\"+outmodel.Text+Properties.Settings.Default.datatype) == true)
				{
					html.Visible = true;
				}
				else
				{
					html.Visible = false;
					try
					{
						if (Directory.Exists(Properties.Settings.Default.rootfolder+"\\treemodel\\"+outmodel.Text))
						{
							// The recursive delete removes the folder together with all files
							// inside it.
							Directory.Delete(Properties.Settings.Default.rootfolder+"\\treemodel\\"+outmodel.Text, true);
						}
					}
					catch
					{
						MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.",Properties.Settings.Default.rootfolder+"\\treemodel\\"+outmodel.Text), 
							"エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
			cancel.Visible = true;
			hissu_chk();
		}

		/// <summary>
		/// Two-state picker for the response variable y, driven by the button caption: '...' fills
		/// and shows the list, 'セット' takes the selected line into y and its type into ytype.
		/// </summary>
		private void y_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(y_btn);

			// Moves focus backward to the previous tab-stop control, wrapping around at the ends.
			this.SelectNextControl(this.ActiveControl, false, true, true, true);

			string rootfolder = Properties.Settings.Default.rootfolder;
			string txt = rootfolder+"\\y.txt";
			// Only one y can be chosen, so single selection is set before either state runs.
			varlistBox.SelectionMode = SelectionMode.One;
			if (y_btn.Text == "...") {
				// The candidate list is the chosen dataset's varlist.txt, replacing the default
				// path above.
				txt = rootfolder+"\\data\\"+data.Text+"\\varlist.txt";

				varlistBox.Visible = true;

				string s2 = "";
				ArrayList varlist_arraylist = new ArrayList();
				varlistBox.Items.Clear();
				varlistBox1.Items.Clear();
				varlistBox2.Items.Clear();
				// Any read or parse error is swallowed: the lists keep whatever was added before
				// it and still get the [クリア] entry.
				try
				{
					using (FileStream fs = new FileStream(txt, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
					{
					while ((s2 = sr.ReadLine()) != null)
					{
						varlist_arraylist.Add(s2);
					}
					}

					for (int i=0; i<varlist_arraylist.Count; i++)
					{
						// The second field is the variable name; the current y is left out of the
						// list. A line without a space throws here and ends loading.
						if (varlist_arraylist[i].ToString().Split(' ')[1] != y.Text) 
						{
							varlistBox.Items.Add(varlist_arraylist[i]);
							varlistBox1.Items.Add(varlist_arraylist[i]);
						}
					}

					// Builds the alphabetical copy by moving the name to the front, sorting, then
					// swapping the first two fields back. For '3 AGE N Age' the sort key is 'AGE 3
					// N Age', and the second pass turns it back into '3 AGE N Age'.
					string[] s = new string[varlistBox.Items.Count];
					if (varlistBox.Items.Count >= 1)
					{
						for (int i=0; i<varlistBox.Items.Count; i++)
						{
							string[] s1 = varlistBox1.Items[i].ToString().Split(' ');
							s[i] = s1[1]; 
							for (int j=0; j<s1.Length; j++)
							{
								if (j != 1)
								{
									s[i] = s[i] + " " + s1[j];
								}
							}
						}

						// Because the name leads each key, lines are ordered by name first, and
						// the leading field only breaks ties.
						Array.Sort(s);

						for (int i=0; i<varlistBox.Items.Count; i++)
						{
							string[] s1 = s[i].Split(' ');
							s[i] = s1[1]; 
							for (int j=0; j<s1.Length; j++)
							{
								if (j != 1)
								{
									s[i] = s[i] + " " + s1[j];
								}
							}
							varlistBox2.Items.Add(s[i]);
						}
					}
				}
				catch
				{
				}

				// [クリア] is always the last entry in each list, even when loading failed.
				varlistBox.Items.Add("[クリア]");
				varlistBox1.Items.Add("[クリア]");
				varlistBox2.Items.Add("[クリア]");
				y_btn.Text = "セット";
				sort_btn.Text = "ABC順に並べ替え";
				sort_btn.Visible = true;
				varlistBox.Refresh();
			}
			else if (y_btn.Text == "セット")
			{
				int j;
				string varname, varname2;
				for (int i=0; i<varlistBox.SelectedItems.Count; i++) 
				{
					varname = varlistBox.SelectedItems[i].ToString();
					if (varname == "[クリア]") 
					{
						y.Text = "";
						break;
					}
					else
					{
						// Takes the text between the first and second spaces as the name and the
						// first character after it as the type; for '3 AGE N Age' y becomes 'AGE'
						// and ytype 'N'.
						j = varname.IndexOf(" ");
						string varname1 = varname.Substring(j + 1);
						j = varname1.IndexOf(" ");
						varname2 = varname1.Substring(0, j);
						y.Text = varname2;

						ytype.Text = varname1.Substring(j+1, 1);
					}
				}
 
				// Resetting the caption makes the next click reload the list.
				y_btn.Text = "...";
				varlistBox.Visible = false;
				if (status.Text == "実行が終了しました")
				{
					html.Visible = true;
				}
				hissu_chk();
				sort_btn.Visible = false;
			}

		}

		/// <summary>
		/// Two-state picker for the target value of y: the first click has SAS list the distinct
		/// values of y, the second copies the chosen value into target.
		/// </summary>
		private void target_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(target_btn);

			this.SelectNextControl(this.ActiveControl, false, true, true, true);

			string rootfolder = Properties.Settings.Default.rootfolder;
			string txt = rootfolder+"\\target.txt";

			varlistBox.SelectionMode = SelectionMode.One;
			if (target_btn.Text == "...") 
			{
				// y のユニーク取得をする
				string env_libname1 = string.Format("libname data \"{0}\";\r\n","" + datadir.Text + "\\"+data.Text) +
					"options nofmterr;\r\n";
		
				// proc freq with noprint writes one row per distinct value of y to _contents, and
				// the bare format statement removes any format so raw values are written. y must
				// already be set, since its name goes straight into the program.
				string env_libname = "libname library (data);\r\n" +
					string.Format("proc freq data=data.{0}(keep={1});tables {1}/noprint out=_contents(keep={1});format {1};" +
					"run;\r\n",this.data.Text, y.Text);

				// Writes each distinct value on its own line to target.txt, which is read back
				// below.
				string gencsv = string.Format("data _null_;set _contents;file '{0}';put {1};run;",txt,y.Text);

				string fullstr = env_libname1 + env_libname + gencsv;

				// The program file is overwritten on every click and written in Shift_JIS.
				StreamWriter sw =  new StreamWriter(pgm_sas.Text,false, System.Text.Encoding.GetEncoding("shift_jis"));
				sw.WriteLine(fullstr);
				sw.Close();

				ProcessStartInfo prProcsinfo = new ProcessStartInfo();
	
				prProcsinfo.FileName = submit_bat.Text;
				prProcsinfo.CreateNoWindow = true;
				prProcsinfo.UseShellExecute = false;
				// Runs the batch without a window and blocks until it exits, so the result file is
				// complete before it is read.
				Process prtimes=Process.Start(prProcsinfo);
				prtimes.WaitForExit();

				varlistBox.Visible = true;

				string s2 = "";
				ArrayList target_arraylist = new ArrayList();
				varlistBox.Items.Clear();
				// If SAS wrote no file, the list shows only [クリア].
				if (File.Exists(txt))
				using (FileStream fs = new FileStream(txt, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
				{
					while ((s2 = sr.ReadLine()) != null)
					{
						target_arraylist.Add(s2);
					}
					for (int i=0; i<target_arraylist.Count; i++)
					{
						varlistBox.Items.Add(target_arraylist[i]);
					}
					varlistBox.Refresh();
				}
				varlistBox.Items.Add("[クリア]");
				target_btn.Text = "セット";
 
				// 削除する.
				File.Delete(txt);
			}
			else if (target_btn.Text == "セット")
			{
				string varname;
				for (int i=0; i<varlistBox.SelectedItems.Count; i++) 
				{
					varname = varlistBox.SelectedItems[i].ToString();
					if (varname == "[クリア]") 
					{
						target.Text = "";
						break;
					}
					else
					{
						// Character values are wrapped in double quotes to form a SAS string
						// literal, and numeric ones are used as they are; for value M of a
						// character y, target becomes "M".
						if (ytype.Text == "N")
							target.Text = varname;
						else
							target.Text = "\""+varname+"\"";
					}
				}
 
				target_btn.Text = "...";
				varlistBox.Visible = false;
				// Same output check as after choosing a dataset: html is shown if the model file
				// exists, otherwise the folder is removed.
				if (status.Text == "実行が終了しました")
				{
					if (File.Exists(rootfolder+"\\treemodel\\"+outmodel.Text+"\\"+outmodel.Text+Properties.Settings.Default.datatype) == true)
					{
						html.Visible = true;
					}
					else
					{
						html.Visible = false;
						try
						{
							if (Directory.Exists(Properties.Settings.Default.rootfolder+"\\treemodel\\"+outmodel.Text))
							{
								Directory.Delete(Properties.Settings.Default.rootfolder+"\\treemodel\\"+outmodel.Text, true);
							}
						}
						catch
						{
							MessageBox.Show(string.Format("ディレクトリ {0} を 削除できませんでした. 手動で削除してください.",Properties.Settings.Default.rootfolder+"\\treemodel\\"+outmodel.Text), 
								"エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
					}
				}
				hissu_chk();
			}
 
		}

		/// <summary>
		/// Picker for explanatory variables x that allows several selections; '追加' appends the
		/// chosen names to x instead of replacing it.
		/// </summary>
		private void x_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(x_btn);

			this.SelectNextControl(this.ActiveControl, false, true, true, true);

			string rootfolder = Properties.Settings.Default.rootfolder;
			string txt = rootfolder+"\\x_list.txt";

			varlistBox.SelectionMode = SelectionMode.MultiExtended;
			if (x_btn.Text == "...") {
				txt = rootfolder+"\\data\\"+data.Text+"\\varlist.txt";

				varlistBox.Visible = true;

				string s2 = "";
				ArrayList varlist_arraylist = new ArrayList();
				varlistBox.Items.Clear();
				varlistBox1.Items.Clear();
				varlistBox2.Items.Clear();
				try
				{
					using (FileStream fs = new FileStream(txt, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
					{
					while ((s2 = sr.ReadLine()) != null)
					{
						varlist_arraylist.Add(s2);
					}
					}

					// With x empty only y is excluded; otherwise names already in x are excluded
					// as well.
					if (x.Text == "")
					{
						for (int i=0; i<varlist_arraylist.Count; i++)
						{
							if (varlist_arraylist[i].ToString().Split(' ')[1] != y.Text) 
							{
								varlistBox.Items.Add(varlist_arraylist[i]);
								varlistBox1.Items.Add(varlist_arraylist[i]);
							}
						}
					}
					else
					{
						char[] delimiterChars = {' '};
						string[] xlist = x.Text.Split(delimiterChars);
						string outxflg;
						for (int i=0; i<varlist_arraylist.Count; i++)
						{
							string[] varlist_arraylist2;
							varlist_arraylist2 = varlist_arraylist[i].ToString().Split(' ');
							outxflg = "0";
							foreach (string xname in xlist)
							{
								// outxflg becomes '1' when the line's name matches any name
								// already in x.
								if (varlist_arraylist2[1]==xname) outxflg = "1";
							}
							// The non-short-circuit & evaluates both conditions; a match in x or
							// equality with y keeps the line out.
							if (outxflg=="0" & varlist_arraylist2[1] != y.Text) 
							{
								varlistBox.Items.Add(varlist_arraylist[i]);
								varlistBox1.Items.Add(varlist_arraylist[i]);
							}
						}
					}

					string[] s = new string[varlistBox.Items.Count];
					if (varlistBox.Items.Count >= 1)
					{
						for (int i=0; i<varlistBox.Items.Count; i++)
						{
							string[] s1 = varlistBox1.Items[i].ToString().Split(' ');
							s[i] = s1[1]; 
							for (int j=0; j<s1.Length; j++)
							{
								if (j != 1)
								{
									s[i] = s[i] + " " + s1[j];
								}
							}
						}

						Array.Sort(s);

						for (int i=0; i<varlistBox.Items.Count; i++)
						{
							string[] s1 = s[i].Split(' ');
							s[i] = s1[1]; 
							for (int j=0; j<s1.Length; j++)
							{
								if (j != 1)
								{
									s[i] = s[i] + " " + s1[j];
								}
							}
							varlistBox2.Items.Add(s[i]);
						}
					}
				}
				catch
				{
				}

				varlistBox.Items.Add("[クリア]");
				varlistBox1.Items.Add("[クリア]");
				varlistBox2.Items.Add("[クリア]");
				x_btn.Text = "追加";
				// sortbtn
				sort_btn.Text = "ABC順に並べ替え";
				sort_btn.Visible = true;
				varlistBox.Refresh();
			}
			else if (x_btn.Text == "追加")
			{
				int j;
				string varname, varname1;
                string outtxt="";
				// SelectedItems follows list order and [クリア] is last, so names selected along with
				// it are collected before x is cleared; x then ends up holding just those names.
				for (int i=0; i<varlistBox.SelectedItems.Count; i++) 
				{
					varname = varlistBox.SelectedItems[i].ToString();
					if (varname == "[クリア]") 
					{
						x.Text = "";
						break;
					}
					else
					{
						j = varname.IndexOf(" ");
						string varname2 = varname.Substring(j + 1);
						j = varname2.IndexOf(" ");
						varname1 = varname2.Substring(0, j);
						if (outtxt=="") 
						{
							outtxt = varname1;
						}
						else
						{
							outtxt = outtxt + " " + varname1;
						}
					}
				}

				// Nothing changes when no name was selected; otherwise new names are appended
				// after a space, so x 'AGE' plus a selected SEX gives 'AGE SEX'.
				if (outtxt != "") 
				{
					if (x.Text=="") 
					{
						x.Text = outtxt;
					}
					else
					{
						x.Text = x.Text + " " + outtxt; 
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

		}

		/// <summary>
		/// Picker for variables to drop from x. SAS expands x and the current drop list, and only
		/// variables matched by x and not yet dropped are offered; '追加' appends the chosen names to
		/// dropx.
		/// </summary>
		private void dropx_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(dropx_btn);
			this.SelectNextControl(this.ActiveControl, false, true, true, true);

			string rootfolder = Properties.Settings.Default.rootfolder;
			string txt = rootfolder+"\\dropx_list.txt";
			varlistBox.SelectionMode = SelectionMode.MultiExtended;
			if (dropx_btn.Text == "...") 
			{
				string[] xlist = x.Text.Split(' ');
				// Puts every x token into the macro variable _xlist1, one per line; this text
				// leads the program, so _xlist1 is defined before the macro call that uses it.
				string outxlist = "%let _xlist1 =";
				foreach (string s in xlist) outxlist = outxlist + " " + s + "\r\n";
				outxlist = outxlist + ";\r\n";

				// Points mstore1 at the folder of the macro catalog named in lblSASMACR and resets
				// _specnum to 0 before dmt_specinfo1 runs on _xlist1. The code below reads
				// _specnum, the spc macro variables and _tmp_speclist after this call.
				string env_libname1 = string.Format("libname data \"{0}\";\r\n","" + datadir.Text + "\\"+data.Text) +
					"options nofmterr;\r\n" +
					string.Format("libname mstore1 \"{0}\";\r\noptions mstored sasmstore=mstore1;%let nonotes=no;%let language={1};%let _specnum=0;\r\n",
					Path.GetDirectoryName(lblSASMACR.Text),Properties.Settings.Default.settei_language) +
					string.Format("%dmt_specinfo1(data.{0}, &_xlist1, maxspec=5000)",this.data.Text) +
					"data _speclist;set _tmp_speclist;run;\r\n";
		
				// Lists every dataset variable with number, name, label and an upper-cased name
				// for matching. Type 1 becomes 'N' and any other value 'C', and rows are put back
				// in varnum order.
				string env_libname = "libname library (data);\r\n" +
					string.Format("proc contents data=data.{0} noprint out=_contents(keep=name type label varnum);" +
					"run;\r\n",this.data.Text) +
					"data _contents(rename=(type2=type));\r\nset _contents;upcase_name=upcase(name);\r\n" +
					"if type=1 then type2='N';else type2='C';\r\ndrop type;\r\nrun;\r\n" +
					"proc sort data=_contents;by varnum;run;\r\n";

				string cmdStr;
				// With no drop list yet, the candidates are the variables matched by x, written in
				// varnum order. When _specnum is 0, nothing is written and the list below shows
				// only [クリア].
				if (this.dropx.Text == "")
				{
					cmdStr = 
						"%macro x;data _null_;set _contents;"+
						"%if &_specnum>=1 %then %do;if upcase(name) in (%do i=1 %to &_specnum;%upcase(%str( \"%trim(&&spc&i)\" ))%end;);\r\n"+
						string.Format("file '{0}';put varnum name type label;run;",txt)+
						string.Format("%end;\r\n%else %do; /*data _null_;varnum=.;name='';file '{0}';put varnum name type label;run;*/ %end;"+
						"%mend x;%x\r\n", txt);
				}
				else
				{
					string[] droplist = this.dropx.Text.Split(' ');
					string outdlist = "%let _dlist1 =";
					foreach (string s in droplist) outdlist = outdlist + " " + s + "\r\n";
					outdlist = outdlist + ";\r\n";

					// With a drop list, the x matches (_contents2) are merged with the names
					// matched by dropx (_speclist3). Rows in the drop set, or not in _contents2,
					// are deleted, so only x variables not yet dropped remain.
					cmdStr = outdlist +
						"%macro x;%if &_specnum>=1 %then %do;proc sort data=_contents;by upcase_name;run;\r\n"+
						"proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n"+
						"data _contents2;merge _contents(in=in1) _speclist2(in=in2);by upcase_name;if in1 and in2;run;\r\n"+
						string.Format("%dmt_specinfo1(data.{0}, &_dlist1, maxspec=5000)\r\n",this.data.Text)+
						"data _speclist;set _tmp_speclist;run;\r\nproc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n"+
						"data _contents3;merge _contents2(in=in1) _speclist3(in=in2);by upcase_name;if in1=0 or (in1 and in2) then delete;run;\r\n"+
						"proc sort data=_contents3;by varnum;run;\r\n"+
						string.Format("data _null_;set _contents3;file '{0}';put varnum name type label;run;",txt)+
						string.Format("%end;\r\n%else %do; /*data _null_;varnum=.;name='';file '{0}';put varnum name type label;run;*/ %end;"+
						"%mend x;%x\r\n", txt);
				}

				string fullstr = outxlist + env_libname1 + env_libname + cmdStr;

				StreamWriter sw =  new StreamWriter(pgm_sas.Text,false, System.Text.Encoding.GetEncoding("shift_jis"));
				sw.WriteLine(fullstr);
				sw.Close();

				ProcessStartInfo prProcsinfo = new ProcessStartInfo();

				prProcsinfo.FileName = submit_bat.Text;
				prProcsinfo.CreateNoWindow = true;
				prProcsinfo.UseShellExecute = false;
				Process prtimes=Process.Start(prProcsinfo);
				prtimes.WaitForExit();

				varlistBox.Visible = true;

				string s2 = "";
				ArrayList droplist_arraylist = new ArrayList();
				varlistBox.Items.Clear();
				varlistBox1.Items.Clear();
				varlistBox2.Items.Clear();
				// A missing result file or a malformed line is swallowed here, leaving the entries
				// read so far plus [クリア].
				try
				{

					using (FileStream fs = new FileStream(txt, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS")))
					{
					while ((s2 = sr.ReadLine()) != null)
					{
						droplist_arraylist.Add(s2);
					}

					for (int i=0; i<droplist_arraylist.Count; i++)
					{
						varlistBox.Items.Add(droplist_arraylist[i]);
						varlistBox1.Items.Add(droplist_arraylist[i]);
					}
					}
					
					string[] s = new string[varlistBox.Items.Count];
					if (varlistBox.Items.Count >= 1)
					{
						for (int i=0; i<varlistBox.Items.Count; i++)
						{
							string[] s1 = varlistBox1.Items[i].ToString().Split(' ');
							s[i] = s1[1]; 
							for (int j=0; j<s1.Length; j++)
							{
								if (j != 1)
								{
									s[i] = s[i] + " " + s1[j];
								}
							}
						}

						Array.Sort(s);

						for (int i=0; i<varlistBox.Items.Count; i++)
						{
							string[] s1 = s[i].Split(' ');
							s[i] = s1[1]; 
							for (int j=0; j<s1.Length; j++)
							{
								if (j != 1)
								{
									s[i] = s[i] + " " + s1[j];
								}
							}
							varlistBox2.Items.Add(s[i]);
						}
					}
				}
				catch
				{
				}
				varlistBox.Items.Add("[クリア]");
				varlistBox1.Items.Add("[クリア]");
				varlistBox2.Items.Add("[クリア]");
				// The result file is deleted after loading, whether or not it was read.
				dropx_btn.Text = "追加";
				// 削除する.
				File.Delete(txt);
				// sortbtn
				sort_btn.Text = "ABC順に並べ替え";
				sort_btn.Visible = true;
				varlistBox.Refresh();

			}
			else if (dropx_btn.Text == "追加")
			{
				int j;
				string varname, varname1;
                string outtxt="";
				// As with x, names selected together with [クリア] are collected first, so dropx ends
				// up holding just those names.
				for (int i=0; i<varlistBox.SelectedItems.Count; i++) 
				{
					varname = varlistBox.SelectedItems[i].ToString();
					if (varname == "[クリア]") 
					{
						dropx.Text = "";
						break;
					}
					else
					{
						j = varname.IndexOf(" ");
						string varname2 = varname.Substring(j + 1);
						j = varname2.IndexOf(" ");
						varname1 = varname2.Substring(0, j);
						if (outtxt=="") 
						{
							outtxt = varname1;
						}
						else
						{
							outtxt = outtxt + " " + varname1;
						}
					}
				}
 
				// New names are appended after a space; an empty selection leaves dropx unchanged.
				if (outtxt != "") 
				{
					if (dropx.Text=="") 
					{
						dropx.Text = outtxt;
					}
					else
					{
						dropx.Text = dropx.Text + " " + outtxt; 
					}
				}

				dropx_btn.Text = "...";
				varlistBox.Visible = false;
 
				if (status.Text == "実行が終了しました")
				{
					html.Visible = true;
				}
				hissu_chk();
				sort_btn.Visible = false;
			}

		}

	}
}
