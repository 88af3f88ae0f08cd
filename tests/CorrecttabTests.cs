using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using S = WindowsFormsApplication1.Tests.StatModelBuildTests;

namespace WindowsFormsApplication1.Tests
{
    public class CorrecttabTests
    {
        /// <summary>A model folder treemodel\name as the tree tools leave it (control.txt only for uplift models).</summary>
        internal static void Model(string root, string name, string ytype, bool uplift = false, string memo = "[TREE] %dmt_tree(data=data.d1)")
        {
            // Only uplift models get control.txt, through T.Model's control flag. Every model
            // built here shares the one-line variable list.
            T.Model(root, name, memo, ytype, varlist: "Y N 目的", control: uplift);
        }

        static string Open(out obrazo_correcttab f)
        {
            string root = S.Root();
            // m1 is the model the tests load. t1 names model.m1 in its memo, which is what brings
            // it in as test=test.t1 in the MEAN and PROP calls.
            Model(root, "m1", "C");
            // a test model scored from m1: picking m1 brings it in as the test model
            Model(root, "t1", "C", memo: "[TREESCORE] %dmt_treescore(model=model.m1,data=data.d1,outdata=t1)");
            f = new obrazo_correcttab();
            f.Show();
            return root;
        }

        [Theory]
        [InlineData("radio_cutoff_MEAN", "", "%dmt_correcttab(model=model.m1,test=test.t1\r\n,cutoff=MEAN,language=JAPANESE")]
        [InlineData("radio_cutoff_PROP", "", "%dmt_correcttab(model=model.m1,test=test.t1\r\n,cutoff=PROP,language=JAPANESE")]
        [InlineData("radio_cutoff_value", "0.3", "%dmt_correcttab(data=data.d1,y=y,target=1\r\n,pred=x1\r\n,cutoff=0.3,language=JAPANESE")]
        public void Run_writes_the_correcttab_call_with_each_cutoff_kind(string cutoff, string value, string call)
        {
            obrazo_correcttab f;
            string root = Open(out f);
            // An empty value means a model-based run. A cutoff value means a data-based run that
            // needs y, target and pred picked by hand.
            if (value == "")
                S.Load(f, "model_btn", "m1");
            else
            {
                S.Load(f, "data_btn", "d1");
                S.Pick(f, "y_btn", "y");
                // This is written before target_btn so the picker has 0 and 1 to offer. Picking
                // "1" depends on it.
                File.WriteAllText(Path.Combine(root, "target.txt"), "0\r\n1\r\n");
                S.Pick(f, "target_btn", "1");
                S.Pick(f, "pred_btn", "x1");
                T.Get<TextBox>(f, "cutoff_value").Text = value;
            }
            T.Get<RadioButton>(f, cutoff).Checked = true;
            T.Run(f, () => { }, "OK");
            string pgm = T.Pgm(root);
            // outpath always follows the cutoff part and always points at root\html.
            Assert.Contains(call + ",outpath=" + root + "\\html\r\n)", pgm);
            Assert.Contains("libname out \"" + root + "\\correct_data\";\r\ndata out._correct;set _correct;run;", pgm);
            Assert.Equal("実行が終了しました", T.Get<Label>(f, "status").Text);
            T.Close(f);
        }

        [Fact]
        public void Result_page_is_moved_to_html_correcttab_and_temp_shown_and_shown_again_by_the_last_display()
        {
            obrazo_correcttab f;
            string root = Open(out f);
            S.Load(f, "model_btn", "m1");
            // the page and its chart, as %dmt_correcttab leaves them in html
            T.Run(f, () =>
            {
                File.WriteAllText(Path.Combine(root, "html", "obrazo_correcttab.html"), "<html>tab</html>");
                File.WriteAllText(Path.Combine(root, "html", "chart1.gif"), "gif");
            }, "OK", "はい");
            Assert.Equal("<html>tab</html>", File.ReadAllText(Path.Combine(root, "html", "correcttab", "obrazo_correcttab.html")));
            // Single fails if the run left no correcttab_ folder under temp, or more than one.
            string kept = Directory.GetDirectories(Path.Combine(root, "html", "temp"), "correcttab_*").Single();
            Assert.Equal("<html>tab</html>", File.ReadAllText(Path.Combine(kept, "CORRECTTAB.html")));
            Assert.True(File.Exists(Path.Combine(kept, "chart1.gif")) && File.Exists(Path.Combine(root, "html", "correcttab", "chart1.gif")));
            Assert.False(File.Exists(Path.Combine(root, "html", "obrazo_correcttab.html")));
            Assert.Single(Application.OpenForms.OfType<Browse>());
            Assert.True(T.Get<Button>(f, "html").Visible);
            T.Click(f, "html");
            // The last-display button opens a new Browse window rather than reusing the one
            // already open.
            Assert.Equal(2, Application.OpenForms.OfType<Browse>().Count());
            // ToList copies the list first, because closing a form changes OpenForms while it is
            // being enumerated.
            foreach (Browse b in Application.OpenForms.OfType<Browse>().ToList()) b.Close();
            T.Close(f);
        }

        [Fact]
        public void Reset_restores_the_defaults()
        {
            obrazo_correcttab f;
            Open(out f);
            S.Load(f, "model_btn", "m1");
            T.Get<TextBox>(f, "_correct").Text = "tab2";
            T.Get<TextBox>(f, "title").Text = "t";
            T.Click(f, "reset_allparm_btn");
            Assert.Equal("", T.Get<TextBox>(f, "model").Text);
            Assert.Equal("", T.Get<TextBox>(f, "test").Text);
            Assert.Equal("_correct", T.Get<TextBox>(f, "_correct").Text);
            Assert.Equal("0.5", T.Get<TextBox>(f, "cutoff").Text);
            Assert.Equal("1", T.Get<TextBox>(f, "count").Text);
            // With the model cleared, nothing can run, so the run button is hidden again.
            Assert.False(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }
    }
}
