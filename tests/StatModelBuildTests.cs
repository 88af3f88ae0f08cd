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
        /// <summary>A work root with data\d1 (y, t, x1, x2 numeric; c1 character) and the stat html folders settei makes.</summary>
        static string Root()
        {
            // load the settings first: under Mono a Reset before the first load leaves the saved user.config values
            Assert.NotNull(Properties.Settings.Default.rootfolder);
            string root = T.Root();
            foreach (string d in new[] { "stat_output", "stat_gainchart", "stat_compareplot" }) Directory.CreateDirectory(Path.Combine(root, "html", d));
            T.Data(root, "d1", "1 y N 目的", "2 t N フラグ", "3 x1 N 説明1", "4 x2 N 説明2", "5 c1 C 区分");
            return root;
        }

        /// <summary>Opens the variable list with btn, selects the named variables and sets them with btn again.</summary>
        static void Pick(Form f, string btn, params string[] names)
        {
            T.Click(f, btn);
            var list = T.Get<ListBox>(f, "varlistBox");
            for (int i = 0; i < list.Items.Count; i++)
                if (names.Contains(list.Items[i].ToString().Split(' ').ElementAtOrDefault(1) ?? list.Items[i].ToString())) list.SetSelected(i, true);
            T.Click(f, btn);
        }

        static stat_model_build Open(string y, string numx, string classx = "")
        {
            var f = new stat_model_build();
            f.Show();
            T.Answering(() => T.Click(f, "data_btn"),
                (Action<Form>)(d => { T.Get<ListBox>(d, "listBox_name").SelectedIndex = 0; T.Click(d, "OK_btn"); }), "Yes");
            Pick(f, "y_btn", y);
            if (numx != "") Pick(f, "numx_btn", numx.Split(' '));
            if (classx != "") Pick(f, "classx_btn", classx.Split(' '));
            return f;
        }

        static void Run(Form f, Action whileRunning = null, params object[] answers)
        {
            Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", "2");
            try
            {
                T.Answering(() =>
                {
                    T.Click(f, "submit");
                    Assert.True(T.Until(() => T.Get<Button>(f, "submit").Text == "中断"), "DBG1 " + T.Get<Button>(f, "submit").Text + "|" + T.Get<Button>(f, "submit").Visible + "|" + T.Get<Label>(f, "status").Text + "|" + T.Get<TextBox>(f, "textBox1").Text);
                    if (whileRunning != null) whileRunning();
                    Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null);
                    Assert.True(T.Until(() => T.Get<Button>(f, "submit").Text == "実行" && T.Get<Button>(f, "submit").Visible), "DBG2 " + T.Get<Button>(f, "submit").Text + "|" + T.Get<Button>(f, "submit").Visible + "|" + T.Get<Label>(f, "status").Text + "|" + T.Get<TextBox>(f, "textBox1").Text);
                }, answers);
            }
            finally { Environment.SetEnvironmentVariable("SAS_STANDIN_SECONDS", null); }
        }

        [Theory]
        [InlineData("", "", "proc reg data=data.d1;\r\nmodel y=x1\r\nx2\r\n/ %end;")]
        [InlineData("c1", "", "proc glmselect data=data.d1;\r\nclass c1;\r\nmodel y=x1\r\nx2\r\nc1/ %end;")]
        [InlineData("", "1", "proc logistic data=d1;\r\nmodel y(event=\"1\") = x1\r\nx2/ maxiter=100 selection=none;")]
        public void Run_writes_the_model_procedure_the_inputs_choose(string classx, string target, string proc)
        {
            string root = Root();
            string stale = Path.Combine(root, "statmodel", "stat_model_parameters", "old.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(stale));
            File.WriteAllText(stale, "");
            var f = Open("y", "x1 x2", classx);
            if (target != "")
            {
                // the values of y, as SAS lists them into target.txt (the stand-in runs no PROC FREQ)
                File.WriteAllText(Path.Combine(root, "target.txt"), "0\r\n1\r\n");
                Pick(f, "target_btn", target);
            }
            Assert.True(T.Get<Button>(f, "submit").Visible);
            bool recreated = false;
            Run(f, () => recreated = Directory.Exists(Path.Combine(root, "scorecode", "_stat_model_outcode")) && !File.Exists(stale), "OK");
            string pgm = T.Pgm(root);
            Assert.True(pgm.Contains(proc), pgm);
            Assert.Contains("libname outparm \"" + root + "\\statmodel\\stat_model_parameters\"", pgm);
            Assert.Contains("file '" + root + "\\scorecode\\_stat_model_outcode\\_stat_model_outcode'", pgm);
            Assert.True(recreated);
            // no score code came back: the run's folders are removed again
            Assert.False(Directory.Exists(Path.Combine(root, "statmodel", "stat_model_parameters")));
            Assert.Equal("実行が終了しました", T.Get<Label>(f, "status").Text);
            f.Close();
        }
    }
}
