/*
 * Loads the channel list from the CCA file and keeps the settings shared by all channels.
 * InitChannels reads the channel count and the optional ChannelDefaults node, then creates one
 * ChannelContorl per index and keeps those whose own load succeeds. Lookups by canister or channel
 * id scan the list in order and return the first match. The default setters write through
 * SetDefaultValue, which saves the file before the cached field changes.
 */
using System;
using System.Collections;
using System.Xml;
using SollaTra.Language;

namespace SollaTra.Systems.Configuration
{
    /// <summary>
    /// 通道配置集合: DriverInfo/Channels holds the channel count, DriverInfo/Channel1..n the
    /// channels, DriverInfo/ChannelDefaults the values shared by all channels.
    /// </summary>
    public class ChannelContorls : CollectionBase
    {
        private const string ClassName = "SollaTra.Systems.Config.ChannelContorls";

        private string configFile;
        private DriverFile driverFile;
        private XmlDocument xmlConfig;
        private DriverLanguage lang;

        #region ChannelDefaults
        /// <summary>
        /// These are cached copies of the ChannelDefaults items; they stay zero until InitChannels
        /// reads them or a setter writes them.
        /// </summary>
        private int spacePostion;
        private int dispenseEmptyPos;
        private int brushClear;
        private int dripDelay;
        private int fillOffset;
        #endregion

        public ChannelContorls(string ConfigFile)
        {
            configFile = ConfigFile;
            driverFile = DriverFile.Instance(ConfigFile);
            xmlConfig = driverFile.DriverConfig;
            lang = driverFile.LanguageInfo;
        }

        /// <summary>
        /// 读取通道公共值和每个通道
        /// </summary>
        public bool InitChannels()
        {
            XmlNode root = xmlConfig.SelectSingleNode(DriverFile.CCARoot);
            // The count is local, so the collection keeps no channel count of its own; Count gives
            // only the channels that loaded.
            int count = 0;
            if (!XmlHelper.GetItemValue(root, DriverFile.LevelChannels, ref count))
            {
                // When the channel count cannot be read, loading stops with a
                // ChannelContorlException carrying the localized format error.
                throw new ChannelContorlException(ClassName, lang.DriverConfigFormatError);
            }
            XmlNode defaults = xmlConfig.SelectSingleNode(DriverFile.CCAChannelDefaults);
            // Without a ChannelDefaults node, the shared values keep their current values.
            if (defaults != null)
            {
                XmlHelper.GetItemValue(defaults, "SpacePostion", ref spacePostion);
                XmlHelper.GetItemValue(defaults, "DispenseEmptyPos", ref dispenseEmptyPos);
                XmlHelper.GetItemValue(defaults, "BrushClear", ref brushClear);
                XmlHelper.GetItemValue(defaults, "DripDelay", ref dripDelay);
                XmlHelper.GetItemValue(defaults, "FillOffset", ref fillOffset);
            }
            // Clearing first lets InitChannels run again without duplicating channels.
            Clear();
            for (int i = 1; i <= count; i++)
            {
                ChannelContorl channel = new ChannelContorl(configFile, i);
                // A channel whose load returns false is left out, so list positions can differ
                // from indices. For example, with 4 channels and channel 3 failing, position 2 of
                // the indexer holds channel 4.
                if (channel.InitChannels())
                {
                    Add(channel);
                }
            }
            return true;
        }

        protected void Add(ChannelContorl Item)
        {
            List.Add(Item);
        }

        public ChannelContorl this[int index]
        {
            get { return (ChannelContorl)List[index]; }
        }

        public ChannelContorl GetChannelContorlByCanisterId(int CanisterId)
        {
            foreach (ChannelContorl channel in List)
            {
                // If several channels name the same canister, the first in list order is returned.
                if (channel.CanisterID == CanisterId)
                {
                    return channel;
                }
            }
            throw new ChannelContorlException(ClassName, string.Format(lang.CanisterNoNentiry, CanisterId));
        }

        public ChannelContorl GetChannelContorlByChannelId(int ChannelId)
        {
            foreach (ChannelContorl channel in List)
            {
                if (channel.ChannelId == ChannelId)
                {
                    return channel;
                }
            }
            // A missing channel throws; the message is built from the same localized text used for
            // canisters, with the channel id filled in.
            throw new ChannelContorlException(ClassName, string.Format(lang.CanisterNoNentiry, ChannelId));
        }

        /// <summary>
        /// 桶所在通道的位置, 0 when no channel holds the canister
        /// </summary>
        public int GetPosByCanisterId(int CanisterId)
        {
            foreach (ChannelContorl channel in List)
            {
                if (channel.CanisterID == CanisterId)
                {
                    return channel.Pos;
                }
            }
            return 0;
        }

        /// <summary>
        /// 修改ChannelDefaults下的值并保存
        /// </summary>
        private bool SetDefaultValue(string Item, string value)
        {
            XmlNode node = xmlConfig.SelectSingleNode(DriverFile.CCAChannelDefaults);
            if (node == null)
            {
                // A missing ChannelDefaults node is created under the CCA root, and a missing item
                // is created under that node, before the value is set.
                node = xmlConfig.SelectSingleNode(DriverFile.CCARoot).AppendChild(xmlConfig.CreateElement("ChannelDefaults"));
            }
            if (node[Item] == null)
            {
                node.AppendChild(xmlConfig.CreateElement(Item));
            }
            XmlHelper.SetItemValue(node, Item, value);
            // Every change saves the whole document. The method returns true or throws, so a
            // failed save leaves the setter's cached field as it was.
            xmlConfig.Save(configFile);
            return true;
        }

        public int SpacePostion
        {
            get { return spacePostion; }
            set
            {
                // Each setter writes the integer as its decimal string, e.g. DripDelay = 250
                // stores "250", and updates the cache only after the save.
                if (SetDefaultValue("SpacePostion", value.ToString()))
                {
                    spacePostion = value;
                }
            }
        }

        public int DispenseEmptyPos
        {
            get { return dispenseEmptyPos; }
            set
            {
                if (SetDefaultValue("DispenseEmptyPos", value.ToString()))
                {
                    dispenseEmptyPos = value;
                }
            }
        }

        public int BrushClear
        {
            get { return brushClear; }
            set
            {
                if (SetDefaultValue("BrushClear", value.ToString()))
                {
                    brushClear = value;
                }
            }
        }

        public int DripDelay
        {
            get { return dripDelay; }
            set
            {
                if (SetDefaultValue("DripDelay", value.ToString()))
                {
                    dripDelay = value;
                }
            }
        }

        public int FillOffset
        {
            get { return fillOffset; }
            set
            {
                if (SetDefaultValue("FillOffset", value.ToString()))
                {
                    fillOffset = value;
                }
            }
        }
    }
}
