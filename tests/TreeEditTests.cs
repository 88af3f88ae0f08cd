/*
 * Tests for three tree-editing forms (obrazo_treetab, obrazo_treecut, obrazo_treeadd). Each test
 * builds a work root, lays down model folders and remembered Settings.Default values, and only
 * then opens the form, because the assertions on the opened form depend on what it finds at that
 * moment. The test then drives buttons and pickers and checks the text boxes, the call shown in
 * textBox2, the pgm text, the folders and txt files a run leaves, and the Browse window. The
 * static TreeModel class holds the steps the three test classes share, so a change to a picker or
 * list flow is made there once.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.Properties;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>Tree model folders as obrazo_tree leaves them, and the steps every tree-edit test shares.</summary>
    static class TreeModel
    {
        /// <summary>treemodel\name: the model data set and its txt files; data.txt when data is given.</summary>
        public static string Make(string root, string name, string depth = "3", string data = null, string memo = null)
        {
            // Every model gets target 1, Y as y and a varlist of X1 and Y; memo defaults to a
            // [TREE] line naming the model, so a caller passes memo only to make a model look
            // scored, as the [TREESCORE] memos naming model.m1 do, and the forms then fill test=
            // with that model. Callers use the returned string as the model folder, as the
            // overwrite test does with m2.
            return T.Model(root, name, memo ?? "[TREE] model " + name, target: "1", y: "Y", varlist: "X1 N x1" + Environment.NewLine + "Y N y", data: data, depth: depth);
        }

        /// <summary>Picks name in the loadmodel / loaddata picker that button opens.</summary>
        public static void Pick(Form f, string button, string name)
        {
            // The picker handler selects the name and presses OK_btn; "Yes" is passed after it for
            // the question that follows the picker.
            T.Answering(() => T.Click(f, button), (Action<Form>)(p =>
            {
                var list = T.Get<ListBox>(p, "listBox_name");
                // IndexOf returns -1 for a name that is not listed, and SelectedIndex = -1 leaves
                // the picker with nothing selected instead of throwing.
                list.SelectedIndex = list.Items.IndexOf(name);
                T.Click(p, "OK_btn");
            }), "Yes");
        }

        /// <summary>Lists the given lines in the form's varlistBox as SAS would (rootfolder\maxlvl.txt), then selects items and sets them.</summary>
        public static void ChooseFromList(Form f, string root, string button, string[] lines, params string[] chosen)
        {
            // The file is written before the first click, because the form builds the list from
            // it. For example, lines {"1","12"} are written as "1\r\n12\r\n". Without this file
            // the list stays empty, as the parent test shows.
            File.WriteAllText(Path.Combine(root, "maxlvl.txt"), string.Join("\r\n", lines) + "\r\n");
            // The first click opens varlistBox and the second click, after the selections, sets
            // them into the box, so the same button is pressed twice.
            T.Click(f, button);
            var list = T.Get<ListBox>(f, "varlistBox");
            Assert.True(list.Visible);
            // SetSelected throws ArgumentOutOfRangeException when IndexOf gives -1, so a chosen
            // value missing from lines fails here. More than one chosen value, such as "11","12",
            // must all stay selected, and the form joins them into "11 12".
            foreach (string c in chosen) list.SetSelected(list.Items.IndexOf(c), true);
            T.Click(f, button);
        }

        /// <summary>
        /// Returns a handler for a message box: it runs before first, for example writing the
        /// obrazo_treetab.html page a run would leave, and only then answers Yes and closes the
        /// box. This puts the page in place before the form acts on the Yes.
        /// </summary>
        public static Action<Form> Yes(Action before)
        {
            return mb => { before(); mb.DialogResult = DialogResult.Yes; mb.Close(); };
        }

        /// <summary>Asserts that one Browse window opened, and closes it.</summary>
        public static void ShownOnce()
        {
            // ToList takes a copy first, because closing a form changes Application.OpenForms
            // while it is being enumerated. Assert.Single comes after the loop, so every Browse
            // window is closed even when the count is wrong.
            var shown = Application.OpenForms.OfType<Browse>().ToList();
            foreach (Form b in shown) b.Close();
            Assert.Single(shown);
        }
    }

    /// <summary>
    /// Tests for obrazo_treetab: remembered settings, picking a model, the parent and depth lists,
    /// submit, the saved page and reset.
    /// </summary>
    public class TreetabTests
    {
        /// <summary>
        /// Show raises Load, and Visible on a child control reads true only once its form is shown,
        /// so the Visible assertions depend on this call.
        /// </summary>
        static obrazo_treetab Open()
        {
            var f = new obrazo_treetab();
            f.Show();
            return f;
        }

        /// <summary>
        /// With present false, the remembered test t1, outtab tab1 and labeldat d1 are still set,
        /// but every box falls back to its default. A missing model therefore discards the other
        /// remembered values too.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Opens_with_the_remembered_model_or_the_defaults_when_it_is_gone(bool present)
        {
            string root = T.Root();
            TreeModel.Make(root, "m1", data: "d1");
            TreeModel.Make(root, "t1", memo: "[TREESCORE] %dmt_treescore(model=model.m1,data=data.d1)");
            T.Data(root, "d1", "X1", "Y");
            Settings.Default.obrazo_treetab_model = present ? "m1" : "gone";
            Settings.Default.obrazo_treetab_test = "t1";
            Settings.Default.obrazo_treetab_outtab = "tab1";
            Settings.Default.obrazo_treetab_labeldat = "d1";
            var f = Open();
            if (present)
            {
                Assert.Equal("m1", T.Get<TextBox>(f, "model").Text);
                // The expected call keeps the order model, test, outtab, labeldat, and test
                // appears as testmdl.t1 because t1's memo scores model.m1.
                Assert.Contains("%dmt_treetab(model=model.m1,test=testmdl.t1,outtab=outtab.tab1,labeldat=data.d1", T.Get<TextBox>(f, "textBox2").Text);
                Assert.True(T.Get<Button>(f, "submit").Visible);
            }
            else
            {
                // The defaults are empty boxes except parent "N" and outtab "_treetab"; with no
                // model the submit button stays hidden.
                Assert.Equal(new[] { "", "", "N", "_treetab", "" }, new[] { "model", "test", "parent", "outtab", "labeldat" }.Select(n => T.Get<TextBox>(f, n).Text));
                Assert.False(T.Get<Button>(f, "submit").Visible);
            }
            T.Close(f);
        }

        [Fact]
        public void Picking_a_model_brings_its_label_data_depth_and_scored_test_model_then_parent_depth_and_data_are_chosen()
        {
            string root = T.Root();
            // m1 gets depth 3 and label data d1; d2 exists only so labeldat can be changed later.
            TreeModel.Make(root, "m1", depth: "3", data: "d1");
            TreeModel.Make(root, "t1", memo: "[TREESCORE] %dmt_treescore(model=model.m1,data=data.d1)");
            T.Data(root, "d1", "X1", "Y");
            T.Data(root, "d2", "X1", "Y");
            var f = Open();
            TreeModel.Pick(f, "model_btn", "m1");
            Assert.Equal("m1", T.Get<TextBox>(f, "model").Text);
            Assert.Equal("d1", T.Get<TextBox>(f, "labeldat").Text);
            Assert.Equal("t1", T.Get<TextBox>(f, "test").Text);
            // depth is compared after Trim here, while the later depth checks compare the text as
            // it stands.
            Assert.Equal("3", T.Get<TextBox>(f, "depth").Text.Trim());

            // Choosing node "12" out of the listed nodes "1" and "12" sets parent to 12, and the
            // depth box then reads 2 instead of the model's 3.
            TreeModel.ChooseFromList(f, root, "parent_btn", new[] { "1", "12" }, "12");
            Assert.Equal("12", T.Get<TextBox>(f, "parent").Text);
            Assert.Equal("2", T.Get<TextBox>(f, "depth").Text);
            // depth_btn opens a list of 1 to 3, the model's depth; SelectedIndex 0 picks "1", and
            // the second press sets depth to 1.
            T.Click(f, "depth_btn");
            var list = T.Get<ListBox>(f, "varlistBox");
            Assert.Equal(new[] { "1", "2", "3" }, list.Items.Cast<string>());
            list.SelectedIndex = 0;
            T.Click(f, "depth_btn");
            Assert.Equal("1", T.Get<TextBox>(f, "depth").Text);
            // Picking d2 replaces the d1 the model brought, and the call then reads
            // labeldat=data.d2.
            TreeModel.Pick(f, "labeldat_btn", "d2");
            // This single expectation ties the earlier steps together: parent=12 and depth=1 come
            // from the lists, and outtab keeps its default _treetab.
            Assert.Contains("%dmt_treetab(model=model.m1,test=testmdl.t1,parent=12,depth=1,outtab=outtab._treetab,labeldat=data.d2", T.Get<TextBox>(f, "textBox2").Text);
            T.Close(f);
        }

        [Fact]
        public void Parent_node_list_opens_empty_when_the_run_lists_none()
        {
            string root = T.Root();
            TreeModel.Make(root, "m1");
            Settings.Default.obrazo_treetab_model = "m1";
            var f = Open();
            // m1 comes from the remembered setting; the list opens with no items because no
            // maxlvl.txt is written here.
            T.Click(f, "parent_btn");   // the SAS run leaves no maxlvl.txt
            var list = T.Get<ListBox>(f, "varlistBox");
            Assert.True(list.Visible);
            Assert.Empty(list.Items);   // no node to choose
            T.Close(f);
        }

        /// <summary>
        /// The run writes the page into root\html; afterwards the page must sit in html\treetab,
        /// one copy named TREETAB.html must be under html\temp, and html itself must no longer hold
        /// it.
        /// </summary>
        [Fact]
        public void Submit_writes_the_treetab_call_runs_it_and_moves_and_shows_the_page()
        {
            string root = T.Root();
            TreeModel.Make(root, "m1");
            T.Data(root, "d1", "X1", "Y");
            Settings.Default.obrazo_treetab_model = "m1";
            Settings.Default.obrazo_treetab_labeldat = "d1";
            var f = Open();
            T.Get<TextBox>(f, "title").Text = "T1";
            T.Get<RadioButton>(f, "radio_print_N").Checked = true;
            // The lambda checks the pgm the submit wrote: libnames for the model and data folders
            // under root, then the treetab call with print=N and title=T1 taken from the boxes,
            // and outpath pointing at root\html.
            T.Run(f, () =>
            {
                string pgm = T.Pgm(root);
                Assert.Contains("libname model \"" + root + "\\treemodel\\m1\";", pgm);
                Assert.Contains("libname data \"" + root + "\\data\\d1\";", pgm);
                Assert.Contains("%dmt_treetab(model=model.m1,outtab=outtab._treetab,labeldat=data.d1,print=N,title=T1,language=", pgm);
                Assert.Contains(",outpath=" + root + "\\html", pgm);
                // The page is written inside the lambda, where a finished run would leave it, so
                // the checks after the run can see it moved.
                File.WriteAllText(Path.Combine(root, "html", "obrazo_treetab.html"), "<html>tab</html>");
            }, "OK", "Yes");
            // After the run the chosen model is kept in Settings.Default, so the next open of the
            // form restores it.
            Assert.Equal("m1", Settings.Default.obrazo_treetab_model);
            Assert.True(File.Exists(Path.Combine(root, "html", "treetab", "obrazo_treetab.html")));
            // AllDirectories searches every folder under html\temp, so this asserts exactly one
            // TREETAB.html anywhere below it.
            Assert.Single(Directory.GetFiles(Path.Combine(root, "html", "temp"), "TREETAB.html", SearchOption.AllDirectories));
            Assert.False(File.Exists(Path.Combine(root, "html", "obrazo_treetab.html")));
            TreeModel.ShownOnce();
            // The html button that reopens the last page becomes visible after a run.
            Assert.True(T.Get<Button>(f, "html").Visible);
            T.Close(f);
        }

        [Fact]
        public void Last_page_button_shows_the_saved_page()
        {
            string root = T.Root();
            // There is no CreateDirectory here, so html\treetab must already exist under the root;
            // a page already saved there is enough to show the html button on open.
            File.WriteAllText(Path.Combine(root, "html", "treetab", "obrazo_treetab.html"), "<html>tab</html>");
            var f = Open();
            Assert.True(T.Get<Button>(f, "html").Visible);
            // Unlike treecut and treeadd, this click is not wrapped with a "Yes" answer.
            T.Click(f, "html");
            TreeModel.ShownOnce();
            T.Close(f);
        }

        /// <summary>
        /// The expected defaults are read from a form opened before any of this test's settings are
        /// made, so the test follows the defaults instead of listing them, apart from outtab.
        /// </summary>
        [Fact]
        public void Reset_restores_what_a_fresh_form_shows()
        {
            string root = T.Root();
            TreeModel.Make(root, "m1");
            var fresh = Open();
            // Nine boxes, including print, title and detail, which the other assertions never
            // touch.
            string[] names = { "model", "test", "parent", "depth", "outtab", "labeldat", "print", "title", "detail" };
            var defaults = names.Select(n => T.Get<TextBox>(fresh, n).Text).ToList();
            // Close instead of T.Close here, on the form used only to read defaults.
            fresh.Close();
            Settings.Default.obrazo_treetab_model = "m1";
            Settings.Default.obrazo_treetab_title = "T1";
            Settings.Default.obrazo_treetab_outtab = "tab1";
            var f = Open();
            T.Click(f, "reset_allparm_btn");
            Assert.Equal(defaults, names.Select(n => T.Get<TextBox>(f, n).Text));
            // outtab is also pinned to "_treetab", so a fresh form with a different outtab default
            // would still fail this test.
            Assert.Equal("_treetab", T.Get<TextBox>(f, "outtab").Text);
            Assert.False(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }
    }

    /// <summary>
    /// Tests for obrazo_treecut: remembered settings, the model and list choices, refusing an
    /// output named as the input, submit, stopping a run, the saved page and reset.
    /// </summary>
    public class TreecutTests
    {
        static obrazo_treecut Open()
        {
            var f = new obrazo_treecut();
            f.Show();
            return f;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Opens_with_the_remembered_model_or_empty_when_it_is_gone(bool present)
        {
            string root = T.Root();
            TreeModel.Make(root, "m1", data: "d1");
            TreeModel.Make(root, "t1", memo: "[TREESCORE] %dmt_treescore(model=model.m1,data=data.d1)");
            // The scored test model t1 exists in both cases, but with "gone" remembered the form
            // leaves test empty along with model, outmodel and maxlvl.
            Settings.Default.obrazo_treecut_model = present ? "m1" : "gone";
            Settings.Default.obrazo_treecut_outmodel = "m2";
            Settings.Default.obrazo_treecut_maxlvl = "2";
            var f = Open();
            if (present)
            {
                Assert.Equal("m1", T.Get<TextBox>(f, "model").Text);
                // In the generated call, outmodel and the options after it are separated by
                // "\r\n", so the expectations keep those breaks.
                Assert.Contains("%dmt_treecut(model=model.m1,outmodel=outmodel.m2\r\n,maxlvl=2,language=", T.Get<TextBox>(f, "textBox2").Text);
                Assert.True(T.Get<Button>(f, "submit").Visible);
            }
            else
            {
                Assert.Equal(new[] { "", "", "", "" }, new[] { "model", "outmodel", "maxlvl", "test" }.Select(n => T.Get<TextBox>(f, n).Text));
                Assert.False(T.Get<Button>(f, "submit").Visible);
            }
            T.Close(f);
        }

        [Fact]
        public void Picking_a_model_brings_its_label_data_and_scored_test_model_then_depth_nodes_and_data_are_chosen()
        {
            string root = T.Root();
            // d1 is only named as the model's data, not made with T.Data; it still appears in
            // labeldat, taken from the model folder.
            TreeModel.Make(root, "m1", data: "d1");
            TreeModel.Make(root, "t1", memo: "[TREESCORE] %dmt_treescore(model=model.m1,data=data.d1)");
            T.Data(root, "d2", "X1", "Y");
            var f = Open();
            TreeModel.Pick(f, "model_btn", "m1");
            Assert.Equal("d1", T.Get<TextBox>(f, "labeldat").Text);
            Assert.Equal("t1", T.Get<TextBox>(f, "test").Text);
            // 表示 beside test= shows the scored test model
            T.Click(f, "sasdisp_btn4");
            // The button beside test= writes a pgm whose libname sasds points at the t1 folder,
            // and a single Browse window follows.
            Assert.Contains("libname sasds \"" + root + "\\treemodel\\t1\";", T.Pgm(root));
            TreeModel.ShownOnce();
            // Setting maxlvl to 2 from the list 1 to 3 empties test, as the next assertions show.
            TreeModel.ChooseFromList(f, root, "maxlvl_btn", new[] { "1", "2", "3" }, "2");
            Assert.Equal("2", T.Get<TextBox>(f, "maxlvl").Text);
            Assert.Equal("", T.Get<TextBox>(f, "test").Text);
            // Two nodes chosen give cutnode "11 12" and one twig name per node, _TWIG followed by
            // the node, so "11 12" gives "_TWIG11 _TWIG12".
            TreeModel.ChooseFromList(f, root, "cutnode_btn", new[] { "11", "12", "21" }, "11", "12");
            Assert.Equal("11 12", T.Get<TextBox>(f, "cutnode").Text);
            Assert.Equal("_TWIG11 _TWIG12", T.Get<TextBox>(f, "outtwig").Text);
            TreeModel.Pick(f, "labeldat_btn", "d2");
            Assert.Equal("d2", T.Get<TextBox>(f, "labeldat").Text);
            T.Get<TextBox>(f, "outmodel").Text = "m2";
            string code = T.Get<TextBox>(f, "textBox2").Text;
            // Twig libnames are numbered by position: the second twig, _TWIG12, gets twig2.
            Assert.Contains("libname twig2 \"" + root + "\\treemodel\\_TWIG12\";", code);
            // Unlike treeadd, cutnode stays on one line as "11 12" while outtwig lists
            // twig1._TWIG11 twig2._TWIG12.
            Assert.Contains("%dmt_treecut(model=model.m1,outmodel=outmodel.m2\r\n,maxlvl=2,cutnode=11 12\r\n,outtwig=twig1._TWIG11 twig2._TWIG12", code);
            Assert.True(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }

        /// <summary>
        /// "M1" is refused for model m1 even though the case differs; in "_TWIG11 m1" only the
        /// second name matches the model, and the whole outtwig box is refused.
        /// </summary>
        [Theory]
        [InlineData("outmodel", "M1")]
        [InlineData("outtwig", "_TWIG11 m1")]
        public void An_output_named_as_the_input_model_is_refused(string box, string name)
        {
            string root = T.Root();
            TreeModel.Make(root, "m1");
            Settings.Default.obrazo_treecut_model = "m1";
            var f = Open();
            T.Get<TextBox>(f, box).Text = name;
            // The refused box turns red and textBox1 carries an エラー message.
            Assert.Equal(System.Drawing.Color.Red, T.Get<TextBox>(f, box).BackColor);
            Assert.Contains("エラー", T.Get<TextBox>(f, "textBox1").Text);
            T.Close(f);
        }

        [Fact]
        public void Submit_writes_the_treecut_call_then_makes_the_new_model_and_twig_folders_and_shows_the_pruned_tree()
        {
            string root = T.Root();
            TreeModel.Make(root, "m1", data: "d1");
            Settings.Default.obrazo_treecut_model = "m1";
            var f = Open();
            T.Get<TextBox>(f, "outmodel").Text = "m2";
            T.Get<TextBox>(f, "cutnode").Text = "11";
            T.Get<TextBox>(f, "outtwig").Text = "_TWIG11";
            // The lambda writes the sas7bdat files into m2 and twig, and File.WriteAllText does
            // not create folders, so the submit must already have made treemodel\m2 and
            // treemodel\_TWIG11.
            string m2 = Path.Combine(root, "treemodel", "m2"), twig = Path.Combine(root, "treemodel", "_TWIG11");
            T.Run(f, () =>
            {
                string pgm = T.Pgm(root);
                Assert.Contains("libname outmodel \"" + root + "\\treemodel\\m2\";", pgm);
                Assert.Contains("libname twig1 \"" + root + "\\treemodel\\_TWIG11\";", pgm);
                Assert.Contains("%dmt_treecut(model=model.m1,outmodel=outmodel.m2\r\n,cutnode=11\r\n,outtwig=twig1._TWIG11\r\n,language=", pgm);
                File.WriteAllText(Path.Combine(m2, "m2.sas7bdat"), "");
                File.WriteAllText(Path.Combine(twig, "_TWIG11.sas7bdat"), "");
            }, "OK", "OK", "OK", TreeModel.Yes(() => File.WriteAllText(Path.Combine(root, "html", "obrazo_treetab.html"), "<html>cut</html>")));
            foreach (string dir in new[] { m2, twig })
            {
                // Both the new model and the twig folder get the same five txt files, and each
                // memo.txt starts with [TREECUT] and the call with the "\r\n" breaks gone.
                foreach (string txt in new[] { "data.txt", "y.txt", "ytype.txt", "target.txt", "datetime.txt" }) Assert.True(File.Exists(Path.Combine(dir, txt)), dir + " " + txt);
                Assert.StartsWith("[TREECUT] %dmt_treecut(model=model.m1,outmodel=outmodel.m2,cutnode=11,outtwig=twig1._TWIG11", File.ReadAllText(Path.Combine(dir, "memo.txt")));
            }
            // The last pgm is a treetab run on the new model m2 with outpath root\html, so the
            // pruned tree is shown by a second run after the cut.
            Assert.Contains("%dmt_treetab(model=model.m2,outpath=" + root + "\\html", T.Pgm(root));
            Assert.True(File.Exists(Path.Combine(root, "html", "treecut", "obrazo_treetab.html")));
            Assert.Single(Directory.GetFiles(Path.Combine(root, "html", "temp"), "TREECUT.html", SearchOption.AllDirectories));
            TreeModel.ShownOnce();
            Assert.True(T.Get<Button>(f, "html").Visible);
            // outmodel m2 is kept in Settings.Default after the run.
            Assert.Equal("m2", Settings.Default.obrazo_treecut_outmodel);
            T.Close(f);
        }

        /// <summary>
        /// treemodel\m2 exists from an earlier run; the cut is started over it and then stopped,
        /// and the older files must remain.
        /// </summary>
        [Fact]
        public void Chudan_keeps_the_earlier_model_that_the_cut_was_to_overwrite()
        {
            string root = T.Root();
            TreeModel.Make(root, "m1");
            string m2 = TreeModel.Make(root, "m2");
            // SetLastWriteTime throws FileNotFoundException unless m2.sas7bdat exists, so this
            // also requires Make to have left that file in the folder it returned.
            File.SetLastWriteTime(Path.Combine(m2, "m2.sas7bdat"), DateTime.Now.AddDays(-1));   // made by an earlier run
            Settings.Default.obrazo_treecut_model = "m1";
            Settings.Default.obrazo_treecut_maxlvl = "2";
            var f = Open();
            T.Get<TextBox>(f, "outmodel").Text = "m2";
            // Typing an outmodel that already exists gives a 注意 note in textBox1, not a refusal.
            Assert.Contains("注意: outmodel=m2", T.Get<TextBox>(f, "textBox1").Text);
            var submit = T.Get<Button>(f, "submit");
            // The variable is set only for this click and cleared in finally, so no later click or
            // test sees it, even if the click throws.
            Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", "10");
            try { submit.PerformClick(); } finally { Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null); }
            // While the run goes on, the submit button itself reads 中断, and pressing it again
            // stops the run.
            Assert.True(T.Until(() => submit.Visible && submit.Text == "中断"));
            // The 中断 press is answered with はい and then OK; the status label then shows 実行を中断しました.
            T.Answering(() => submit.PerformClick(), "はい", "OK");
            Assert.Equal("実行を中断しました", T.Get<Label>(f, "status").Text);
            // Both the day-old m2.sas7bdat and memo.txt are still there, so stopping the run must
            // not delete the model the cut was writing over.
            Assert.True(File.Exists(Path.Combine(m2, "m2.sas7bdat")));
            Assert.True(File.Exists(Path.Combine(m2, "memo.txt")));
            T.Close(f);
        }

        [Fact]
        public void Last_page_button_shows_the_saved_page()
        {
            string root = T.Root();
            File.WriteAllText(Path.Combine(root, "html", "treecut", "obrazo_treetab.html"), "<html>cut</html>");
            var f = Open();
            Assert.True(T.Get<Button>(f, "html").Visible);
            // Here the html click is answered with "Yes", unlike treetab's page button.
            T.Answering(() => T.Click(f, "html"), "Yes");
            TreeModel.ShownOnce();
            T.Close(f);
        }

        [Fact]
        public void Reset_clears_every_input()
        {
            string root = T.Root();
            TreeModel.Make(root, "m1");
            Settings.Default.obrazo_treecut_model = "m1";
            Settings.Default.obrazo_treecut_outmodel = "m2";
            Settings.Default.obrazo_treecut_maxlvl = "2";
            var f = Open();
            T.Click(f, "reset_allparm_btn");
            // All seven boxes go empty after reset, unlike treetab, where reset restores non-empty
            // defaults.
            Assert.All(new[] { "model", "test", "outmodel", "maxlvl", "cutnode", "outtwig", "labeldat" }, n => Assert.Equal("", T.Get<TextBox>(f, n).Text));
            Assert.False(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }
    }

    /// <summary>
    /// Tests for obrazo_treeadd: remembered settings, choosing nodes and twig models, the terminal
    /// node list, submit, the saved page and reset.
    /// </summary>
    public class TreeaddTests
    {
        static obrazo_treeadd Open()
        {
            var f = new obrazo_treeadd();
            f.Show();
            return f;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Opens_with_the_remembered_model_or_empty_when_it_is_gone(bool present)
        {
            string root = T.Root();
            TreeModel.Make(root, "m1");
            Settings.Default.obrazo_treeadd_model = present ? "m1" : "gone";
            Settings.Default.obrazo_treeadd_outmodel = "m3";
            Settings.Default.obrazo_treeadd_addnode = "11";
            // The remembered twig t1 appears in the call as twig1.t1 even though no t1 model
            // folder is made in this test.
            Settings.Default.obrazo_treeadd_addtwig = "t1";
            var f = Open();
            if (present)
            {
                // A single remembered node 11 and twig t1, each followed by "\r\n" in the call.
                Assert.Contains("%dmt_treeadd(model=model.m1,outmodel=outmodel.m3\r\n,addnode=11\r\n,addtwig=twig1.t1\r\n,language=", T.Get<TextBox>(f, "textBox2").Text);
                Assert.True(T.Get<Button>(f, "submit").Visible);
            }
            else
            {
                Assert.Equal(new[] { "", "", "", "" }, new[] { "model", "outmodel", "addnode", "addtwig" }.Select(n => T.Get<TextBox>(f, n).Text));
                Assert.False(T.Get<Button>(f, "submit").Visible);
            }
            T.Close(f);
        }

        [Fact]
        public void Model_with_its_label_data_terminal_nodes_and_twig_models_are_chosen()
        {
            string root = T.Root();
            TreeModel.Make(root, "m1", data: "d1");
            TreeModel.Make(root, "t1");
            TreeModel.Make(root, "t2");
            var f = Open();
            TreeModel.Pick(f, "model_btn", "m1");
            Assert.Equal("m1", T.Get<TextBox>(f, "model").Text);
            Assert.Equal("d1", T.Get<TextBox>(f, "labeldat").Text);
            // Nodes 11 and 12 go into the box as "11 12", but the call at the end splits them onto
            // separate lines.
            TreeModel.ChooseFromList(f, root, "addnode_btn", new[] { "11", "12", "21" }, "11", "12");
            Assert.Equal("11 12", T.Get<TextBox>(f, "addnode").Text);
            // Picking twigs twice appends: t1 then t2 gives "t1 t2", and the second pick does not
            // replace the first.
            TreeModel.Pick(f, "addtwig_btn", "t1");
            TreeModel.Pick(f, "addtwig_btn", "t2");
            Assert.Equal("t1 t2", T.Get<TextBox>(f, "addtwig").Text);
            T.Get<TextBox>(f, "outmodel").Text = "m3";
            string code = T.Get<TextBox>(f, "textBox2").Text;
            Assert.Contains("libname twig2 \"" + root + "\\treemodel\\t2\";", code);
            // Unlike treecut's one-line cutnode, addnode and addtwig list one value per line:
            // "11\r\n12" and "twig1.t1\r\ntwig2.t2".
            Assert.Contains("%dmt_treeadd(model=model.m1,outmodel=outmodel.m3\r\n,addnode=11\r\n12\r\n,addtwig=twig1.t1\r\ntwig2.t2\r\n", code);
            Assert.True(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }

        [Fact]
        public void Terminal_node_list_opens_empty_when_the_run_lists_none()
        {
            string root = T.Root();
            TreeModel.Make(root, "m1");
            Settings.Default.obrazo_treeadd_model = "m1";
            var f = Open();
            T.Click(f, "addnode_btn");   // the SAS run leaves no maxlvl.txt
            var list = T.Get<ListBox>(f, "varlistBox");
            Assert.True(list.Visible);
            // Even with no nodes the list holds one "[クリア]" item, where treetab's parent list is
            // empty.
            Assert.Equal(new[] { "[クリア]" }, list.Items.Cast<string>());   // no node to choose
            T.Close(f);
        }

        [Fact]
        public void Submit_writes_the_treeadd_call_then_makes_the_new_model_folder_and_shows_the_grafted_tree()
        {
            string root = T.Root();
            TreeModel.Make(root, "m1", data: "d1");
            TreeModel.Make(root, "t1");
            Settings.Default.obrazo_treeadd_model = "m1";
            Settings.Default.obrazo_treeadd_outmodel = "m3";
            Settings.Default.obrazo_treeadd_addnode = "11";
            Settings.Default.obrazo_treeadd_addtwig = "t1";
            var f = Open();
            string m3 = Path.Combine(root, "treemodel", "m3");
            // Everything comes from remembered settings; the lambda writes m3.sas7bdat into
            // treemodel\m3, so the submit must already have made that folder.
            T.Run(f, () =>
            {
                string pgm = T.Pgm(root);
                Assert.Contains("libname outmodel \"" + root + "\\treemodel\\m3\";", pgm);
                Assert.Contains("libname twig1 \"" + root + "\\treemodel\\t1\";", pgm);
                Assert.Contains("%dmt_treeadd(model=model.m1,outmodel=outmodel.m3\r\n,addnode=11\r\n,addtwig=twig1.t1\r\n,language=", pgm);
                File.WriteAllText(Path.Combine(m3, "m3.sas7bdat"), "");
            }, "OK", "OK", TreeModel.Yes(() => File.WriteAllText(Path.Combine(root, "html", "obrazo_treetab.html"), "<html>add</html>")));
            foreach (string txt in new[] { "data.txt", "y.txt", "ytype.txt", "target.txt", "datetime.txt" }) Assert.True(File.Exists(Path.Combine(m3, txt)), txt);
            // The memo starts with [TREEADD] and the call with its breaks gone: addnode=11 and
            // addtwig=twig1.t1.
            Assert.StartsWith("[TREEADD] %dmt_treeadd(model=model.m1,outmodel=outmodel.m3,addnode=11,addtwig=twig1.t1,language=", File.ReadAllText(Path.Combine(m3, "memo.txt")));
            // The treetab call on m3 ends with outpath and ")", so outpath is the last argument.
            Assert.Contains("%dmt_treetab(model=model.m3,outpath=" + root + "\\html)", T.Pgm(root));
            Assert.True(File.Exists(Path.Combine(root, "html", "treeadd", "obrazo_treetab.html")));
            Assert.Single(Directory.GetFiles(Path.Combine(root, "html", "temp"), "TREEADD.html", SearchOption.AllDirectories));
            TreeModel.ShownOnce();
            Assert.True(T.Get<Button>(f, "html").Visible);
            T.Close(f);
        }

        [Fact]
        public void Last_page_button_shows_the_saved_page()
        {
            string root = T.Root();
            File.WriteAllText(Path.Combine(root, "html", "treeadd", "obrazo_treetab.html"), "<html>add</html>");
            var f = Open();
            Assert.True(T.Get<Button>(f, "html").Visible);
            // As in treecut, the saved page button is answered with "Yes".
            T.Answering(() => T.Click(f, "html"), "Yes");
            TreeModel.ShownOnce();
            T.Close(f);
        }

        [Fact]
        public void Reset_clears_every_input()
        {
            string root = T.Root();
            TreeModel.Make(root, "m1");
            Settings.Default.obrazo_treeadd_model = "m1";
            Settings.Default.obrazo_treeadd_outmodel = "m3";
            Settings.Default.obrazo_treeadd_addnode = "11";
            var f = Open();
            T.Click(f, "reset_allparm_btn");
            // All five boxes go empty after reset.
            Assert.All(new[] { "model", "outmodel", "addnode", "addtwig", "labeldat" }, n => Assert.Equal("", T.Get<TextBox>(f, n).Text));
            Assert.False(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }
    }
}
