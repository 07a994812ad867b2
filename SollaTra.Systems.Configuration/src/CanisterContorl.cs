/*
 * Holds one canister's settings as cached fields backed by two XML documents. InitCanister fills
 * the fields from the CCA node found by the constructor index and from the level node found by the
 * CanisterID read from it. Each setter writes its item through SetValue or SetLevelValue, saves
 * the whole document, and only then updates the cache. Getters return only the cache, so changes
 * made to the files elsewhere are not seen until InitCanister runs again. InitCanister should run
 * before any level setter, since canisterId picks the level node.
 */
using System;
using System.Xml;
using SollaTra.Language;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 一个桶的配置: fixed values in DriverInfo/Canister{n} of the driver (CCA) file, level values
    /// (CurrentAmount, LastRefill) in Level/Canisters/Canister{CanisterId} of the Lev file. Each
    /// setter writes its file at once.
    /// </summary>
    public class CanisterContorl
    {
        private const string ClassName = "SollaTra.Systems.Config.CanisterContorl";

        private string configFile;
        private string levelFile;
        private XmlDocument xmlConfig;
        private XmlDocument xmlLevel;
        /// <summary>
        /// index locates the canister node in the CCA file and canisterId locates the level entry;
        /// the two can differ once InitCanister reads CanisterID.
        /// </summary>
        private int index;

        private int canisterId;
        private string componentId = "";
        /// <summary>
        /// Density starts at 1; the other numeric fields start at zero.
        /// </summary>
        private double componentDensity = 1;
        private double currentAmount;
        private double maxLevel;
        private double minLevel;
        private double warnLevel;
        private DateTime lastRefill;
        private int disabled;
        private int fillOffset;

        public CanisterContorl(string ConfigFile, int Index)
        {
            DriverFile driverFile = DriverFile.Instance(ConfigFile);
            xmlConfig = driverFile.DriverConfig;
            xmlLevel = driverFile.LevelConfig;
            configFile = ConfigFile;
            levelFile = driverFile.LevelConfigFile;
            index = Index;
            // Until InitCanister reads a CanisterID item, the id equals the position index, e.g.
            // new CanisterContorl(file, 4) reports CanisterId 4.
            canisterId = Index;
        }

        /// <summary>
        /// 读取桶配置, false when the CCA has no node for this index
        /// </summary>
        public bool InitCanister()
        {
            XmlNode t_Node = xmlConfig.SelectSingleNode(string.Format(DriverFile.CCACanister, index));
            // A missing CCA node returns false before any field is read, and CanisterContorls then
            // skips this index.
            if (t_Node == null)
            {
                return false;
            }
            // CanisterID is read first because the level lookup below uses it: if index 4 holds
            // CanisterID 7, the levels come from the level entry for 7.
            XmlHelper.GetItemValue(t_Node, "CanisterID", ref canisterId);
            XmlHelper.GetItemValue(t_Node, "ComponentID", ref componentId);
            XmlHelper.GetItemValue(t_Node, "ComponentDensity", ref componentDensity);
            XmlHelper.GetItemValue(t_Node, "MaxLevel", ref maxLevel);
            XmlHelper.GetItemValue(t_Node, "MinLevel", ref minLevel);
            XmlHelper.GetItemValue(t_Node, "WarnLevel", ref warnLevel);
            XmlHelper.GetItemValue(t_Node, "Disabled", ref disabled);
            XmlHelper.GetItemValue(t_Node, "FillOffset", ref fillOffset);

            // A canister not yet in the level file starts empty.
            t_Node = xmlLevel.SelectSingleNode(string.Format(DriverFile.LevelCanisterPos, canisterId));
            // When no level node exists, currentAmount and lastRefill keep their previous values,
            // which for a fresh object are 0 and the default DateTime.
            if (t_Node != null)
            {
                XmlHelper.GetItemValue(t_Node, DriverFile.LevelCanisterCurrentAmount, ref currentAmount);
                XmlHelper.GetItemValue(t_Node, DriverFile.LevelCanisterLastRefill, ref lastRefill);
            }
            return true;
        }

        /// <summary>
        /// 修改CCA中的桶配置项并保存
        /// </summary>
        private bool SetValue(string Item, string value)
        {
            XmlNode t_Node = xmlConfig.SelectSingleNode(string.Format(DriverFile.CCACanister, index));
            if (t_Node == null)
            {
                // A missing canister node is created under the CCA root, and a missing item is
                // created under that node, so a setter works even for a canister the file did not
                // list yet.
                t_Node = xmlConfig.SelectSingleNode(DriverFile.CCARoot).AppendChild(xmlConfig.CreateElement(string.Format("Canister{0}", index)));
            }
            if (t_Node[Item] == null)
            {
                t_Node.AppendChild(xmlConfig.CreateElement(Item));
            }
            XmlHelper.SetItemValue(t_Node, Item, value);
            // The whole document is saved on every change. This method returns true or throws, so
            // when Save fails the exception skips the setter's cache update and the field keeps
            // its old value.
            xmlConfig.Save(configFile);
            return true;
        }

        /// <summary>
        /// 修改Lev中的桶状态项并保存
        /// </summary>
        private bool SetLevelValue(string Item, string value)
        {
            // Level items are keyed by canisterId, not index, so values written here follow the
            // CanisterID that InitCanister read.
            XmlNode t_Node = xmlLevel.SelectSingleNode(string.Format(DriverFile.LevelCanisterPos, canisterId));
            if (t_Node == null)
            {
                t_Node = xmlLevel.SelectSingleNode(DriverFile.LevelCanisterRoot).AppendChild(xmlLevel.CreateElement(string.Format(DriverFile.LevelCanister, canisterId)));
            }
            if (t_Node[Item] == null)
            {
                t_Node.AppendChild(xmlLevel.CreateElement(Item));
            }
            XmlHelper.SetItemValue(t_Node, Item, value);
            xmlLevel.Save(levelFile);
            return true;
        }

        public int CanisterId
        {
            get { return canisterId; }
        }

        public string ComponentId
        {
            get { return componentId; }
            set
            {
                if (SetValue("ComponentID", value))
                {
                    // A null component id is cached as an empty string, so after this setter the
                    // getter never returns null.
                    componentId = value == null ? "" : value;
                }
            }
        }

        public double ComponentDensity
        {
            get { return componentDensity; }
            set
            {
                if (SetValue("ComponentDensity", LanguageConvert.ConvertDouToConfigStr(value)))
                {
                    componentDensity = value;
                }
            }
        }

        public double CurrentAmount
        {
            get { return currentAmount; }
            set
            {
                // CurrentAmount and LastRefill go to the level file; every other setter here
                // writes the CCA file.
                if (SetLevelValue(DriverFile.LevelCanisterCurrentAmount, LanguageConvert.ConvertDouToConfigStr(value)))
                {
                    currentAmount = value;
                }
            }
        }

        public double MaxLevel
        {
            get { return maxLevel; }
            set
            {
                if (SetValue("MaxLevel", LanguageConvert.ConvertDouToConfigStr(value)))
                {
                    maxLevel = value;
                }
            }
        }

        public double MinLevel
        {
            get { return minLevel; }
            set
            {
                if (SetValue("MinLevel", LanguageConvert.ConvertDouToConfigStr(value)))
                {
                    minLevel = value;
                }
            }
        }

        public double WarnLevel
        {
            get { return warnLevel; }
            set
            {
                if (SetValue("WarnLevel", LanguageConvert.ConvertDouToConfigStr(value)))
                {
                    warnLevel = value;
                }
            }
        }

        public DateTime LastRefill
        {
            get { return lastRefill; }
            set
            {
                if (SetLevelValue(DriverFile.LevelCanisterLastRefill, LanguageConvert.ConvertDateStrToConfigStr(value)))
                {
                    lastRefill = value;
                }
            }
        }

        public int Disabled
        {
            get { return disabled; }
            set
            {
                // Disabled is an integer flag. CanisterContorls treats only the value 1 as
                // disabled, so any other value keeps the canister selectable.
                if (SetValue("Disabled", value.ToString()))
                {
                    disabled = value;
                }
            }
        }

        public int FillOffset
        {
            get { return fillOffset; }
            set
            {
                if (SetValue("FillOffset", value.ToString()))
                {
                    fillOffset = value;
                }
            }
        }
    }
}
