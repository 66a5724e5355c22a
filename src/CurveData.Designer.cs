namespace TEMPer232U
{
    partial class CurveData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.axTChart1 = new AxTeeChart.AxTChart();
            this.axTChart2 = new AxTeeChart.AxTChart();
            this.SuspendLayout();
            // 
            // axTChart1
            // 
            this.axTChart1.Dock = System.Windows.Forms.DockStyle.Top;
            this.axTChart1.Name = "axTChart1";
            this.axTChart1.Size = new System.Drawing.Size(460, 250);
            this.axTChart1.Text = "TEMP";
            // 
            // axTChart2
            // 
            this.axTChart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axTChart2.Name = "axTChart2";
            this.axTChart2.Text = "%RH";
            // 
            // CurveData
            // 
            this.Controls.Add(this.axTChart2);
            this.Controls.Add(this.axTChart1);
            this.Name = "CurveData";
            this.Size = new System.Drawing.Size(460, 500);
            this.ResumeLayout(false);

        }

        #endregion

        public AxTeeChart.AxTChart axTChart1;
        public AxTeeChart.AxTChart axTChart2;
    }
}
