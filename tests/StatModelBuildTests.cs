/*
 * Tests of stat_model_build, the form that writes a SAS model procedure into pgm.sas, runs it
 * through submit.bat and keeps the resulting model and score code. Root adds data set d1 to a
 * fresh work root. Open picks d1 through the loaddata dialog, and y and the x variables through
 * the form's variable list, the same path a user takes. T.Run presses 実行 with the SAS program held
 * running, lets the test write the files SAS would leave, and waits for the form to return to 実行.
 * The checks then read pgm.sas and the folders under statmodel and scorecode, and T.Close waits
 * for the run's processes to end before hiding the form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class StatModelBuildTests
    {
        /// <summary>
        /// PE is the default text of the ParameterEstimates box and so names the model folder under
        /// statmodel; OUT names both the score code folder and the file inside it.
        /// </summary>
        const string PE = "stat_model_parameters", OUT = "_stat_model_outcode";

        /// <summary>A work root with data\d1 (y, t, x1, x2 numeric; c1 character).</summary>
        internal static string Root()
        {
            string root = T.Root();
            // Each varlist line holds a number, a name, a type (N numeric, C character) and a
            // label.
            T.Data(root, "d1", "1 y N 目的", "2 t N フラグ", "3 x1 N 説明1", "4 x2 N 説明2", "5 c1 C 区分");
            return root;
        }

        /// <summary>Opens the variable list with btn, selects the named variables (or values) and sets them with btn again.</summary>
        internal static void Pick(Form f, string btn, params string[] names)
        {
            // The first click fills varlistBox and the second takes the selection, so the order
            // matters.
            T.Click(f, btn);
            var list = T.Get<ListBox>(f, "varlistBox");
            for (int i = 0; i < list.Items.Count; i++)
                if (names.Contains(list.Items[i].ToString().Split(' ').ElementAtOrDefault(1) ?? list.Items[i].ToString())) list.SetSelected(i, true);
            T.Click(f, btn);
        }

        /// <summary>Picks name in the data or model list (loaddata / loadmodel) that btn opens.</summary>
        internal static void Load(Form f, string btn, string name)
        {
            // The picker dialog is answered by selecting name and pressing OK_btn, and Yes then
            // answers the question that follows. A name not in the list gives index -1, so nothing
            // is selected.
            T.Answering(() => T.Click(f, btn),
                (Action<Form>)(d => { var l = T.Get<ListBox>(d, "listBox_name"); l.SelectedIndex = l.Items.IndexOf(name); T.Click(d, "OK_btn"); }), "Yes");
        }

        /// <summary>The form as the main screen opens it, with data d1 picked through loaddata and y and x from its varlist.</summary>
        static stat_model_build Open(string y, string numx, string classx = "")
        {
            var f = new stat_model_build();
            f.Show();
            Load(f, "data_btn", "d1");
            Pick(f, "y_btn", y);
            // numx and classx are space-separated names; for example, "x1 x2" selects both in one
            // pass.
            if (numx != "") Pick(f, "numx_btn", numx.Split(' '));
            if (classx != "") Pick(f, "classx_btn", classx.Split(' '));
            return f;
        }

        /// <summary>
        /// The button text is the run state the tests wait on: 中断 while a run is going, 実行 when
        /// idle.
        /// </summary>
        internal static string Submit(Form f) { return T.Get<Button>(f, "submit").Text; }

        /// <summary>
        /// Three cases. Numeric x only gives proc reg; a class variable gives proc glmselect with a
        /// class statement; a target value gives proc logistic with that event and maxiter=100, the
        /// box's default.
        /// </summary>
        [Theory]
        [InlineData("", "", "proc reg data=data.d1;\r\nmodel y=x1\r\nx2\r\n/ %end;")]
        [InlineData("c1", "", "proc glmselect data=data.d1;\r\nclass c1;\r\nmodel y=x1\r\nx2\r\nc1/ %end;")]
        [InlineData("", "1", "proc logistic data=d1;\r\nmodel y(event=\"1\") = x1\r\nx2/ maxiter=100 selection=none;")]
        public void Run_writes_the_model_procedure_the_inputs_choose(string classx, string target, string proc)
        {
            string root = Root();
            // A file left over in the model folder from an earlier run; it must be gone while the
            // new run is going.
            string stale = Path.Combine(root, "statmodel", PE, "old.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(stale));
            File.WriteAllText(stale, "");
            var f = Open("y", "x1 x2", classx);
            if (target != "")
            {
                // the values of y, as SAS lists them into target.txt (the stand-in runs no PROC FREQ)
                File.WriteAllText(Path.Combine(root, "target.txt"), "0\r\n1\r\n");
                Pick(f, "target_btn", target);
            }
            bool recreated = false;
            // Checked while the run is going: the score code folder has been made and old.txt is
            // gone. OK closes the message at the end of the run.
            T.Run(f, () => recreated = Directory.Exists(Path.Combine(root, "scorecode", OUT)) && !File.Exists(stale), "OK");
            string pgm = T.Pgm(root);
            Assert.Contains(proc, pgm);
            Assert.Contains("libname outparm \"" + root + "\\statmodel\\" + PE + "\"", pgm);
            Assert.Contains("file '" + root + "\\scorecode\\" + OUT + "\\" + OUT + "'", pgm);
            Assert.True(recreated);
            // no score code came back: the run's folders are removed again
            Assert.False(Directory.Exists(Path.Combine(root, "statmodel", PE)));
            Assert.False(Directory.Exists(Path.Combine(root, "scorecode", OUT)));
            Assert.Equal("実行が終了しました", T.Get<Label>(f, "status").Text);
            T.Close(f);
        }

        [Fact]
        public void Stepwise_regression_reads_est_only_in_the_steps_for_SAS_before_9_2()
        {
            string root = Root();
            var f = Open("y", "x1 x2");
            // Stepwise selection makes the program branch on the SAS version held in the macro
            // variable ver1.
            T.Get<RadioButton>(f, "radio_selection_stepwise").Checked = true;
            // Nothing is written during this run; only the program text is checked.
            T.Run(f, () => { }, "OK");
            string pgm = T.Pgm(root);
            // SAS 9.2 and later make no est (no outest=): the steps that read it run only for 9.1 and before
            Assert.Contains("%if %eval(&ver1 <= 9.1) %then %do;\r\nproc transpose data=est(keep=x1\r\nx2 intercept) out=est2;run;", pgm);
            Assert.Contains("proc sort data=parameters out=outparm." + PE + ";by no;run;\r\n%end;\r\n%if %eval(&ver1 >= 9.2) %then %do;", pgm);
            T.Close(f);
        }

        [Fact]
        public void Run_that_returns_a_model_saves_its_description_with_the_model_and_the_score_code()
        {
            string root = Root();
            var f = Open("y", "x1");
            // model and code are the folders the run makes, and removes again if they stay empty.
            string model = Path.Combine(root, "statmodel", PE), code = Path.Combine(root, "scorecode", OUT);
            // what SAS leaves: the parameter data set, the score code, the model's varlist
            T.Run(f, () =>
            {
                File.WriteAllText(Path.Combine(model, PE + ".sas7bdat"), "");
                File.WriteAllText(Path.Combine(code, OUT), "&stat_pred = 1;");
                File.WriteAllText(Path.Combine(model, "varlist.txt"), "X1 N 説明1\r\n");
            }, "OK", "OK", "OK");
            // With a parameter data set present, the run keeps the model and data.txt names the
            // data set. The three OK answers passed to T.Run close the dialogs this run opens.
            Assert.Equal("d1", File.ReadAllText(Path.Combine(model, "data.txt")).Trim());
            Assert.StartsWith("[STAT_MODEL] libname data", File.ReadAllText(Path.Combine(model, "memo.txt")));
            // Each description file is copied unchanged from the model folder to the score code
            // folder.
            foreach (string t in new[] { "memo.txt", "datetime.txt", "y.txt", "ytype.txt", "target.txt", "varlist.txt" })
                Assert.Equal(File.ReadAllText(Path.Combine(model, t)), File.ReadAllText(Path.Combine(code, t)));
            // The ytype is N because y is numeric in d1's varlist.
            Assert.Equal("N", File.ReadAllText(Path.Combine(code, "ytype.txt")).Trim());
            // the model's varlist is made from the data's by a second run
            Assert.Contains("file '" + root + "\\statmodel\\" + PE + "\\varlist.txt';put item type label;run;", T.Pgm(root));
            Assert.True(T.Get<Button>(f, "html").Visible);
            // choosing test data keeps 結果表示 for the model that exists
            Load(f, "testdata_btn", "d1");
            Assert.True(T.Get<Button>(f, "html").Visible);
            T.Close(f);
        }

        [Fact]
        public void Result_pages_are_shown_in_Browse_and_the_new_one_kept_under_html_temp()
        {
            string root = Root();
            // A parameter data set and a result page are already present, so the form shows both
            // result buttons as soon as it opens.
            Directory.CreateDirectory(Path.Combine(root, "statmodel", PE));
            File.WriteAllText(Path.Combine(root, "statmodel", PE, PE + ".sas7bdat"), "");
            File.WriteAllText(Path.Combine(root, "html", "stat_output", "stat_output.html"), "<html>stat</html>");
            var f = new stat_model_build();
            f.Show();
            Assert.True(T.Get<Button>(f, "html").Visible && T.Get<Button>(f, "html2").Visible);
            // Counts the open Browse windows, one for each page shown.
            Func<int> browsers = () => Application.OpenForms.OfType<Browse>().Count();
            // html2 asks one question, and はい shows the page in one Browse.
            T.Answering(() => T.Click(f, "html2"), "はい");
            Assert.Equal(1, browsers());
            // html asks はい and then いいえ. Waiting for html2 lets the form finish before the second
            // Browse is counted.
            T.Answering(() => { T.Click(f, "html"); Assert.True(T.Until(() => T.Get<Button>(f, "html2").Visible)); }, "はい", "いいえ");
            Assert.Equal(2, browsers());
            // Single requires exactly one stat_output_* copy to be kept under html\temp, with its
            // page named STAT_OUTPUT.html and holding the same text.
            string kept = Directory.GetDirectories(Path.Combine(root, "html", "temp"), "stat_output_*").Single();
            Assert.Equal("<html>stat</html>", File.ReadAllText(Path.Combine(kept, "STAT_OUTPUT.html")));
            foreach (Browse b in Application.OpenForms.OfType<Browse>().ToList()) b.Close();
            T.Close(f);
        }

        [Fact]
        public void Compare_plots_of_a_logistic_model_are_asked_in_the_language_of_the_others()
        {
            string root = Root();
            Directory.CreateDirectory(Path.Combine(root, "statmodel", PE));
            File.WriteAllText(Path.Combine(root, "statmodel", PE, PE + ".sas7bdat"), "");
            File.WriteAllText(Path.Combine(root, "html", "stat_output", "stat_output.html"), "<html>stat</html>");
            // the model of the last run: y=1 against the rest
            var set = Properties.Settings.Default;
            // Settings of a logistic last run: numeric y with target 1.
            set.stat_model_data = "d1"; set.stat_model_y = "y"; set.stat_model_target = "1"; set.stat_model_ytype = "N"; set.stat_model_numx = "x1";
            var f = new stat_model_build();
            f.Show();
            // 結果表示: the results, no gain chart, the compare plots
            T.Answering(() => { T.Click(f, "html"); Assert.True(T.Until(() => T.Get<Button>(f, "html2").Visible)); }, "はい", "いいえ", "はい");
            foreach (Browse b in Application.OpenForms.OfType<Browse>().ToList()) b.Close();
            T.Close(f);
            // Checked after T.Close, which waits for the run started for the plots to end, so
            // pgm.sas holds that run's program. The compare plot macro is called there with
            // language=ENGLISH.
            Assert.Contains("%dmt_compareplot(data=samp_rank10,outhtml=samp_compareplot2.html,language=ENGLISH,outpath=" + root + "\\html,y=y,target=1,pred=stat_pred2,GROUPVAR=RANK10);", T.Pgm(root));
        }

        [Fact]
        public void Interrupt_asks_first_no_leaves_the_run_going_yes_ends_it()
        {
            string root = Root();
            var f = Open("y", "x1");
            string started = "";
            // Finds sas processes whose start time matches the Submit_time label text. While
            // started is empty, no process matches.
            Func<Process[]> run = () => Process.GetProcessesByName("sas").Where(p => p.StartTime.ToString() == started).ToArray();
            // the stand-in's sleep outlives the kill and holds the log open: short, and waited out before closing
            Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", "4");
            // Times the whole test so that the end can wait past the 4 s set below.
            var clock = Stopwatch.StartNew();
            try
            {
                T.Answering(() =>
                {
                    T.Click(f, "submit");
                    // 中断 on the button shows that the run has started.
                    Assert.True(T.Until(() => Submit(f) == "中断"));
                });
                // Cleared at once so that no later run sleeps 4 s.
                Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null);
                started = T.Get<Label>(f, "Submit_time").Text;
                Assert.NotEmpty(run());
                // いいえ declines the interrupt, so the process and the 中断 text both stay.
                T.Answering(() => T.Click(f, "submit"), "いいえ");
                Assert.NotEmpty(run());
                Assert.Equal("中断", Submit(f));
                // はい ends the run and OK closes the message after it; the process must be gone
                // within 5 s.
                T.Answering(() => { T.Click(f, "submit"); Assert.True(T.Until(() => run().Length == 0, 5)); }, "はい", "OK");
                Assert.Equal("実行", Submit(f));
                Assert.Equal("実行を中断しました", T.Get<Label>(f, "status").Text);
                // An interrupted run leaves no model folder behind.
                Assert.False(Directory.Exists(Path.Combine(root, "statmodel", PE)));
            }
            finally
            {
                Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null);
                // Kills any matching process that is still running, for when a check above failed.
                foreach (Process p in run()) p.Kill();
            }
            // Waits until 4.5 s from the start, half a second past the sleep set above.
            T.Until(() => clock.Elapsed.TotalSeconds > 4.5);
            T.Close(f);
        }

        [Fact]
        public void Reset_restores_the_defaults()
        {
            Root();
            var f = Open("y", "x1");
            // Three values are moved away from their defaults, so each one can be seen to be set
            // back.
            T.Get<TextBox>(f, "ParameterEstimates").Text = "pe2";
            T.Get<TextBox>(f, "maxiter").Text = "50";
            T.Get<RadioButton>(f, "radio_selection_stepwise").Checked = true;
            T.Click(f, "reset_allparm_btn");
            // Reset also clears the data choice, which is why submit is hidden again.
            Assert.Equal("", T.Get<TextBox>(f, "data").Text);
            Assert.Equal(PE, T.Get<TextBox>(f, "ParameterEstimates").Text);
            Assert.Equal("100", T.Get<TextBox>(f, "maxiter").Text);
            Assert.True(T.Get<RadioButton>(f, "radio_selection_nothing").Checked);
            Assert.False(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }
    }
}
