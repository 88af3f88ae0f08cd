/*
 * Designer half of the obrazo_gainchart form: it builds one Chart control holding a single chart
 * area, a legend and two empty series, fixes the X axis to 0.001–1 and the Y axis to 0–1.5, and
 * hooks the form's Load event to obrazo_gainchart_Load.
 */
namespace WindowsFormsApplication1 {
    partial class obrazo_gainchart {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            chartArea3.AxisX.MajorGrid.Interval = 0.05D;
            chartArea3.AxisX.MajorGrid.IntervalOffset = 1E-05D;
            chartArea3.AxisX.MajorGrid.LineWidth = 2;
            chartArea3.AxisX.MajorGrid.Offset = 1E-05D;
            chartArea3.AxisX.MajorTickMark.Interval = 1E-05D;
            chartArea3.AxisX.Maximum = 1D;
            chartArea3.AxisX.Minimum = 0.001D;
            chartArea3.AxisY.Maximum = 1.5D;
            chartArea3.AxisY.Minimum = 0D;
            chartArea3.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.chart1.Legends.Add(legend3);
            this.chart1.Location = new System.Drawing.Point(61, 50);
            this.chart1.Name = "chart1";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.chart1.Series.Add(series3);
            series4.ChartArea = "ChartArea1";
            series4.Legend = "Legend1";
            series4.Name = "Series2";
            this.chart1.Series.Add(series4);
            this.chart1.Size = new System.Drawing.Size(790, 489);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // obrazo_gainchart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 560);
            this.Controls.Add(this.chart1);
            this.Name = "obrazo_gainchart";
            this.Text = "obrazo_gainchart";
            this.Load += new System.EventHandler(this.obrazo_gainchart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
    }
}
