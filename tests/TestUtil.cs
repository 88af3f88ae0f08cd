using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.Properties;

// The forms share static state (Settings, crossInstance) and Mono's drawing is not safe across threads: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    /// <summary>Drives the forms as a user does: a work root of its own, controls by name, answers to dialogs.</summary>
    static class T
    {
        static T()
        {
            // an error in the program's own event handling fails the test instead of opening an error dialog
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        public static readonly string Stub = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(T).Assembly.Location), "../../../../stubs/sas.exe"));

        static readonly string[] Subdirs = { "data", "cross", "treemodel", "statmodel", "treetab_data", "nodetab_data",
            "scorecode", "compare_data", "correct_data", "gain_data", "uplift_data", "parmset", "sample",
            "html/compareplot", "html/correcttab", "html/cross", "html/crossplot1", "html/crossplot2", "html/crosstab", "html/gainchart",
            "html/nodetab", "html/stat_compareplot", "html/stat_gainchart", "html/stat_output", "html/temp", "html/tree_compareplot",
            "html/tree_gainchart", "html/tree_treetab", "html/tree_upliftchart", "html/treeadd", "html/treecut", "html/treescore2",
            "html/treescore", "html/treetab", "html/upliftchart" };

        /// <summary>A new work root laid out as settei lays it (its folders and html\\<tool> folders), with submit.bat running the SAS stand-in; set as Settings.rootfolder.</summary>
        public static string Root()
        {
            string root = Path.Combine(Path.GetTempPath(), "obrazo_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            foreach (string d in Subdirs) Directory.CreateDirectory(Path.Combine(root, d));
            File.WriteAllText(Path.Combine(root, "incpgm.sas"), string.Format("filename pgm \"{0}\\pgm.sas\" lrecl=3000000;%inc pgm/source2;\r\n", root));
            File.WriteAllText(Path.Combine(root, "submit.bat"), string.Format("set SASLOC={0}\r\nset PGMLOC={1}\r\n\"%SASLOC%\" \"%PGMLOC%\\incpgm.sas\" -encoding \"shift-jis\" -nologo -ICON\r\n", Stub, root));
            sas_tools.Submit_bat(Path.Combine(root, "submit.bat"));
            // every setting back to its default (under Mono, Reset() brings back what an earlier test saved)
            foreach (System.Configuration.SettingsProperty p in Settings.Default.Properties)
                Settings.Default[p.Name] = Convert.ChangeType(p.DefaultValue, p.PropertyType);
            Settings.Default.rootfolder = root;
            Settings.Default.parmsetdir = root + "\\parmset";
            Settings.Default.exefile = Stub;
            Settings.Default.exename = "sas";
            Settings.Default.datatype = ".sas7bdat";
            Settings.Default.catalogtype = ".sas7bcat";
            Settings.Default.disp_modal = "Y";
            return root;
        }

        /// <summary>A data folder data\name as data_read leaves it: the data set, varlist.txt, memo, datetime.</summary>
        public static string Data(string root, string name, params string[] varlist)
        {
            string dir = Path.Combine(root, "data", name);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, name + ".sas7bdat"), "");
            File.WriteAllText(Path.Combine(dir, "varlist.txt"), string.Join("\r\n", varlist) + "\r\n");
            File.WriteAllText(Path.Combine(dir, "memo.txt"), "memo of " + name + "\r\n");
            File.WriteAllText(Path.Combine(dir, "datetime.txt"), "2026/12/01 10:00:00\r\n");
            return dir;
        }

        /// <summary>A model folder treemodel\name as the tree tools leave it: the data set and its txt files written by WriteLine
        /// (data.txt when data is given, control.txt for uplift models).</summary>
        public static string Model(string root, string name, string memo, string ytype = "C", string target = "\"1\"", string y = "y",
            string varlist = "1 y C 1 目的", string data = null, bool control = false, string depth = "3")
        {
            string dir = Path.Combine(root, "treemodel", name);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, name + ".sas7bdat"), "");
            var files = new[] { "varlist.txt", varlist, "datetime.txt", "2026/12/01 10:00:00", "memo.txt", memo, "y.txt", y, "ytype.txt", ytype,
                "target.txt", target, "depth.txt", depth, "data.txt", data, "control.txt", control ? "c1" : null };
            for (int i = 0; i < files.Length; i += 2)
                if (files[i + 1] != null) using (var sw = new StreamWriter(Path.Combine(dir, files[i]))) sw.WriteLine(files[i + 1]);
            return dir;
        }

        /// <summary>A score code folder scorecode\name as the score tools leave it: the code file and its txt files.</summary>
        public static string ScoreCode(string root, string name)
        {
            string dir = Path.Combine(root, "scorecode", name);
            Directory.CreateDirectory(dir);
            foreach (string t in new[] { name, "varlist.txt", "datetime.txt", "memo.txt", "y.txt", "ytype.txt", "target.txt" })
                File.WriteAllText(Path.Combine(dir, t), "x\r\n");
            return dir;
        }

        /// <summary>A saved parameter set parmset\name as loadfolder lists it (html folder, memo, datetime) with parm.txt of the given "//name=value" lines.</summary>
        public static string ParmSet(string root, string name, string[] lines)
        {
            string dir = Path.Combine(root, "parmset", name);
            Directory.CreateDirectory(Path.Combine(dir, "html"));
            File.WriteAllText(Path.Combine(dir, "memo.txt"), "memo\r\n");
            File.WriteAllText(Path.Combine(dir, "datetime.txt"), "2026/12/01 10:00:00\r\n");
            File.WriteAllLines(Path.Combine(dir, "parm.txt"), lines);
            return dir;
        }

        public static C Get<C>(Form f, string name) where C : Control
        {
            return (C)f.Controls.Find(name, true).First();
        }

        /// <summary>Answer for a picker (loaddata / loadcross): the first name in its list, then OK.</summary>
        public static readonly Action<Form> PickFirst = d => { Get<ListBox>(d, "listBox_name").SelectedIndex = 0; Click(d, "OK_btn"); };

        public static void Click(Form f, string name)
        {
            Get<Button>(f, name).PerformClick();
        }

        /// <summary>Answers each modal dialog (message box or dialog form) that opens during action: by the button whose text is given, else by DialogResult.</summary>
        public static void Answering(Action action, params object[] answers)
        {
            int next = 0;
            bool pending = false;
            Exception failure = null;
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                if (pending) return;
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    if (!f.Modal || !f.Visible) continue;
                    pending = true;
                    object ans = next < answers.Length ? answers[next] : "OK";
                    next++;
                    // act after this tick returns: a dialog that the answer opens is answered by a later tick
                    f.BeginInvoke((Action)(() =>
                    {
                        pending = false;
                        try
                        {
                            if (ans is Action<Form>) { ((Action<Form>)ans)(f); return; }
                            string a = (string)ans;
                            Button b = All(f).OfType<Button>().FirstOrDefault(x => x.Text == a);
                            if (b != null) b.PerformClick();
                            else { f.DialogResult = a == "Yes" || a == "はい" ? DialogResult.Yes : a == "No" || a == "いいえ" ? DialogResult.No : DialogResult.OK; f.Close(); }
                        }
                        catch (Exception ex)
                        {
                            // a failed check inside a dialog fails the test, once the dialog is closed
                            if (failure == null) failure = ex;
                            f.Close();
                        }
                    }));
                    return;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        /// <summary>実行 with the stand-in kept running 2 s (past the form's 1 s timer); whileRunning then acts as SAS would during the run;
        /// waits until the form is back at 実行. The answers go to the dialogs the run opens.</summary>
        public static void Run(Form f, Action whileRunning, params object[] answers)
        {
            var submit = Get<Button>(f, "submit");
            Answering(() =>
            {
                Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", "2");
                try { submit.PerformClick(); } finally { Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null); }
                Xunit.Assert.True(Until(() => submit.Text == "中断"));
                if (whileRunning != null) whileRunning();
                Xunit.Assert.True(Until(() => submit.Text == "実行" && submit.Visible));
            }, answers);
        }

        /// <summary>Waits until the form's 1 s timer has ticked since the click; a run that ended before it must still show 実行.</summary>
        public static void StillJikkou(Form f, Stopwatch clicked)
        {
            Until(() => clicked.ElapsedMilliseconds > 1300);
            Xunit.Assert.Equal("実行", Get<Button>(f, "submit").Text);
        }

        /// <summary>Pumps events until cond holds (or the seconds run out).</summary>
        public static bool Until(Func<bool> cond, int seconds = 20)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.Elapsed.TotalSeconds > seconds) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Puts a tool form away once nothing runs on the work root any more. It is hidden, not disposed:
        /// output of a run that Mono hands on late still finds its form (a disposed one would end the test process).</summary>
        public static void Close(Form f)
        {
            string root = Settings.Default.rootfolder;
            var quiet = Stopwatch.StartNew();
            Until(() =>
            {
                if (Directory.GetDirectories("/proc").Any(d => { try { return File.ReadAllText(d + "/cmdline").Contains(root); } catch { return false; } }))
                    quiet.Restart();
                return quiet.ElapsedMilliseconds > 200;
            }, 30);
            f.Hide();
        }

        public static string Pgm(string root)
        {
            return File.ReadAllText(Path.Combine(root, "pgm.sas"), System.Text.Encoding.GetEncoding("shift_jis"));
        }
    }
}
