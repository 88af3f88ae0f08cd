/*
 * Drives the uplift chart form end to end against a fresh root folder. Open seeds data d2 with
 * five columns and models u1 and u2, then shows the form. Each test picks inputs through the
 * shared helpers and runs the form with its dialogs answered in order. It then checks the program
 * text, the files left under html, or the field values, and closes the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using S = WindowsFormsApplication1.Tests.StatModelBuildTests;

namespace WindowsFormsApplication1.Tests
{
    public class UpliftchartTests
    {
        /// <summary>
        /// Returns the root so tests can build expected paths; the form comes back through the out
        /// parameter, already shown.
        /// </summary>
        static string Open(out obrazo_upliftchart f)
        {
            string root = S.Root();
            T.Data(root, "d2", "1 y N 目的", "2 t N フラグ", "3 x1 N 説明1", "4 x2 N 説明2", "5 c1 C 区分");
            CorrecttabTests.Model(root, "u1", "N", uplift: true);
            // a test model scored from u1: picking u1 brings it in as the test model
            CorrecttabTests.Model(root, "u2", "N", uplift: true, memo: "[TREESCORE] %dmt_treescore(model=model.u1,data=data.d2,outdata=u2)");
            f = new obrazo_upliftchart();
            f.Show();
            return root;
        }

        /// <summary>Data d1 and control d2 with y, its target and the predictions, each picked from the lists.</summary>
        static void PickDataAndControl(obrazo_upliftchart f, string root)
        {
            S.Load(f, "data_btn", "d1");
            S.Load(f, "control_btn", "d2");
            S.Pick(f, "y_btn", "y");
            // The target list is read from target.txt under root, so the file is written before
            // target_btn is picked; "1" is one of its two lines.
            File.WriteAllText(Path.Combine(root, "target.txt"), "0\r\n1\r\n");
            S.Pick(f, "target_btn", "1");
            S.Pick(f, "data_pred_btn", "x1");
            S.Pick(f, "control_pred_btn", "x2");
        }

        /// <summary>
        /// The model case loads only model_btn, so its expected call names the model and test
        /// libraries instead of data, control and prediction columns; {0} in libname is filled with
        /// root.
        /// </summary>
        [Theory]
        [InlineData(false, "libname control \"{0}\\data\\d2\";", "%dmt_upliftchart(data=data.d1,control=control.d2,y=y,target=1\r\n,data_pred=x1\r\n,control_pred=x2\r\n,RELATIVE=N,")]
        [InlineData(true, "libname test \"{0}\\treemodel\\u2\";", "%dmt_upliftchart(model=model.u1,test=test.u2\r\n,RELATIVE=N,")]
        public void Run_writes_the_upliftchart_call_for_data_and_control_or_model_and_test(bool model, string libname, string call)
        {
            obrazo_upliftchart f;
            string root = Open(out f);
            if (model) S.Load(f, "model_btn", "u1");
            else PickDataAndControl(f, root);
            T.Run(f, () => { }, "OK");
            string pgm = T.Pgm(root);
            Assert.Contains(string.Format(libname, root), pgm);
            Assert.Contains(call, pgm);
            // Both cases share this tail: outpath under root\html, then _uplift copied into the
            // uplift_data library.
            Assert.Contains(",outpath=" + root + "\\html\r\n)\r\nlibname out \"" + root + "\\uplift_data\";\r\ndata out._uplift;\r\nset _uplift;run;", pgm);
            Assert.Equal("実行が終了しました", T.Get<Label>(f, "status").Text);
            T.Close(f);
        }

        [Fact]
        public void Result_page_is_moved_to_html_upliftchart_and_temp_shown_and_shown_again_by_the_last_display()
        {
            obrazo_upliftchart f;
            string root = Open(out f);
            S.Load(f, "model_btn", "u1");
            // the page and its chart, as %dmt_upliftchart leaves them in html (dev=GIF)
            T.Run(f, () =>
            {
                File.WriteAllText(Path.Combine(root, "html", "obrazo_upliftchart.html"), "<img src=\"" + root + "\\html\\chart1.GIF\">");
                File.WriteAllText(Path.Combine(root, "html", "chart1.GIF"), "gif");
            }, "OK", "はい");
            Assert.Equal("<img src=\"chart1.GIF\">", File.ReadAllText(Path.Combine(root, "html", "upliftchart", "obrazo_upliftchart.html")));
            // Single fails unless exactly one _uplift_* folder was made under temp.
            string kept = Directory.GetDirectories(Path.Combine(root, "html", "temp"), "_uplift_*").Single();
            Assert.Equal("<img src=\"chart1.GIF\">", File.ReadAllText(Path.Combine(kept, "_upliftCHART.html")));
            Assert.True(File.Exists(Path.Combine(kept, "chart1.GIF")) && File.Exists(Path.Combine(root, "html", "upliftchart", "chart1.GIF")));
            // The run opens one Browse window, and the html button opens a second.
            Assert.Single(Application.OpenForms.OfType<Browse>());
            Assert.True(T.Get<Button>(f, "html").Visible);
            T.Click(f, "html");
            Assert.Equal(2, Application.OpenForms.OfType<Browse>().Count());
            // Closing every Browse window keeps them from being counted by later tests.
            foreach (Browse b in Application.OpenForms.OfType<Browse>().ToList()) b.Close();
            T.Close(f);
        }

        [Fact]
        public void Reset_restores_the_defaults()
        {
            obrazo_upliftchart f;
            string root = Open(out f);
            PickDataAndControl(f, root);
            // Output name and group count are changed so the reset has something to restore.
            T.Get<TextBox>(f, "_uplift").Text = "u9";
            T.Get<RadioButton>(f, "radio_groupnum").Checked = true;
            T.Get<TextBox>(f, "groupnum").Text = "5";
            T.Click(f, "reset_allparm_btn");
            Assert.Equal("", T.Get<TextBox>(f, "data").Text);
            Assert.Equal("", T.Get<TextBox>(f, "control").Text);
            Assert.Equal("_uplift", T.Get<TextBox>(f, "_uplift").Text);
            // After reset, groupnum goes back to 10 and submit is hidden again.
            Assert.Equal("10", T.Get<TextBox>(f, "groupnum").Text);
            Assert.False(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }
    }
}
