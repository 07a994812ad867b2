using System;
using SollaTra.Systems;
using SollaTra.Language;

using System.Xml.Serialization;
using SollaTra.Systems.Configuration;
namespace SollaTra.Systems.Configuration
{   /// <summary>
    /// 功能函数库
    /// </summary>
    class FunctionLibraries
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private FunctionLibraries()
        {
           
        }
        //字符串转化为单个校准点结构
        public static CalibratorPoint GetCalibratorPoint(string value)
        {
            // The input is "xA;xO;xD;R", and the first character of each of the first three fields
            // is skipped. For example, "a100;b1.5;c3;2" gives Amount 100, offset 1.5, degree 3 and
            // Round 2.
            CalibratorPoint calibratorPoint;
            calibratorPoint = default(CalibratorPoint);
            // Trim runs before each field, so spaces around the separators are allowed.
            value = value.Trim();
            calibratorPoint.Amount = int.Parse(value.Substring(1, value.IndexOf(";")-1));
            value = value.Substring(value.IndexOf(";")+1);
            value = value.Trim();
            calibratorPoint.offset = float.Parse(value.Substring(1, value.IndexOf(";")-1));
            value = value.Substring(value.IndexOf(";") + 1);
            value = value.Trim();
            calibratorPoint.degree = int.Parse(value.Substring(1, value.IndexOf(";")-1));
            value = value.Substring(value.IndexOf(";") + 1);
            value = value.Trim();
            calibratorPoint.Round = int.Parse(value);
            return calibratorPoint;
        }

        //校准单点转换为字符串xml格式
        public static string CalibratorPintToString(CalibratorPoint value)
        {
            // Writes the four values joined by ';', with the letters A, O and D before the first
            // three fields, as the driver file stores them. For example: "A100;O1.5;D3;2".
            string st = "A" + value.Amount.ToString() + ";O" + value.offset.ToString() + ";D" + value.degree.ToString() + ";" + value.Round.ToString();
         
            return st; 
        }
    }
}
