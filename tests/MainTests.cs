/*
 * xUnit tests that drive the application's WinForms screens as a user would. They show a form,
 * pick list entries, click buttons found by control name, and fill in the dialogs those clicks
 * open. They then check list contents, files and folders under the path from T.Root,
 * Properties.Settings values, and how many forms are open. Application.OpenForms and
 * Properties.Settings.Default are shared by the whole process, so several tests close the forms
 * they open, and one test presets a setting before it checks that a load replaced it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class MainTests
    {
        [Fact]
        public void Main_screen_buttons_open_their_forms()
        {
            T.Root();
            var main = new obrazo_main();
            main.Show();
            // Only the buttons held directly by the main form's first child control are clicked.
            // ToList fixes that set before any click runs.
            foreach (Button b in main.Controls[0].Controls.OfType<Button>().ToList())
            {
                // Each click must raise the open-form count. The newest open form is then closed,
                // so the next button starts from the same count. b.Text names the button that
                // failed.
                int before = Application.OpenForms.Count;
                b.PerformClick();
                Assert.True(Application.OpenForms.Count > before, b.Text);
                Application.OpenForms[Application.OpenForms.Count - 1].Close();
            }
            main.Close();
        }

        [Fact]
        public void Loaddata_manage_lists_and_renames_a_data_folder()
        {
            string root = T.Root();
            T.Data(root, "d1", "x1", "y");
            // 'D' is the argument every manage test passes to loaddata, loadmodel and
            // loadscorecode. The reset test passes ' ' instead.
            var f = new loaddata('D');
            f.Show();
            var names = T.Get<ListBox>(f, "listBox_name");
            Assert.Equal(new[] { "d1" }, names.Items.Cast<string>());
            names.SelectedIndex = 0;
            // The lambda gets the rename dialog as r. It types the new name into textBox1 and
            // confirms with OK_btn.
            T.Answering(() => T.Click(f, "rename_btn"),
                (System.Action<Form>)(r => { T.Get<TextBox>(r, "textBox1").Text = "d2"; T.Click(r, "OK_btn"); }), "Yes", "OK");
            // The rename moves the folder and also renames the file inside it to match, so
            // d1/d1.sas7bdat becomes d2/d2.sas7bdat. The open list shows d2 without the form being
            // reopened.
            Assert.True(File.Exists(Path.Combine(root, "data", "d2", "d2.sas7bdat")));
            Assert.Equal(new[] { "d2" }, names.Items.Cast<string>());
            T.Close(f);
        }
        [Fact]
        public void Loadfolder_lists_and_loads_a_parameter_set()
        {
            string root = T.Root();
            // a set older than R2.10: 223 entries, one "//name=value" line each (a value may go on over more lines)
            var lines = Enumerable.Range(0, 223).Select(i => "//p" + i + "=").ToArray();
            lines[1] = "//exefile=" + T.Stub;
            // The embedded line break makes "more" part of this value, and it must come back as
            // "d1\r\nmore".
            lines[4] = "//obrazo_cross_data=d1\r\nmore";
            lines[221] = "//version=9.4";
            string dir = T.ParmSet(root, "p1", lines);
            // An html file saved inside the set must end up under root/html/crosstab after the
            // load. root/html/treescore must also exist, although the set holds no such folder.
            Directory.CreateDirectory(Path.Combine(dir, "html", "crosstab"));
            File.WriteAllText(Path.Combine(dir, "html", "crosstab", "obrazo_crosstab1.html"), "<html/>");
            // Presetting utf-8 means the later shift-jis check can only pass if the load overwrote
            // the setting.
            Properties.Settings.Default.settei_encoding = "utf-8";

            var f = new loadfolder();
            f.Show();
            var names = T.Get<ListBox>(f, "listBox_name");
            Assert.Equal(new[] { "p1" }, names.Items.Cast<string>());
            names.SelectedIndex = 0;
            T.Answering(() => T.Click(f, "OK_btn"), "Yes", "OK");

            var set = Properties.Settings.Default;
            Assert.Equal(T.Stub, set.exefile);
            Assert.Equal("d1\r\nmore", set.obrazo_cross_data);
            Assert.Equal("9.4", set.version);
            Assert.Equal("shift-jis", set.settei_encoding); // the R2.10 options get their defaults
            Assert.True(File.Exists(Path.Combine(root, "html", "crosstab", "obrazo_crosstab1.html")));
            Assert.True(Directory.Exists(Path.Combine(root, "html", "treescore")));
        }

        [Fact]
        public void Loadfolder_restores_the_uplift_chart_data_and_control_each_to_its_own_setting()
        {
            string root = T.Root();
            // In this 312-entry set the control value sits at 290 and the data value at 295. The
            // assertion lists data before control, so swapped settings would fail.
            var lines = Enumerable.Range(0, 312).Select(i => "//p" + i + "=").ToArray();
            lines[1] = "//exefile=" + T.Stub;
            lines[290] = "//obrazo_upliftchart_control=c1";
            lines[295] = "//obrazo_upliftchart_data=d1";
            T.ParmSet(root, "p1", lines);
            var f = new loadfolder();
            f.Show();
            T.Get<ListBox>(f, "listBox_name").SelectedIndex = 0;
            T.Answering(() => T.Click(f, "OK_btn"), "Yes", "OK");
            Assert.Equal(new[] { "d1", "c1" }, new[] { Properties.Settings.Default.obrazo_upliftchart_data, Properties.Settings.Default.obrazo_upliftchart_control });
        }

        [Fact]
        public void Loadmodel_manage_lists_only_whole_model_folders_and_renames_one()
        {
            string root = T.Root();
            T.Model(root, "m1", "memo");
            // The second model loses depth.txt, and the list must then show only m1, so a folder
            // without that file is not offered.
            File.Delete(Path.Combine(T.Model(root, "broken", "memo"), "depth.txt"));
            var f = new loadmodel('D');
            f.Show();
            var names = T.Get<ListBox>(f, "listBox_name");
            Assert.Equal(new[] { "m1" }, names.Items.Cast<string>());
            names.SelectedIndex = 0;
            T.Answering(() => T.Click(f, "rename_btn"),
                (System.Action<Form>)(r => { T.Get<TextBox>(r, "memo").Text = "new memo"; T.Get<TextBox>(r, "textBox1").Text = "m2"; T.Click(r, "OK_btn"); }), "Yes", "OK");
            Assert.True(File.Exists(Path.Combine(root, "treemodel", "m2", "m2.sas7bdat")));
            // Trim lets memo.txt end with a line break and still match.
            Assert.Equal("new memo", File.ReadAllText(Path.Combine(root, "treemodel", "m2", "memo.txt")).Trim());
            Assert.Equal(new[] { "m2" }, names.Items.Cast<string>());
        }
        [Fact]
        public void Loadscorecode_manage_lists_and_deletes_a_score_code()
        {
            string root = T.Root();
            // The returned directory must be gone after the delete, not just the entry in the
            // list.
            string dir = T.ScoreCode(root, "c1");
            var f = new loadscorecode('D');
            f.Show();
            var names = T.Get<ListBox>(f, "listBox_name");
            Assert.Equal(new[] { "c1" }, names.Items.Cast<string>());
            names.SelectedIndex = 0;
            T.Answering(() => T.Click(f, "delete_btn"), "Yes", "OK");
            Assert.False(Directory.Exists(dir));
        }

        [Fact]
        public void Reset_answered_No_keeps_the_picked_name_for_the_display()
        {
            string root = T.Root();
            T.Data(root, "d1", "x1");
            T.Model(root, "m1", "memo");
            // The cross folder x1 is built by hand with this exact file set, so that loadcross has
            // x1 at index 0.
            string cross = Path.Combine(root, "cross", "x1");
            Directory.CreateDirectory(cross);
            foreach (string t in new[] { "x1.sas7bdat", "_aic.sas7bdat", "_aicall.sas7bdat", "_fmt.sas7bdat", "varlist.txt", "datetime.txt", "memo.txt", "ytype.txt", "item_no.txt" })
                File.WriteAllText(Path.Combine(cross, t), "x\r\n");
            T.ScoreCode(root, "c1");
            // Each picker is paired with the name the test expects it to use for the display.
            var pickers = new System.Collections.Generic.Dictionary<Form, string> { { new loaddata(' '), "d1" }, { new loadmodel(' '), "m1" }, { new loadcross(' '), "x1" }, { new loadscorecode(' '), "c1" } };
            foreach (var p in pickers)
            {
                p.Key.Show();
                T.Get<ListBox>(p.Key, "listBox_name").SelectedIndex = 0;
                // After the reset prompt is answered "No", the display must still use the name
                // picked at index 0.
                T.Answering(() => T.Click(p.Key, "reset_btn"), "No");
                // Deleting root/pgm.sas before each display keeps a file left by the previous
                // picker from satisfying the check.
                File.Delete(Path.Combine(root, "pgm.sas"));
                int browsers = Application.OpenForms.OfType<Browse>().Count();
                T.Answering(() => T.Click(p.Key, "disp_btn"), "Yes");
                if (p.Value == "c1")   // the score code is shown as a file: sorting shows that its name is kept
                {
                    // Exactly one new Browse form must open for the score code.
                    Assert.Equal(browsers + 1, Application.OpenForms.OfType<Browse>().Count());
                    T.Click(p.Key, "name_btn");
                    Assert.Equal("c1", T.Get<ListBox>(p.Key, "listBox_name").SelectedItem);
                }
                else
                    Assert.Contains("." + p.Value, T.Pgm(root));
                // Closing every Browse form here keeps the count taken on the next pass accurate.
                foreach (Browse b in Application.OpenForms.OfType<Browse>().ToList()) b.Close();
                T.Close(p.Key);
            }
        }

        [Fact]
        public void Renamedata_refuses_a_name_already_taken()
        {
            string root = T.Root();
            T.Data(root, "d1", "x1");
            T.Data(root, "d2", "x1");
            var f = new loaddata('D');
            f.Show();
            // The selection is made by value because two entries exist and their order is not
            // assumed.
            T.Get<ListBox>(f, "listBox_name").SelectedItem = "d1";
            T.Answering(() => T.Click(f, "rename_btn"), (System.Action<Form>)(r =>
            {
                T.Get<TextBox>(r, "textBox1").Text = "d2";
                // While the typed name collides with d2, OK_btn is hidden and the message label
                // must contain the expected text.
                Assert.False(T.Get<Button>(r, "OK_btn").Visible);
                Assert.Contains("重複", T.Get<Label>(r, "message").Text);
                r.Close();
            }));
            // The dialog was closed without OK, so d1 must remain.
            Assert.True(Directory.Exists(Path.Combine(root, "data", "d1")));
        }

        [Fact]
        public void Renamemodel_refuses_a_name_already_taken_when_the_memo_is_changed_too()
        {
            string root = T.Root();
            T.Model(root, "m1", "memo");
            T.Model(root, "m2", "memo");
            var f = new loadmodel('D');
            f.Show();
            T.Get<ListBox>(f, "listBox_name").SelectedItem = "m1";
            T.Answering(() => T.Click(f, "rename_btn"), (System.Action<Form>)(r =>
            {
                // The memo is changed first so that the name check is tested after a memo edit.
                T.Get<TextBox>(r, "memo").Text = "new memo";
                T.Get<TextBox>(r, "textBox1").Text = "m2";
                Assert.False(T.Get<Button>(r, "OK_btn").Visible);
                Assert.Contains("重複", T.Get<Label>(r, "message").Text);
                T.Get<TextBox>(r, "memo").Text = "newer memo";   // editing the memo again keeps the name refused
                Assert.False(T.Get<Button>(r, "OK_btn").Visible);
                r.Close();
            }));
            // Both the data file and the memo of m1 must be as before.
            Assert.True(File.Exists(Path.Combine(root, "treemodel", "m1", "m1.sas7bdat")));
            Assert.Equal("memo", File.ReadAllText(Path.Combine(root, "treemodel", "m1", "memo.txt")).Trim());
        }

        [Fact]
        public void Rename_that_cannot_move_says_so_and_leaves_the_saved_model_data_score_code_and_parameter_set_as_they_were()
        {
            string root = T.Root();
            T.Model(root, "m1", "memo");
            T.Data(root, "d1", "x1");
            string sc = T.ScoreCode(root, "c1");
            string ps = T.ParmSet(root, "p1", Enumerable.Range(0, 223).Select(i => "//p" + i + "=").ToArray());
            // a plain file (no saved folder) already holds the new name in each folder, so the move fails
            foreach (string d in new[] { "treemodel", "data", "scorecode", "parmset" }) File.WriteAllText(Path.Combine(root, d, "n2"), "");
            // loadfolder takes no argument, unlike the other three pickers.
            var pickers = new Form[] { new loadmodel('D'), new loaddata('D'), new loadscorecode('D'), new loadfolder() };
            foreach (Form f in pickers)
            {
                f.Show();
                T.Get<ListBox>(f, "listBox_name").SelectedIndex = 0;
                int errors = 0;
                // The memo is set too, so the memo write is part of the attempted rename. The
                // lambda that follows "Yes" counts and closes each form it is given.
                T.Answering(() => T.Click(f, "rename_btn"),
                    (System.Action<Form>)(r => { T.Get<TextBox>(r, "memo").Text = "new memo"; T.Get<TextBox>(r, "textBox1").Text = "n2"; T.Click(r, "OK_btn"); }),
                    "Yes", (System.Action<Form>)(m => { errors++; m.Close(); }), "戻る");
                // Exactly one form reaches the counting lambda per picker.
                Assert.Equal(1, errors);
                T.Close(f);
            }
            // After all four failed renames, every original folder, file and memo must still be in
            // place.
            Assert.True(File.Exists(Path.Combine(root, "treemodel", "m1", "m1.sas7bdat")));
            Assert.Equal("memo", File.ReadAllText(Path.Combine(root, "treemodel", "m1", "memo.txt")).Trim());
            Assert.True(File.Exists(Path.Combine(root, "data", "d1", "d1.sas7bdat")));
            Assert.True(File.Exists(Path.Combine(sc, "c1")));
            Assert.Equal("memo", File.ReadAllText(Path.Combine(ps, "memo.txt")).Trim());
        }

        [Fact]
        public void Renamedata_keeps_a_name_already_taken_refused_when_the_memo_is_then_changed()
        {
            string root = T.Root();
            T.Data(root, "d1", "x1");
            T.Data(root, "d2", "x1");
            var f = new loaddata('D');
            f.Show();
            T.Get<ListBox>(f, "listBox_name").SelectedItem = "d1";
            T.Answering(() => T.Click(f, "rename_btn"), (System.Action<Form>)(r =>
            {
                T.Get<TextBox>(r, "textBox1").Text = "d2";
                T.Get<TextBox>(r, "memo").Text = "new memo";
                Assert.False(T.Get<Button>(r, "OK_btn").Visible);
                r.Close();
            }));
            Assert.True(File.Exists(Path.Combine(root, "data", "d1", "d1.sas7bdat")));
        }

        [Fact]
        public void Loadmodel_for_a_gain_chart_keeps_uplift_models_out_after_sorting()
        {
            string root = T.Root();
            T.Model(root, "m1", "memo");
            // u1 is made with control: true. The gain chart's model picker must leave it out.
            T.Model(root, "u1", "memo", control: true);
            var f = new obrazo_gainchart();
            f.Show();
            T.Answering(() => T.Click(f, "model_btn"), (System.Action<Form>)(d =>
            {
                var names = T.Get<ListBox>(d, "listBox_name");
                Assert.Equal(new[] { "m1" }, names.Items.Cast<string>());
                // Each sort button rebuilds the list, and after every one only m1 may appear.
                foreach (string sort in new[] { "name_btn", "datetime_btn", "memo_btn" })
                {
                    T.Click(d, sort);
                    Assert.Equal(new[] { "m1" }, names.Items.Cast<string>());
                }
                d.Close();
            }));
            T.Close(f);
        }

        [Fact]
        public void Loadscorecode_shows_a_score_code_whose_name_has_a_space()
        {
            string root = T.Root();
            // A space in the name is the case under test. The selection is made by that exact
            // string.
            T.ScoreCode(root, "c 1");
            var f = new loadscorecode('D');
            f.Show();
            T.Get<ListBox>(f, "listBox_name").SelectedItem = "c 1";
            int browsers = Application.OpenForms.OfType<Browse>().Count();
            // Exactly one new Browse form must open, which shows the spaced name was handled.
            T.Answering(() => T.Click(f, "disp_btn"), "Yes");
            Assert.Equal(browsers + 1, Application.OpenForms.OfType<Browse>().Count());
            foreach (Browse b in Application.OpenForms.OfType<Browse>().ToList()) b.Close();
            T.Close(f);
        }
    }
}
