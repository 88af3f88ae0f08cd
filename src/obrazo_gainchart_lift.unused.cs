/*
 * Plots two curves on chart1 from arrays held in dmtllifthandling. The constructor sizes the form
 * from a parameters folder and fills those arrays from the lift and glift CSV files. ReceiveData
 * or ReceiveData2 then append to Series[0] and Series[1] only the points lying right of each
 * series' last X, and hidecharts empties them for a fresh start.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;

using System.Diagnostics;


namespace WindowsFormsApplication1 {
    public partial class obrazo_gainchart : Form {
        /// <summary>
        /// Has the same signature as ReceiveData and ReceiveData2, so either can be wrapped in it.
        /// </summary>
        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);

        public obrazo_gainchart() {
            InitializeComponent();

            string cf = obrazo_settings.current_folder;
            string subfolder = obrazo_settings.MDTM_folder;
            // No separator is inserted between the two parts.
            string mf = cf + subfolder;

            this.Size = new SizeReader_for_obrazo_parameters(mf).size; // サイズを取得

            // Each CSV is read only when present; a missing file leaves the matching arrays
            // untouched.
            if (File.Exists(obrazo_settings.lift_file)) dmtllifthandling.readcsvtolift(obrazo_settings.lift_file);
            if (File.Exists(obrazo_settings.glift_file)) dmtllifthandling.readcsvtoglift(obrazo_settings.glift_file);

        }

        /// <summary>
        /// Series are kept, so the next ReceiveData call reseeds each one.
        /// </summary>
        public void hidecharts() {
            foreach (Series s in chart1.Series) {
                s.Points.Clear();
            }
        }

        // 以下の関数でそれぞれ設定したい項目をここにまとめる
        // 別スレッドから処理できない項目は、このクラスの中に、それらの項目をまとめてある
        // 以下は、Textをキチンと表示させる。
        public void ReceiveData(object sender, DataReceivedEventArgs e) {

            // Any exception is swallowed by the empty catch, keeping points already added.
            try {
                // 本当は以下を、for文にして、簡潔に書きたいが、
                // for文を使うと、lastpointのことがあるので、やめておこう

                string d;
                
                // An empty series gets only the seed point (c1[0]/alld[0], pn21[0]), with 0.001
                // shown as X in its tooltip; d becomes "0.001", so the loop skips every index in
                // this call.
                if (chart1.Series[0].Points.Count == 0) { // 最初のプロットしかない時 d==c1だった
                    d = "0.001";
                    chart1.Series[0].Points.AddXY(dmtllifthandling.c1[0]/dmtllifthandling.alld[0], dmtllifthandling.pn21[0]);
                    chart1.Series[0].Points.Last().ToolTip = "(" + d + "," + dmtllifthandling.pn21[0] + ")"; ;
                } else {
                    d = chart1.Series[0].Points.Last().XValue.ToString();
                }
                // d stays fixed, so every ratio above the prior last X is appended in array order:
                // last X 0.2, ratios 0.1, 0.3, 0.25 append 0.3 then 0.25.
                for (int i = 0; i < dmtllifthandling.pn21.Length; i++) {
                    if (d == "0.001") continue;
                    if (double.Parse(d) < dmtllifthandling.pn21[i] / dmtllifthandling.pn51[i]) {
                        chart1.Series[0].Points.AddXY(dmtllifthandling.pn21[i] / dmtllifthandling.pn51[i], dmtllifthandling.pn21[i]);
                        chart1.Series[0].Points.Last().ToolTip = "(" + (dmtllifthandling.pn21[i] / dmtllifthandling.pn51[i]) + "," + dmtllifthandling.pn21[i] + ")"; 
                    }
                }

                if (chart1.Series[1].Points.Count == 0) { // 最初のプロットしかない時
                    d = "0.001";
                    chart1.Series[1].Points.AddXY(dmtllifthandling.c1[0]/dmtllifthandling.alld[0], dmtllifthandling.pn21[0]);
                    chart1.Series[1].Points.Last().ToolTip = "(" + d + "," + dmtllifthandling.pn21[0] + ")"; ;
                } else {
                    d = chart1.Series[1].Points.Last().XValue.ToString();
                }
                // Same scheme with glift[i] as X; pn21 shares the index, so it must be at least as
                // long as glift.
                for (int i = 0; i < dmtllifthandling.glift.Length; i++) {
                    if (d == "0.001") continue;
                    if (double.Parse(d) < dmtllifthandling.glift[i]) {
                        chart1.Series[1].Points.AddXY(dmtllifthandling.glift[i], dmtllifthandling.pn21[i]);
                        chart1.Series[1].Points.Last().ToolTip = "(" + dmtllifthandling.glift[i] + "," + dmtllifthandling.pn21[i] + ")"; ; 
                    }
                }
            } catch {


            }
            
        }

        // 以下は、chart1に、ロジック・オブ・チャートをいれたもの
        public void ReceiveData2(object sender, DataReceivedEventArgs e) {

            // 本当は以下を、for文にして、簡潔に書きたいが、
            // for文を使うと、lastpointのことがあるので、やめておこう

            DataPoint lastpoint;
            //DataPointから、XValueを取り出すには、DataPoint.XValueというふうにすればよい。answerのY値を知りたい場合は、DataPoint.YValues[0]を見ればよい

            lastpoint = chart1.Series[0].Points.Last();
            // Both series must be non-empty, since Points.Last() throws otherwise and nothing
            // catches it here; the backward walk appends 0.25 before 0.3 in the example above.
            for (int i = dmtllifthandling.pn21.Length - 1; i >= 0; i--) {
                if (lastpoint.XValue < dmtllifthandling.pn21[i] / dmtllifthandling.pn51[i]) {
                    chart1.Series[0].Points.AddXY(dmtllifthandling.pn21[i] / dmtllifthandling.pn51[i], dmtllifthandling.pn21[i]);
                }
            }

            lastpoint = chart1.Series[1].Points.Last();
            for (int i = dmtllifthandling.glift.Length - 1; i >= 0; i--) {
                if (lastpoint.XValue < dmtllifthandling.glift[i]) {
                    chart1.Series[1].Points.AddXY(dmtllifthandling.glift[i], dmtllifthandling.pn21[i]);
                }
            }
        }

        private void obrazo_gainchart_Load(object sender, EventArgs e) {

            // Runs on Load, after the constructor.
            foreach (Series serie in this.chart1.Series) {
                serie.ChartType = SeriesChartType.FastLine;
            }
        }



    }
}
