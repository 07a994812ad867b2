/*
 * Represents one mixer described by an XML node. The constructor only stores the document and the
 * node; InitMixer later copies the node's items into fields and builds MixTimeList from the Weight
 * children under MixingMixTime. Each Weight text holds a weight and a time separated by a comma,
 * split by GetWeight and GetTimes. The remaining properties are plain fields that callers may read
 * or overwrite.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SollaTra.Systems.Configuration
{
    public class MixersControl
    {
        private string mixerCode;
        private string mixerName;
        private int mixerStatus;
        private int maxWeight;
        private int updateMixTime;
        private List<MixingTimeData> mixTimeList;
        private int isBusy;   //正在被使用中  
        private int index;

        private XmlDocument xmlConfig;
        private XmlNode mixingNode;
        private XmlNode weightNode;


        public MixersControl( XmlDocument xmlDoc , XmlNode node  )
        {

            xmlConfig = xmlDoc;
            mixingNode = node;
        }


        public string MixerCode
        {
            get { return mixerCode; }
            set { mixerCode = value; }
        }

        public string MixerName
        {
            get { return mixerName; }
            set { mixerName = value; }
        }

        public int MaxWeight
        {
            get { return maxWeight; }
            set { maxWeight = value; }
        }

        public int MixerStatus
        {
            get { return mixerStatus; }
            set { mixerStatus = value; }
        }

        public int UpdateMixTime
        {
            get { return updateMixTime; }
            set { updateMixTime = value; }
        }

        public int IsBusy
        {
            get { return isBusy; }
            set { isBusy = value; }
        }

        public List<MixingTimeData> MixTimeList
        {
            get { return mixTimeList; }
            set { mixTimeList = value; }
        }

        /// <summary>
        /// Returns false only when no node was given; the fields then keep their defaults and
        /// MixTimeList stays null. Otherwise it returns true even without a MixingMixTime child,
        /// because InitWeightList's result is ignored.
        /// </summary>
        public bool InitMixer()
        {
            bool bReturn = false;

            if (mixingNode == null )
            {
                return bReturn;
            }

            XmlHelper.GetItemValue( mixingNode,"AddressCode",ref  mixerCode);
            XmlHelper.GetItemValue(mixingNode, "MixingName", ref mixerName);
            XmlHelper.GetItemValue(mixingNode, "MixingStatus", ref mixerStatus);
            XmlHelper.GetItemValue(mixingNode, "MaxMixWeight", ref maxWeight);
            XmlHelper.GetItemValue(mixingNode, "IsUpdateMixTime", ref updateMixTime);

            InitWeightList();

            bReturn = true;


            return bReturn;
        }


        private bool InitWeightList()
        {
            int nWeightCount=0;
            // If the MixingMixTime child is absent, weightNode is null and the list is left empty.
            weightNode = mixingNode.SelectSingleNode("MixingMixTime");
            if (weightNode == null)
            {
                mixTimeList = new List<MixingTimeData>(nWeightCount);
                return false;
            }

            XmlNodeList xNodeList = weightNode.SelectNodes("Weight");

            mixTimeList = new List<MixingTimeData>(nWeightCount);

            string strTime = "";
            MixingTimeData mData;
            mData = default(MixingTimeData);
            // Each Weight child adds one entry, in document order. A text that fails to parse
            // throws out of InitMixer, with no catch.
            foreach (XmlNode xSetNode in xNodeList)
            {
                strTime = xSetNode.InnerText;

                mData.weight = GetWeight(strTime);
                mData.times = GetTimes(strTime);

                mixTimeList.Add(mData);
            }

            return true;
        }


        private double GetWeight(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0.0;
            }

            if (str.IndexOf(",") < 0)
            {
                return 0.0;
            }

            return Convert.ToDouble(  str.Substring(0,str.IndexOf(",")));
        }

        /// <summary>
        /// Takes the text after the first comma, e.g. "2.5,30" gives 30. With no comma, IndexOf is
        /// -1, so the whole text is parsed: "45" gives 45, while its weight is 0.0.
        /// </summary>
        private int GetTimes(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }

            return Convert.ToInt32(  str.Substring(str.IndexOf(",")+1));
        }


    }


 
}
