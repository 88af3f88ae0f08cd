/*
 * Drives the data_read, format_def, data_conv and obrazo_datasamp forms through their controls and
 * runs each one. Each test then checks three things: the SAS program the form wrote, the memo.txt
 * and datetime.txt notes left in a new data folder, and which data folders remain after the run.
 * Run clicks 実行 and waits for the end status and the log. RunLeaving also writes the expected
 * .sas7bdat files from a worker thread during the run, so tests can tell a run that produced data
 * from one that left none. Where a test needs a previous session's choices, Settings.Default is
 * set before the form is created.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindowsFormsApplication1.Properties;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>データ読込み, ラベル・フォーマット, データ加工, OBRAZO_DATASAMP: the program each writes, and what a run leaves.</summary>
    public class DataFormsTests
    {
        /// <summary>
        /// Writes a sample input under root\sample in Shift_JIS and returns its full path;
        /// File.WriteAllText does not create folders, so sample must already exist.
        /// </summary>
        static string Sample(string root, string name, string text)
        {
            string file = Path.Combine(root, "sample", name);
            File.WriteAllText(file, text, Encoding.GetEncoding("shift_jis"));
            return file;
        }

        /// <summary>A label CSV as format_def reads it: UTF-8.</summary>
        static string Utf8(string root, string name, string text)
        {
            string file = Path.Combine(root, "sample", name);
            // Without an encoding argument File.WriteAllText writes UTF-8 with no byte order mark,
            // unlike Sample.
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Text of the form's status label; Run and RunLeaving compare it with 実行が終了しました to see the
        /// end of a run.
        /// </summary>
        static string Status(Form f) { return T.Get<Label>(f, "status").Text; }

        /// <summary>Waits until the log of the run has all come into the window (it may come after the run's end is handled), so that closing
        /// the form leaves no line of it on the way.</summary>
        static void Settle(Form f)
        {
            var log = T.Get<TextBox>(f, "textBox1");
            // Starting at -1 makes the first check always count as a change, so the 400 ms quiet
            // period is measured from the first look at the log.
            int length = -1;
            DateTime still = DateTime.Now;
            T.Until(() =>
            {
                if (log.Text.Length != length) { length = log.Text.Length; still = DateTime.Now; }
                // Settled only after 400 ms with no change in length; if the log grows at 0, 300
                // and 500 ms, the wait ends no earlier than 900 ms.
                return DateTime.Now - still > TimeSpan.FromMilliseconds(400);
            });
        }

        /// <summary>Clicks 実行 and waits for the end of the run, answering each message box with OK; then the form is back at 実行,
        /// also once the 1 s timer of the run has gone off.</summary>
        static void Run(Form f)
        {
            // The deadline is taken before the click, so the wait below covers 1.2 s from the
            // start of the run, a little past the 1 s timer, however fast the run ended.
            DateTime later = DateTime.Now.AddSeconds(1.2);
            T.Answering(() => { T.Click(f, "submit"); Assert.True(T.Until(() => Status(f) == "実行が終了しました")); });
            // Waits out the rest of the 1.2 s even when the end status came sooner, so the timer
            // has gone off before the button is checked.
            T.Until(() => DateTime.Now > later);
            Settle(f);
            // During a run the button reads 中断, as the 中断 test shows; here it must be back at 実行
            // and visible.
            Assert.Equal("実行", T.Get<Button>(f, "submit").Text);
            Assert.True(T.Get<Button>(f, "submit").Visible);
        }

        /// <summary>Clicks 実行 and, a second into the run, puts the data sets where SAS would write them (from a thread of its own: the
        /// window may be busy showing the log); returns the program of that run.</summary>
        static string RunLeaving(Form f, string root, params string[] datasets)
        {
            string pgm = null;
            // The variable is set just before the click and cleared right after it, so it is not
            // left in the process for later runs or tests.
            Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", "2");
            T.Answering(() =>
            {
                T.Click(f, "submit");
                Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null);
                // Read straight after the click, while the run is still going, and returned as the
                // program of this run.
                pgm = T.Pgm(root);
                Exception failed = null;
                var put = new System.Threading.Thread(() =>
                {
                    // The 1.2 s sleep puts the files down after the run has begun rather than
                    // before the click.
                    System.Threading.Thread.Sleep(1200);
                    // An exception on the worker thread would otherwise be lost; it is kept in
                    // failed and asserted null once the thread has ended.
                    try { foreach (string d in datasets) File.WriteAllText(d, ""); } catch (Exception e) { failed = e; }
                });
                put.Start();
                Assert.True(T.Until(() => Status(f) == "実行が終了しました"));
                // Join comes before the check of failed, so the worker has finished writing when
                // failed is read.
                put.Join();
                Assert.Null(failed);
            });
            Settle(f);
            return pgm;
        }

        /// <summary>
        /// Checks the notes in a new data folder: memo.txt starts with the tag and a space and
        /// contains the given piece of the program, and datetime.txt holds a four-digit year,
        /// two-digit month and day split by slashes, a space, then hours and minutes, with only
        /// whitespace after.
        /// </summary>
        static void AssertNoted(string dir, string tag, string part)
        {
            string memo = File.ReadAllText(Path.Combine(dir, "memo.txt"));
            Assert.StartsWith(tag + " ", memo);
            Assert.Contains(part, memo);
            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d\s*$", File.ReadAllText(Path.Combine(dir, "datetime.txt")));
        }

        [Fact]
        public void DataRead_imports_a_csv_with_names_and_notes_the_new_data_folder()
        {
            string root = T.Root();
            string csv = Sample(root, "a.csv", "x1,y\r\n1,2\r\n");
            var f = new data_read();
            f.Show();
            T.Get<TextBox>(f, "csvdata").Text = csv;   // as the file dialog fills it
            // With checkBox1 checked the import takes names from the first row (getnames=YES,
            // datarow=2); the next test leaves it unchecked and gets getnames=NO.
            T.Get<CheckBox>(f, "checkBox1").Checked = true;
            T.Get<TextBox>(f, "outname").Text = "a1";
            string dir = Path.Combine(root, "data", "a1");

            // Only a1.sas7bdat is written, into data\a1, so this run counts as having made the
            // data set and its folder is kept with notes.
            string pgm = RunLeaving(f, root, Path.Combine(dir, "a1.sas7bdat"));

            Assert.Contains("libname data  \"" + root + "\\data\\a1\";", pgm);
            Assert.Contains("proc import datafile=\"" + csv + "\" out=a replace;getnames=YES;datarow=2;", pgm);
            Assert.Contains("data data.a1;", pgm);
            // The memo is matched only up to getnames=YES;.
            AssertNoted(dir, "[READDATA]", "proc import datafile=\"" + csv + "\" out=a replace;getnames=YES;");
            // Read again after the run instead of using pgm, which was taken right after the
            // click; the step putting varnum, name, type2 and label into varlist.txt is expected
            // in this later program.
            Assert.Contains("file '" + root + "\\data\\a1\\varlist.txt';put varnum name type2 label;run;", T.Pgm(root));
            Assert.Equal("実行", T.Get<Button>(f, "submit").Text);
            T.Close(f);
        }

        [Theory]
        [InlineData("csv", "proc import datafile=\"{in}\" out=_data replace;getnames=NO;guessingrows=32760;run;\r\ndata data.b1;set _data(firstobs=1);run;")]
        [InlineData("sas", "libname in \"{dir}\";\r\noptions nofmterr;data data.b1;set in.s1;format _all_;run;")]
        public void DataRead_reads_a_csv_without_names_or_a_data_set_and_drops_the_folder_of_a_run_that_left_none(string kind, string expected)
        {
            string root = T.Root();
            // A csv with no header row or an empty s1.sas7bdat, each written through Sample into
            // root\sample.
            string input = kind == "csv" ? Sample(root, "b.csv", "1,2\r\n3,4\r\n") : Sample(root, "s1.sas7bdat", "");
            if (kind == "sas")
            {   // as the file dialog of the last session left them
                Settings.Default.data_read_inputtype = "sasdata";
                Settings.Default.data_read_sasdata = input;
                Settings.Default.data_read_libdir = Path.GetDirectoryName(input);
                Settings.Default.data_read_fext = ".sas7bdat";
            }
            var f = new data_read();
            f.Show();
            // A data set input comes from the settings above, so only the csv case fills csvdata.
            if (kind == "csv") T.Get<TextBox>(f, "csvdata").Text = input;
            T.Get<TextBox>(f, "outname").Text = "b1";

            Run(f);

            // {in} and {dir} in the expected text are replaced with the input path and its folder
            // before matching.
            Assert.Contains(expected.Replace("{in}", input).Replace("{dir}", Path.GetDirectoryName(input)), T.Pgm(root));
            // No data set is written during this run, so the b1 folder must not be left behind.
            Assert.False(Directory.Exists(Path.Combine(root, "data", "b1")));
            T.Close(f);
        }

        [Fact]
        public void DataRead_keeps_the_saved_data_set_when_a_read_into_its_name_leaves_none()
        {
            string root = T.Root();
            string dir = T.Data(root, "a1", "1 x1 N");
            // The data set is dated an hour back so it is older than the run, which writes nothing
            // new.
            File.SetLastWriteTime(Path.Combine(dir, "a1.sas7bdat"), DateTime.Now.AddHours(-1));   // saved by an earlier read
            var f = new data_read();
            f.Show();
            T.Get<TextBox>(f, "csvdata").Text = Sample(root, "a.csv", "x1,y\r\n1,2\r\n");
            T.Get<CheckBox>(f, "checkBox1").Checked = true;
            T.Get<TextBox>(f, "outname").Text = "a1";
            // With a1 already saved under data, outname shows LightBlue before the run.
            Assert.Equal(System.Drawing.Color.LightBlue, T.Get<TextBox>(f, "outname").BackColor);

            Run(f);

            // The earlier data set must survive a run that left none under its name.
            Assert.True(File.Exists(Path.Combine(dir, "a1.sas7bdat")));
            // memo.txt must still read exactly memo of a1 and a line break, so no new note was
            // written over it.
            Assert.Equal("memo of a1\r\n", File.ReadAllText(Path.Combine(dir, "memo.txt")));
            T.Close(f);
        }

        /// <summary>ラベル・フォーマット on data set d1 (older than the run, as the stand-in leaves it), from the given source.</summary>
        static format_def FormatDef(string root, string radio)
        {
            // d1 has a character variable sex and a numeric x1; the sources below label and format
            // sex, and one also labels x1.
            string ds = Path.Combine(T.Data(root, "d1", "1 sex C", "2 x1 N"), "d1.sas7bdat");
            File.SetLastWriteTime(ds, DateTime.Now.AddHours(-1));
            var f = new format_def();
            f.Show();
            T.Get<TextBox>(f, "data").Text = "d1";
            // Radio button names are radio_ plus the source: csvdata, saspgm or remove.
            T.Get<RadioButton>(f, radio).Checked = true;
            return f;
        }

        /// <summary>
        /// A SAS source with a proc format value statement, a label statement and a format
        /// statement; the expected program keeps the value statement, copies work.formats to
        /// data.formats and applies both label and format to d1 with proc datasets.
        /// </summary>
        const string FormatPgm = "proc format;\r\nvalue $sexf 'M'='男性' 'F'='女性';\r\nrun;\r\ndata a;set b;\r\nlabel sex='性別';\r\nrun;\r\ndata c;set a;\r\nformat sex $sexf.;\r\nrun;\r\n";

        /// <summary>
        /// The two csv cases differ in layout. The first has four columns, with further value rows
        /// whose first two cells are empty. The second has two columns, with value rows under the
        /// variable row and a blank line before the next variable. Each is matched by a step that
        /// only its layout produces.
        /// </summary>
        [Theory]
        [InlineData("csvdata", "sex,性別,M,男性\r\n,,F,女性\r\n", "data _varlabel(keep=no VAR1 VAR2) _label2(drop=VAR1 VAR2);set _label1;by VAR1 notsorted;")]
        [InlineData("csvdata", "sex,性別\r\nM,男性\r\nF,女性\r\n\r\nx1,身長\r\n", "data _label;set _label1;if VAR1 ne '' then blank='0';else blank='1';run;")]
        [InlineData("saspgm", FormatPgm, "PROC FORMAT; value $sexf 'M'='男性' 'F'='女性' \r\n;\r\nRUN;\r\nproc catalog cat=work.formats;copy out=data.formats;run;quit;\r\noptions nofmterr;\r\nproc datasets nolist library=data;modify d1;\r\n  label \r\n sex='性別' \r\n ;\r\n  format \r\n sex \r\n $sexf. \r\n ;\r\n run;quit;")]
        [InlineData("saspgm", "data a;set b;\r\nlabel sex='性別';\r\nrun;\r\n", "proc datasets nolist library=data;modify d1;\r\n  label \r\n sex='性別' \r\n ;\r\n run;quit;")]
        [InlineData("remove", "", "proc datasets nolist library=data;modify d1;attrib _all_ label='';attrib _character_ format=;;run;quit;")]
        public void FormatDef_builds_the_label_and_format_program_from_its_source(string source, string text, string expected)
        {
            string root = T.Root();
            var f = FormatDef(root, "radio_" + source);
            // CSV sources are written as UTF-8 and SAS sources as Shift_JIS, each as its reader
            // takes it.
            if (source == "csvdata") T.Get<TextBox>(f, "csvdata").Text = Utf8(root, "lab.csv", text);
            if (source == "saspgm") T.Get<TextBox>(f, "saspgm").Text = Sample(root, "lab.sas", text);
            if (source == "remove") { T.Get<CheckBox>(f, "remove_label").Checked = true; T.Get<CheckBox>(f, "remove_format").Checked = true; }

            Run(f);

            string pgm = T.Pgm(root);
            Assert.Contains("libname data \"" + root + "\\data\\d1\";", pgm);
            Assert.Contains(expected, pgm);
            // Only csv sources end in a macro loop that labels d1 from &&L&i.
            if (source == "csvdata") Assert.Contains("proc datasets nolist library=data;modify d1;label &&L&i.;run;quit;", pgm);
            T.Close(f);
        }

        /// <summary>
        /// Three sources the form must reject: a csv with three columns, a csv with a single row,
        /// and a SAS file with no label statement, proc format or format statement.
        /// </summary>
        [Theory]
        [InlineData("csvdata", "sex,性別,M\r\n,,F\r\n", "ファイルの項目数が 3 となっています.")]
        [InlineData("csvdata", "sex,性別\r\n", "指定したファイルには 1行のデータしか存在しません!")]
        [InlineData("saspgm", "data a;set b;run;\r\n", "LABELステートメント も FORMATプロシジャ と FORMATステートメント も含まれていません!")]
        public void FormatDef_runs_nothing_from_a_source_it_cannot_use(string source, string text, string error)
        {
            string root = T.Root();
            var f = FormatDef(root, "radio_" + source);
            T.Get<TextBox>(f, source).Text = source == "csvdata" ? Utf8(root, "bad.csv", text) : Sample(root, "bad.sas", text);

            // Clicked directly rather than through Run, since no end status is expected.
            T.Click(f, "submit");

            Assert.Contains(error, T.Get<TextBox>(f, "textBox1").Text);
            // No pgm.sas may be left under root.
            Assert.False(File.Exists(Path.Combine(root, "pgm.sas")));
            T.Close(f);
        }

        [Fact]
        public void FormatDef_keeps_the_lines_of_a_label_statement_apart()
        {
            string root = T.Root();
            var f = FormatDef(root, "radio_saspgm");
            // The label statement spans two lines, sex on the first and x1 on the second, ended by
            // the semicolon after x1.
            T.Get<TextBox>(f, "saspgm").Text = Sample(root, "lab.sas", "data a;set b;\r\nlabel sex='性別'\r\nx1='身長';\r\nrun;\r\n");

            Run(f);

            // Each variable keeps a line of its own in the proc datasets label list.
            Assert.Contains("proc datasets nolist library=data;modify d1;\r\n  label \r\n sex='性別' \r\n x1='身長' \r\n ;\r\n run;quit;", T.Pgm(root));
            T.Close(f);
        }

        /// <summary>データ加工 of d1 into d2, the variables typed as the list would set them.</summary>
        static data_conv DataConv(string root, string num_to_char, string char_to_num)
        {
            // d1 has numeric x1 and x2 and character c1; the two lists take names separated by
            // spaces, as in "x1 x2".
            T.Data(root, "d1", "1 x1 N", "2 x2 N", "3 c1 C");
            var f = new data_conv();
            f.Show();
            T.Get<TextBox>(f, "data").Text = "d1";
            T.Get<TextBox>(f, "outdata").Text = "d2";
            T.Get<TextBox>(f, "num_to_char").Text = num_to_char;
            T.Get<TextBox>(f, "char_to_num").Text = char_to_num;
            return f;
        }

        [Fact]
        public void DataConv_converts_the_chosen_variables_and_notes_the_new_data_folder()
        {
            string root = T.Root();
            var f = DataConv(root, "x1", "c1");
            string dir = Path.Combine(root, "data", "d2");

            // Only d2.sas7bdat is written, so the d2 folder and its notes are kept.
            string pgm = RunLeaving(f, root, Path.Combine(dir, "d2.sas7bdat"));

            Assert.Contains("libname indata \"" + root + "\\data\\d1\";\r\nlibname outdata \"" + root + "\\data\\d2\";\r\n", pgm);
            // Each converted variable gets a _dummy_n, numbered across both lists in order (x1 is
            // 0, c1 is 1), labeled from the macro variable &_label_n and renamed back after the
            // original is dropped. Numbers become text through left(put(...,best12.)), with a
            // missing '.' turned to blank.
            Assert.Contains("data outdata.d2(rename=(_dummy_0=x1 _dummy_1=c1));\r\nset indata.d1;\r\n" +
                " _dummy_0=left(put(x1,best12.));if _dummy_0='.' then _dummy_0='';\r\n _dummy_1=input(c1,best12.);\r\n" +
                " label _dummy_0=\"&_label_0\";\r\n label _dummy_1=\"&_label_1\";\r\ndrop x1 c1;\r\nrun;", pgm);
            AssertNoted(dir, "[CONVDATA]", "data outdata.d2(rename=(_dummy_0=x1 _dummy_1=c1));set indata.d1;");
            Assert.Contains("file '" + root + "\\data\\d2\\varlist.txt';", T.Pgm(root));
            T.Close(f);
        }

        /// <summary>
        /// Empty lists give a plain copy step ending with the saspgm text; x1 x2 makes x2 the
        /// second dummy, _dummy_1; c1 alone is numbered from 0.
        /// </summary>
        [Theory]
        [InlineData("", "", "if x1>0;", "data outdata.d2;\r\nset indata.d1;\r\nif x1>0;run;")]
        [InlineData("x1 x2", "", "", " _dummy_1=left(put(x2,best12.));if _dummy_1='.' then _dummy_1='';\r\n")]
        [InlineData("", "c1", "", "data outdata.d2(rename=(_dummy_0=c1));\r\nset indata.d1;\r\n _dummy_0=input(c1,best12.);\r\n")]
        public void DataConv_step_by_direction_with_the_formats_copied_and_no_data_set_left(string num_to_char, string char_to_num, string saspgm, string expected)
        {
            string root = T.Root();
            // An empty formats.sas7bcat in d1's folder is present, and every case expects the
            // catalog copied to outdata.
            File.WriteAllText(Path.Combine(T.Data(root, "d1"), "formats.sas7bcat"), "");
            var f = DataConv(root, num_to_char, char_to_num);
            T.Get<TextBox>(f, "saspgm").Text = saspgm;

            Run(f);

            string pgm = T.Pgm(root);
            Assert.Contains("proc catalog cat=indata.formats;copy out=outdata.formats;run;quit;", pgm);
            Assert.Contains(expected, pgm);
            // None of these runs writes d2.sas7bdat, so the d2 folder must be gone.
            Assert.False(Directory.Exists(Path.Combine(root, "data", "d2")));
            T.Close(f);
        }

        [Theory]
        [InlineData("num_to_char")]
        [InlineData("char_to_num")]
        public void DataConv_candidates_in_ABC_order_by_name(string btn)
        {
            string root = T.Root();
            var f = DataConv(root, "", "");
            // what the proc contents run leaves, written a second into the run (after the stand-in's own data _null_ step): varnum name type2 label
            var put = new System.Threading.Thread(() =>
            {
                System.Threading.Thread.Sleep(1200);
                // The file is named after the clicked button and written in the encoding of
                // Settings.Default.settei_encoding; its rows are in varnum order, id, age, income,
                // with no label on id.
                File.WriteAllText(Path.Combine(root, btn + ".txt"), "1 id N\r\n3 age N 年齢\r\n4 income N 年収\r\n", Encoding.GetEncoding(Settings.Default.settei_encoding));
            });
            put.Start();
            Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", "2");
            // finally clears the variable even if the click throws.
            try { T.Click(f, btn + "_btn"); } finally { Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null); }
            // Join so the list file has been written before the list is sorted.
            put.Join();
            T.Click(f, "sort_btn");
            // Sorted by name gives age, id, income; [クリア] stays last after the sort.
            Assert.Equal(new[] { "3 age N 年齢", "1 id N", "4 income N 年収", "[クリア]" }, T.Get<ListBox>(f, "varlistBox").Items.Cast<string>());
            T.Close(f);
        }

        [Fact]
        public void DataConv_will_not_write_over_its_input()
        {
            var f = DataConv(T.Root(), "x1", "");
            // Naming the output d1, the same as the input, hides submit and writes the warning to
            // the log at once, with no run.
            T.Get<TextBox>(f, "outdata").Text = "d1";
            Assert.False(T.Get<Button>(f, "submit").Visible);
            Assert.Contains("対象データと異なる名前を指定して下さい", T.Get<TextBox>(f, "textBox1").Text);
            T.Close(f);
        }

        static obrazo_datasamp DataSamp(string root)
        {
            // d1 has numeric y and x1; every DataSamp test uses y as its target.
            T.Data(root, "d1", "1 y N", "2 x1 N");
            var f = new obrazo_datasamp();
            f.Show();
            T.Get<TextBox>(f, "data").Text = "d1";
            T.Get<TextBox>(f, "y").Text = "y";
            return f;
        }

        [Fact]
        public void DataSamp_splits_with_rate_seed_groups_and_where_and_notes_both_folders()
        {
            string root = T.Root();
            var f = DataSamp(root);
            T.Get<TextBox>(f, "samprate").Text = "0.7";
            T.Get<TextBox>(f, "seed").Text = "123";
            T.Get<TextBox>(f, "maxgrp").Text = "50";
            T.Get<TextBox>(f, "data_where_var").Text = "x1";
            T.Get<ComboBox>(f, "data_where_hikaku_combo").SelectedItem = ">";
            T.Get<TextBox>(f, "data_where_value").Text = "3";
            // The two outputs go to folders named SAMP_ and TEST_ plus the input name.
            string samp = Path.Combine(root, "data", "SAMP_d1"), test = Path.Combine(root, "data", "TEST_d1");

            string pgm = RunLeaving(f, root, Path.Combine(samp, "SAMP_d1.sas7bdat"), Path.Combine(test, "TEST_d1.sas7bdat"));

            // The where parts join as (x1>3) inside the data option; samprate, seed and maxgrp
            // follow the outputs, in that order.
            string call = "%dmt_datasamp(data=data.d1(where=(x1>3)),y=y,outsamp=outsamp.SAMP_d1,outtest=outtest.TEST_d1,samprate=0.7,seed=123,maxgrp=50,language=JAPANESE)";
            Assert.Contains("libname outsamp \"" + root + "\\data\\SAMP_d1\";\r\nlibname outtest \"" + root + "\\data\\TEST_d1\";", pgm);
            Assert.Contains(call, pgm);
            AssertNoted(samp, "[SAMPDATA]", call);
            AssertNoted(test, "[TESTDATA]", call);
            // After the run, with SAMP_d1 written, outsamp shows LightBlue.
            Assert.Equal(System.Drawing.Color.LightBlue, T.Get<TextBox>(f, "outsamp").BackColor);
            T.Close(f);
        }

        [Fact]
        public void DataSamp_leaves_the_macro_defaults_out_and_drops_both_folders_of_a_run_that_left_no_data()
        {
            string root = T.Root();
            var f = DataSamp(root);
            // With 0.66667 as the rate and no seed or maxgrp, the expected call carries none of
            // samprate, seed or maxgrp.
            T.Get<TextBox>(f, "samprate").Text = "0.66667";

            Run(f);

            Assert.Contains("%dmt_datasamp(data=data.d1,y=y,outsamp=outsamp.SAMP_d1,outtest=outtest.TEST_d1,language=JAPANESE)", T.Pgm(root));
            // Neither data set is written, so both folders are dropped.
            Assert.False(Directory.Exists(Path.Combine(root, "data", "SAMP_d1")));
            Assert.False(Directory.Exists(Path.Combine(root, "data", "TEST_d1")));
            T.Close(f);
        }

        [Fact]
        public void DataSamp_keeps_a_seed_with_zeros_inside()
        {
            string root = T.Root();
            var f = DataSamp(root);
            T.Get<TextBox>(f, "samprate").Text = "0.7";
            T.Get<TextBox>(f, "seed").Text = "1000";
            // The seed box must hold 1000 as typed, zeros included, before the run.
            Assert.Equal("1000", T.Get<TextBox>(f, "seed").Text);

            Run(f);

            // The call keeps seed=1000 in full.
            Assert.Contains(",samprate=0.7,seed=1000,", T.Pgm(root));
            T.Close(f);
        }

        [Fact]
        public void DataSamp_chudan_after_both_data_sets_are_written_keeps_and_notes_them()
        {
            string root = T.Root();
            var f = DataSamp(root);
            T.Get<TextBox>(f, "samprate").Text = "0.7";
            string samp = Path.Combine(root, "data", "SAMP_d1"), test = Path.Combine(root, "data", "TEST_d1");
            var submit = T.Get<Button>(f, "submit");
            // Set only around the click and cleared in finally, as in RunLeaving, but with 10
            // instead of 2.
            Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", "10");
            try { submit.PerformClick(); } finally { Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null); }
            // The run is under way once the button reads 中断 and is visible; only then are the data
            // sets written.
            Assert.True(T.Until(() => submit.Visible && submit.Text == "中断"));
            // SAS has written both data sets and is still finishing when 中断 is clicked
            File.WriteAllText(Path.Combine(samp, "SAMP_d1.sas7bdat"), "");
            File.WriteAllText(Path.Combine(test, "TEST_d1.sas7bdat"), "");

            // Clicks 中断 with はい as the answer; the status must still end at 実行が終了しました and both
            // data sets keep their notes.
            T.Answering(() => submit.PerformClick(), "はい");

            Assert.Equal("実行が終了しました", Status(f));
            Assert.True(File.Exists(Path.Combine(samp, "SAMP_d1.sas7bdat")));
            AssertNoted(samp, "[SAMPDATA]", "%dmt_datasamp(data=data.d1,y=y");
            AssertNoted(test, "[TESTDATA]", "%dmt_datasamp(data=data.d1,y=y");
            T.Close(f);
        }
    }
}
