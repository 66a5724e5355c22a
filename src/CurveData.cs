/*
 * A user control holding two charts: temperature docked at the top, humidity filling the rest.
 */
using System.Windows.Forms;

namespace TEMPer232U
{
    /// <summary>
    /// 温度曲线（axTChart1）和湿度曲线（axTChart2）
    /// </summary>
    public partial class CurveData : UserControl
    {
        public CurveData()
        {
            InitializeComponent();
        }
    }
}
