/*
 * Holds one channel's settings, fixed at construction, and lets the user change its calibration
 * profile through a modal form. Only the profile ever changes after construction, and the change
 * is written both to this object and to a ChannelContorls entry loaded from the driver XML file.
 * That entry is found by this channel's canister id parsed as an integer.
 */
using System;

using SollaTra.Systems.Log;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;
using System.Windows.Forms;

namespace SollaTra.Drivers
{
    public class Channel :IChannel
    {
        private string id;
        private string canisterId;
        private string pumpType;
        private DateTime calibrationDate;
        private CalibrationState calibrationState;
        private string calibrationProfile;
        /// <summary>
        /// Bound through the Channels property, but SelectCalibrationProfile replaces it with a
        /// freshly loaded instance.
        /// </summary>
        private ChannelContorls channels;
        
        /// <summary>
        /// Values are stored exactly as given, with no checks.
        /// </summary>
        public Channel(
                        string ID,									//: User Assigned Channel Identification Number
                        string CanisterID, 								//: User Assigned Canister Id
                        string PumpType, 								//: Type of UIT driver Card that supports Channel
                        DateTime CalibrationDate,							//: Date of last Calibration
                        CalibrationState CalibartionState,						//: Identifies the Calibration State
		        string CalbrationProfile)							//: Profile used to Calibrate channel
        {
            id = ID;
            canisterId = CanisterID;
            pumpType = PumpType;
            calibrationDate = CalibrationDate;
            calibrationState = CalibartionState;
            calibrationProfile = CalbrationProfile;
        }

        #region 属性
        /// <summary>
        /// 获得ID
        /// </summary>
        public string Id
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// 获得CanisterID
        /// </summary>
        public string CanisterId
        {
            get { return this.canisterId; }
        }

        /// <summary>
        /// 获得PumpType
        /// </summary>
        public string PumpType
        {
            get
            {
                return this.pumpType;
            }
        }

        /// <summary>
        /// 获得CalibrationDate
        /// </summary>
        public DateTime CalibrationDate 
        {
            get { return this.calibrationDate; }
        }

        /// <summary>
        /// 获得CalibrationState
        /// </summary>
        public CalibrationState CalibrationState 
        { 
            get { return this.calibrationState; } 
        }

        /// <summary>
        /// 获得CalibrationProfile
        /// </summary>
        public string CalibrationProfile 
        { 
            get { return this.calibrationProfile; } 
        }

        /// <summary>
        /// 绑定ChannelContorls
        /// </summary>
        public ChannelContorls Channels
        {
            set { this.channels = value; }
        }
        #endregion

        /// <summary>
        /// 选择校定模式
        /// </summary>
        public void SelectCalibrationProfile()
        {
            frmSelectCalibrationProfile frm = new frmSelectCalibrationProfile();
            // The form receives the channel id before it is shown.
            frm.ChannelId = id;
            // Any result other than OK leaves both the profile and the channels field unchanged.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Any instance bound through Channels is discarded here, and InitChannels must run
                // before the lookup below.
                channels = new ChannelContorls(DriverFile.XmlFile);
                channels.InitChannels();
                calibrationProfile = frm.CalibrationProFile;
                // If canisterId is not an integer, int.Parse throws a FormatException after
                // calibrationProfile has already been updated, so the object and the loaded entry
                // disagree.
                channels.GetChannelContorlByCanisterId(int.Parse(this.canisterId)).CalibrationProfile = this.CalibrationProfile;
            }
        }
    }
}
