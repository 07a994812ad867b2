using System;
using System.Collections.Generic;
using SollaTra.Systems.Configuration;
using SollaTra.Language;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Define the exception of the class that named PurgeContorl and PurgeContorls
    /// </summary>
    public class PurgeContorlException : System.ApplicationException
    {
        /// <summary>
        /// Source carries the class name, so a handler can tell where the error came from.
        /// </summary>
        public PurgeContorlException(string source, string message)
            : base(message)
        {
            this.Source = source;
        }
    }

    /// <summary>
    /// This class defines parameters of purge contorl
    /// </summary>
    internal class PurgeContorl
    {
        private int canisterId;
        private int purgeStep;
        private int purgeUpSpeed;
        private int purgeDownSpeed;
        private int extraSteps;
        private int homeSteps;
        private double purgeAmount;

        /// <summary>
        /// Constructure funcation that named PurgeContorl
        /// </summary>
        public PurgeContorl()
        {
            // extraSteps, homeSteps and purgeAmount are left at their default of zero here.
            this.canisterId = 0;
            this.purgeStep = 0;
            this.purgeUpSpeed = 0;
            this.purgeDownSpeed = 0;
        }

        /// <summary>
        /// Constructure funcation that named PurgeContorl
        /// </summary>
        /// <param name="CanisterId">
        /// The number of canister that is specified
        /// </param>
        /// <param name="PurgeAmount">
        /// The amount of dispenser that is specified
        /// </param>
        /// <param name="PurgeStep">
        /// The time of purge - cycle that is currently in progress
        /// </param>
        /// <param name="PurgeUpSpeed">
        /// The driver of the rotational speed - forwards when the purge cycle is conducted 
        /// </param>
        /// <param name="PurgeDownSpeed">
        /// The driver of the rotational speed - backwards when the purge cycle is conducted 
        /// </param>
        /// <param name="Extrasteps">
        /// The number of extra steps before the reflexed point
        /// </param>
        /// <param name="HomeSteps">
        /// The time of release - cycle that is currently in progress
        /// </param>
        public PurgeContorl(int CanisterId, double PurgeAmount, int PurgeStep, int PurgeUpSpeed, int PurgeDownSpeed, int Extrasteps, int HomeSteps)
        {
            // Values are stored as given, with no range check.
            this.canisterId = CanisterId;
            this.purgeStep = PurgeStep;
            this.purgeUpSpeed = PurgeUpSpeed;
            this.purgeDownSpeed = PurgeDownSpeed;
            this.extraSteps = Extrasteps;
            this.homeSteps = HomeSteps;
            this.purgeAmount = PurgeAmount;
        }

        /// <summary>
        /// Access to the value of canisterId
        /// canisterId means the number of canister that is specified
        /// </summary>
        public int CanisterId
        {
            get { return canisterId; }
            set { canisterId = value; }
        }

        /// <summary>
        /// Access to the value of purgeAmount
        /// purgeAmount means the amount of dispenser that is specified
        /// </summary>
        public double PurgeAmount
        {
            get { return purgeAmount; }
            set { purgeAmount = value; }
        }

        /// <summary>
        /// Access to the value of purgeStep
        /// purgeStep means the time of purge - cycle that is currently in progress
        /// </summary>
        public int PurgeStep
        {
            get { return purgeStep; }
            set { purgeStep = value; }
        }

        /// <summary>
        /// Access to the value of purgeUpSpeed
        /// purgeUpSpeed means the rotational speed of the driver - forwards when the purge cycle is conducted 
        /// </summary>
        public int PurgeUpSPeed
        {
            get { return purgeUpSpeed; }
            set { purgeUpSpeed = value; }
        }

        /// <summary>
        /// Access to the value of purgeDownSpeed
        /// purgeDownSpeed means the rotational speed of the driver - backwards when the purge cycle is conducted 
        /// </summary>
        public int PurgeDownSpeed
        {
            get { return purgeDownSpeed; }
            set { purgeDownSpeed = value; }
        }

        /// <summary>
        /// Access to the value of extraSteps
        /// extraSteps means the number of extra steps before the reflexed point
        /// </summary>
        public int ExtraSteps
        {
            get { return extraSteps; }
            set { extraSteps = value; }
        }

        /// <summary>
        /// Access to the value of homeSteps
        /// homeSteps means the time of release - cycle that is currently in progress
        /// </summary>
        public int HomeSteps
        {
            get { return homeSteps; }
            set { homeSteps = value; }
        }
    }

    /// <summary>
    /// This class defines PurgeContorl collection
    /// </summary>
    internal class PurgeContorls : System.Collections.CollectionBase
    {
        private const string className = "SollaTra.Drivers.PurgeContorls";
        private int currentPos;
        private int spacePostion;
        private int brushClear;
        private int cleanOffice;
        private ChannelContorls channelContorls;
        private CanisterContorls caniserContorls;

        private DriverLanguage lang;
        private int localeID;

        /// <summary>
        /// Constructure funcation that named PurgeContorls
        /// </summary>
        /// <param name="Channels">
        /// The object of ChannelContorls class, service for PurgeContorls class
        /// </param>
        /// <param name="Canisters">
        /// The object of CanisterContorls class, service for PurgeContorls class
        /// </param>
        public PurgeContorls(ChannelContorls Channels, CanisterContorls Canisters)
        {
            // SpacePostion and BrushClear are copied once here. Replacing the list through the
            // Channels setter does not refresh them.
            channelContorls = Channels;
            caniserContorls = Canisters;
            currentPos = 0;
            spacePostion = Channels.SpacePostion;
            brushClear = Channels.BrushClear;
        }

        /// <summary>
        /// The object of PurgeContorls collection add an item that amount of PurgeContorl
        /// </summary>
        /// <param name="Item">
        /// Item is the object of PurgeContorl type
        /// </param>
        protected void Add(PurgeContorl Item)
        {
            // None of the job builders clear the list first, so calling them again appends another
            // job for the same canister.
            this.List.Add(Item);
        }

        /// <summary>
        /// The object of PurgeContorls collection remove an item that amount of PurgeContorl, and it is specified by index position.
        /// </summary>
        /// <param name="index">
        /// index is the index of PurgeContorls collection
        /// </param>
        protected void Remove(int index)
        {
            // Check to see if there is a widget at the supplied index.
            if (index > Count - 1 || index < 0)
            {
                // An out-of-range index is only logged; nothing is removed and no exception is
                // thrown.
                System.Console.WriteLine("Index not valid!");
            }
            else
            {
                // If a widget was found, remove it.
                List.RemoveAt(index);
            }
        }

        /// <summary>
        /// Access to the value of PurgeContorls index that is specified by pos
        /// </summary>
        public PurgeContorl this[int Index]
        {
            get
            {
                // An index past the end returns null instead of throwing. A negative index reaches
                // List, which throws ArgumentOutOfRangeException.
                if (Index > Count - 1)
                {
                    return null;
                }
                // Reading an item also moves CurrentPos to that index.
                currentPos = Index;
                return ((PurgeContorl)(List[Index]));
            }
        }

        /// <summary>
        /// Check the current state of machine is doing purge-smart contraposition 
        /// </summary>
        /// <returns>
        /// The current state of machine is doing purge-smart or not
        /// </returns>
        public bool CheckIsSmartPugure()
        {
            // Returns true as soon as one eligible channel has gone PurgeInterval hours or more
            // since LastDispenser. A canister is eligible when it is enabled, has a component and
            // holds at least MinLevel. Example: last dispense 30 hours ago with an interval of 24
            // gives true.
            int CyCount = caniserContorls.CanisterCount;
            CanisterContorl ttc = null;
            TimeSpan t = new TimeSpan();
            
            foreach (ChannelContorl tc in this.channelContorls)
            {
                ttc = caniserContorls.GetCanisterContorlByCanisterId(tc.CanisterID);

                if (ttc.Disabled == 1 || ttc.ComponentId == "" || ttc.CurrentAmount < ttc.MinLevel)
                {
                    continue;
                }

                // Elapsed time uses local time. The >= test means exactly reaching the interval
                // counts as due.
                t = DateTime.Now - tc.LastDispenser;
                if (t.TotalHours >= tc.PurgeInterval)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Do smallpurge
        /// </summary>
        /// <returns>
        /// Successly or not
        /// </returns>
        public bool SmallPurge()
        {
            // Adds a job only for eligible canisters that are past their purge interval. It
            // returns true after the loop even when no job was added.
            try
            {
                int CyCount = caniserContorls.CanisterCount;
                bool rValue = false;
                ChannelContorl tc;
                TimeSpan t = new TimeSpan();
                for (int i = 0; i < CyCount; i++)
                {
                    // Elapsed time is read from the channel at position i. This assumes channel i
                    // belongs to canister i, while the job itself is built from the channel found
                    // by canister id.
                    t = DateTime.Now - channelContorls[i].LastDispenser;
                    if (caniserContorls[i].Disabled == 1 || caniserContorls[i].ComponentId == "" || caniserContorls[i].CurrentAmount < caniserContorls[i].MinLevel)
                    {
                        continue;
                    }
                    tc = channelContorls.GetChannelContorlByCanisterId(caniserContorls[i].CanisterId);
                    // Uses the same boundary as CheckIsSmartPugure: an elapsed time equal to the
                    // interval is due.
                    if (tc.PurgeInterval <= t.TotalHours)
                    {
                        tc.GetSetpByCalibration(tc.PurgeAmout);
                        // PurgeStep is the motor step count the channel's calibration gives for
                        // its PurgeAmout.
                        this.Add(new PurgeContorl(tc.CanisterID, tc.PurgeAmout, tc.GetSetpByCalibration(tc.PurgeAmout), tc.StepPerUpSpeed, tc.StepPerDownSpeed, tc.ExtraSteps, tc.MotorHome));
                    }
                }
                rValue = true;
                return rValue;
            }
            catch (ChannelContorlException eCus)
            {
                // Channel errors keep their own message.
                throw new PurgeContorlException(className, (eCus.Message));
            }
            catch (Exception e)
            {
                // Other exceptions are wrapped with the localized text, the failing method and the
                // message. lang is assigned only by the LocaleID setter.
                throw new PurgeContorlException(className, lang.UnbeknownError + "\r\n" + e.TargetSite.ToString() + "\r\n" + e.Message);
            }
        }

        /// <summary>
        /// Do All purge
        /// </summary>
        /// <returns>
        /// Successly or not
        /// </returns>
        public bool PurgeAll()
        {
            try
            {
                int CyCount = caniserContorls.CanisterCount;
                ChannelContorl tc;
                bool rValue = false;
                for (int i = 0; i < CyCount; i++)
                {
                    if (caniserContorls[i].Disabled == 1 || caniserContorls[i].ComponentId == "" || caniserContorls[i].CurrentAmount < caniserContorls[i].MinLevel)
                    {
                        continue;
                    }
                    tc = channelContorls.GetChannelContorlByCanisterId(caniserContorls[i].CanisterId);
                    tc.GetSetpByCalibration(tc.PurgeAmout);
                    this.Add(new PurgeContorl(tc.CanisterID, tc.PurgeAmout, tc.GetSetpByCalibration(tc.PurgeAmout), tc.StepPerUpSpeed, tc.StepPerDownSpeed, tc.ExtraSteps, tc.MotorHome));
                }
                rValue = true;
                return rValue;
            }
            catch (ChannelContorlException eCus)
            {
                throw new PurgeContorlException(className, eCus.Message);
            }
            catch (Exception e)
            {
                throw new PurgeContorlException(className, lang.UnbeknownError + "\r\n" + e.TargetSite.ToString() + "\r\n" + e.Message);
            }
        }

        /// <summary>
        /// Do all purge
        /// </summary>
        /// <param name="CanisterId">
        /// CanisterId specified the ID of canister that purge operation conducted
        /// </param>
        /// <returns>
        /// Successly or not
        /// </returns>
        public bool Purge(int CanisterId)
        {
            try
            {
                bool rValue = false;
                // There is no Disabled, component or level filter here, so any canister with a
                // channel gets a job.
                ChannelContorl tc = channelContorls.GetChannelContorlByCanisterId(CanisterId);
                this.Add(new PurgeContorl(tc.CanisterID, tc.PurgeAmout, tc.GetSetpByCalibration(tc.PurgeAmout), tc.StepPerUpSpeed, tc.StepPerDownSpeed, tc.ExtraSteps, tc.MotorHome));
                rValue = true;
                return rValue;
            }
            catch (ChannelContorlException eCus)
            {
                throw new PurgeContorlException(className, (eCus.Message));
            }
            catch (Exception e)
            {
                throw new PurgeContorlException(className, lang.UnbeknownError + "\r\n" + e.TargetSite.ToString() + "\r\n" + e.Message);
            }
        }

        /// <summary>
        /// Access to the current value of currentPos of PurgeContorls collection.
        /// </summary>
        public int CurrentPos
        {
            get { return currentPos; }
            set { currentPos = value; }
        }

        /// <summary>
        /// Access to the current value of spacePostion of PurgeContorls collection.
        /// </summary>
        public int SpacePostion
        {
            get { return spacePostion; }
            set { spacePostion = value; }
        }

        /// <summary>
        /// Access to the current value of brushClear of PurgeContorls collection.
        /// </summary>
        public int BrushClear
        {
            get { return brushClear; }
            set { brushClear = value; }
        }

        /// <summary>
        /// Array Channels service for operate the channel contorl 
        /// </summary>
        public ChannelContorls Channels
        {
            set { this.channelContorls = value; }
        }

        /// <summary>
        /// Array Canisters service for operate the canister contorl 
        /// </summary>
        public CanisterContorls Canisters
        {
            set { this.caniserContorls = value; }
        }

        public int CleanOffice
        {
            get { return cleanOffice; }
            set { cleanOffice = value; }
        }

        public int LocaleID
        {
            set
            {
                // Assigning the same ID again skips reloading the language object.
                if (this.localeID == value && this.lang != null)
                {
                    return;
                }
                this.localeID = value;

                this.lang = DriverLanguage.Instance(this.localeID);
            }
        }
    }
}
