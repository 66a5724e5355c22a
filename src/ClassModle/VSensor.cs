/*
 * Holds the latest reading and its time text, plus the highest and lowest temperatures seen.
 */
namespace TEMPer232U.ClassModle
{
    /// <summary>
    /// 传感器最近一次的读数，温度都是摄氏度
    /// </summary>
    public class VSensor
    {
        public double Temperature;
        public double HUM;
        public string Time = "";
        public double TempMax;
        public double TempMin;
    }
}
