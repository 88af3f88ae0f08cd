using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class CrossTests
    {
        /// <summary>A cross result cross\name as a %dmt_cross run and obrazo_cross leave it.</summary>
        static string Cross(string root, string name, string ytype)
        {
            string dir = Path.Combine(root, "cross", name);
            Directory.CreateDirectory(dir);
            // The result name's own data set, _aic, _aicall and _fmt must all exist for the folder
            // to count as a cross result. A folder without _fmt is not listed by loadcross.
            foreach (string ds in new[] { name, "_aic", "_aicall", "_fmt" }) File.WriteAllText(Path.Combine(dir, ds + ".sas7bdat"), "");
            File.WriteAllText(Path.Combine(dir, "varlist.txt"), "1 x1 N 説明1\r\n2 x2 C 説明2\r\n");
            File.WriteAllText(Path.Combine(dir, "item_no.txt"), "1 x1 N 説明1\r\n2 x2 C 説明2\r\n");
            File.WriteAllText(Path.Combine(dir, "memo.txt"), "memo of " + name + "\r\n");
            File.WriteAllText(Path.Combine(dir, "datetime.txt"), "2026/12/01 10:00\r\n");
            // WriteLine adds a line break, so readers of ytype.txt have to trim it.
            using (var sw = new StreamWriter(Path.Combine(dir, "ytype.txt"))) sw.WriteLine(ytype);
            return dir;
        }

        /// <summary>実行 at the stand-in's own speed, answering the end-of-run dialogs; the button is back at 実行 once the 1 s timer has ticked.</summary>
        static void Run(Form f)
        {
            var clicked = System.Diagnostics.Stopwatch.StartNew();
            // The run finishes asynchronously, so this waits on the status label rather than on
            // the click returning. StillJikkou then measures from the click.
            T.Answering(() => { T.Click(f, "submit"); Assert.True(T.Until(() => T.Get<Label>(f, "status").Text == "実行が終了しました")); }, "OK", "Yes");
            T.StillJikkou(f, clicked);
        }

        static Form Browse()
        {
            // Returns the most recently opened Browse window, or null when none is open.
            return Application.OpenForms.Cast<Form>().LastOrDefault(x => x is Browse);
        }

        [Fact]
        public void Cross_picks_data_y_x_and_runs_dmt_cross()
        {
            string root = T.Root();
            T.Data(root, "d1", "1 y N 8 目的", "2 x1 N 8 説明1", "3 x2 C 8 説明2");
            var f = new obrazo_cross();
            f.Show();
            T.Answering(() => T.Click(f, "data_btn"), T.PickFirst, "Yes");
            Assert.Equal("d1", T.Get<TextBox>(f, "data").Text);
            var list = T.Get<ListBox>(f, "varlistBox");
            // The first click fills varlistBox with the data's variables. The second click takes
            // the selected one.
            T.Click(f, "y_btn");
            list.SelectedIndex = 0;
            T.Click(f, "y_btn");
            Assert.Equal("y", T.Get<TextBox>(f, "y").Text);
            T.Click(f, "x_btn");
            // Multiple selections are joined with a space in list order, giving "x1 x2".
            list.SetSelected(0, true);
            list.SetSelected(1, true);
            T.Click(f, "x_btn");
            Assert.Equal("x1 x2", T.Get<TextBox>(f, "x").Text);
            Assert.True(T.Get<Button>(f, "submit").Visible);
            Run(f);
            string pgm = T.Pgm(root);
            // target= is written empty because no target value was picked.
            Assert.Contains("%dmt_cross(data=data.d1,labeldat=data.d1,y=y,target=", pgm);
            Assert.Contains(",x=x1 x2", pgm);
            Assert.Contains(",outcross=cross._cross,outfmt=cross._fmt", pgm);
            Assert.True(Directory.Exists(Path.Combine(root, "cross", "_cross")));
            // The data name is kept in settings, so the form reopens with it.
            Assert.Equal("d1", Properties.Settings.Default.obrazo_cross_data);
            Assert.True(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }

        [Theory]
        [InlineData("x2")]
        [InlineData(null)]
        public void From_cross_to_tree_opens_the_tree_form_with_the_cross_inputs_and_its_dropped_variables(string xdel)
        {
            string root = T.Root();
            T.Data(root, "d1", "1 y N 8 目的", "2 x1 N 8 説明1", "3 x2 C 8 説明2");
            string cross = Path.Combine(root, "cross", "_cross");
            Directory.CreateDirectory(cross);
            File.WriteAllText(Path.Combine(cross, "_aic.sas7bdat"), "");
            // SAS writes XDEL.txt only when the cross run dropped a variable
            if (xdel != null) File.WriteAllText(Path.Combine(cross, "XDEL.txt"), xdel + "\r\n");
            // These settings are what the form reads on open. With them and _aic present,
            // from_cross_to_tree is shown without a run.
            var set = Properties.Settings.Default;
            set.obrazo_cross_data = "d1";
            set.obrazo_cross_y = "y";
            set.obrazo_cross_x = "x1 x2";
            set.obrazo_cross_ytype = "N";
            var f = new obrazo_cross();
            f.Show();
            Assert.True(T.Get<Button>(f, "from_cross_to_tree").Visible);
            T.Answering(() => T.Click(f, "from_cross_to_tree"), (Action<Form>)(tree =>
            {
                Assert.IsType<obrazo_tree>(tree);
                Assert.Equal("d1", T.Get<TextBox>(tree, "data").Text);
                Assert.Equal("x1 x2", T.Get<TextBox>(tree, "x").Text);
                // With no XDEL.txt, dropx must stay empty rather than keep an old value.
                Assert.Equal(xdel ?? "", T.Get<TextBox>(tree, "dropx").Text);
                tree.Close();
            }));
            // Handing over to the tree form records the cross ytype in from_cross_to_tree.
            Assert.Equal("N", set.from_cross_to_tree);
        }

        [Theory]
        [InlineData("1")]
        [InlineData("2")]
        public void Cross_run_that_makes_its_data_set_saves_memo_datetime_and_ytype_beside_it(string crosslvl)
        {
            string root = T.Root();
            T.Data(root, "d1", "1 y N 8 目的", "2 x1 N 8 説明1");
            // crosslvl comes from settings. Only level 2 makes the extra level-2 page.
            Properties.Settings.Default.obrazo_cross_crosslvl = crosslvl;
            Properties.Settings.Default.obrazo_cross_data = "d1";
            Properties.Settings.Default.obrazo_cross_y = "y";
            Properties.Settings.Default.obrazo_cross_ytype = "N";
            Properties.Settings.Default.obrazo_cross_x = "x1";
            var f = new obrazo_cross();
            f.Show();
            // the data set that %dmt_cross writes
            string dir = Path.Combine(root, "cross", "_cross");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "_cross.sas7bdat"), "");
            // The write time is set a minute ahead so the file reads as written after the click,
            // as if the run had made it.
            File.SetLastWriteTime(Path.Combine(dir, "_cross.sas7bdat"), DateTime.Now.AddMinutes(1));
            // the level-2 page that %dmt_crosstab(crosslvl=2 writes
            string page2 = Path.Combine(root, "html", "obrazo_crosstab.html");
            // The page gets the same future write time, so it too counts as produced by this run.
            if (crosslvl == "2") { File.WriteAllText(page2, "<html>level 2</html>"); File.SetLastWriteTime(page2, DateTime.Now.AddMinutes(1)); }
            var clicked = System.Diagnostics.Stopwatch.StartNew();
            T.Answering(() =>
            {
                T.Click(f, "submit");
                // Level 1 ends once the program shows the skipped step. Level 2 ends once the page
                // has been moved out of html.
                Assert.True(T.Until(() => crosslvl == "1" ? T.Pgm(root).Contains("%put %str(Skipped)") : !File.Exists(page2)));
            }, "OK", "OK", "No", "Yes");
            T.StillJikkou(f, clicked);
            // kept where 前回表示 looks for it
            Assert.Equal(crosslvl == "2", File.Exists(Path.Combine(root, "html", "cross", "obrazo_cross2.html")));
            if (Browse() != null) Browse().Close();
            Assert.StartsWith("[CROSS] dmt_cross(data=data.d1,labeldat=data.d1,y=y,target=,x=x1,outcross=cross._cross", File.ReadAllText(Path.Combine(dir, "memo.txt")));
            Assert.Equal("N", File.ReadAllText(Path.Combine(dir, "ytype.txt")).Trim());
            Assert.True(File.Exists(Path.Combine(dir, "datetime.txt")));
            Assert.True(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }

        [Fact]
        public void Cross_interrupt_stops_the_run_and_drops_its_result_folder()
        {
            string root = T.Root();
            T.Data(root, "d1", "1 y N 8 目的", "2 x1 N 8 説明1");
            Properties.Settings.Default.obrazo_cross_data = "d1";
            Properties.Settings.Default.obrazo_cross_y = "y";
            Properties.Settings.Default.obrazo_cross_ytype = "N";
            Properties.Settings.Default.obrazo_cross_x = "x1";
            var f = new obrazo_cross();
            f.Show();
            var submit = T.Get<Button>(f, "submit");
            // The variable is cleared in finally whatever happens, so it does not carry into later
            // tests in the same process.
            Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", "10");
            try
            {
                submit.PerformClick();
                // The second click only interrupts once the button has turned into 中断.
                Assert.True(T.Until(() => submit.Visible && submit.Text == "中断"));
                // はい confirms the interrupt, and OK closes the notice that follows.
                T.Answering(() => submit.PerformClick(), "はい", "OK");
            }
            finally { Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null); }
            Assert.Equal("実行を中断しました", T.Get<Label>(f, "status").Text);
            Assert.Equal("実行", submit.Text);
            Assert.False(Directory.Exists(Path.Combine(root, "cross", "_cross")));
            // No sas process whose start time matches the one shown in Submit_time may be left
            // running.
            Assert.Empty(System.Diagnostics.Process.GetProcessesByName("sas").Where(p => p.StartTime.ToString() == T.Get<Control>(f, "Submit_time").Text));
            T.Close(f);
        }

        [Fact]
        public void Crosstab_picks_a_cross_result_runs_dmt_crosstab_and_keeps_its_page()
        {
            string root = T.Root();
            Cross(root, "c1", "N");
            var f = new obrazo_crosstab();
            f.Show();
            T.Answering(() => T.Click(f, "cross_btn"), T.PickFirst, "Yes");
            Assert.Equal("c1", T.Get<TextBox>(f, "cross").Text);
            // the page that %dmt_crosstab writes
            string page = Path.Combine(root, "html", "obrazo_crosstab.html");
            File.WriteAllText(page, "<html>crosstab</html>");
            // The future write time makes the page count as this run's output, so it is moved and
            // shown.
            File.SetLastWriteTime(page, DateTime.Now.AddMinutes(1));
            Run(f);
            string pgm = T.Pgm(root);
            Assert.Contains("libname cross \"" + root + "\\cross\\c1\"", pgm);
            Assert.Contains("%dmt_crosstab(cross=cross.c1,fmt=cross._fmt", pgm);
            Assert.True(File.Exists(Path.Combine(root, "html", "crosstab", "obrazo_crosstab1.html")));
            // The page is moved, not copied, out of html.
            Assert.False(File.Exists(page));
            Assert.NotNull(Browse());
            Assert.True(T.Get<Button>(f, "html").Visible);
            Browse().Close();
            T.Close(f);
        }

        [Fact]
        public void Crossplot_picks_a_cross_result_and_runs_dmt_crossplot_keeping_its_order()
        {
            string root = T.Root();
            Cross(root, "c1", "N");
            var f = new obrazo_crossplot();
            f.Show();
            T.Answering(() => T.Click(f, "cross_btn"), T.PickFirst, "Yes");
            Assert.Equal("c1", T.Get<TextBox>(f, "cross").Text);
            T.Get<RadioButton>(f, "radio_order_descending").Checked = true;
            Run(f);
            string pgm = T.Pgm(root);
            Assert.Contains("libname cross \"" + root + "\\cross\\c1\"", pgm);
            Assert.Contains("%dmt_crossplot(cross=cross.c1,fmt=cross._fmt", pgm);
            Assert.Contains(",order=Descending", pgm);
            // kept as CROSSPLOT's own order, not CROSSTAB's
            Assert.Equal("Descending", Properties.Settings.Default.obrazo_crossplot_order);
            // CROSSTAB's order setting must stay untouched, because the two forms do not share it.
            Assert.Equal("", Properties.Settings.Default.obrazo_crosstab_order);
            T.Close(f);
        }

        [Fact]
        public void Crosstab_reopens_with_the_nolabel_choice_it_writes()
        {
            T.Root();
            var f = new obrazo_crosstab();
            f.Show();
            T.Get<CheckBox>(f, "nolabel").Checked = true;
            // Closing the form saves the check. On reopen, both the box and the generated code
            // reflect it.
            T.Close(f);
            f = new obrazo_crosstab();
            f.Show();
            Assert.True(T.Get<CheckBox>(f, "nolabel").Checked);
            Assert.Contains(",nolabel=Y", T.Get<Label>(f, "code").Text);
            T.Close(f);
        }

        [Theory]
        [InlineData("C", false)]
        [InlineData("N", true)]
        public void Crossplot_offers_type_SUM_only_for_a_numeric_target(string ytype, bool sum)
        {
            string root = T.Root();
            Cross(root, "c1", ytype);
            var f = new obrazo_crossplot();
            f.Show();
            T.Answering(() => T.Click(f, "cross_btn"), T.PickFirst, "Yes");
            // SUM stays disabled for a character target ("C").
            Assert.Equal(sum, T.Get<RadioButton>(f, "radio_type_SUM").Enabled);
            T.Close(f);
        }

        [Theory]
        [InlineData("obrazo_cross", "cross/obrazo_cross.html")]
        [InlineData("obrazo_crosstab", "crosstab/obrazo_crosstab1.html")]
        [InlineData("obrazo_crossplot", "crossplot1/obrazo_crossplot1.html")]
        public void Last_result_button_shows_the_saved_page(string form, string page)
        {
            string root = T.Root();
            File.WriteAllText(Path.Combine(root, "html", page), "<html>last</html>");
            // The form is created by name from the main assembly, so one test covers all three.
            var f = (Form)Activator.CreateInstance(typeof(obrazo_main).Assembly.GetType("WindowsFormsApplication1." + form));
            f.Show();
            // The crosstab and crossplot forms show the last-display button only after a cross
            // result is picked.
            if (form != "obrazo_cross")
            {
                Cross(root, "c1", "N");
                T.Answering(() => T.Click(f, "cross_btn"), T.PickFirst, "Yes");
            }
            Assert.True(T.Get<Button>(f, "html").Visible);
            T.Answering(() => T.Click(f, "html"), "Yes");
            Assert.NotNull(Browse());
            Browse().Close();
            T.Close(f);
        }

        [Fact]
        public void Loadcross_manage_lists_shows_renames_and_deletes_cross_results()
        {
            string root = T.Root();
            Cross(root, "c1", "N");
            // half lacks _fmt, so only c1 may be listed.
            File.Delete(Path.Combine(Cross(root, "half", "N"), "_fmt.sas7bdat"));
            var f = new loadcross('D');
            f.Show();
            var names = T.Get<ListBox>(f, "listBox_name");
            Assert.Equal(new[] { "c1" }, names.Items.Cast<string>());
            names.SelectedIndex = 0;
            T.Answering(() => T.Click(f, "disp_btn"), "Yes");
            Assert.Contains("proc print data=sasds.c1;", T.Pgm(root));
            Assert.NotNull(Browse());
            Browse().Close();
            T.Answering(() => T.Click(f, "rename_btn"),
                (Action<Form>)(r => { T.Get<TextBox>(r, "textBox1").Text = "c2"; T.Click(r, "OK_btn"); }), "Yes", "OK");
            Assert.True(File.Exists(Path.Combine(root, "cross", "c2", "c2.sas7bdat")));
            Assert.Equal(new[] { "c2" }, names.Items.Cast<string>());
            names.SelectedIndex = 0;
            T.Answering(() => T.Click(f, "delete_btn"), "Yes", "OK");
            // Deleting removes the whole result folder, not just its data set.
            Assert.False(Directory.Exists(Path.Combine(root, "cross", "c2")));
            Assert.Empty(names.Items);
            T.Close(f);
        }

        [Fact]
        public void Cross_value_list_of_the_data_where_variable_opens_and_sets_when_SAS_wrote_no_values()
        {
            string root = T.Root();
            T.Data(root, "d1", "1 y N 8 目的", "2 x1 N 8 説明1", "3 x2 C 8 説明2");
            var f = new obrazo_cross();
            f.Show();
            T.Answering(() => T.Click(f, "data_btn"), T.PickFirst, "Yes");
            var list = T.Get<ListBox>(f, "varlistBox");
            T.Click(f, "data_where_var_btn");
            list.SelectedIndex = 2;
            T.Click(f, "data_where_var_btn");
            Assert.Equal("x2", T.Get<TextBox>(f, "data_where_var").Text);
            T.Click(f, "data_where_value_btn");
            // With no values written, the only entry offered is the clear item. Choosing it
            // empties the value and sets the button back to "...".
            Assert.Equal(new[] { "[クリア]" }, list.Items.Cast<object>().Select(x => x.ToString()));
            list.SelectedIndex = 0;
            T.Click(f, "data_where_value_btn");
            Assert.Equal("...", T.Get<Button>(f, "data_where_value_btn").Text);
            Assert.Equal("", T.Get<TextBox>(f, "data_where_value").Text);
            T.Close(f);
        }
    }
}
