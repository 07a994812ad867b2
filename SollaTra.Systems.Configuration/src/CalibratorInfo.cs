using System;
using System.Collections.Generic;
using System.Xml;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 校准方案: DriverInfo/CalibrationProFile of the driver (CCA) file holds one Profile element
    /// per scheme, with attributes Name and PumpType and one Point child per sample point, written
    /// as "A&lt;amount&gt;;O&lt;offset&gt;;D&lt;degree&gt;;&lt;round&gt;" (see FunctionLibraries).
    /// Setting CurrentCalibratorPorFile loads that scheme; an unknown name gives no points and an
    /// empty PumpType.
    /// </summary>
    public class CalibratorInfo
    {
        private XmlDocument xmlConfig;
        private string currentCalibratorPorFile = "";
        private string pumpType = "";
        private List<CalibratorPoint> currentCalibratorPoints = new List<CalibratorPoint>();

        public CalibratorInfo(string ConfigFile)
        {
            xmlConfig = DriverFile.Instance(ConfigFile).DriverConfig;
        }

        private void LoadProfile()
        {
            pumpType = "";
            currentCalibratorPoints = new List<CalibratorPoint>();
            XmlNode root = xmlConfig.SelectSingleNode(DriverFile.CalibratorFileBoot);
            if (root == null)
            {
                return;
            }
            foreach (XmlNode profile in root.SelectNodes("Profile"))
            {
                string name = "";
                XmlHelper.GetAttributeValue(profile, "Name", ref name);
                if (name != currentCalibratorPorFile)
                {
                    continue;
                }
                XmlHelper.GetAttributeValue(profile, "PumpType", ref pumpType);
                foreach (XmlNode point in profile.SelectNodes("Point"))
                {
                    currentCalibratorPoints.Add(FunctionLibraries.GetCalibratorPoint(point.InnerText));
                }
                break;
            }
        }

        /// <summary>
        /// 当前校准方案名称
        /// </summary>
        public string CurrentCalibratorPorFile
        {
            get { return currentCalibratorPorFile; }
            set
            {
                currentCalibratorPorFile = value;
                LoadProfile();
            }
        }

        /// <summary>
        /// 当前方案的泵类型, e.g. "60ml"
        /// </summary>
        public string PumpType
        {
            get { return pumpType; }
        }

        /// <summary>
        /// 当前方案的取样点
        /// </summary>
        public List<CalibratorPoint> CurrentCalibratorPoints
        {
            get { return currentCalibratorPoints; }
        }
    }
}
