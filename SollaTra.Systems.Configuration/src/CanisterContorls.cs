/*
 * Builds the list of canisters from the CCA file and answers lookups on it. InitCanisters reads
 * the canister count and the dispenser limits, then creates and initializes one CanisterContorl
 * per index, keeping only those found. Lookups scan the list in file order, and
 * GetCanisterByComponentId also records the matching position in CurrentPos for use with the
 * indexer.
 */
using System;
using System.Collections;
using System.Xml;
using SollaTra.Language;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 桶配置集合: DriverInfo/Canisters holds the canister count, DriverInfo/Canister1..n the
    /// canisters; MaxBarrel and LargeDefineAmount are items of DriverInfo/Dispenser.
    /// </summary>
    public class CanisterContorls : CollectionBase
    {
        private const string ClassName = "SollaTra.Systems.Config.CanisterContorls";

        private string configFile;
        private XmlDocument xmlConfig;
        private DriverLanguage lang;

        private int canisterCount;
        private int currentPos;
        private int maxBarrel = 1;
        private double largeDefineAmount;

        public CanisterContorls(string ConfigFile)
        {
            configFile = ConfigFile;
            DriverFile driverFile = DriverFile.Instance(ConfigFile);
            xmlConfig = driverFile.DriverConfig;
            lang = driverFile.LanguageInfo;
        }

        /// <summary>
        /// 读取桶数量和每个桶
        /// </summary>
        public bool InitCanisters()
        {
            XmlNode root = xmlConfig.SelectSingleNode(DriverFile.CCARoot);
            if (!XmlHelper.GetItemValue(root, DriverFile.LevelCanisters, ref canisterCount))
            {
                // When the canister count cannot be read, loading stops with a
                // CanisterContorlException carrying the localized format error.
                throw new CanisterContorlException(ClassName, lang.DriverConfigFormatError);
            }
            XmlNode dispenser = xmlConfig.SelectSingleNode(DriverFile.CCADispenser);
            // The Dispenser node is optional; without it MaxBarrel and LargeDefineAmount keep
            // their current values, which are 1 and 0 on a fresh object.
            if (dispenser != null)
            {
                XmlHelper.GetItemValue(dispenser, "MaxBarrel", ref maxBarrel);
                XmlHelper.GetItemValue(dispenser, "LargeDefineAmount", ref largeDefineAmount);
            }
            // Clearing first lets InitCanisters be called again without duplicating entries.
            Clear();
            for (int i = 1; i <= canisterCount; i++)
            {
                CanisterContorl canister = new CanisterContorl(configFile, i);
                // Indices without a CCA node are skipped, so Count can fall below CanisterCount
                // and positions stop matching indices. For example, with a count of 3 and node 2
                // missing, the list holds indices 1 and 3 at positions 0 and 1.
                if (canister.InitCanister())
                {
                    Add(canister);
                }
            }
            return true;
        }

        protected void Add(CanisterContorl Item)
        {
            List.Add(Item);
        }

        public CanisterContorl this[int index]
        {
            // The index is the zero-based list position, not a canister id.
            get { return (CanisterContorl)List[index]; }
        }

        public int CanisterCount
        {
            get { return canisterCount; }
        }

        /// <summary>
        /// 最近一次GetCanisterByComponentId找到的桶在集合中的位置
        /// </summary>
        public int CurrentPos
        {
            get { return currentPos; }
        }

        /// <summary>
        /// 一个色浆最多可分配的桶数
        /// </summary>
        public int MaxBarrel
        {
            get { return maxBarrel; }
        }

        /// <summary>
        /// 大量出料的分界量
        /// </summary>
        public double LargeDefineAmount
        {
            get { return largeDefineAmount; }
        }

        /// <summary>
        /// 查找装有该色浆的第一个可用桶, returns its CanisterId and sets CurrentPos; 0 when none
        /// </summary>
        public int GetCanisterByComponentId(string ComponentId)
        {
            for (int i = 0; i < List.Count; i++)
            {
                CanisterContorl canister = (CanisterContorl)List[i];
                // Canisters whose Disabled equals 1 are passed over, and the string comparison is
                // ordinal and case-sensitive; when two canisters match, the first in list order
                // wins.
                if (canister.Disabled != 1 && canister.ComponentId == ComponentId)
                {
                    currentPos = i;
                    return canister.CanisterId;
                }
            }
            // CurrentPos keeps its previous value when nothing matches.
            return 0;
        }

        public CanisterContorl GetCanisterContorlByCanisterId(int CanisterId)
        {
            foreach (CanisterContorl canister in List)
            {
                if (canister.CanisterId == CanisterId)
                {
                    return canister;
                }
            }
            // Unlike the component lookup, a missing id throws instead of returning 0.
            throw new CanisterContorlException(ClassName, string.Format(lang.CanisterNoNentiry, CanisterId));
        }
    }
}
