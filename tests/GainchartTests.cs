/*
 * Tests obrazo_gainchart and obrazo_compareplot. Each form is filled in from a model and its
 * scored test or from a data set, then run. The checks cover the %dmt_gainchart or
 * %dmt_compareplot call in the written program, the output data step, and where the HTML page ends
 * up. A page written during a run must move from html into a folder named after the chart, leave a
 * file under html\temp and open one more Browse form; the html button opens another. Other tests
 * cover when submit shows, what reset restores and the where-value list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Gain, ROC and profit charts, from a model and its scored test or from a data set.
    /// </summary>
    public class GainchartTests
    {
        [Fact]
        public void Gain_chart_of_a_model_runs_moves_the_page_and_shows_it_again()
        {
            string root = T.Root();
            T.Model(root, "m1", "tree of d1");
            // t1's memo names model.m1 as its model, and choosing m1 fills test with t1.
            T.Model(root, "t1", "%dmt_treescore(model=model.m1,data=testdata.d2,outmodel=testmdl.t1)");
            var f = new obrazo_gainchart();
            f.Show();
            // The model button opens a chooser; the action picks m1 in its listBox_name and
            // presses OK_btn, and Yes answers the box that follows.
            T.Answering(() => T.Click(f, "model_btn"),
                (Action<Form>)(d => { T.Get<ListBox>(d, "listBox_name").SelectedItem = "m1"; T.Click(d, "OK_btn"); }), "Yes");
            Assert.Equal("m1", T.Get<TextBox>(f, "model").Text);
            Assert.Equal("t1", T.Get<TextBox>(f, "test").Text);   // the model's scored test, found from its memo
            // 収益チャート with 収入単価 and 損失単価 = 変数 and none chosen, then back to ゲインチャート: TP and FP are left empty
            T.Get<RadioButton>(f, "radio_type_PROFIT").Checked = true;
            T.Get<RadioButton>(f, "radio_TP_var").Checked = true;
            T.Get<RadioButton>(f, "radio_FP_var").Checked = true;
            T.Get<RadioButton>(f, "radio_type_GAIN").Checked = true;
            Assert.True(T.Get<Button>(f, "submit").Visible);
            // Browse forms are counted first, so the asserts compare against whatever earlier
            // tests left open.
            int browsers = Application.OpenForms.OfType<Browse>().Count();

            // The action writes a page into html during the run; afterwards it must sit in
            // html\gainchart with nothing left at the old place.
            T.Run(f, () => File.WriteAllText(Path.Combine(root, "html", "obrazo_gainchart.html"), "<html>gain</html>"), "OK", "Yes");

            string pgm = T.Pgm(root);
            Assert.Contains("%dmt_gainchart(model=model.m1,test=test.t1\r\n,type=GAIN\r\n,dev=GIF", pgm);
            Assert.Contains(",outpath=" + root + "\\html\r\n)", pgm);
            // TP was left empty, so no TP parameter is written.
            Assert.DoesNotContain(",TP=", pgm);
            Assert.Contains("data out._gain;\r\nset _GAIN;run;", pgm);
            Assert.True(File.Exists(Path.Combine(root, "html", "gainchart", "obrazo_gainchart.html")));
            Assert.False(File.Exists(Path.Combine(root, "html", "obrazo_gainchart.html")));
            Assert.Single(Directory.GetFiles(Path.Combine(root, "html", "temp"), "GAINCHART.html", SearchOption.AllDirectories));
            Assert.Equal(browsers + 1, Application.OpenForms.OfType<Browse>().Count());
            Assert.True(T.Get<Button>(f, "submit").Visible);

            T.Click(f, "html");   // 前回表示
            Assert.Equal(browsers + 2, Application.OpenForms.OfType<Browse>().Count());
            // ToList first, since closing a form changes Application.OpenForms while it is being
            // walked.
            foreach (Browse b in Application.OpenForms.OfType<Browse>().ToList()) b.Close();
            T.Close(f);
            // the form opens again with the empty TP and FP it saved, as values
            Assert.Equal("", Properties.Settings.Default.obrazo_gainchart_TP + Properties.Settings.Default.obrazo_gainchart_FP);
            var again = new obrazo_gainchart();
            again.Show();
            // With empty saved TP and FP the value radio buttons come back checked, not the
            // variable ones.
            Assert.True(T.Get<RadioButton>(again, "radio_TP_value").Checked && T.Get<RadioButton>(again, "radio_FP_value").Checked);
            T.Close(again);
        }

        [Theory]
        [InlineData("ROC")]
        [InlineData("PROFIT")]
        public void Chart_of_data_writes_its_type_and_profit_only_parameters(string type)
        {
            string root = T.Root();
            T.Data(root, "d1", "1 y C 1 目的", "2 p N 8 予測", "3 age N 8 年齢");
            var f = new obrazo_gainchart();
            f.Show();
            T.Get<TextBox>(f, "data").Text = "d1";
            T.Get<TextBox>(f, "y").Text = "y";
            // y is character, so target is given as a quoted value.
            T.Get<TextBox>(f, "target").Text = "\"1\"";
            T.Get<TextBox>(f, "pred").Text = "p";
            T.Get<TextBox>(f, "data_where_var").Text = "age";
            T.Get<ComboBox>(f, "data_where_hikaku_combo").SelectedItem = ">=";
            T.Get<TextBox>(f, "data_where_value").Text = "30";
            T.Get<RadioButton>(f, "radio_groupnum").Checked = true;
            T.Get<TextBox>(f, "groupnum").Text = "5";
            T.Get<RadioButton>(f, "radio_type_" + type).Checked = true;
            if (type == "PROFIT")
            {
                T.Get<RadioButton>(f, "radio_neg").Checked = true;
                T.Get<RadioButton>(f, "radio_relative_Y").Checked = true;
                T.Get<TextBox>(f, "TP_value").Text = "100";
                T.Get<TextBox>(f, "FP_value").Text = "-30";
            }
            Assert.Equal(type == "PROFIT", T.Get<Panel>(f, "panel4").Visible);   // TP/FP only for PROFIT
            Assert.True(T.Get<Button>(f, "submit").Visible);

            T.Run(f, null, "OK");

            string pgm = T.Pgm(root);
            Assert.Contains("libname data \"" + root + "\\data\\d1\";", pgm);
            Assert.Contains("%dmt_gainchart(data=data.d1(where=(age>=30)),y=y,target=\"1\"\r\n,pred=p\r\n,groupnum=5\r\n,type=" + type + "\r\n", pgm);
            if (type == "PROFIT")
                Assert.Contains(",type=PROFIT\r\n,pos=N,TN=100,FN=-30,relative=Y\r\n,dev=GIF", pgm);
            else
                Assert.Contains(",type=ROC\r\n,dev=GIF", pgm);
            // The output is the lower-cased type and the source the upper-cased one: ROC gives
            // out._roc from _ROC.
            Assert.Contains("data out._" + type.ToLower() + ";\r\nset _" + type + ";run;", pgm);
            Assert.False(T.Get<Button>(f, "html").Visible);   // no page written: nothing to show again
            T.Close(f);
        }

        [Fact]
        public void Submit_waits_for_the_required_inputs_and_reset_restores_the_defaults()
        {
            string root = T.Root();
            T.Data(root, "d1", "1 y C 1 目的", "2 p N 8 予測");
            var f = new obrazo_gainchart();
            f.Show();
            var submit = T.Get<Button>(f, "submit");
            Assert.False(submit.Visible);
            T.Get<TextBox>(f, "data").Text = "d1";
            T.Get<TextBox>(f, "y").Text = "y";
            T.Get<TextBox>(f, "pred").Text = "p";
            Assert.False(submit.Visible);   // target still missing
            // Yellow marks target as still needed.
            Assert.Equal(System.Drawing.Color.Yellow, T.Get<TextBox>(f, "target").BackColor);
            T.Get<TextBox>(f, "target").Text = "\"1\"";
            Assert.True(submit.Visible);
            T.Get<RadioButton>(f, "radio_type_PROFIT").Checked = true;
            T.Get<RadioButton>(f, "radio_TP_var").Checked = true;   // TP variable not chosen yet
            // PROFIT with TP as a variable and none chosen hides submit again.
            Assert.False(submit.Visible);

            // Reset clears data and restores type GAIN, output _gain, TP 1 and FP -1, hides
            // panel4, and submit stays hidden with data now empty.
            T.Click(f, "reset_allparm_btn");
            Assert.Equal("", T.Get<TextBox>(f, "data").Text);
            Assert.Equal("GAIN", T.Get<TextBox>(f, "type").Text);
            Assert.Equal("_gain", T.Get<TextBox>(f, "_gain").Text);
            Assert.Equal("1", T.Get<TextBox>(f, "TP").Text);
            Assert.Equal("-1", T.Get<TextBox>(f, "FP").Text);
            Assert.False(T.Get<Panel>(f, "panel4").Visible);
            Assert.False(submit.Visible);
            T.Close(f);
        }

        [Fact]
        public void Where_value_list_opens_with_only_clear_when_the_run_leaves_no_values()
        {
            string root = T.Root();
            T.Data(root, "d1", "1 y C 1 目的", "2 p N 8 予測", "3 age N 8 年齢");
            var f = new obrazo_gainchart();
            f.Show();
            T.Get<TextBox>(f, "data").Text = "d1";
            T.Get<TextBox>(f, "data_where_var").Text = "age";

            // The value button writes a proc freq of age; no values come back, so the list holds
            // only [クリア] and the button reads セット.
            T.Click(f, "data_where_value_btn");

            Assert.Contains("proc freq data=data.d1(keep=age);tables age/noprint", T.Pgm(root));
            Assert.Equal(new[] { "[クリア]" }, T.Get<ListBox>(f, "varlistBox").Items.Cast<string>());
            Assert.Equal("セット", T.Get<Button>(f, "data_where_value_btn").Text);
            T.Close(f);
        }
    }

    /// <summary>
    /// Compare plots, from a model and its scored test or from a data set.
    /// </summary>
    public class CompareplotTests
    {
        [Fact]
        public void Compareplot_of_model_and_test_runs_moves_the_page_and_shows_it_again()
        {
            string root = T.Root();
            T.Model(root, "m1", "tree of d1");
            T.Model(root, "t1", "%dmt_treescore(model=model.m1,data=testdata.d2,outmodel=testmdl.t1)");
            var f = new obrazo_compareplot();
            f.Show();
            // Typing m1 fills test with t1, the scored test whose memo names model.m1.
            T.Get<TextBox>(f, "model").Text = "m1";
            Assert.Equal("t1", T.Get<TextBox>(f, "test").Text);
            Assert.True(T.Get<Button>(f, "submit").Visible);
            int browsers = Application.OpenForms.OfType<Browse>().Count();

            T.Run(f, () => File.WriteAllText(Path.Combine(root, "html", "obrazo_compareplot.html"), "<html>compare</html>"), "OK", "Yes");

            string pgm = T.Pgm(root);
            // Model and test libnames point into treemodel, not data.
            Assert.Contains("libname model \"" + root + "\\treemodel\\m1\";\r\nlibname test \"" + root + "\\treemodel\\t1\";", pgm);
            Assert.Contains("%dmt_compareplot(model=model.m1,test=test.t1\r\n,dev=GIF,language=JAPANESE", pgm);
            Assert.Contains("data out._compare;\r\nset _compare;run;", pgm);
            Assert.True(File.Exists(Path.Combine(root, "html", "compareplot", "obrazo_compareplot.html")));
            Assert.False(File.Exists(Path.Combine(root, "html", "obrazo_compareplot.html")));
            Assert.Single(Directory.GetFiles(Path.Combine(root, "html", "temp"), "COMPAREPLOT.html", SearchOption.AllDirectories));
            Assert.Equal(browsers + 1, Application.OpenForms.OfType<Browse>().Count());
            Assert.True(T.Get<Button>(f, "html").Visible);

            T.Click(f, "html");   // 前回表示
            Assert.Equal(browsers + 2, Application.OpenForms.OfType<Browse>().Count());
            foreach (Browse b in Application.OpenForms.OfType<Browse>().ToList()) b.Close();
            // Reset clears model, restores the _compare output and hides submit.
            T.Click(f, "reset_allparm_btn");
            Assert.Equal("", T.Get<TextBox>(f, "model").Text);
            Assert.Equal("_compare", T.Get<TextBox>(f, "_compare").Text);
            Assert.False(T.Get<Button>(f, "submit").Visible);
            T.Close(f);
        }

        [Fact]
        public void Compareplot_of_data_writes_its_call_and_leaves_a_page_older_than_the_submit()
        {
            string root = T.Root();
            T.Data(root, "d1", "1 y N 8 実績", "2 p N 8 予測");
            string page = Path.Combine(root, "html", "obrazo_compareplot.html");
            File.WriteAllText(page, "<html>old</html>");
            // An older page sits in html before the run; the run writes none, so it must stay
            // where it is, with nothing moved or shown.
            File.SetLastWriteTime(page, DateTime.Now.AddHours(-1));
            var f = new obrazo_compareplot();
            f.Show();
            T.Get<TextBox>(f, "data").Text = "d1";
            var list = T.Get<ListBox>(f, "varlistBox");
            // The first y_btn click fills varlistBox; selecting index 0 and clicking again puts y
            // into the y box.
            T.Click(f, "y_btn");
            list.SelectedIndex = 0;
            T.Click(f, "y_btn");
            Assert.Equal("y", T.Get<TextBox>(f, "y").Text);
            T.Get<TextBox>(f, "pred").Text = "p";
            Assert.True(T.Get<Button>(f, "submit").Visible);   // numeric y: no target needed

            T.Run(f, null, "OK");

            // With a numeric y, target= is written empty.
            Assert.Contains("libname library (data);\r\n%dmt_compareplot(data=data.d1,y=y,target=\r\n,pred=p\r\n,dev=GIF", T.Pgm(root));
            Assert.True(File.Exists(page));
            // Both the compareplot folder and html\temp must be left empty.
            Assert.Empty(Directory.GetFiles(Path.Combine(root, "html", "compareplot")));
            Assert.Empty(Directory.GetDirectories(Path.Combine(root, "html", "temp")));
            Assert.False(T.Get<Button>(f, "html").Visible);
            T.Close(f);
        }
    }
}
