/*
 * Tests for four scoring forms: obrazo_treescore, obrazo_treescore2, treescore_model and
 * treescore_data. Root stores remembered values under the obrazo_treescore_ or obrazo_treescore2_
 * setting keys, and Model lays down a model folder that names d1 as its data. Each form is then
 * opened with Show. Run tests call Submit, write the files a finished run would leave, wait with
 * Finished, and then check the captured pgm and the memo and txt files in the output folders.
 * Other tests check how a picked model and data fill the prediction names, which names are refused
 * or only noted, the saved pages, and reset.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.Properties;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class TreescoreTests
    {
        /// <summary>A model folder treemodel\name as obrazo_tree leaves it.</summary>
        static string Model(string root, string name, string ytype, string target, bool control = false)
        {
            // The varlist has two lines, "x1 N" and y with the given type; data is always d1, and
            // control is passed through for the uplift cases.
            return T.Model(root, name, "memo of " + name, ytype, target, varlist: "x1 N" + Environment.NewLine + "y " + ytype, data: "d1", control: control);
        }

        /// <summary>A work root, then the given pairs as a previous run left them ("model" is obrazo_treescore_model, "2_model" obrazo_treescore2_model).</summary>
        static string Root(params string[] remembered)
        {
            string root = T.Root();
            // The loop reads the arguments two at a time. For example,
            // ("model","m1","2_pred","_CONF") sets obrazo_treescore_model to m1 and, because "2_"
            // keeps its place with no underscore added, obrazo_treescore2_pred to _CONF. An odd
            // count makes remembered[i + 1] throw IndexOutOfRangeException.
            for (int i = 0; i < remembered.Length; i += 2) Settings.Default["obrazo_treescore" + (remembered[i].StartsWith("2_") ? "" : "_") + remembered[i]] = remembered[i + 1];
            return root;
        }

        /// <summary>
        /// Visible reads true only while the form and all its parents are shown, so this is called
        /// only after Show.
        /// </summary>
        static bool Shown(Form f, string name) { return T.Get<Control>(f, name).Visible; }

        /// <summary>Clicks 実行 with the stand-in kept running past the form's 1 s timer; returns pgm.sas as the click wrote it.</summary>
        static string Submit(Form f, string root)
        {
            // The variable is cleared in finally so no later click inherits it, even when the
            // click throws.
            Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", "2");
            try { T.Click(f, "submit"); } finally { Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null); }
            // The pgm is read right after the click, before the caller writes the files that stand
            // for the run's results.
            return T.Pgm(root);
        }

        static TextBox Box(Form f, string name) { return T.Get<TextBox>(f, name); }

        /// <summary>Answer for a picker (loadmodel / loaddata): choose the name, OK, then はい to the load question.</summary>
        static Action<Form> Pick(string name)
        {
            // Unlike TreeModel.Pick, this only builds the picker handler; callers pass "Yes"
            // themselves next to it.
            return d => { T.Get<ListBox>(d, "listBox_name").SelectedItem = name; T.Click(d, "OK_btn"); };
        }

        /// <summary>Chooses item in the form's variable list and sets it with the button (... then セット).</summary>
        static void Choose(Form f, string btn, string item)
        {
            T.Click(f, btn);
            var list = T.Get<ListBox>(f, "varlistBox");
            // Items are matched by their whole text, such as "1 x1 N"; First throws
            // InvalidOperationException when nothing matches, so a missing item fails here.
            list.SelectedItem = list.Items.Cast<object>().First(x => x.ToString() == item);
            T.Click(f, btn);
        }

        static bool Finished(Form f)
        {
            // All three must hold at once: the finished status, the button back to 実行 after
            // reading 中断 while running, and the button visible.
            return T.Until(() => T.Get<Label>(f, "status").Text == "実行が終了しました" && T.Get<Button>(f, "submit").Text == "実行" && Shown(f, "submit"));
        }

        /// <summary>
        /// FirstOrDefault gives null when no form of that Name is open, which the callers check
        /// with Assert.NotNull.
        /// </summary>
        static Form Opened(string name) { return Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == name); }

        [Fact]
        public void Treescore_runs_and_writes_the_score_model_and_code_folders()
        {
            // The target is remembered with its quotes, "\"1\"", and passes into the call as
            // target="1".
            string root = Root("model", "m1", "data", "d1", "outmodel", "m2", "y", "y", "target", "\"1\"", "pred", "_CONF", "predtype", "_CONF");
            Model(root, "m1", "C", "\"1\"");
            T.Data(root, "d1", "1 x1 N", "2 y C");
            var f = new obrazo_treescore();
            f.Show();
            Assert.True(Shown(f, "submit"));
            string pgm = null;
            // The score code file is expected in the current folder first; after the run it must
            // be gone from there, and scorecode\_score_sas_code must hold the six txt files.
            string code = Path.Combine(Environment.CurrentDirectory, "_score_sas_code");
            T.Answering(() =>
            {
                pgm = Submit(f, root);
                // what SAS would leave: the new model, the scored data, the score code in the current folder
                File.WriteAllText(Path.Combine(root, "treemodel", "m2", "m2.sas7bdat"), "");
                File.WriteAllText(Path.Combine(root, "data", "_treescore", "_treescore.sas7bdat"), "");
                File.WriteAllText(code, "score code");
                Assert.True(Finished(f));
            });
            // Argument order: data, model, outscore (defaulting to _treescore), pred, outmodel,
            // then y and target together on one line.
            Assert.Contains("%dmt_treescore(data=data.d1,model=model.m1,outscore=outscore._treescore\r\n,pred=_CONF\r\n,outmodel=outmodel.m2\r\n,y=y,target=\"1\"\r\n,language=", pgm);
            Assert.StartsWith("[TREESCORE] %dmt_treescore(data=data.d1", File.ReadAllText(Path.Combine(root, "treemodel", "m2", "memo.txt")));
            // as loadmodel lists it
            foreach (string t in new[] { "data.txt", "depth.txt" })
                Assert.True(File.Exists(Path.Combine(root, "treemodel", "m2", t)), t);
            // The scored data folder data\_treescore also gets a [TREESCORE] memo and
            // datetime.txt.
            Assert.StartsWith("[TREESCORE] %dmt_treescore(data=data.d1", File.ReadAllText(Path.Combine(root, "data", "_treescore", "memo.txt")));
            Assert.True(File.Exists(Path.Combine(root, "data", "_treescore", "datetime.txt")));
            string cdir = Path.Combine(root, "scorecode", "_score_sas_code");
            foreach (string t in new[] { "memo.txt", "datetime.txt", "y.txt", "ytype.txt", "target.txt", "varlist.txt" })
                Assert.True(File.Exists(Path.Combine(cdir, t)), t);
            Assert.False(File.Exists(code));
            f.Close();
        }

        [Theory]
        [InlineData("C", "_CONF", true)]
        [InlineData("N", "_MEAN", false)]
        public void Treescore_picked_model_and_data_set_the_prediction_by_the_target_type(string ytype, string pred, bool target)
        {
            string root = Root("outmodel", "m2");
            // A numeric y gets an empty target, and the form then hides target_btn and uses _MEAN
            // instead of _CONF.
            Model(root, "m1", ytype, ytype == "C" ? "\"1\"" : "");
            T.Data(root, "d1", "1 x1 N", "2 y " + ytype);
            var f = new obrazo_treescore();
            f.Show();
            // submit stays hidden until both a model and data are picked.
            Assert.False(Shown(f, "submit"));
            T.Answering(() => T.Click(f, "model_btn"), Pick("m1"), "Yes");
            T.Answering(() => T.Click(f, "data_btn"), Pick("d1"), "Yes");
            Assert.Equal("m1", Box(f, "model").Text);
            Assert.Equal("d1", Box(f, "data").Text);
            Assert.Equal(pred, Box(f, "pred").Text);
            Assert.Equal(target, Shown(f, "target_btn"));
            Assert.True(Shown(f, "submit"));
            // The code label shows the prediction name on its own line.
            Assert.Contains(",pred=" + pred + "\r\n", T.Get<Label>(f, "code").Text);
            f.Close();
        }

        [Fact]
        public void Treescore_sets_the_target_variable_and_value_from_the_lists()
        {
            string root = Root("model", "m1", "data", "d1", "outmodel", "m2", "pred", "x1", "predtype", "_CONF");
            Model(root, "m1", "C", "\"1\"");
            T.Data(root, "d1", "1 x1 N", "2 y C", "4 amt N");
            var f = new obrazo_treescore();
            f.Show();
            // pred names a variable of the data: noted
            Assert.Equal(System.Drawing.Color.LightBlue, Box(f, "pred").BackColor);
            Assert.Contains(" 注意: pred=x1 指定した変数は入力データセットに存在します。", Box(f, "textBox1").Text);
            T.Click(f, "y_btn");
            // sort_btn reorders the open list by name, so "4 amt N" comes before "1 x1 N".
            T.Click(f, "sort_btn");
            Assert.Equal("4 amt N", T.Get<ListBox>(f, "varlistBox").Items[0]);   // ABC順: by name
            T.Click(f, "y_btn");
            // Choosing "1 x1 N" sets y to x1 and the ytype label to N.
            Choose(f, "y_btn", "1 x1 N");
            Assert.Equal("x1", Box(f, "y").Text);
            Assert.Equal("N", T.Get<Label>(f, "ytype").Text);
            // the list leaves out the variable that is y now
            T.Click(f, "y_btn");
            // With y now x1, the list leaves x1 out, keeping the order the data lists them in.
            Assert.Equal(new[] { "2 y C", "4 amt N" }, T.Get<ListBox>(f, "varlistBox").Items.Cast<string>());
            T.Click(f, "y_btn");
            // target.txt is written at the root, where the form reads the values offered by
            // target_btn.
            File.WriteAllText(Path.Combine(root, "target.txt"), "0\r\n1\r\n");   // what the proc freq run leaves
            Choose(f, "target_btn", "1");
            Assert.Equal("1", Box(f, "target").Text);
            // The Replace lets one expectation match whether the pgm names the set as data=data.d1
            // or as data d1; it must keep only x1 and tabulate x1.
            Assert.Contains("data d1(keep=x1);tables x1", T.Pgm(root).Replace("data=data.", "data "));
            // target=1 appears here without the quotes the remembered "\"1\"" had.
            Assert.Contains(",y=x1,target=1\r\n", T.Get<Label>(f, "code").Text);
            Assert.True(Shown(f, "submit"));
            f.Close();
        }

        [Fact]
        public void Treescore_shows_the_scored_data_page_moved_to_html_treescore()
        {
            string root = Root("model", "m1", "data", "d1", "outscore", "s1", "pred", "_CONF", "predtype", "_CONF");
            Model(root, "m1", "C", "\"1\"");
            T.Data(root, "d1", "1 x1 N", "2 y C");
            // The scored set s1 already holds _CONF, the prediction variable.
            T.Data(root, "s1", "1 x1 N", "2 y C", "3 _CONF N");
            string page = Path.Combine(root, "html", "treescore", "obrazo_outscore.html");
            File.WriteAllText(page, "<html></html>");   // the page of the previous 表示
            var f = new obrazo_treescore();
            f.Show();
            Assert.True(Shown(f, "html"));
            string shown = null;
            // The click is answered with "Yes"; the handler then records the next window's Name
            // and Text and closes it, expecting "Browse 表示".
            T.Answering(() => T.Click(f, "html"), "Yes", (Action<Form>)(b => { shown = b.Name + " " + b.Text; b.Close(); }));
            // Showing the page writes a pgm that reads the file from html\treescore.
            Assert.Contains(string.Format("file \"{0}\\html\\treescore\\obrazo_outscore.html\"", root), T.Pgm(root));
            Assert.Equal("Browse 表示", shown);
            f.Close();
        }

        [Fact]
        public void Treescore_reset_restores_the_defaults()
        {
            string root = Root("model", "m1", "data", "d1", "outscore", "s1", "outcode", "c1", "unmatch", "HIGH");
            Model(root, "m1", "C", "\"1\"");
            T.Data(root, "d1", "1 x1 N", "2 y C");
            var f = new obrazo_treescore();
            f.Show();
            // The remembered unmatch HIGH checks the matching radio button when the form opens.
            Assert.True(T.Get<RadioButton>(f, "radio_unmatch_high").Checked);
            T.Click(f, "reset_allparm_btn");
            // The reset defaults are empty model and data, outscore _treescore, unmatch MISSING
            // and outcode _score_sas_code.
            Assert.Equal(new[] { "", "", "_treescore", "MISSING", "_score_sas_code" },
                new[] { "model", "data", "outscore", "unmatch", "outcode" }.Select(n => Box(f, n).Text));
            Assert.True(T.Get<RadioButton>(f, "radio_unmatch_missing").Checked);
            Assert.False(Shown(f, "submit"));
            f.Close();
        }
        [Fact]
        public void Treescore2_runs_and_writes_the_score_code_folder()
        {
            // The "2_" prefix sends these to obrazo_treescore2_model and obrazo_treescore2_pred.
            string root = Root("2_model", "m1", "2_pred", "_CONF");
            Model(root, "m1", "C", "\"1\"");
            var f = new obrazo_treescore2();
            f.Show();
            Assert.True(Shown(f, "submit"));
            string pgm = null;
            string cdir = Path.Combine(root, "scorecode", "_score_sas_code");
            T.Answering(() =>
            {
                pgm = Submit(f, root);
                // The code file has the same name as its folder,
                // scorecode\_score_sas_code\_score_sas_code; the folder must exist by now, because
                // File.WriteAllText does not create it.
                File.WriteAllText(Path.Combine(cdir, "_score_sas_code"), "score code");   // what the macro writes
                Assert.True(Finished(f));
            });
            // outcode is the full file path under root, not a libref.
            Assert.Contains(string.Format("%dmt_treescore(model=model.m1,pred=_CONF\r\n,outcode={0}\\scorecode\\_score_sas_code\\_score_sas_code,language=", root), pgm);
            Assert.StartsWith("[TREESCORE] %dmt_treescore(model=model.m1", File.ReadAllText(Path.Combine(cdir, "memo.txt")));
            foreach (string t in new[] { "datetime.txt", "y.txt", "ytype.txt", "target.txt", "varlist.txt" })
                Assert.True(File.Exists(Path.Combine(cdir, t)), t);
            // After the run the html button is shown so the code can be viewed.
            Assert.True(Shown(f, "html"));
            f.Close();
        }

        [Fact]
        public void Treescore2_shows_the_saved_score_code()
        {
            string root = Root("2_model", "m1", "2_pred", "_CONF", "2_outcode", "c1");
            Model(root, "m1", "C", "\"1\"");
            // The saved code sits at scorecode\c1\c1, named after the remembered outcode; finding
            // it there makes the html button visible on open.
            Directory.CreateDirectory(Path.Combine(root, "scorecode", "c1"));
            File.WriteAllText(Path.Combine(root, "scorecode", "c1", "c1"), "score code");
            var f = new obrazo_treescore2();
            f.Show();
            Assert.True(Shown(f, "html"));
            T.Answering(() => T.Click(f, "html"), "Yes");
            Form b = Opened("Browse");
            Assert.NotNull(b);
            b.Close();
            f.Close();
        }

        /// <summary>
        /// Cases: a character y gives _CONF, a numeric y gives _MEAN, and a character y with
        /// control gives pred DIF_CONF and data_pred D_CONF with control_pred shown; data_pred
        /// stays empty without control.
        /// </summary>
        [Theory]
        [InlineData("C", false, "_CONF", "")]
        [InlineData("N", false, "_MEAN", "")]
        [InlineData("C", true, "DIF_CONF", "D_CONF")]
        public void Treescore2_picked_model_sets_the_prediction_names(string ytype, bool control, string pred, string data_pred)
        {
            string root = Root();
            Model(root, "m1", ytype, ytype == "C" ? "\"1\"" : "", control);
            var f = new obrazo_treescore2();
            f.Show();
            Assert.False(Shown(f, "submit"));
            T.Answering(() => T.Click(f, "model_btn"), Pick("m1"), "Yes");
            Assert.Equal(pred, Box(f, "pred").Text);
            Assert.Equal(data_pred, Box(f, "data_pred").Text);
            Assert.Equal(control, Shown(f, "control_pred"));
            Assert.Contains(",pred=" + pred + "\r\n", T.Get<Label>(f, "code").Text);
            Assert.True(Shown(f, "submit"));
            if (control) TypedPredictionNamesAreChecked(f);
            f.Close();
        }

        /// <summary>A name typed as data_pred or control_pred is checked in its own box: a character a SAS name can't end in goes.</summary>
        static void TypedPredictionNamesAreChecked(Form f)
        {
            foreach (string box in new[] { "data_pred", "control_pred" })
            {
                // "P-" becomes "P", so a trailing hyphen is dropped as it is typed, in both boxes.
                Box(f, box).Text = "P-";
                Assert.Equal("P", Box(f, box).Text);
            }
        }

        [Fact]
        public void Treescore2_uplift_model_with_the_data_prediction_named_as_pred_is_not_run()
        {
            // Only the model is remembered, so pred is filled from the picked uplift model, which
            // gives DIF_CONF as in the theory above.
            string root = Root("2_model", "m1");
            Model(root, "m1", "C", "\"1\"", control: true);
            var f = new obrazo_treescore2();
            f.Show();
            Assert.True(Shown(f, "control_pred"));
            Assert.True(Shown(f, "submit"));
            // Giving data_pred the same name as pred hides submit at once.
            Box(f, "data_pred").Text = "DIF_CONF";   // named as pred
            Assert.False(Shown(f, "submit"));
            f.Close();
        }

        [Fact]
        public void Treescore2_reset_restores_the_defaults()
        {
            string root = Root("2_model", "m1", "2_pred", "p1", "2_outcode", "c1", "2_unmatch", "LOW");
            Model(root, "m1", "C", "\"1\"");
            var f = new obrazo_treescore2();
            f.Show();
            Assert.True(T.Get<RadioButton>(f, "radio_unmatch_low").Checked);
            T.Click(f, "reset_allparm_btn");
            // Four boxes come back as empty model and pred, unmatch MISSING and outcode
            // _score_sas_code.
            Assert.Equal(new[] { "", "", "MISSING", "_score_sas_code" }, new[] { "model", "pred", "unmatch", "outcode" }.Select(n => Box(f, n).Text));
            Assert.True(T.Get<RadioButton>(f, "radio_unmatch_missing").Checked);
            Assert.False(Shown(f, "submit"));
            f.Close();
        }
        [Fact]
        public void Treescore_model_runs_and_writes_the_new_model_folder()
        {
            // Neither pred nor outscore is remembered; this form writes a new model, not scored
            // data.
            string root = Root("model", "m1", "data", "d1", "outmodel", "m2", "y", "y", "target", "\"1\"", "predtype", "_CONF");
            Model(root, "m1", "C", "\"1\"");
            T.Data(root, "d1", "1 x1 N", "2 y C");
            var f = new treescore_model();
            f.Show();
            Assert.True(Shown(f, "submit"));
            string pgm = null;
            T.Answering(() =>
            {
                pgm = Submit(f, root);
                File.WriteAllText(Path.Combine(root, "treemodel", "m2", "m2.sas7bdat"), "");
                Assert.True(Finished(f));
            });
            // The call carries no outscore or pred, and outcode goes to scorecode\_temp_code under
            // root.
            Assert.Contains(string.Format("%dmt_treescore(data=data.d1,model=model.m1,outmodel=outmodel.m2\r\n,y=y,target=\"1\",outcode={0}\\scorecode\\_temp_code,language=", root), pgm);
            string mdir = Path.Combine(root, "treemodel", "m2");
            Assert.StartsWith("[TREESCORE] %dmt_treescore(data=data.d1", File.ReadAllText(Path.Combine(mdir, "memo.txt")));
            // The new model folder gets seven txt files, including depth.txt, so it can be listed
            // as a model.
            foreach (string t in new[] { "datetime.txt", "data.txt", "depth.txt", "y.txt", "ytype.txt", "target.txt", "varlist.txt" })
                Assert.True(File.Exists(Path.Combine(mdir, t)), t);
            f.Close();
        }

        [Theory]
        [InlineData("C", "_CONF")]
        [InlineData("N", "_MEAN")]
        public void Treescore_model_picks_model_data_and_variables(string ytype, string predtype)
        {
            string root = Root();
            Model(root, "m1", ytype, ytype == "C" ? "\"1\"" : "");
            T.Data(root, "d1", "1 x1 N", "2 y " + ytype);
            var f = new treescore_model();
            f.Show();
            T.Answering(() => T.Click(f, "model_btn"), Pick("m1"), "Yes");
            T.Answering(() => T.Click(f, "data_btn"), Pick("d1"), "Yes");
            // predtype is a Label here, not a TextBox, and follows the picked model's y type.
            Assert.Equal(predtype, T.Get<Label>(f, "predtype").Text);
            Box(f, "outmodel").Text = "m2";
            Choose(f, "y_btn", "2 y " + ytype);
            Assert.Equal("y", Box(f, "y").Text);
            // target_btn is shown only for a character y; for a numeric y no target is chosen.
            Assert.Equal(ytype == "C", Shown(f, "target_btn"));
            if (ytype == "C")
            {
                File.WriteAllText(Path.Combine(root, "target.txt"), "0\r\n1\r\n");   // what the proc freq run leaves
                Choose(f, "target_btn", "1");
            }
            // Character y gives target="1" with quotes before outcode; numeric y goes straight
            // from y=y to outcode.
            Assert.Contains(ytype == "C" ? ",y=y,target=\"1\",outcode=" : ",y=y,outcode=", T.Get<Label>(f, "code").Text);
            Assert.True(Shown(f, "submit"));
            f.Close();
        }

        [Theory]
        [InlineData("", false, "%dmt_treescore(data=data.d1,model=model.m1")]
        [InlineData("x1", false, "%dmt_treescore(data=data.d1(where=(x1=1)),model=model.m1")]
        [InlineData("", true, "%dmt_treescore(data=data.d1,control=control.c1,model=model.m1")]
        public void Treescore_model_builds_the_data_and_control_of_the_call(string where, bool control, string call)
        {
            // Empty values are stored too, so every case sets all eight pairs. The where pair x1
            // and 1 becomes data.d1(where=(x1=1)), and control c1 puts control=control.c1 between
            // data and model.
            string root = Root("model", "m1", "data", "d1", "outmodel", "m2", "y", "y", "target", "\"1\"", "predtype", "_CONF",
                "data_where_var", where, "data_where_value", where == "" ? "" : "1", "control", control ? "c1" : "");
            Model(root, "m1", "C", "\"1\"", control);
            T.Data(root, "d1", "1 x1 N", "2 y C");
            T.Data(root, "c1", "1 x1 N", "2 y C");
            var f = new treescore_model();
            f.Show();
            Assert.Contains(call, T.Get<Label>(f, "code").Text);
            Assert.True(Shown(f, "submit"));
            f.Close();
        }

        [Fact]
        public void Treescore_model_reset_restores_the_defaults()
        {
            string root = Root("model", "m1", "data", "d1", "outmodel", "m2", "unmatch", "FREQ");
            Model(root, "m1", "C", "\"1\"");
            T.Data(root, "d1", "1 x1 N", "2 y C");
            var f = new treescore_model();
            f.Show();
            // unmatch FREQ remembered checks its radio button at open.
            Assert.True(T.Get<RadioButton>(f, "radio_unmatch_freq").Checked);
            T.Click(f, "reset_allparm_btn");
            Assert.Equal(new[] { "", "", "", "MISSING" }, new[] { "model", "data", "outmodel", "unmatch" }.Select(n => Box(f, n).Text));
            Assert.True(T.Get<RadioButton>(f, "radio_unmatch_missing").Checked);
            Assert.False(Shown(f, "submit"));
            f.Close();
        }

        [Fact]
        public void Treescore_data_runs_and_writes_the_scored_data_folder()
        {
            // pred p1 is not in d1, so the submit is allowed; compare the refusal theory below.
            string root = Root("model", "m1", "data", "d1", "outscore", "s1", "pred", "p1", "predtype", "_CONF");
            Model(root, "m1", "C", "\"1\"");
            T.Data(root, "d1", "1 x1 N", "2 y C");
            var f = new treescore_data();
            f.Show();
            Assert.True(Shown(f, "submit"));
            string pgm = null;
            T.Answering(() =>
            {
                pgm = Submit(f, root);
                File.WriteAllText(Path.Combine(root, "data", "s1", "s1.sas7bdat"), "");
                Assert.True(Finished(f));
            });
            // The call names outscore s1, pred p1 and the same _temp_code outcode as
            // treescore_model.
            Assert.Contains(string.Format("%dmt_treescore(data=data.d1,model=model.m1,outscore=outscore.s1\r\n,pred=p1\r\n,outcode={0}\\scorecode\\_temp_code,language=", root), pgm);
            Assert.StartsWith("[TREESCORE] %dmt_treescore(data=data.d1", File.ReadAllText(Path.Combine(root, "data", "s1", "memo.txt")));
            Assert.True(File.Exists(Path.Combine(root, "data", "s1", "datetime.txt")));
            // After the run a further pgm runs proc contents on the scored set data.s1.
            Assert.Contains("proc contents data=data.s1", T.Pgm(root));
            Assert.True(Shown(f, "html"));
            f.Close();
        }

        [Fact]
        public void Treescore_data_shows_the_scored_data_page_moved_to_html_treescore()
        {
            string root = Root("model", "m1", "data", "d1", "outscore", "s1", "pred", "p1", "predtype", "_CONF");
            Model(root, "m1", "C", "\"1\"");
            T.Data(root, "d1", "1 x1 N", "2 y C");
            T.Data(root, "s1", "1 x1 N", "2 y C", "3 p1 N");
            File.WriteAllText(Path.Combine(root, "html", "treescore", "obrazo_outscore.html"), "<html></html>");   // the page of the previous 表示
            var f = new treescore_data();
            f.Show();
            Assert.True(Shown(f, "html"));
            // Unlike the obrazo_treescore page test, only "Yes" is given, and the Browse window is
            // found afterwards with Opened.
            T.Answering(() => T.Click(f, "html"), "Yes");
            Assert.Contains(string.Format("file \"{0}\\html\\treescore\\obrazo_outscore.html\"", root), T.Pgm(root));
            Form b = Opened("Browse");
            Assert.NotNull(b);
            b.Close();
            f.Close();
        }

        [Theory]
        [InlineData("p1", true)]
        [InlineData("x1", false)]
        public void Treescore_data_refuses_a_prediction_name_already_in_the_data(string pred, bool submit)
        {
            // p1 is new to d1, so submit is shown with no error; x1 is already in d1, so it is
            // refused with the エラー pred= message and submit is hidden.
            string root = Root("model", "m1", "data", "d1", "outscore", "s1", "pred", pred, "predtype", "_CONF");
            Model(root, "m1", "C", "\"1\"");
            T.Data(root, "d1", "1 x1 N", "2 y C");
            var f = new treescore_data();
            f.Show();
            Assert.Equal(submit, Shown(f, "submit"));
            Assert.Equal(!submit, Box(f, "textBox1").Text.Contains("エラー: 指定した予測変数名 pred=" + pred));
            f.Close();
        }

        [Fact]
        public void Treescore_data_checks_the_typed_prediction_names_of_an_uplift_model()
        {
            string root = Root("model", "m1", "data", "d1");
            // A control model shows control_pred here as well, and both typed names are checked
            // the same way as in obrazo_treescore2.
            Model(root, "m1", "C", "\"1\"", control: true);
            T.Data(root, "d1", "1 x1 N", "2 y C");
            var f = new treescore_data();
            f.Show();
            Assert.True(Shown(f, "control_pred"));
            TypedPredictionNamesAreChecked(f);
            f.Close();
        }

        [Fact]
        public void Treescore_data_reset_restores_the_defaults()
        {
            string root = Root("model", "m1", "data", "d1", "outscore", "s1", "pred", "p1", "unmatch", "HIGH");
            Model(root, "m1", "C", "\"1\"");
            T.Data(root, "d1", "1 x1 N", "2 y C");
            var f = new treescore_data();
            f.Show();
            Assert.True(T.Get<RadioButton>(f, "radio_unmatch_high").Checked);
            T.Click(f, "reset_allparm_btn");
            // After reset pred goes back to empty, outscore to _treescore and unmatch to MISSING.
            Assert.Equal(new[] { "", "", "_treescore", "", "MISSING" }, new[] { "model", "data", "outscore", "pred", "unmatch" }.Select(n => Box(f, n).Text));
            Assert.True(T.Get<RadioButton>(f, "radio_unmatch_missing").Checked);
            Assert.False(Shown(f, "submit"));
            f.Close();
        }
    }
}
