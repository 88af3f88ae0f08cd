/*
 * Event handlers for the cross-tabulation form let the user pick variables from a shared list box,
 * set analysis options and view results. Each picker button is a two-state toggle keyed on its own
 * Text. On "..." it fills varlistBox and the backing lists varlistBox1 (file order) and
 * varlistBox2 (sorted by name). A second click copies the selected names into a text box and hides
 * the list. The exclusion picker first writes and runs a SAS job that produces its list, and
 * option changes or cancel reset every picker button to "..." because all pickers share the one
 * list.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;

namespace WindowsFormsApplication1
{
	public partial class obrazo_cross : System.Windows.Forms.Form
	{
		/// <summary>
		/// The first click (Text "...") loads the variable list of the dataset named in data into
		/// the shared list boxes, and the second click (Text "追加") appends the chosen names to x.
		/// Any other Text leaves only the focus and selection-mode setup done.
		/// </summary>
		private void x_btn_Click(object sender, System.EventArgs e)
		{
			// Both clicks run this setup. SelectNextControl is called with forward set to false,
			// so focus steps to the previous tab stop and wraps past the first one.
			otherbtn_invisible(x_btn);

			//フォーカスを次のコントロールに移す
			this.SelectNextControl(this.ActiveControl, false, true, true, true);

			string rootfolder = Properties.Settings.Default.rootfolder; //生成物,SASファイル等のルートフォルダ

			string varlist_path = rootfolder + "\\x_list.txt";

			//varlistBoxの複数選択を可能にする
			varlistBox.SelectionMode = SelectionMode.MultiExtended;

			// The button's own Text is the state: "..." means the list is closed and must be
			// loaded, and "追加" means it is open and the selection should be applied.
			if (x_btn.Text == "...")
			{
				// The list file lives under the dataset's own folder, so for dataset ABC the path
				// is rootfolder\data\ABC\varlist.txt.
				varlist_path = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";
				varlistBox.Visible = true;

				string buf="";
				System.Collections.ArrayList varlist_defin =new System.Collections.ArrayList(); //arraylistの作成
				// All three boxes are cleared and filled together, because sort_btn copies between
				// them by index and needs their counts to match.
				varlistBox.Items.Clear();
				varlistBox1.Items.Clear();
				varlistBox2.Items.Clear();

				//テキストファイル読み込み処理
				try
				{
					// A missing file or any read error jumps to the empty catch, so the list then
					// shows only the [クリア] entry. FileShare.ReadWrite lets the file open even
					// while another process holds it for writing.
					System.IO.FileStream fs = new System.IO.FileStream(varlist_path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
					using(System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS"))) //Shift JISで保存されている時のみ
					{
						while ((buf = sr.ReadLine()) != null)
						{
							varlist_defin.Add(buf);
						}
					}

					//varlistBoxに読み込んだ変数リストをセット
					if (x.Text == "") //説明用の変数が未選択の時
					{
						// Each line is split on single spaces, and field 1 is taken as the
						// variable name. With x empty, only the y variable is left out. A line
						// with fewer than two fields throws inside the try, which ends loading
						// with the lines added so far.
						for (int i = 0; i < varlist_defin.Count; i++)
						{
							char[] delimiter = {' '};		// 空文字スペースでフィールドを区切る
							if (varlist_defin[i].ToString().Split(delimiter)[1] != y.Text)
							{
								varlistBox.Items.Add(varlist_defin[i]);
								varlistBox1.Items.Add(varlist_defin[i]);
							}
						}
					}
					else //説明用の変数が選択済みの時(重複は不可)
					{
						// With x set, a line is kept only if its name matches none of the
						// space-separated names in x and is not y. For example, with x "AGE SEX"
						// and y "OUT", the lines for AGE, SEX and OUT are all left out.
						char[] delimiter = {' '};		// 空文字スペースでフィールドを区切る
						for (int i = 0; i < varlist_defin.Count; i++)
						{
							string[] varlist_val = varlist_defin[i].ToString().Split(delimiter);
							// The flag "1" marks a match. The foreach does not stop early, so the
							// flag can only move from "0" to "1".
							string same_var = "0";
							foreach (string xvar in x.Text.Split(delimiter))
							{
								if (varlist_val[1] == xvar)
								{
									same_var = "1";
								}
							}
							if (same_var == "0" && varlist_val[1] != y.Text)
							{
								varlistBox.Items.Add(varlist_defin[i]);
								varlistBox1.Items.Add(varlist_defin[i]);
							}
						}
					}

					// varlistBox2 gets the same rows sorted by name: each row has fields 0 and 1
					// swapped so the name leads, the array is sorted, and then the swap is undone.
					string[] varlist_select = new string[varlistBox.Items.Count];
					if (varlistBox.Items.Count >= 1)
					{
						// For example, "3 AGE N Age" becomes "AGE 3 N Age". Only fields 0 and 1
						// move, and empty fields from repeated spaces are rejoined with single
						// spaces, so the rest of the line comes back unchanged.
						for (int i = 0; i < varlistBox.Items.Count; i++) //最初に変数名以外の属性を繋げて行番号を維持した状態でソート
						{
							string[] varlist_val_total = varlistBox1.Items[i].ToString().Split(' ');
							varlist_select[i] = varlist_val_total[1];
							for (int j = 0; j < varlist_val_total.Length; j++)
							{
								if(j != 1)
								{
									varlist_select[i] = varlist_select[i] + " " + varlist_val_total[j];
								}
							}
						}
						// Array.Sort uses the default string comparison, so rows order by name
						// first and, for equal names, by the text of the original field 0.
						Array.Sort(varlist_select); //varlist_selectの配列をソート

						// Swapping fields 0 and 1 again restores the file layout: "AGE 3 N Age"
						// splits into AGE, 3, N, Age and is rebuilt as "3 AGE N Age".
						for (int i = 0; i < varlistBox.Items.Count; i++) //ソートした配列の変数名以外の属性をばらばらにしてvarlistBox2にセットし直す
						{
							string[] varlist_val_tmp = varlist_select[i].Split(' ');
							varlist_select[i] = varlist_val_tmp[1];
							for (int j = 0; j < varlist_val_tmp.Length; j++)
							{
								if(j != 1)
								{
									varlist_select[i] = varlist_select[i] + " " + varlist_val_tmp[j];
								}
							}
							varlistBox2.Items.Add(varlist_select[i]);
						}
					}
				}
				catch
				{

				}

				// [クリア] is added last to all three boxes, which keeps their counts equal and
				// places it after every variable in both orders.
				varlistBox.Items.Add("[クリア]");
				varlistBox1.Items.Add("[クリア]");
				varlistBox2.Items.Add("[クリア]");

				// Relabelling arms the second click. sort_btn starts in file order, so its label
				// offers the alphabetical view.
				x_btn.Text = "追加";
				sort_btn.Text = "ABC順に並べ替え";
				sort_btn.Visible = true;
				varlistBox.Refresh();
			}
			else if (x_btn.Text == "追加")
			{
				//説明用の変数の欄(テキストボックス)への変数のセット

				//選択された変数の配列を作るためString型の変数に選択された変数をセット
				string varx=""; //varxには選択した変数が(半角スペース区切りで)入る(varxで定義したのではない)

				//varlistBoxで選択された変数は一つずつ処理してvarxにセットする
				for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
				{
					// SelectedItems come in list order and [クリア] is the last item, so when it is
					// selected every other selected name has already been collected. The break
					// then empties x, and only those names are written to it below.
					string varlist_item = varlistBox.SelectedItems[i].ToString();
					if (varlist_item == "[クリア]")
					{
						x.Text = "";
						break;
					}
					// Field 1 is cut out by position: the text after the first space, up to the
					// next space, so "3 AGE N Age" gives "AGE". If no space follows the name, the
					// second IndexOf returns -1 and Substring throws.
					int ipos = varlist_item.IndexOf(" ");
					string varlist_tmp = varlist_item.Substring(ipos+1); //変数名以外の部分を取得
					ipos = varlist_tmp.IndexOf(" ");
					string varname = varlist_tmp.Substring(0, ipos); //変数名を取得(varlist_tmpから空文字スペースまでを取得)
					if (varx == "")
					{
						varx = varname;
					}
					else
					{
						varx = varx + " " + varname;
					}
				}
				// Nothing is written when no variable was picked, so closing with an empty
				// selection leaves x as it was. Otherwise the names are appended after a single
				// space.
				if (varx != "")
				{
					if (x.Text == "") //テキストボックスが空だったら
					{
						x.Text =varx;
					}
					else //テキストボックスが空でなかったら
					{
						x.Text = x.Text + " " + varx;
					}
				}

				//元の状態に戻す
				x_btn.Text = "...";
				// Hiding the list together with restoring "..." returns the picker to its first
				// state.
				varlistBox.Visible = false;

				// The html button is shown only when the report file
				// rootfolder\html\cross\obrazo_cross.html exists on disk.
				string html_path = rootfolder + "\\html\\cross\\obrazo_cross.html";
				if (File.Exists(html_path))
				{
					html.Visible = true;
				}
				else
				{
					html.Visible = false;
				}

				// hissu_chk runs after x has been updated, so it sees the new value.
				hissu_chk();
				sort_btn.Visible = false;
			}
		}

		/// <summary>
		/// This is the same two-click picker for dropx. The difference is that the first click
		/// builds its list by running SAS, instead of reading the dataset's varlist.txt, and then
		/// lists every returned line without filtering.
		/// </summary>
		private void dropx_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(dropx_btn);

			//フォーカスを次のコントロールに移す
			this.SelectNextControl(this.ActiveControl, false, true, true, true);

			string rootfolder = Properties.Settings.Default.rootfolder; //生成物,SASファイル等のルートフォルダ

			// The SAS job writes the list to this file, and the first branch reads it back and
			// then deletes it.
			string varlist_path = rootfolder + "\\dropx_list.txt";

			//varlistBoxの複数選択を可能にする
			varlistBox.SelectionMode = SelectionMode.MultiExtended;

			if (dropx_btn.Text == "...")
			{
				//SASでの処理コードの生成
				string[] varx = x.Text.Split(' ');
				// This builds "%let _xlist1 =" followed by each name in x on its own line and a
				// closing semicolon. For x "AGE SEX" the text is "%let _xlist1 = AGE\r\n
				// SEX\r\n;\r\n".
				string code_varx = "%let _xlist1 ="; //マクロ変数の生成
				foreach (string varx1 in varx)
				{
					code_varx = code_varx + " " + varx1 + "\r\n";
				}
				code_varx += ";\r\n";

				// The preamble assigns the data library to the folder datadir\<dataset> and points
				// the stored-macro library at the folder holding lblSASMACR.Text. It sets _specnum
				// to 0 and the language from settings, calls %dmt_specinfo1 on the x list with
				// maxspec=5000, and keeps _tmp_speclist as _speclist.
				code_varx = code_varx +

					"libname data \"" + datadir.Text + "\\" + data.Text + "\";\r\n" +
					"options nofmterr;\r\n" +
					"libname mstore1 \"" + Path.GetDirectoryName(lblSASMACR.Text) + "\";\r\n" +
					"options mstored sasmstore=mstore1;" +
					"%let nonotes=no;" + "%let language=" + Properties.Settings.Default.settei_language + ";%let _specnum=0;\r\n" +
					"%dmt_specinfo1(data." + data.Text + ", &_xlist1, maxspec=5000)" + //仮説検討テーブルを作る
					"data _speclist;set _tmp_speclist;run;\r\n"; //仮説検討テーブルを残す

				// This reads the dataset's variable metadata into _contents and recodes type 1 as
				// N and anything else as C. It also adds an upper-cased name for matching and
				// sorts by varnum, so the output follows definition order.
				string code_contents =

					"libname library (data);\r\n" +
					"proc contents data=data." + data.Text + " noprint out=_contents(keep=name type label varnum);run;\r\n" +

					"data _contents(rename=(type2=type));\r\n" +
					"set _contents;upcase_name=upcase(name);\r\n" +
					"if type=1 then type2='N';else type2='C';\r\n" +
					"drop type;\r\n" +
					"run;\r\n" +
					"proc sort data=_contents;by varnum;run;\r\n";

				// Macro x writes "varnum name type label" lines to the list file only when
				// &_specnum is at least 1 at that point. Otherwise its %else body is a SAS
				// comment, no file is written, and the read below falls into the catch.
				string code_varlist = "";
				if (dropx.Text == "")
				{
					// With dropx empty, rows are kept when their upper-cased name matches one of
					// &spc1 through &spc&_specnum.
					code_varlist = "%macro x;" +
						"data _null_;set _contents;" +
						"%if &_specnum>=1 %then %do;" +
						"if upcase(name) in (%do i=1 %to &_specnum;" +
						"%upcase(%str( \"%trim(&&spc&i)\" ))" +
						"%end;);\r\n" +
						"file '" + varlist_path + "';" +
						"put varnum name type label;run;" +
						"%end;\r\n" +

						"%else %do; /*data _null_;varnum=.;name='';file '" +
						varlist_path + "';" +
						"put varnum name type label;run;*/ %end;" +
						"%mend x;" +
						"%x\r\n";
				}
				else
				{
					// With dropx set, a second macro list _dlist1 is built the same way as
					// _xlist1.
					string[] dropvarx = dropx.Text.Split(' ');
					string code_dropvarx = "%let _dlist1 ="; //マクロ変数の生成
					foreach (string dropvarx1 in dropvarx)
					{
						code_dropvarx = code_dropvarx + " " + dropvarx1 + "\r\n";
					}
					code_dropvarx += ";\r\n";

					// This macro keeps the variables found in the x spec list, then replaces
					// _speclist by running %dmt_specinfo1 on the drop list and removes any of
					// those names. It writes what remains in varnum order, and both merges need
					// their inputs sorted by upcase_name, hence the sorts.
					code_varlist =

						"%macro x;" +
						"%if &_specnum>=1 %then %do;" +

						"proc sort data=_contents;by upcase_name;run;\r\n" +
						"proc sort data=_speclist(keep=spec) out=_speclist2(rename=(spec=upcase_name));by spec;run;\r\n" +

						"data _contents2;merge _contents(in=in1) _speclist2(in=in2);" +
						"by upcase_name;" +
						"if in1 and in2;" +
						"run;\r\n" +

						"%dmt_specinfo1(data." + data.Text + ", &_dlist1, maxspec=5000)\r\n" + //仮説削除テーブルを作る
						"data _speclist;set _tmp_speclist;run;\r\n" + //仮説削除テーブルを残す

						"proc sort data=_speclist(keep=spec) out=_speclist3(rename=(spec=upcase_name));by spec;run;\r\n" +

						"data _contents3;merge _contents2(in=in1) _speclist3(in=in2);" +
						"by upcase_name;" +
						"if in1 and in2 then delete;" +
						"run;\r\n" +

						"proc sort data=_contents3;by varnum;run;\r\n" +

						"data _null_;set _contents3;file '" + varlist_path + "';" +
						"put varnum name type label;run;" +
						"%end;\r\n" +

						"%else %do; /*data _null_;varnum=.;name='';file '" +
						varlist_path + "';" +
						"put varnum name type label;run;*/ %end;" +
						"%mend x;" +
						"%x\r\n";

					// _dlist1 must exist before %x runs, so its %let is placed ahead of the macro.
					code_varlist = code_dropvarx + code_varlist;
				}

				// Order matters here: code_varx creates _speclist and code_contents creates
				// _contents before macro x reads them.
				string code = code_varx + code_contents + code_varlist; //SASコードを作る

				// The program overwrites the file at the path in pgm_sas and is closed before the
				// batch starts, so the job reads the complete code.
				System.IO.StreamWriter sw = new System.IO.StreamWriter(pgm_sas.Text); //SASのプログラムファイルを作る
				sw.WriteLine(code);

				sw.Close();

				// The batch named in submit_bat runs without a window. WaitForExit blocks the UI
				// thread until it ends, so any list file it writes is in place before the read
				// below.
				ProcessStartInfo p = new ProcessStartInfo();
				p.FileName = submit_bat.Text;
				p.CreateNoWindow = true;
				p.UseShellExecute = false;
				Process p_bat = Process.Start(p);
				p_bat.WaitForExit(); //バッチファイルが終了するまで次の処理に進まないようにする

				varlistBox.Visible = true;

				string buf="";
				System.Collections.ArrayList varlist_defin =new System.Collections.ArrayList(); //arraylistの作成
				varlistBox.Items.Clear();
				varlistBox1.Items.Clear();
				varlistBox2.Items.Clear();

				//テキストファイル読み込み処理
				try
				{
					System.IO.FileStream fs = new System.IO.FileStream(varlist_path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
					using(System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS"))) //Shift JISで保存されている時のみ
					{
						while ((buf = sr.ReadLine()) != null)
						{
							varlist_defin.Add(buf);
						}
					}

					//varlistBoxに読み込んだ変数リストをセット
					for (int i = 0; i < varlist_defin.Count; i++)
					{
						// Every line the job wrote is listed, because the SAS code has already
						// chosen the variables.
						varlistBox.Items.Add(varlist_defin[i]);
						varlistBox1.Items.Add(varlist_defin[i]);
					}

					string[] varlist_select = new string[varlistBox.Items.Count];
					if (varlistBox.Items.Count >= 1)
					{
						for (int i = 0; i < varlistBox.Items.Count; i++) //最初に変数名以外の属性を繋げて行番号を維持した状態でソート
						{
							string[] varlist_val_total = varlistBox1.Items[i].ToString().Split(' ');
							varlist_select[i] = varlist_val_total[1];
							for (int j = 0; j < varlist_val_total.Length; j++)
							{
								if(j != 1)
								{
									varlist_select[i] = varlist_select[i] + " " + varlist_val_total[j];
								}
							}
						}
						Array.Sort(varlist_select); //varlist_selectの配列をソート

						for (int i = 0; i < varlistBox.Items.Count; i++) //ソートした配列の変数名以外の属性をばらばらにしてvarlistBox2にセットし直す
						{
							string[] varlist_val_tmp = varlist_select[i].Split(' ');
							varlist_select[i] = varlist_val_tmp[1];
							for (int j = 0; j < varlist_val_tmp.Length; j++)
							{
								if(j != 1)
								{
									varlist_select[i] = varlist_select[i] + " " + varlist_val_tmp[j];
								}
							}
							varlistBox2.Items.Add(varlist_select[i]);
						}
					}
				}
				catch
				{

				}

				varlistBox.Items.Add("[クリア]");
				varlistBox1.Items.Add("[クリア]");
				varlistBox2.Items.Add("[クリア]");

				dropx_btn.Text = "追加";

				// Deleting the list after loading means a later run whose macro writes nothing
				// finds no file rather than this run's list. File.Delete does not throw when the
				// file is absent.
				File.Delete(varlist_path);

				sort_btn.Text = "ABC順に並べ替え";
				sort_btn.Visible = true;
				varlistBox.Refresh();
			}
			else if (dropx_btn.Text == "追加")
			{
				//説明用の変数の欄(テキストボックス)への変数のセット

				//選択された変数の配列を作るためString型の変数に選択された変数をセット
				string varx=""; //varxには選択した変数が(半角スペース区切りで)入る(varxで定義したのではない)

				//varlistBoxで選択された変数は一つずつ処理してvarxにセットする
				for (int i = 0; i < varlistBox.SelectedItems.Count; i++)
				{
					// The parsing and [クリア] handling are the same as in x_btn, applied to dropx.
					string varlist_item = varlistBox.SelectedItems[i].ToString();
					if (varlist_item == "[クリア]")
					{
						dropx.Text = "";
						break;
					}

					int ipos = varlist_item.IndexOf(" ");
					string varlist_tmp = varlist_item.Substring(ipos+1); //変数名以外の部分を取得
					ipos = varlist_tmp.IndexOf(" ");
					string varname = varlist_tmp.Substring(0, ipos); //変数名を取得(varlist_tmpから空文字スペースまでを取得)
					if (varx == "")
					{
						varx = varname;
					}
					else
					{
						varx = varx + " " + varname;
					}
				}

				if (varx != "")
				{
					if (dropx.Text == "") //テキストボックスが空だったら
					{
						dropx.Text = varx;
					}
					else //テキストボックスが空でなかったら
					{
						dropx.Text = dropx.Text + " " + varx;
					}
				}

				//元の状態に戻す
				dropx_btn.Text = "...";
				varlistBox.Visible = false;

				string html_path = rootfolder + "\\html\\cross\\obrazo_cross.html";
				if (File.Exists(html_path))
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
		/// Each radio pair's handlers share one body, because changing the selection raises
		/// CheckedChanged on both buttons. Reading Checked on each button, rather than using the
		/// sender, sets crosslvl from whichever is now on. Every option change also resets all
		/// picker buttons to "..." and hides the list, closing any open picker.
		/// </summary>
		private void radio_crosslvl_1_CheckedChanged(object sender, System.EventArgs e)
		{
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			x_btn.Text="...";
			dropx_btn.Text="...";
			data_where_var_btn.Text="...";
			data_where_value_btn.Text="...";
			control_where_var_btn.Text="...";
			control_where_value_btn.Text="...";

			varlistBox.Visible = false;
			sort_btn.Visible = false;

			if (radio_crosslvl_1.Checked)
			{
				crosslvl.Text = radio_crosslvl_1.Text;
				crossaic.Visible = false;
				crossaic.Text = "";
			}

			if (radio_crosslvl_2.Checked)
			{
				crosslvl.Text = radio_crosslvl_2.Text;
				// Level 2 shows crossaic and puts the caret at the end of its text, while level 1
				// hides it and clears it.
				crossaic.Visible = true;
				crossaic.Focus();
				crossaic.Select(crossaic.Text.Length, 0) ;
			}
		}

		private void radio_crosslvl_2_CheckedChanged(object sender, System.EventArgs e)
		{
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			x_btn.Text="...";
			dropx_btn.Text="...";
			data_where_var_btn.Text="...";
			data_where_value_btn.Text="...";
			control_where_var_btn.Text="...";
			control_where_value_btn.Text="...";

			varlistBox.Visible = false;
			sort_btn.Visible = false;

			if (radio_crosslvl_1.Checked)
			{
				crosslvl.Text = radio_crosslvl_1.Text;
				crossaic.Visible = false;
				crossaic.Text = "";
			}

			if (radio_crosslvl_2.Checked)
			{
				crosslvl.Text = radio_crosslvl_2.Text;
				crossaic.Visible = true;
				crossaic.Focus();
				crossaic.Select(crossaic.Text.Length, 0) ;
			}
		}

		/// <summary>
		/// lastcatm takes the Text of whichever of the Y or N radio buttons is checked.
		/// </summary>
		private void radio_lastcatm_Y_CheckedChanged(object sender, System.EventArgs e)
		{
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			x_btn.Text="...";
			dropx_btn.Text="...";
			data_where_var_btn.Text="...";
			data_where_value_btn.Text="...";
			control_where_var_btn.Text="...";
			control_where_value_btn.Text="...";

			varlistBox.Visible = false;
			sort_btn.Visible = false;

			if (radio_lastcatm_Y.Checked)
			{
				lastcatm.Text = radio_lastcatm_Y.Text;
			}

			if (radio_lastcatm_N.Checked)
			{
				lastcatm.Text = radio_lastcatm_N.Text;
			}
		}

		private void radio_lastcatm_N_CheckedChanged(object sender, System.EventArgs e)
		{
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			x_btn.Text="...";
			dropx_btn.Text="...";
			data_where_var_btn.Text="...";
			data_where_value_btn.Text="...";
			control_where_var_btn.Text="...";
			control_where_value_btn.Text="...";

			varlistBox.Visible = false;
			sort_btn.Visible = false;
			
			if (radio_lastcatm_Y.Checked)
			{
				lastcatm.Text = radio_lastcatm_Y.Text;
			}

			if (radio_lastcatm_N.Checked)
			{
				lastcatm.Text = radio_lastcatm_N.Text;
			}
		}

		/// <summary>
		/// STURGES stores the fixed text "STURGES" and hides the count box. CATN copies the count
		/// box text into nomergen and shows the box.
		/// </summary>
		private void radio_nomergen_STURGES_CheckedChanged(object sender, System.EventArgs e)
		{
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			x_btn.Text="...";
			dropx_btn.Text="...";
			data_where_var_btn.Text="...";
			data_where_value_btn.Text="...";
			control_where_var_btn.Text="...";
			control_where_value_btn.Text="...";

			varlistBox.Visible = false;
			sort_btn.Visible = false;
			
			if (radio_nomergen_STURGES.Checked)
			{
				nomergen.Text = "STURGES";
				nomergen_txtBox.Visible = false;
			}

			if (radio_nomergen_CATN.Checked)
			{
				nomergen.Text = nomergen_txtBox.Text;
				nomergen_txtBox.Visible = true;
			}
		}

		private void radio_nomergen_CATN_CheckedChanged(object sender, System.EventArgs e)
		{
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			x_btn.Text="...";
			dropx_btn.Text="...";
			data_where_var_btn.Text="...";
			data_where_value_btn.Text="...";
			control_where_var_btn.Text="...";
			control_where_value_btn.Text="...";

			varlistBox.Visible = false;
			sort_btn.Visible = false;
			
			if (radio_nomergen_STURGES.Checked)
			{
				nomergen.Text = "STURGES";
				nomergen_txtBox.Visible = false;
			}

			if (radio_nomergen_CATN.Checked)
			{
				nomergen.Text = nomergen_txtBox.Text;
				nomergen_txtBox.Visible = true;
				// Only the CATN handler moves focus into the count box. The caret goes to
				// nomergen's length, which equals the box's length because the text was just
				// copied.
				nomergen_txtBox.Focus();
				nomergen_txtBox.Select(nomergen.Text.Length, 0) ;
			}
		}

		/// <summary>
		/// This trims the typed value, calls Seisupos_chk with nomergen, resets the main picker
		/// buttons and hides the list, then copies the trimmed text into nomergen.
		/// </summary>
		private void nomergen_txtBox_TextChanged(object sender, System.EventArgs e)
		{
			nomergen_txtBox.Text = nomergen_txtBox.Text.Trim(); //trim関数

			//正の整数チェック
			sas_tools c = new sas_tools();
			c.Seisupos_chk(nomergen);

			// Only the five main picker buttons are reset here; the where-clause buttons keep
			// their state.
			data_btn.Text="...";
			y_btn.Text="...";
			target_btn.Text="...";
			x_btn.Text="...";
			dropx_btn.Text="...";
			varlistBox.Visible = false;
			sort_btn.Visible = false;
			nomergen.Text=nomergen_txtBox.Text;
		}

		/// <summary>
		/// When the list is visible, cancel only closes the open picker by resetting every picker
		/// button and hiding the list. The form itself closes only when no list is open.
		/// </summary>
		private void cancel_Click(object sender, System.EventArgs e)
		{
			if (varlistBox.Visible == true)
			{
				data_btn.Text="...";
				y_btn.Text="...";
				target_btn.Text="...";
				x_btn.Text="...";
				dropx_btn.Text="...";
				data_where_var_btn.Text="...";
				data_where_value_btn.Text="...";
				control_where_var_btn.Text="...";
				control_where_value_btn.Text="...";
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
		/// This clears every input, then restores "=" in both comparison combos, "_cross" in
		/// outcross and "1" in crosslvl before rerunning hissu_chk.
		/// </summary>
		private void reset_allparm_btn_Click(object sender, System.EventArgs e)
		{
			data.Text="";
			data_btn.Text="...";
			control.Text="";
			varlistBox.Visible = false;
			y.Text="";
			target.Text="";
			x.Text="";
			dropx.Text="";
			data_where_var.Text="";
			data_where_var_btn.Text="...";
			data_where_hikaku_combo.Text = "=";
			data_where_hikaku_combo.Visible = false;
			data_where_value.Text="";
			data_where_value_btn.Text="...";
			control_btn.Text="...";
			control_where_var.Text="";
			control_where_var_btn.Text="...";
			control_where_hikaku_combo.Text = "=";
			control_where_value.Text="";
			control_where_value_btn.Text="...";
			y_btn.Text="...";
			x_btn.Text="...";
			dropx_btn.Text="...";
			outcross.Text="_cross";
			crosslvl.Text="1";
			crossaic.Text = "";
			textBox1.Text = "";

			hissu_chk();
		}

		/// <summary>
		/// This switches varlistBox between the two backing lists by copying item text index by
		/// index, which relies on the loaders keeping all three counts equal. The "ABC順" label
		/// copies the name-sorted varlistBox2, and the other label copies the file-order
		/// varlistBox1.
		/// </summary>
		private void sort_btn_Click(object sender, System.EventArgs e)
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
		/// This asks for confirmation, naming disp_obs as the row count unless it is "MAX". Only on
		/// Yes does it call Sasdisp with the data\&lt;dataset&gt; path, the dataset name and "Y".
		/// </summary>
		private void sasdisp_btn_Click(object sender, System.EventArgs e) //データの内容を表示
		{
			DialogResult dr;

			if (disp_obs.Text == "MAX")
			{
				dr = MessageBox.Show("コンテンツ情報と全件のデータを表示しますか？", "確認",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}
			else
			{
				dr = MessageBox.Show(String.Format ("コンテンツ情報と最初の {0} 件のデータを表示しますか？", disp_obs.Text), "確認",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}

			//何が選択されたか調べる
			if (dr == DialogResult.Yes)
			{
				sas_tools class1 = new sas_tools();
				class1.Sasdisp("data\\"+data.Text,data.Text, "Y");
			}
		}

		/// <summary>
		/// This calls Sasdisp on the cross\&lt;outcross&gt; path with outcross itself and "N"; btn4
		/// and btn5 pass "_aic" and "_aicall" as the second argument instead.
		/// </summary>
		private void sasdisp_btn2_Click(object sender, System.EventArgs e) //分析結果を表示
		{
			sas_tools class1 = new sas_tools();
			class1.Sasdisp("cross\\"+outcross.Text,outcross.Text, "N");
		}

		private void sasdisp_btn4_Click(object sender, System.EventArgs e) //分析結果を表示
		{
			sas_tools class1 = new sas_tools();
			class1.Sasdisp("cross\\"+outcross.Text,"_aic", "N");
		}

		private void sasdisp_btn5_Click(object sender, System.EventArgs e) //分析結果を表示
		{
			sas_tools class1 = new sas_tools();
			class1.Sasdisp("cross\\"+outcross.Text,"_aicall", "N");
		}

		/// <summary>
		/// chk works as a string flag. When it reads "0", the tick relabels submit to "中断", shows
		/// it and sets chk to "1", so the block runs once each time chk is set back to "0".
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if ((chk.Text == "0")) //SASのバッチファイルの実行が終了したら
			{
				submit.Text = "中断";
				chk.Text = "1";
				submit.Visible = true;
			}
		}

		/// <summary>
		/// The chosen row count goes into disp_obs and into the user settings, which Save writes
		/// out at once.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			disp_obs.Text = comboBox1.SelectedItem.ToString();
			Properties.Settings.Default.disp_obs = disp_obs.Text;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// The checkbox state is saved immediately, so it is kept in the user settings across runs.
		/// </summary>
		private void varlabel_chk_CheckedChanged(object sender, System.EventArgs e)
		{
			if (varlabel_chk.Checked)
			{
				Properties.Settings.Default.varlabel_chk = true;
			}
			else
			{
				Properties.Settings.Default.varlabel_chk = false;
			}
			Properties.Settings.Default.Save();
		}

		private void vallabel_chk_CheckedChanged(object sender, System.EventArgs e)
		{
			if (vallabel_chk.Checked)
			{
				Properties.Settings.Default.vallabel_chk = true;
			}
			else
			{
				Properties.Settings.Default.vallabel_chk = false;
			}
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// This setting is stored as the text "Y" or "N" rather than as a bool.
		/// </summary>
		private void disp_modal_CheckedChanged(object sender, System.EventArgs e) //分析結果を表示時の仕様を記録
		{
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

		/// <summary>
		/// This is a single-choice picker for the data where-clause variable that lists the
		/// dataset's variables except y. On "セット" it stores the chosen name in data_where_var and
		/// its type letter in data_where_vartype, then calls generate_code and hissu_chk.
		/// </summary>
		private void data_where_var_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(data_where_var_btn);

			//フォーカスを次のコントロールに移す
			this.SelectNextControl(this.ActiveControl, false, true, true, true);

			string rootfolder = Properties.Settings.Default.rootfolder; //生成物,SASファイル等のルートフォルダ

			string varlist_path = rootfolder + "\\data_where_var.txt";

			//varlistBoxの複数選択を不可
			varlistBox.SelectionMode = SelectionMode.One;

			if (data_where_var_btn.Text == "...")
			{
				varlist_path = rootfolder + "\\data\\" + data.Text + "\\varlist.txt";
				varlistBox.Visible = true;

				string buf="";
				System.Collections.ArrayList varlist_defin =new System.Collections.ArrayList(); //arraylistの作成
				varlistBox.Items.Clear();
				varlistBox1.Items.Clear();
				varlistBox2.Items.Clear();

				//テキストファイル読み込み処理
				try
				{
					System.IO.FileStream fs = new System.IO.FileStream(varlist_path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
					using(System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS"))) //Shift JISで保存されている時のみ
					{
						while ((buf = sr.ReadLine()) != null)
						{
							varlist_defin.Add(buf);
						}
					}

					//varlistBoxに読み込んだ変数リストをセット
					char[] delimiter = {' '};		// 空文字スペースでフィールドを区切る
					for (int i = 0; i < varlist_defin.Count; i++)
					{
						if (varlist_defin[i].ToString().Split(delimiter)[1] != y.Text)
						{
							varlistBox.Items.Add(varlist_defin[i]);
							varlistBox1.Items.Add(varlist_defin[i]);
						}
					}

					string[] varlist_select = new string[varlistBox.Items.Count];
					if (varlistBox.Items.Count >= 1)
					{
						for (int i = 0; i < varlistBox.Items.Count; i++) //最初に変数名以外の属性を繋げて行番号を維持した状態でソート
						{
							string[] varlist_val_total = varlistBox1.Items[i].ToString().Split(' ');
							varlist_select[i] = varlist_val_total[1];
							for (int j = 0; j < varlist_val_total.Length; j++)
							{
								if(j != 1)
								{
									varlist_select[i] = varlist_select[i] + " " + varlist_val_total[j];
								}
							}
						}
						System.Array.Sort(varlist_select);

						for (int i = 0; i < varlistBox.Items.Count; i++) //ソートした配列の変数名以外の属性をばらばらにしてvarlistBox2にセットし直す
						{
							string[] varlist_val_tmp = varlist_select[i].Split(' ');
							varlist_select[i] = varlist_val_tmp[1];
							for (int j = 0; j < varlist_val_tmp.Length; j++)
							{
								if(j != 1)
								{
									varlist_select[i] = varlist_select[i] + " " + varlist_val_tmp[j];
								}
							}
							varlistBox2.Items.Add(varlist_select[i]);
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
			else if (data_where_var_btn.Text == "セット")
			{
				//条件用の変数の欄(テキストボックス)への変数のセット

				int ipos;
				string varlist_item, varlist_tmp, varx;
				// SelectionMode is One, so this loop runs at most once.
				for (int i = 0; i < varlistBox.SelectedItems.Count; i++) //varlistBoxで選択された変数を処理してセットする
				{
					varlist_item = varlistBox.SelectedItems[i].ToString();
					varlist_item = varlistBox.SelectedItems[i].ToString();
					if (varlist_item == "[クリア]")
					{
						data_where_var.Text = "";
						break;
					}
					ipos = varlist_item.IndexOf(" ");
					varlist_tmp = varlist_item.Substring(ipos+1); //変数名以外の部分を取得
					ipos = varlist_tmp.IndexOf(" ");
					varx = varlist_tmp.Substring(0, ipos); //変数名を取得(varlist_tmpから空文字スペースまでを取得)
					data_where_var.Text = varx;
					// The type is the first character after the name, so "3 AGE N Age" gives "N".
					data_where_vartype.Text = varlist_tmp.Substring(ipos+1, 1); //変数の型を取得
				}

				//元の状態に戻す
				data_where_var_btn.Text = "...";
				varlistBox.Visible = false;

				string html_path = rootfolder + "\\html\\cross\\obrazo_cross.html";
				if (File.Exists(html_path))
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
		/// Any change to control resets the control where-clause fields. control_where_var_btn
		/// reads its list from the control dataset's own varlist.txt, so an earlier choice may not
		/// exist in the new dataset.
		/// </summary>
		private void control_TextChanged(object sender, System.EventArgs e)
		{
			control_btn.Text = "...";
			varlistBox.Visible = false;

			control_where_var.Text="";
			control_where_var_btn.Text="...";
			control_where_hikaku_combo.Text = "=";
			control_where_hikaku_combo.Visible = false;
			control_where_value.Text="";
			control_where_value_btn.Text="...";
			generate_code();

			hissu_chk();
		}

		private void control_where_var_btn_Click(object sender, System.EventArgs e)
		{
			otherbtn_invisible(control_where_var_btn);

			//フォーカスを次のコントロールに移す
			this.SelectNextControl(this.ActiveControl, false, true, true, true);

			string rootfolder = Properties.Settings.Default.rootfolder; //生成物,SASファイル等のルートフォルダ

			string varlist_path = rootfolder + "\\control_where_var.txt";

			//varlistBoxの複数選択を不可
			varlistBox.SelectionMode = SelectionMode.One;

			if (control_where_var_btn.Text == "...")
			{
				// This reads the control dataset's list at rootfolder\data\<control>\varlist.txt,
				// but the y variable is still left out.
				varlist_path = rootfolder + "\\data\\" + control.Text + "\\varlist.txt";
				varlistBox.Visible = true;

				string buf="";
				System.Collections.ArrayList varlist_defin =new System.Collections.ArrayList(); //arraylistの作成
				varlistBox.Items.Clear();
				varlistBox1.Items.Clear();
				varlistBox2.Items.Clear();

				//テキストファイル読み込み処理
				try
				{
					System.IO.FileStream fs = new System.IO.FileStream(varlist_path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
					using(System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("Shift_JIS"))) //Shift JISで保存されている時のみ
					{
						while ((buf = sr.ReadLine()) != null)
						{
							varlist_defin.Add(buf);
						}
					}

					//varlistBoxに読み込んだ変数リストをセット
					char[] delimiter = {' '};		// 空文字スペースでフィールドを区切る
					for (int i = 0; i < varlist_defin.Count; i++)
					{
						if (varlist_defin[i].ToString().Split(delimiter)[1] != y.Text)
						{
							varlistBox.Items.Add(varlist_defin[i]);
							varlistBox1.Items.Add(varlist_defin[i]);
						}
					}

					string[] varlist_select = new string[varlistBox.Items.Count];
					if (varlistBox.Items.Count >= 1)
					{
						for (int i = 0; i < varlistBox.Items.Count; i++) //最初に変数名以外の属性を繋げて行番号を維持した状態でソート
						{
							string[] varlist_val_total = varlistBox1.Items[i].ToString().Split(' ');
							varlist_select[i] = varlist_val_total[1];
							for (int j = 0; j < varlist_val_total.Length; j++)
							{
								if(j != 1)
								{
									varlist_select[i] = varlist_select[i] + " " + varlist_val_total[j];
								}
							}
						}
						System.Array.Sort(varlist_select);

						for (int i = 0; i < varlistBox.Items.Count; i++) //ソートした配列の変数名以外の属性をばらばらにしてvarlistBox2にセットし直す
						{
							string[] varlist_val_tmp = varlist_select[i].Split(' ');
							varlist_select[i] = varlist_val_tmp[1];
							for (int j = 0; j < varlist_val_tmp.Length; j++)
							{
								if(j != 1)
								{
									varlist_select[i] = varlist_select[i] + " " + varlist_val_tmp[j];
								}
							}
							varlistBox2.Items.Add(varlist_select[i]);
						}
					}
				}
				catch
				{

				}

				varlistBox.Items.Add("[クリア]");
				varlistBox1.Items.Add("[クリア]");
				varlistBox2.Items.Add("[クリア]");

				control_where_var_btn.Text = "セット";
				sort_btn.Text = "ABC順に並べ替え";
				sort_btn.Visible = true;
				varlistBox.Refresh();
			}
			else if (control_where_var_btn.Text == "セット")
			{
				//条件用の変数の欄(テキストボックス)への変数のセット

				int ipos;
				string varlist_item, varlist_tmp, varx;
				for (int i = 0; i < varlistBox.SelectedItems.Count; i++) //varlistBoxで選択された変数を処理してセットする
				{
					varlist_item = varlistBox.SelectedItems[i].ToString();
					varlist_item = varlistBox.SelectedItems[i].ToString();
					if (varlist_item == "[クリア]")
					{
						control_where_var.Text = "";
						break;
					}
					ipos = varlist_item.IndexOf(" ");
					varlist_tmp = varlist_item.Substring(ipos+1); //変数名以外の部分を取得
					ipos = varlist_tmp.IndexOf(" ");
					varx = varlist_tmp.Substring(0, ipos); //変数名を取得(varlist_tmpから空文字スペースまでを取得)
					control_where_var.Text = varx;
					control_where_vartype.Text = varlist_tmp.Substring(ipos+1, 1); //変数の型を取得
				}

				//元の状態に戻す
				control_where_var_btn.Text = "...";
				varlistBox.Visible = false;

				string html_path = rootfolder + "\\html\\cross\\obrazo_cross.html";
				if (File.Exists(html_path))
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
		/// This opens loaddata modally, disposes it after it closes, and then sets control from
		/// whatever Settings.Default.selected_item1 holds.
		/// </summary>
		private void control_btn_Click(object sender, System.EventArgs e)
		{
			loaddata datafile = new loaddata(' ');
			datafile.ShowDialog();
			datafile.Dispose();
			control.Text = Properties.Settings.Default.selected_item1;

			// This method only shows html and from_cross_to_tree, and only when status reports a
			// finished run; it never hides them.
			if (status.Text == "実行が終了しました")
			{
				html.Visible = true;
				from_cross_to_tree.Visible = true;
			}

			cancel.Visible = true;
			hissu_chk();
		}
	}
}
