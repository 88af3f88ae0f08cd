/*
 * Runs SAS prints of datasets and filters text typed into Windows Forms boxes. Sasdisp writes a
 * SAS program to pgm.sas under the rootfolder setting, runs submit.bat from that folder, and opens
 * the HTML the program leaves in html\temp in a Browse form. Submit_bat turns a batch file into an
 * executable sh script when running on Unix. Started_by_submit tests whether a process began
 * within two seconds after a recorded submit time. The other methods trim a TextBox and delete
 * characters that break a name, name-list or number shape, mostly judging the last character first
 * and then the earlier ones.
 */
using System;
using System.Text;

using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using WindowsFormsApplication1.Properties;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Holds no state of its own: the instance methods read only Settings.Default and the TextBox
    /// passed in, so any instance behaves the same as any other.
    /// </summary>
    public class sas_tools
    {
        /// <summary>
        /// submit.bat をこの環境で動くようにする: Unix では同じコマンドの #!/bin/sh スクリプトにして実行権を付ける
        /// </summary>
        public static void Submit_bat(string batfile)
        {
            // On any platform other than Unix the batch file is left exactly as it is and no chmod
            // is run.
            if (Environment.OSVersion.Platform != PlatformID.Unix) return;
            // Every backslash in the file becomes a slash, not only those in paths. CRLF becomes
            // LF before the regexes run: with Multiline the $ anchor matches before \n, so a
            // leftover \r would end up inside the quoted value built below.
            string bat = File.ReadAllText(batfile).Replace("\\", "/").Replace("\r\n", "\n");
            // Each line of the form set NAME=value, with lowercase set at the start of the line,
            // becomes the sh assignment NAME='value'. For example, set ROOT=C:\work, already
            // turned into set ROOT=C:/work above, becomes ROOT='C:/work'. Lines in any other form,
            // such as SET in upper case, are left unchanged.
            bat = System.Text.RegularExpressions.Regex.Replace(bat, @"^set (\w+)=(.*)$", "$1='$2'", System.Text.RegularExpressions.RegexOptions.Multiline);
            // Every %NAME% reference becomes $NAME. In the replacement string, $$ stands for a
            // literal dollar sign and $1 for the captured name, so %ROOT%/pgm.sas turns into
            // $ROOT/pgm.sas.
            bat = System.Text.RegularExpressions.Regex.Replace(bat, @"%(\w+)%", "$$$1");
            // Overwrites the batch file in place, with a shebang line in front. Running the method
            // again on an already converted file finds no set lines or %NAME% references, and only
            // adds another #!/bin/sh line, which sh reads as a comment.
            File.WriteAllText(batfile, "#!/bin/sh\n" + bat);
            // Marks the rewritten file executable and blocks until chmod finishes, so a caller can
            // start the script as soon as this method returns. The path is quoted so that spaces
            // in it survive.
            Process.Start("chmod", "+x \"" + batfile.Replace("\\", "/") + "\"").WaitForExit();
        }

        /// <summary>
        /// 中断で終了させるプロセスか: submit.bat の開始時刻 (submit_time) から 2 秒以内に開始した SAS/WPS なら true
        /// </summary>
        public static bool Started_by_submit(Process p, string submit_time)
        {
            // DateTime.Parse reads submit_time in the current culture and throws FormatException
            // if it cannot parse it. Nothing is caught here, so the exception reaches the caller.
            DateTime submitted = DateTime.Parse(submit_time);
            // The window is half open. With a submit time of 10:00:00, a process started at
            // 10:00:01.9 counts, while one started at 10:00:02 or at 09:59:59 does not.
            return p.StartTime >= submitted && p.StartTime < submitted.AddSeconds(2);
        }

        /// <summary>
        /// data表示ダイアログ表示処理
        /// </summary>
        /// <param name="libname">ライブラリ名称</param>
        /// <param name="sasdsname">SASデータセット名称</param>
        /// <param name="contents">CONTENTS出力Y/N</param>
        public void Sasdisp(string libname, string sasdsname, string contents)
        {
            // Every path hangs off the rootfolder setting and is joined with backslashes. The
            // dataset folder is rootfolder\libname, the generated program goes to pgm.sas, the
            // runner is submit.bat, and ODS writes into rootfolder\html.
            string tempfolder = Settings.Default.rootfolder;
            string libfolder = tempfolder + @"\data";
            string projectfolder = tempfolder + @"\treemodel";
            string temp = tempfolder + @"\pgm.sas";
            string tempfile = tempfolder + @"\submit.bat";
            string htmlfolder = tempfolder + @"\html";

            string pgm;

            // The first four characters of libname pick the branch, so libname must be at least
            // four characters long or Substring throws ArgumentOutOfRangeException. The comparison
            // is case-sensitive. A name starting with data gets PROC CONTENTS before the print
            // when contents is Y. A contents value other than Y or N falls through to the last
            // branch, just like a library whose name does not start with data.
            if (libname.Substring(0, 4) == "data" & contents == "Y")
            {
                pgm = "libname data " + '\u0022' + tempfolder + @"\" + libname + '\u0022' + @";" + "\r\n";

                if (Settings.Default.vallabel_chk == true)
                {
                    // With vallabel_chk on, the LIBRARY libref is pointed at the same folder,
                    // which is where SAS searches for a user format catalog, so stored value
                    // formats can be applied to the print.
                    pgm = pgm + @"libname library (data);" + "\r\n";
                }

                // nofmterr lets the print run even when a variable's format cannot be found.
                // Listing output is closed, and ODS HTML writes sasdata.html into the html folder;
                // the DATA step at the end reads that file back.
                pgm = pgm + @"options nofmterr;" + @"ods listing close;" + "\r\n" + @"ods html body=" + '\u0022' + @"sasdata.html" + '\u0022' + @" path=" + '\u0022' + htmlfolder + '\u0022' + @";" + "\r\n";

                if (Settings.Default.varlabel_chk == true)
                {
                    // varnum lists variables in their stored order, and obs= caps the print at
                    // disp_obs rows. The label option, chosen by varlabel_chk, makes PROC PRINT
                    // head the columns with variable labels instead of names.
                    pgm = pgm + @"title;" + @"proc contents data=data." + sasdsname + @" varnum;run;proc print data=data." + sasdsname + @"(obs=" + Settings.Default.disp_obs + @") label;run;" + "\r\n";
                }
                else
                {
                    pgm = pgm + @"title;" + @"proc contents data=data." + sasdsname + @" varnum;run;proc print data=data." + sasdsname + @"(obs=" + Settings.Default.disp_obs + @");run;" + "\r\n";
                }
            }
            else if (libname.Substring(0, 4) == "data" & contents == "N")
            {
                pgm = "libname data " + '\u0022' + tempfolder + @"\" + libname + '\u0022' + @";" + "\r\n";

                if (Settings.Default.vallabel_chk == true)
                {
                    pgm = pgm + @"libname library (data);" + "\r\n";
                }

                pgm = pgm + @"options nofmterr;" + @"ods listing close;" + "\r\n" + @"ods html body=" + '\u0022' + @"sasdata.html" + '\u0022' + @" path=" + '\u0022' + htmlfolder + '\u0022' + @";" + "\r\n";

                if (Settings.Default.varlabel_chk == true)
                {
                    // Same print as in the contents branch, with or without labels, but without
                    // PROC CONTENTS.
                    pgm = pgm + @"title;" + @"proc print data=data." + sasdsname + @"(obs=" + Settings.Default.disp_obs + @") label;run;" + "\r\n";
                }
                else
                {
                    pgm = pgm + @"title;" + @"proc print data=data." + sasdsname + @"(obs=" + Settings.Default.disp_obs + @");run;" + "\r\n";
                }
            }
            else
            {
                // For any other library the libref is sasds and the title is the dataset name.
                // PROC PRINT has neither obs= nor label here, so every row is printed, and the
                // vallabel_chk and varlabel_chk settings do not apply.
                pgm = "libname sasds " + '\u0022' + tempfolder + @"\" + libname + '\u0022' + @";" + "\r\n" +
                @"options nofmterr;" + @"ods listing close;" + "\r\n" + @"ods html body=" + '\u0022' + @"sasdata.html" + '\u0022' + @" path=" + '\u0022' + htmlfolder + '\u0022' + @";" + "\r\n" +
                @"title " + '\u0022' + sasdsname + @"" + '\u0022' + @"" + @";proc print data=sasds." + sasdsname + @";run;" + "\r\n";
            }

            // Every branch ends here. ODS HTML is closed so that sasdata.html is complete, then a
            // DATA _NULL_ step copies it line by line to html\temp\sasdsname.html. For each line
            // containing charset=, a META line declaring Shift_JIS is written just before the
            // original line. lrecl=32000 sets the longest line the step reads and writes.
            pgm = pgm + "ods html close;" + "\r\n" + "data _null_;" + "\r\n" +
            @"infile '" + htmlfolder + @"\sasdata.html' missover lrecl=32000;" + "\r\n" +
            @"file '" + tempfolder + @"\html" + @"\temp\" + sasdsname + @".html' lrecl=32000;" + "\r\n" + 
           "input;" + "\r\n" +
             @"if index(_infile_,'charset=')>0 then do;" + "\r\n" +
@"addline='<META http-equiv=""Content-Type"" content=""text/html; charset=Shift_JIS"">';" + "\r\n" +
             @"put addline;" + "\r\n" +
             @"end;" + "\r\n" +
           "put _infile_;run;" + "\r\n";

            string winfolder = Environment.GetEnvironmentVariable("windir2");

            //プログラムファイルの作成
            StreamWriter sw1 = new StreamWriter(temp);
            sw1.WriteLine(pgm);
            sw1.Close();

            // The program was written with StreamWriter's default UTF-8 encoding. Reading it back
            // as UTF-8 and rewriting it as Shift_JIS leaves pgm.sas in Shift_JIS, carrying over
            // any Japanese characters in the paths or dataset name.
            StreamReader sr = new StreamReader(temp, System.Text.Encoding.GetEncoding("utf-8"));
            string str = sr.ReadToEnd();
            sr.Close();

            System.IO.StreamWriter sw2 = new System.IO.StreamWriter(temp, false, System.Text.Encoding.GetEncoding("shift_jis"));
            sw2.Write(str);
            sw2.Close();

            //プログラム実行
            System.Diagnostics.ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo();
            // Runs submit.bat from the root folder directly, with no console window;
            // UseShellExecute must be false for CreateNoWindow to take effect. WaitForExit blocks
            // the calling thread until the batch ends, so the HTML copy exists before it is opened
            // below.
            pi.FileName = tempfile;
            pi.CreateNoWindow = true;
            pi.UseShellExecute = false;
            Process p = System.Diagnostics.Process.Start(pi);
            p.WaitForExit();

            // The ODS file is no longer needed once the DATA step has copied it. File.Delete does
            // nothing if the file is absent.
            System.IO.File.Delete(tempfolder + @"\html" + @"\sasdata.html");

            string tempfile2 = tempfolder + @"\html\temp\" + sasdsname + ".html";

            // Browse receives the path of the converted copy. That copy is not deleted here, so
            // html\temp keeps one page per dataset name, and a later display of the same name
            // overwrites it.
            Browse childForm = new Browse("表示", tempfile2);
            // When disp_modal is Y, the form is shown modelessly, owned by the active form, and
            // the method carries on at once. Any other value shows it with ShowDialog, waits until
            // it closes and then disposes it.
            if (Settings.Default.disp_modal == "Y")
            {
                childForm.Owner = Form.ActiveForm;
                childForm.Show();
            }
            else
            {
                childForm.ShowDialog();
                childForm.Dispose();
            }

            // These three deletions use paths relative to the process's current directory, not to
            // rootfolder. Each one is skipped when its file is absent.
            System.IO.FileInfo fileInfo1 = new System.IO.FileInfo("sasdata.html");
            if (fileInfo1.Exists)
            {
                fileInfo1.Delete();
            }

            System.IO.FileInfo fileInfo2 = new System.IO.FileInfo("incpgm.log");
            if (fileInfo2.Exists)
            {
                fileInfo2.Delete();
            }

            System.IO.FileInfo fileInfo3 = new System.IO.FileInfo("incpgm.lst");
            if (fileInfo3.Exists)
            {
                fileInfo3.Delete();
            }
        }

        /// <summary>
        /// データセット・変数名チェック処理
        /// </summary>
        public void Sasname_chk(TextBox input_text)
        {
            // Trimming happens first, so keta counts only the text between the leading and
            // trailing blanks. An empty or all-blank box gives keta 0 and passes through every
            // branch untouched.
            input_text.Text = input_text.Text.Trim();
            int keta = input_text.Text.Length;

            //全角有効桁数１桁以下
            if (keta == 1)
            {
                // A single character must be an ASCII letter or an underscore; ToUpper lets lower
                // case through. Any other character empties the box.
                string s_hairetu = input_text.Text.Substring(keta - 1, 1).ToUpper();
                if (s_hairetu != "_" && s_hairetu != "A" && s_hairetu != "B" && s_hairetu != "C" &&
                 s_hairetu != "D" && s_hairetu != "E" && s_hairetu != "F" && s_hairetu != "G" &&
                 s_hairetu != "H" && s_hairetu != "I" && s_hairetu != "J" && s_hairetu != "K" &&
                 s_hairetu != "L" && s_hairetu != "M" && s_hairetu != "N" && s_hairetu != "O" &&
                 s_hairetu != "P" && s_hairetu != "Q" && s_hairetu != "R" && s_hairetu != "S" &&
                 s_hairetu != "T" && s_hairetu != "U" && s_hairetu != "V" && s_hairetu != "W" &&
                 s_hairetu != "X" && s_hairetu != "Y" && s_hairetu != "Z")
                {
                    input_text.Text = "";
                }
            }
            else
            {
                //全角入力有効桁数２桁～３２桁
                if (keta >= 2 && keta <= 32)
                {
                    // For 2 to 32 characters, the last character is checked first against
                    // [_A-Z0-9] after upper-casing. If it fails it is removed, and the selection
                    // start moves to the end of the shortened text.
                    string hairetu_n = input_text.Text.Substring(keta - 1, 1).ToUpper();
                    if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                    hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                    hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                    hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                    hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                    hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                    hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "0" &&
                    hairetu_n != "1" && hairetu_n != "2" && hairetu_n != "3" && hairetu_n != "4" &&
                    hairetu_n != "5" && hairetu_n != "6" && hairetu_n != "7" && hairetu_n != "8" &&
                    hairetu_n != "9")
                    {   //「1a」「2a/1」のように、文字と続けて書かれた場合、後ろから1つ削除。前に戻って再び判定を行う。
                        input_text.Text = input_text.Text.Substring(0, keta - 1);
                        input_text.Select(input_text.Text.Length, keta - 1);
                    }

                    // The loop walks the characters before the last one, bounded both by the
                    // original length and by the current length, since deletions shorten the text.
                    // Index 0 must be a letter or underscore and is dropped otherwise. Later
                    // positions must be [_A-Z0-9] and are cut out, with the caret left at the gap.
                    // For example, a-1 has length 3: the final 1 passes, a passes at 0, and the -
                    // at 1 is removed, giving a1 with the caret at 1.
                    for (int i = 0; i < keta - 1 && i < input_text.Text.Length; i++)
                    {   //２文字目以降の末文字を判定
                        hairetu_n = input_text.Text.Substring(i, 1).ToUpper();
                        if (i == 0)
                        {
                            //１文字目は[_][a-zA-Z]の判定
                            if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                                hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                                hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                                hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                                hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                                hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                                hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z")
                            {
                                input_text.Text = input_text.Text.Substring(1);   //内部文字を１文字抜く
                            }
                        }
                        else
                        {
                            //２文字目からは[_][a-zA-Z0-9]の判定
                            if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                            hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                            hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                            hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                            hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                            hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                            hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "0" &&
                            hairetu_n != "1" && hairetu_n != "2" && hairetu_n != "3" && hairetu_n != "4" &&
                            hairetu_n != "5" && hairetu_n != "6" && hairetu_n != "7" && hairetu_n != "8" &&
                            hairetu_n != "9")
                            {
                                input_text.Text = input_text.Text.Substring(0, i) + input_text.Text.Substring(i + 1);   //内部文字を１文字抜く
                                input_text.Select(i, 0);
                            }
                        }

                    }
                }
                else
                {
                    //全角入力有効桁数が最大桁数を超えた
                    if (keta >= 33)
                    {
                        // Above 32 characters no character checks run. One trailing character is
                        // cut, so 33 characters become 32, and the selection start moves to the
                        // end.
                        input_text.Text = input_text.Text.Substring(0, keta - 1);
                        input_text.Select(input_text.Text.Length, keta - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Same filter as Sasname_chk but with an 8-character limit. One character must be [_A-Z],
        /// 2 to 8 are checked character by character, and 9 or more lose the last character. After
        /// a trailing cut the caret sits at the end with an empty selection.
        /// </summary>
        public void Sasname8_chk(TextBox input_text)
        {
            input_text.Text = input_text.Text.Trim();
            int keta = input_text.Text.Length;

            //全角有効桁数１桁以下
            if (keta == 1)
            {
                string s_hairetu = input_text.Text.Substring(keta - 1, 1).ToUpper();
                if (s_hairetu != "_" && s_hairetu != "A" && s_hairetu != "B" && s_hairetu != "C" &&
                 s_hairetu != "D" && s_hairetu != "E" && s_hairetu != "F" && s_hairetu != "G" &&
                 s_hairetu != "H" && s_hairetu != "I" && s_hairetu != "J" && s_hairetu != "K" &&
                 s_hairetu != "L" && s_hairetu != "M" && s_hairetu != "N" && s_hairetu != "O" &&
                 s_hairetu != "P" && s_hairetu != "Q" && s_hairetu != "R" && s_hairetu != "S" &&
                 s_hairetu != "T" && s_hairetu != "U" && s_hairetu != "V" && s_hairetu != "W" &&
                 s_hairetu != "X" && s_hairetu != "Y" && s_hairetu != "Z")
                {
                    input_text.Text = "";
                }
            }
            else
            {
                //全角入力有効桁数２桁～８桁
                if (keta >= 2 && keta <= 8)
                {
                    string hairetu_n = input_text.Text.Substring(keta - 1, 1).ToUpper();
                    if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                    hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                    hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                    hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                    hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                    hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                    hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "0" &&
                    hairetu_n != "1" && hairetu_n != "2" && hairetu_n != "3" && hairetu_n != "4" &&
                    hairetu_n != "5" && hairetu_n != "6" && hairetu_n != "7" && hairetu_n != "8" &&
                    hairetu_n != "9")
                    {   //「1a」「2a/1」のように、文字と続けて書かれた場合、後ろから1つ削除。前に戻って再び判定を行う。
                        input_text.Text = input_text.Text.Substring(0, keta - 1);
                        input_text.Select(input_text.Text.Length, 0);
                    }

                    for (int i = 0; i < keta - 1 && i < input_text.Text.Length; i++)
                    {   //２文字目以降の末文字を判定
                        hairetu_n = input_text.Text.Substring(i, 1).ToUpper();
                        if (i == 0)
                        {
                            //１文字目は[_][a-zA-Z]の判定
                            if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                                hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                                hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                                hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                                hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                                hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                                hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z")
                            {
                                input_text.Text = input_text.Text.Substring(1);   //内部文字を１文字抜く
                            }
                        }
                        else
                        {
                            //２文字目からは[_][a-zA-Z0-9]の判定
                            if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                            hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                            hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                            hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                            hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                            hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                            hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "0" &&
                            hairetu_n != "1" && hairetu_n != "2" && hairetu_n != "3" && hairetu_n != "4" &&
                            hairetu_n != "5" && hairetu_n != "6" && hairetu_n != "7" && hairetu_n != "8" &&
                            hairetu_n != "9")
                            {
                                input_text.Text = input_text.Text.Substring(0, i) + input_text.Text.Substring(i + 1);   //内部文字を１文字抜く
                                input_text.Select(i, 0);
                            }
                        }

                    }
                }
                else
                {
                    //全角入力有効桁数が最大桁数を超えた
                    if (keta >= 9)
                    {
                        // A 9-character entry becomes 8; longer text loses exactly one character
                        // per call, with no character checks in that call.
                        input_text.Text = input_text.Text.Substring(0, keta - 1);
                        input_text.Select(input_text.Text.Length, 0);
                    }
                }
            }
        }


        /// <summary>
        /// Filters a space-separated list of names. The first character of the whole text must be
        /// [_A-Z]. A character right after a space must be [_A-Z], - or :, and other characters may
        /// also be digits or spaces. Trimming first means leading and trailing blanks never reach
        /// the checks.
        /// </summary>
        public void Sasnamelist_chk(TextBox input_text)
        {
            input_text.Text = input_text.Text.Trim();
            // r is the trimmed length, which equals the text length after the line above.
            int r = input_text.Text.Trim().Length;

            //全角有効桁数１桁以下
            if (r == 1)
            {
                string hairetu_s = input_text.Text.Substring(0, 1).ToUpper();

                if (hairetu_s != "_" && hairetu_s != "A" && hairetu_s != "B" && hairetu_s != "C" &&
                 hairetu_s != "D" && hairetu_s != "E" && hairetu_s != "F" && hairetu_s != "G" &&
                 hairetu_s != "H" && hairetu_s != "I" && hairetu_s != "J" && hairetu_s != "K" &&
                 hairetu_s != "L" && hairetu_s != "M" && hairetu_s != "N" && hairetu_s != "O" &&
                 hairetu_s != "P" && hairetu_s != "Q" && hairetu_s != "R" && hairetu_s != "S" &&
                 hairetu_s != "T" && hairetu_s != "U" && hairetu_s != "V" && hairetu_s != "W" &&
                 hairetu_s != "X" && hairetu_s != "Y" && hairetu_s != "Z")
                {
                    input_text.Text = "";
                }

            }
            else
            {
                //全角入力有効桁数２桁以上
                if (r >= 2)
                {
                    string hairetu_n = input_text.Text.Substring(r - 1, 1).ToUpper();
                    // When the last character follows a space, it starts a new word and must be
                    // [_A-Z], - or :. A digit or a second space there is removed, so typing ab, a
                    // space and 1 gives back ab and a space, with the caret at the end.
                    if (input_text.Text.Substring(r - 2, 1).ToUpper() == " ")
                    {
                        if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                        hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                        hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                        hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                        hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                        hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                        hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "-" && hairetu_n != ":"
                        )
                        {   //12 3 4のように、空白が連続して入力された場合、12 34　に戻って再び判定を行う。
                            input_text.Text = input_text.Text.Substring(0, r - 1);
                            input_text.Select(r - 1, 0);
                        }
                    }
                    else
                    {
                        // Inside a word the last character may also be a digit or a space.
                        // Anything else, such as the / in a2/, is removed.
                        if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                        hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                        hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                        hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                        hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                        hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                        hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "-" && hairetu_n != ":"
                             && hairetu_n != " " && hairetu_n != "1" && hairetu_n != "2" && hairetu_n != "3" && hairetu_n != "4" &&
                        hairetu_n != "5" && hairetu_n != "6" && hairetu_n != "7" && hairetu_n != "8" &&
                        hairetu_n != "9" && hairetu_n != "0")
                        {   //「1a」「2a/1」のように、文字と続けて書かれた場合、後ろから1つ削除。前に戻って再び判定を行う。
                            input_text.Text = input_text.Text.Substring(0, r - 1);
                            input_text.Select(r - 1, 0);
                        }
                    }

                }
            }

            // r is read again because the step above may have shortened the text. The loop below
            // re-checks every character except the last.
            r = input_text.Text.Length;

            if (r >= 2)
            {
                for (int j = 0; j < r - 1; j++)
                {   //２文字目以降の末文字を判定
                    string hairetu_n = input_text.Text.Substring(j, 1).ToUpper();
                    if (j == 0)
                    {
                        //１文字目は[_][a-zA-Z]の判定
                        if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                        hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                        hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                        hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                        hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                        hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                        hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z")
                        {
                            // A bad first character is dropped, and r is updated so that the loop
                            // bound and the slices below match the shorter text.
                            input_text.Text = input_text.Text.Substring(1, r - 1);   　//内部文字を１文字抜く
                            r = input_text.Text.Length;
                        }
                    }
                    else
                    {
                        // A character right after a space begins a new word and must be [_A-Z], -
                        // or :.
                        if (input_text.Text.Substring(j - 1, 1).ToUpper() == " ")
                        {
                            if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                            hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                            hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                            hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                            hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                            hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                            hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "-" && hairetu_n != ":"
                                )
                            {

                                //空白直後の不正な語を次の空白まで抜く
                                try
                                {
                                    // keta is the offset of the next space, counted from j+1, so
                                    // the slice removes the bad character, the rest of its word
                                    // and that space. For ab 1c de (r 8) with j 3, the search in c
                                    // de finds a space at 1. Then a is ab plus a space, b starts
                                    // at index 6 with length 2 and is de, and the text becomes ab
                                    // de. With no later space, keta is -1 and only the character
                                    // at j is removed.
                                    int keta = input_text.Text.Substring(j + 1, r - j - 1).IndexOf(" ");
                                    string a = input_text.Text.Substring(0, j);
                                    string b = input_text.Text.Substring(j + keta + 2, r - j - keta - 2);
                                    input_text.Text = a + b;   　//内部文字を２文字抜く
                                    // j moves on by keta before the loop's own j++, and r is
                                    // refreshed for the new length. If any slice throws, the empty
                                    // catch swallows it and the text stays as it was, because it
                                    // is assigned only after a and b are both built.
                                    j = j + keta;
                                    r = input_text.Text.Length;
                                    input_text.Select(j, 0);
                                }
                                catch
                                {

                                }
                            }
                        }
                        else
                        {
                            //２文字目からは[_][a-zA-Z0-9][-][:][ ]の判定
                            if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                            hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                            hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                            hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                            hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                            hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                            hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "-" && hairetu_n != ":"
                             && hairetu_n != " "　&& hairetu_n != "1" && hairetu_n != "2" && hairetu_n != "3" && hairetu_n != "4" &&
                            hairetu_n != "5" && hairetu_n != "6" && hairetu_n != "7" && hairetu_n != "8" &&
                            hairetu_n != "9" && hairetu_n != "0")
                            {
                                // Any other inner character outside [_A-Z0-9], -, : and space is
                                // cut out, r shrinks by one, and the caret is left at the gap.
                                input_text.Text = input_text.Text.Substring(0, j) + input_text.Text.Substring(j + 1, r - j - 1);   //内部文字を１文字抜く
                                r = input_text.Text.Length;
                                input_text.Select(j, 0);
                            }
                        }
                    }

                }
            }

        }

        /// <summary>
        /// 数値チェック処理
        /// </summary>
        public void Suuti_chk(TextBox input_text)
        {
            // Filters a signed decimal number. Trimming first means keta ignores outer blanks. An
            // empty box matches no branch and is left alone.
            input_text.Text = input_text.Text.Trim();
            int keta = input_text.Text.Length;

            //入力有効桁数１桁以下
            if (keta == 1)
            {
                // A lone character may be a digit, . or -. Anything else empties the box and
                // returns at once, skipping the pass over earlier characters.
                string suuti = input_text.Text.Substring(keta - 1, 1);
                if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                    suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0" && suuti != "." && suuti != "-")
                {
                    input_text.Text = "";
                    return;
                }
            }
            else
            {
                //入力有効桁数２桁以上
                if (keta >= 2)
                {
                    string suuti = input_text.Text.Substring(keta - 1, 1);
                    // With two or more characters, the last one may not be -. If a . already
                    // appears before it, only a digit is allowed, so 1.2. loses its final . and
                    // becomes 1.2. Otherwise a digit or a first . is accepted.
                    if (input_text.Text.Substring(0, keta - 1).IndexOf(".") >= 0)
                    {
                        if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                            suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0")
                        {
                            input_text.Text = input_text.Text.Substring(0, keta - 1);
                            input_text.Select(input_text.Text.Length, 0);
                        }
                    }
                    else
                    {
                        if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                            suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0" && suuti != ".")
                        {
                            input_text.Text = input_text.Text.Substring(0, keta - 1);
                            input_text.Select(input_text.Text.Length, 0);
                        }
                    }
                }
            }

            // The pass below covers every character but the last. keta is re-read on each step
            // because removals shorten the text.
            keta = input_text.Text.Length;

            //最後尾１文字以外
            if (keta >= 2)
            {
                for (int i = 0; i < input_text.Text.Length - 1; i++)
                {
                    string suuti = input_text.Text.Substring(i, 1);
                    keta = input_text.Text.Length;
                    //１文字目はマイナスが入る場合がある
                    if (i == 0)
                    {
                        // A minus sign is allowed at index 0. The test looks for a . at index 2 or
                        // later of the whole text. When one is found, the first character must be
                        // a digit or -; otherwise a leading . is also allowed, as in .5.
                        if (input_text.Text.Substring(1, keta - 1).IndexOf(".") >= 1)
                        {
                            if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                                suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0" && suuti != "-")
                            {
                                input_text.Text = input_text.Text.Substring(1, keta - 1);
                            }
                        }
                        else
                        {
                            if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                                suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0" && suuti != "-" && suuti != ".")
                            {
                                input_text.Text = input_text.Text.Substring(1, keta - 1);
                            }

                        }
                    }
                    else
                    {
                        // After index 0, - is never allowed, and a . is allowed only if no . comes
                        // earlier. Tracing -1.5: the 5 passes because a . precedes it, - passes at
                        // 0 because a . sits at index 2, 1 passes, and . at index 2 passes since
                        // -1 holds no ., so the text is kept.
                        if (input_text.Text.Substring(0, i).IndexOf(".") >= 0)
                        {
                            if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                                        suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0")
                            {
                                input_text.Text = input_text.Text.Substring(0, i) + input_text.Text.Substring(i + 1, keta - i - 1);
                                input_text.Select(i, 0);
                            }
                        }
                        else
                        {
                            if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                                            suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0" && suuti != ".")
                            {
                                input_text.Text = input_text.Text.Substring(0, i) + input_text.Text.Substring(i + 1, keta - i - 1);
                                input_text.Select(i, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One character must be 0 or ., so typing 5 empties the box. Two characters are kept only
        /// as 0. or as . followed by a digit, and longer text must end in a digit. The pass over
        /// the earlier characters then limits index 0 to 0 or . and removes a . that follows
        /// another.
        /// </summary>
        public void Suutipos_chk(TextBox input_text)
        {
            input_text.Text = input_text.Text.Trim();
            int keta = input_text.Text.Length;

            //入力有効桁数１桁以下
            if (keta == 1)
            {
                string suuti = input_text.Text.Substring(keta - 1, 1);
                if (suuti != "0" && suuti != ".")
                {
                    input_text.Text = "";
                    return;
                }
            }
            else
            {
                if (keta == 2)
                {
                    string suuti = input_text.Text.Substring(keta - 1, 1);
                    string suuti2 = input_text.Text.Substring(keta - 2, 1);
                    // Two characters that are neither 0. nor . plus a digit lose the second one,
                    // so 05 becomes 0.
                    if (!(suuti2 == "0" && suuti == ".") &&
                        !(suuti2 == "." && (suuti == "0" || suuti == "1" || suuti == "2" || suuti == "3" || suuti == "4" ||
                        suuti == "5" || suuti == "6" || suuti == "7" || suuti == "8" || suuti == "9")))
                    {
                        input_text.Text = input_text.Text.Substring(0, keta - 1);
                        input_text.Select(input_text.Text.Length, 0);
                    }
                }
                else
                {
                    //入力有効桁数３桁以上
                    if (keta >= 3)
                    {
                        // From three characters on, the last must be a digit, so 0.2. is cut back
                        // to 0.2.
                        string suuti = input_text.Text.Substring(keta - 1, 1);
                        if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                            suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0")
                        {
                            input_text.Text = input_text.Text.Substring(0, keta - 1);
                            input_text.Select(input_text.Text.Length, 0);
                        }
                    }
                }
            }

            keta = input_text.Text.Length;

            //最後尾１文字以外
            if (keta >= 2)
            {
                for (int i = 0; i < input_text.Text.Length - 1; i++)
                {
                    string suuti = input_text.Text.Substring(i, 1);
                    keta = input_text.Text.Length;
                    if (i == 0)
                    {
                        // At index 0, only 0 is kept when a . sits at index 2 or later, so 10.5
                        // drops its 1 and becomes 0.5. Otherwise 0 or . is kept. For 0.25 the . is
                        // at index 1, so the 0 falls under the second rule and stays.
                        if (input_text.Text.Substring(1, keta - 1).IndexOf(".") >= 1)
                        {
                            if (suuti != "0")
                            {
                                input_text.Text = input_text.Text.Substring(1, keta - 1);
                            }
                        }
                        else
                        {
                            if (suuti != "0" && suuti != ".")
                            {
                                input_text.Text = input_text.Text.Substring(1, keta - 1);
                            }

                        }
                    }
                    else
                    {
                        // Later characters follow the same rule as in Suuti_chk: only digits after
                        // a ., and either a digit or the first . before it.
                        if (input_text.Text.Substring(0, i).IndexOf(".") >= 0)
                        {
                            if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                                        suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0")
                            {
                                input_text.Text = input_text.Text.Substring(0, i) + input_text.Text.Substring(i + 1, keta - i - 1);
                                input_text.Select(i, 0);
                            }
                        }
                        else
                        {
                            if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                                            suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0" && suuti != ".")
                            {
                                input_text.Text = input_text.Text.Substring(0, i) + input_text.Text.Substring(i + 1, keta - i - 1);
                                input_text.Select(i, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters a positive whole number. One character must be 1 to 9, longer text must end in a
        /// digit, a first character other than 1 to 9 is dropped, and later non-digits are cut out.
        /// For 05 the 5 passes, then the leading 0 is dropped, leaving 5.
        /// </summary>
        public void Seisupos_chk(TextBox input_text)
        {
            input_text.Text = input_text.Text.Trim();
            int keta = input_text.Text.Length;

            //入力有効桁数１桁以下
            if (keta == 1)
            {
                string suuti = input_text.Text.Substring(keta - 1, 1);
                if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                    suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9")
                {
                    input_text.Text = "";
                    return;
                }
            }
            else
            {
                //入力有効桁数２桁以上
                if (keta >= 2)
                {
                    string suuti = input_text.Text.Substring(keta - 1, 1);
                    if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                     suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0")
                    {
                        input_text.Text = input_text.Text.Substring(0, keta - 1);
                        input_text.Select(input_text.Text.Length, 0);
                    }

                    //最後尾１文字以外
                    for (int i = 0; i < keta - 1 && i < input_text.Text.Length; i++)
                    {
                        // The loop bound uses the length before any last-character removal, and
                        // the second test stops the loop once deletions make the text shorter.
                        suuti = input_text.Text.Substring(i, 1);
                        if (i == 0)
                        {
                            if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                                    suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9")
                            {
                                input_text.Text = input_text.Text.Substring(1);
                            }

                        }
                        else
                        {
                            if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                                            suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0")
                            {
                                input_text.Text = input_text.Text.Substring(0, i) + input_text.Text.Substring(i + 1);
                                input_text.Select(i, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like Seisupos_chk, except that a lone 0 is accepted. For 00 the last 0 passes, the first
        /// is dropped at index 0, and 0 remains. For a05 the a is dropped, then at index 1 the text
        /// 05 starts with 0 and is replaced by 0.
        /// </summary>
        public void Seisuposor0_chk(TextBox input_text)
        {
            input_text.Text = input_text.Text.Trim();
            int keta = input_text.Text.Length;

            //入力有効桁数１桁以下
            if (keta == 1)
            {
                string suuti = input_text.Text.Substring(keta - 1, 1);
                if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                    suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0")
                {
                    input_text.Text = "";
                    return;
                }
            }
            else
            {
                //入力有効桁数２桁以上
                if (keta >= 2)
                {
                    string suuti = input_text.Text.Substring(keta - 1, 1);
                    if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                     suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0")
                    {
                        input_text.Text = input_text.Text.Substring(0, keta - 1);
                        input_text.Select(input_text.Text.Length, 0);
                    }

                    //最後尾１文字以外
                    for (int i = 0; i < keta - 1 && i < input_text.Text.Length; i++)
                    {
                        suuti = input_text.Text.Substring(i, 1);
                        if (i == 0)
                        {
                            if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                                    suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9")
                            {
                                input_text.Text = input_text.Text.Substring(1);
                            }

                        }
                        else
                        {
                            // This case only arises when index 0 was just emptied of a bad
                            // character and a 0 moved into its place, since a leading 0 is
                            // otherwise removed at index 0.
                            if (i == 1 && input_text.Text.Substring(i-1,1) == "0")
                            {
                                input_text.Text = "0";
                            }
                            else
                            {
                                if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                                    suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9" && suuti != "0")
                                {
                                    input_text.Text = input_text.Text.Substring(0, i) + input_text.Text.Substring(i + 1);
                                    input_text.Select(i, 0);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// A lone character must be 1 to 9. For longer text only the last two characters are
        /// judged, so earlier characters are never revisited by this method.
        /// </summary>
        public void Seisuposnegbl_chk(TextBox input_text)
        {
            input_text.Text = input_text.Text.Trim();
            int keta = input_text.Text.Length;

            //入力有効桁数１桁以下
            if (keta == 1)
            {
                string suuti = input_text.Text.Substring(keta - 1, 1);
                if (suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" && suuti != "5" &&
                    suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9")
                {
                    input_text.Text = "";
                    return;
                }
            }
            else
            {
                //入力有効桁数２桁以上
                if (keta >= 2)
                {
                    string suuti = input_text.Text.Substring(keta - 1, 1);
                    string suuti2 = input_text.Text.Substring(keta - 2, 1);
                    // Because && binds tighter than ||, the last character is removed and the
                    // method returns when it forms one of these pairs: two spaces, two minus
                    // signs, minus then space, or space then 0. It is also removed when it is not
                    // a digit, - or space. For 3, a space and 0, this leaves 3 and a space.
                    if (suuti2 == " " && suuti == " " || suuti2 == "-" && suuti == "-" || suuti2 == "-"
                        && suuti == " " || suuti2 == " " && suuti == "0"
                         || suuti != "0" && suuti != "1" && suuti != "2" && suuti != "3" && suuti != "4" &&
                        suuti != "5" && suuti != "6" && suuti != "7" && suuti != "8" && suuti != "9"
                        && suuti != "-" && suuti != " ")
                    {
                        input_text.Text = input_text.Text.Substring(0, keta - 1);
                        input_text.Select(input_text.Text.Length, 0);
                        return;
                    }
                    else
                    {
                        // A minus typed after a space replaces that space, so 3, a space and -
                        // becomes 3-.
                        if (suuti2 == " " && suuti == "-")
                        {
                            input_text.Text = input_text.Text.Substring(0, keta - 2) + "-";
                            input_text.Select(input_text.Text.Length, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as Sasname_chk with its 32-character limit, except that a digit is also accepted as
        /// the first character, whether alone or at index 0, so 1abc passes unchanged.
        /// </summary>
        public void Sasname1_chk(TextBox input_text)
        {
            input_text.Text = input_text.Text.Trim();
            int keta = input_text.Text.Length;

            //全角有効桁数１桁以下
            if (keta == 1)
            {
                string s_hairetu = input_text.Text.Substring(keta - 1, 1).ToUpper();
                if (s_hairetu != "_" && s_hairetu != "A" && s_hairetu != "B" && s_hairetu != "C" &&
                 s_hairetu != "D" && s_hairetu != "E" && s_hairetu != "F" && s_hairetu != "G" &&
                 s_hairetu != "H" && s_hairetu != "I" && s_hairetu != "J" && s_hairetu != "K" &&
                 s_hairetu != "L" && s_hairetu != "M" && s_hairetu != "N" && s_hairetu != "O" &&
                 s_hairetu != "P" && s_hairetu != "Q" && s_hairetu != "R" && s_hairetu != "S" &&
                 s_hairetu != "T" && s_hairetu != "U" && s_hairetu != "V" && s_hairetu != "W" &&
                 s_hairetu != "X" && s_hairetu != "Y" && s_hairetu != "Z"
                 && s_hairetu != "0" && s_hairetu != "1" && s_hairetu != "2" && s_hairetu != "3"
                 && s_hairetu != "4" && s_hairetu != "5" && s_hairetu != "6" && s_hairetu != "7"
                 && s_hairetu != "8" && s_hairetu != "9")
                {
                    input_text.Text = "";
                }
            }
            else
            {
                //全角入力有効桁数２桁～３２桁
                if (keta >= 2 && keta <= 32)
                {
                    string hairetu_n = input_text.Text.Substring(keta - 1, 1).ToUpper();
                    if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                    hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                    hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                    hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                    hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                    hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                    hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "0" &&
                    hairetu_n != "1" && hairetu_n != "2" && hairetu_n != "3" && hairetu_n != "4" &&
                    hairetu_n != "5" && hairetu_n != "6" && hairetu_n != "7" && hairetu_n != "8" &&
                    hairetu_n != "9")
                    {   //「1a」「2a/1」のように、文字と続けて書かれた場合、後ろから1つ削除。前に戻って再び判定を行う。
                        input_text.Text = input_text.Text.Substring(0, keta - 1);
                        input_text.Select(input_text.Text.Length, 0);
                    }

                    for (int i = 0; i < keta - 1 && i < input_text.Text.Length; i++)
                    {   //２文字目以降の末文字を判定
                        hairetu_n = input_text.Text.Substring(i, 1).ToUpper();
                        if (i == 0)
                        {
                            //１文字目は[_][a-zA-Z0-9]の判定
                            if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                                hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                                hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                                hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                                hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                                hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                                hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "0" &&
                                hairetu_n != "1" && hairetu_n != "2" && hairetu_n != "3" && hairetu_n != "4" &&
                                hairetu_n != "5" && hairetu_n != "6" && hairetu_n != "7" && hairetu_n != "8" &&
                                hairetu_n != "9")
                            {
                                input_text.Text = input_text.Text.Substring(1);   //内部文字を１文字抜く
                            }
                        }
                        else
                        {
                            //２文字目からは[_][a-zA-Z0-9]の判定
                            if (hairetu_n != "_" && hairetu_n != "A" && hairetu_n != "B" && hairetu_n != "C" &&
                            hairetu_n != "D" && hairetu_n != "E" && hairetu_n != "F" && hairetu_n != "G" &&
                            hairetu_n != "H" && hairetu_n != "I" && hairetu_n != "J" && hairetu_n != "K" &&
                            hairetu_n != "L" && hairetu_n != "M" && hairetu_n != "N" && hairetu_n != "O" &&
                            hairetu_n != "P" && hairetu_n != "Q" && hairetu_n != "R" && hairetu_n != "S" &&
                            hairetu_n != "T" && hairetu_n != "U" && hairetu_n != "V" && hairetu_n != "W" &&
                            hairetu_n != "X" && hairetu_n != "Y" && hairetu_n != "Z" && hairetu_n != "0" &&
                            hairetu_n != "1" && hairetu_n != "2" && hairetu_n != "3" && hairetu_n != "4" &&
                            hairetu_n != "5" && hairetu_n != "6" && hairetu_n != "7" && hairetu_n != "8" &&
                            hairetu_n != "9")
                            {
                                input_text.Text = input_text.Text.Substring(0, i) + input_text.Text.Substring(i + 1);   //内部文字を１文字抜く
                                input_text.Select(i, 0);
                            }
                        }

                    }
                }
                else
                {
                    //全角入力有効桁数が最大桁数を超えた
                    if (keta >= 33)
                    {
                        // Above 32 characters, one trailing character is cut and the caret goes to
                        // the end, with no character checks in that call.
                        input_text.Text = input_text.Text.Substring(0, keta - 1);
                        input_text.Select(input_text.Text.Length, 0);
                    }
                }
            }
        }


    }
}
