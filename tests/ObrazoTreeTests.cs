/*
 * UI tests for the obrazo_tree form. `Root` makes a work root holding data d1, `Show` opens the
 * form, and `Open` also picks data, y and x through the form's buttons. `Run` clicks 実行 and waits
 * for the status label and the button to return to their finished state. Tests then inspect the
 * program text read through `T.Pgm`, and the treemodel and html folders under the root. Where a
 * run should produce a model data set, a `duringRun` callback writes it while the run is still
 * going.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.Properties;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class ObrazoTreeTests
    {
        /// <summary>A work root laid out as settei lays it, with data d1 (y, x1, x2).</summary>
        static string Root()
        {
            string root = T.Root();
            // The second space-separated field of each row is the variable name, which is how
            // `Pick` matches items: y and x1 are typed N and x2 is typed C.
            T.Data(root, "d1", "1 y N 目的", "2 x1 N 説明1", "3 x2 C 説明2");
            return root;
        }

        /// <summary>The tree form opened as the main screen opens it.</summary>
        static obrazo_tree Show()
        {
            var f = new obrazo_tree();
            f.Show();
            return f;
        }

        /// <summary>A work root, the form, and data, y and x picked with their buttons.</summary>
        static obrazo_tree Open(out string root)
        {
            root = Root();
            var f = Show();
            // Data is chosen first, because the y and x lists built by the following buttons come
            // from the chosen data.
            T.Answering(() => T.Click(f, "data_btn"), T.PickFirst, "Yes");
            Pick(f, "y_btn", "y");
            Pick(f, "x_btn", "x1", "x2");
            return f;
        }

        static int Browses()
        {
            // Tests compare this count before and after a click to detect one new Browse window.
            return Application.OpenForms.OfType<Browse>().Count();
        }

        /// <summary>Lists the variables with the button, selects the named ones, sets them with the button again.</summary>
        static void Pick(obrazo_tree f, string btn, params string[] names)
        {
            T.Click(f, btn);
            var list = T.Get<ListBox>(f, "varlistBox");
            for (int i = 0; i < list.Items.Count; i++)
                if (names.Contains(list.Items[i].ToString().Split(' ').ElementAtOrDefault(1))) list.SetSelected(i, true);
            T.Click(f, btn);
        }

        /// <summary>実行, answering the end-of-run message boxes; waits until the form is back to 実行, and stays so once the 1 s 中断 timer has ticked.</summary>
        static void Run(obrazo_tree f, Action duringRun = null)
        {
            var submit = T.Get<Button>(f, "submit");
            // The stopwatch starts before the click, so `T.StillJikkou` can measure from the
            // moment 実行 was pressed.
            var clicked = System.Diagnostics.Stopwatch.StartNew();
            T.Answering(() =>
            {
                T.Click(f, "submit");
                // The callback runs right after the click and before the wait, so it can write
                // files while the run is still going.
                if (duringRun != null) duringRun();
                // All three conditions are required: the finish message in the status label, the
                // button reading 実行 again, and the button being visible.
                Assert.True(T.Until(() => T.Get<Label>(f, "status").Text == "実行が終了しました" && submit.Text == "実行" && submit.Visible));
            });
            T.StillJikkou(f, clicked);
        }

        [Theory]
        [InlineData("N", "%dmt_tree(data=data.d1,y=y,target=\r\n,x=x1 x2\r\n,outmodel=model._tree,err_rate=0.1,splitpts=2,maxlvl=5,language=JAPANESE,precat=Y\r\n)")]
        [InlineData("Y", "%dmt_cvtree(fold=3,seed=7,data=data.d1,y=y,target=\r\n,x=x1 x2\r\n,outmodel=model._tree,err_rate=0.1,splitpts=2,maxlvl=5,language=JAPANESE,precat=Y\r\n)")]
        public void Submit_writes_the_tree_call_from_the_inputs_and_runs_it_back_to_jikkou(string cv, string call)
        {
            string root;
            var f = Open(out root);
            Assert.Equal("d1", T.Get<TextBox>(f, "data").Text);
            if (cv == "Y")
            {
                T.Get<RadioButton>(f, "radio_CV_Y").Checked = true;
                // Choosing CV must reveal the fold, seed and save-models controls; each control's
                // name is passed as the failure message.
                Assert.All(new[] { "label21", "cv_fold", "label23", "cv_seed", "label24", "save_CV_models_Y", "save_CV_models_N" }, n => Assert.True(T.Get<Control>(f, n).Visible, n));
                T.Get<ComboBox>(f, "cv_fold").Text = "3";
                T.Get<TextBox>(f, "cv_seed").Text = "7";
                T.Get<RadioButton>(f, "save_CV_models_Y").Checked = true;
            }
            Run(f);
            string pgm = T.Pgm(root);
            // The libname path is the root joined with \data\d1 using backslashes.
            Assert.Contains("libname data \"" + root + "\\data\\d1\";", pgm);
            // The macro call must follow the "libname library (data);" line directly.
            Assert.Contains("libname library (data);\r\n" + call, pgm);
            // no model data set came back: the model folder is removed, no result to show
            Assert.False(Directory.Exists(Path.Combine(root, "treemodel", "_tree")));
            // With fold 3 the CV folder is named _tree_CV3, and it must exist only in the CV case,
            // even though the _tree folder is gone.
            Assert.Equal(cv == "Y", Directory.Exists(Path.Combine(root, "treemodel", "_tree_CV3")));
            // Without a model data set, the result button stays hidden.
            Assert.False(T.Get<Button>(f, "html").Visible);
            T.Close(f);
        }

        [Fact]
        public void Labeldat_button_picks_a_data_set()
        {
            string root;
            var f = Open(out root);
            T.Answering(() => T.Click(f, "labeldat_btn"), T.PickFirst, "Yes");
            Assert.Equal("d1", T.Get<TextBox>(f, "labeldat").Text);
            T.Close(f);
        }

        [Fact]
        public void After_the_run_a_new_model_data_set_gets_its_txt_files()
        {
            string root;
            var f = Open(out root);
            string model = Path.Combine(root, "treemodel", "_tree");
            Run(f, () =>
            {
                // as SAS would, while the run goes on (its end is handled on this thread, after this)
                Assert.True(Directory.Exists(model));
                File.WriteAllText(Path.Combine(model, "_tree.sas7bdat"), "");
            });
            // Each txt file is written only after the run ends, because the model data set
            // appeared during it.
            Assert.Equal("d1", File.ReadAllText(Path.Combine(model, "data.txt")).Trim());
            Assert.Equal("y", File.ReadAllText(Path.Combine(model, "y.txt")).Trim());
            Assert.Equal("N", File.ReadAllText(Path.Combine(model, "ytype.txt")).Trim());
            Assert.False(File.Exists(Path.Combine(model, "control.txt")));
            // The memo holds "[TREE] " and the call with its line breaks removed: "target=\r\n,x="
            // from the program becomes "target=,x=".
            Assert.StartsWith("[TREE] %dmt_tree(data=data.d1,y=y,target=,x=x1 x2,outmodel=model._tree", File.ReadAllText(Path.Combine(model, "memo.txt")));
            Assert.True(File.Exists(Path.Combine(model, "datetime.txt")));
            Assert.True(T.Get<Button>(f, "html").Visible);
            T.Close(f);
        }

        [Fact]
        public void Chudan_stops_the_run_and_drops_its_model_folder()
        {
            string root;
            var f = Open(out root);
            var submit = T.Get<Button>(f, "submit");
            // The environment variable is set only around the click and cleared right after it, so
            // later runs in this process don't inherit it.
            Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", "10");
            T.Click(f, "submit");
            Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null);
            // The wait is capped at 5, and the button must read 中断 before it is clicked again.
            Assert.True(T.Until(() => submit.Text == "中断" && submit.Visible, 5));
            // Clicking the button while it reads 中断 stops the run, and the status, button text and
            // model folder are checked right after.
            T.Answering(() => submit.PerformClick(), "はい", "OK");
            Assert.Equal("実行を中断しました", T.Get<Label>(f, "status").Text);
            Assert.Equal("実行", submit.Text);
            Assert.False(Directory.Exists(Path.Combine(root, "treemodel", "_tree")));
            // the stand-in (sleeping 10 s) was killed: nothing runs on this root any more
            Assert.True(T.Until(() => !Directory.GetDirectories("/proc").Any(d => { try { return File.ReadAllText(d + "/cmdline").Contains(root); } catch { return false; } }), 3));
            T.Close(f);
        }

        [Fact]
        public void Kekka_hyoji_runs_the_treetab_on_the_saved_model_and_opens_the_page_in_Browse()
        {
            string root = Root();
            // The settings and the existing model data set stand for an earlier run, so the form
            // opens with its result button already shown.
            Settings.Default.obrazo_tree_data = "d1";
            Settings.Default.obrazo_tree_y = "y";
            Settings.Default.obrazo_tree_ytype = "N";
            Settings.Default.obrazo_tree_x = "x1 x2";
            Directory.CreateDirectory(Path.Combine(root, "treemodel", "_tree"));
            File.WriteAllText(Path.Combine(root, "treemodel", "_tree", "_tree.sas7bdat"), "");
            var f = Show();
            Assert.Equal("x1 x2", T.Get<TextBox>(f, "x").Text);
            var html = T.Get<Button>(f, "html");
            Assert.True(html.Visible);
            int before = Browses();
            string pgm = null;
            T.Answering(() =>
            {
                html.PerformClick();
                // The program is read right after the click, and the expected page is then written
                // to html so the run's end can pick it up.
                pgm = T.Pgm(root);
                File.WriteAllText(Path.Combine(root, "html", "dmt_treetab.html"), "<html></html>");
                Assert.True(T.Until(() => T.Get<Button>(f, "cancel").Visible));
            }, "Yes");
            // The expected call keeps a space before the comma after language=JAPANESE, and
            // outpath is the root's html folder.
            Assert.Contains("%dmt_treetab(model=model._tree,language=JAPANESE ,labeldat=data.d1,outpath=" + root + "\\html", pgm);
            Assert.Equal(before + 1, Browses());
            // The page must be copied to html/tree_treetab/obrazo_treetab.html, and that copy is
            // what html2 opens later.
            Assert.True(File.Exists(Path.Combine(root, "html", "tree_treetab", "obrazo_treetab.html")));
            Assert.True(T.Get<Button>(f, "html2").Visible);
            foreach (Browse b in Application.OpenForms.OfType<Browse>().ToList()) b.Close();
            T.Close(f);
        }

        [Fact]
        public void Zenkai_hyoji_opens_the_last_tree_page_in_Browse()
        {
            string root = Root();
            // The last page is made beforehand, so html2 opens it without any run.
            File.WriteAllText(Path.Combine(root, "html", "tree_treetab", "obrazo_treetab.html"), "<html></html>");
            var f = Show();
            int before = Browses();
            T.Answering(() => T.Click(f, "html2"), "Yes");
            Assert.Equal(before + 1, Browses());
            foreach (Browse b in Application.OpenForms.OfType<Browse>().ToList()) b.Close();
            T.Close(f);
        }

        [Fact]
        public void Reset_restores_the_default_inputs()
        {
            string root;
            var f = Open(out root);
            T.Get<TextBox>(f, "outmodel").Text = "m1";
            T.Get<ComboBox>(f, "maxlvl").Text = "3";
            T.Get<RadioButton>(f, "radio_splitpts_1").Checked = true;
            T.Get<RadioButton>(f, "radio_lastcatm_Y").Checked = true;
            T.Get<RadioButton>(f, "radio_precat_N").Checked = true;
            T.Get<RadioButton>(f, "radio_mincnt_nodeN").Checked = true;
            T.Get<TextBox>(f, "mincnt_txtBox").Text = "30";
            T.Get<RadioButton>(f, "radio_CV_Y").Checked = true;
            // Every input changed above is checked against its default after the reset.
            T.Click(f, "reset_allparm_btn");
            Assert.Equal("", T.Get<TextBox>(f, "data").Text);
            Assert.Equal("", T.Get<TextBox>(f, "x").Text);
            Assert.Equal("_tree", T.Get<TextBox>(f, "outmodel").Text);
            Assert.Equal("5", T.Get<ComboBox>(f, "maxlvl").Text);
            Assert.Equal("0.1", T.Get<TextBox>(f, "err_rate").Text);
            Assert.Equal("1000", T.Get<TextBox>(f, "maxcatn").Text);
            Assert.True(T.Get<RadioButton>(f, "radio_splitpts_2").Checked);
            Assert.True(T.Get<RadioButton>(f, "radio_lastcatm_N").Checked);
            Assert.True(T.Get<RadioButton>(f, "radio_precat_Y").Checked);
            Assert.True(T.Get<RadioButton>(f, "radio_mincnt_AUTO").Checked);
            Assert.True(T.Get<RadioButton>(f, "radio_nomergen_STURGES").Checked);
            Assert.True(T.Get<RadioButton>(f, "radio_CV_N").Checked);
            // With data and x cleared by the reset, 実行 is hidden.
            Assert.False(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }

        [Fact]
        public void Run_drops_the_test_results_of_its_own_model_but_keeps_those_of_a_model_with_a_longer_name()
        {
            string root;
            var f = Open(out root);
            // test results scored with model _tree (stale once _tree is made again) and with another model _tree1
            T.Model(root, "TEST__tree", "[TREESCORE] %dmt_treescore(model=model._tree,data=testdata.d1,outmodel=testmdl.TEST__tree,y=y,target=,outcode=" + root + "\\scorecode\\_temp_code);");
            T.Model(root, "TEST__tree1", "[TREESCORE] %dmt_treescore(model=model._tree1,data=testdata.d1,outmodel=testmdl.TEST__tree1,y=y,target=,outcode=" + root + "\\scorecode\\_temp_code);");
            Assert.Equal("_tree", T.Get<TextBox>(f, "outmodel").Text);
            Run(f);
            // TEST__tree is removed because its memo names model._tree, the model being remade.
            // TEST__tree1's memo starts with the same text but continues with "1", and it must
            // survive.
            Assert.False(Directory.Exists(Path.Combine(root, "treemodel", "TEST__tree")));
            Assert.True(File.Exists(Path.Combine(root, "treemodel", "TEST__tree1", "TEST__tree1.sas7bdat")));
            T.Close(f);
        }

        [Fact]
        public void With_mincnt_AUTO_an_emptied_err_rate_hides_jikkou()
        {
            string root;
            var f = Open(out root);
            // AUTO is the default mincnt, and with it an empty err_rate alone is enough to hide
            // 実行.
            Assert.Equal("AUTO", T.Get<TextBox>(f, "mincnt").Text);
            Assert.True(T.Get<Button>(f, "submit").Visible);
            T.Get<TextBox>(f, "err_rate").Text = "";
            Assert.False(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }

        [Fact]
        public void CV_run_that_makes_the_model_but_no_CV_summary_ends_with_the_model_kept()
        {
            string root;
            var f = Open(out root);
            T.Get<RadioButton>(f, "radio_CV_Y").Checked = true;
            string model = Path.Combine(root, "treemodel", "_tree");
            // as SAS would when its cross-validation part fails: the model data set, no _tree_CV summary
            Run(f, () => File.WriteAllText(Path.Combine(model, "_tree.sas7bdat"), ""));
            Assert.Equal("d1", File.ReadAllText(Path.Combine(model, "data.txt")).Trim());
            Assert.False(File.Exists(Path.Combine(model + "_CV", "_tree_CV.sas7bdat")));
            // The model is kept with its txt files and its result button, even though the CV part
            // produced nothing.
            Assert.True(T.Get<Button>(f, "html").Visible);
            T.Close(f);
        }

        [Fact]
        public void Value_list_of_the_data_where_variable_opens_and_sets_when_SAS_wrote_no_values()
        {
            string root;
            var f = Open(out root);
            Pick(f, "data_where_var_btn", "x2");
            Assert.Equal("x2", T.Get<TextBox>(f, "data_where_var").Text);
            T.Click(f, "data_where_value_btn");
            var list = T.Get<ListBox>(f, "varlistBox");
            // When no values were written for the variable, the list offers only the "[クリア]" item.
            Assert.Equal(new[] { "[クリア]" }, list.Items.Cast<object>().Select(x => x.ToString()));
            list.SelectedIndex = 0;
            T.Click(f, "data_where_value_btn");
            // Choosing "[クリア]" empties the value and puts the button text back to "...".
            Assert.Equal("...", T.Get<Button>(f, "data_where_value_btn").Text);
            Assert.Equal("", T.Get<TextBox>(f, "data_where_value").Text);
            T.Close(f);
        }
    }
}
