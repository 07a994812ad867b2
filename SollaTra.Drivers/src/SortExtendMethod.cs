/*
 * Comparers for sorting: one orders DispenserInfo entries by canister id, and two order canisters
 * by the LastDispenser time of each canister's channel. Each has a write-only ASC flag that
 * defaults to ascending; descending swaps the operands. The date comparers look channels up on
 * every comparison, so Channels must be set before sorting.
 */
using System;
using System.Collections.Generic;

namespace SollaTra.Drivers
{
    class CompareCanisterPos : IComparer<DispenserInfo>
    {
        private bool asc = true;

        public bool ASC
        {
            set
            {
                this.asc = value;
            }
        }
        #region IComparer<DispenserInfo> 成员

        /// <summary>
        /// With ASC false, ids 3 and 7 are compared as 7 against 3, so 7 sorts first.
        /// </summary>
        public int Compare(DispenserInfo x, DispenserInfo y)
        {
            if (asc)
                return x.CanisterId.CompareTo(y.CanisterId);
            else
                return y.CanisterId.CompareTo(x.CanisterId);
        }

        #endregion
    }

    class CompareCanisterContorlDate : IComparer<SollaTra.Systems.Configuration.CanisterContorl>
    {
        private bool asc = true;
        /// <summary>
        /// Channel lookup used on every comparison; null until Channels is assigned.
        /// </summary>
        SollaTra.Systems.Configuration.ChannelContorls cc;
        public bool ASC
        {
            set
            {
                this.asc = value;
            }
        }

        public SollaTra.Systems.Configuration.ChannelContorls Channels
        {
            get
            {
                return cc;
            }
            set
            {
                this.cc = value;
            }
        }

        #region IComparer<DispenserInfo> 成员

        public int Compare(SollaTra.Systems.Configuration.CanisterContorl x, SollaTra.Systems.Configuration.CanisterContorl y)
        {
            if (asc)
            {

                // When ascending, earlier LastDispenser times sort first, so the canister
                // dispensed least recently leads.
                DateTime cx = cc.GetChannelContorlByCanisterId(x.CanisterId).LastDispenser;
                return cx.CompareTo(cc.GetChannelContorlByCanisterId(y.CanisterId).LastDispenser); 
            }
            else
            {
                return cc.GetChannelContorlByCanisterId(y.CanisterId).LastDispenser.CompareTo(cc.GetChannelContorlByCanisterId(x.CanisterId).LastDispenser);
            }
                
        }

        #endregion
    }

    class CompareCanisterDate : IComparer<ICanister>
    {
        private bool asc = true;

        SollaTra.Systems.Configuration.ChannelContorls cc;
        public bool ASC
        {
            set
            {
                this.asc = value;
            }
        }

        public SollaTra.Systems.Configuration.ChannelContorls Channels
        {
            get
            {
                return cc;
            }
            set
            {
                this.cc = value;
            }
        }

        #region IComparer<DispenserInfo> 成员

        public int Compare(ICanister x, ICanister y)
        {
            if (asc)
            {

                // ICanister ids are strings parsed as integers on each comparison. A non-numeric
                // Id makes int.Parse throw FormatException during the sort.
                DateTime cx = cc.GetChannelContorlByCanisterId(int.Parse(x.Id)).LastDispenser;
                return cx.CompareTo(cc.GetChannelContorlByCanisterId(int.Parse(y.Id)).LastDispenser);
            }
            else
            {
                return cc.GetChannelContorlByCanisterId(int.Parse(y.Id)).LastDispenser.CompareTo(cc.GetChannelContorlByCanisterId(int.Parse(x.Id)).LastDispenser);
            }

        }

        #endregion
    }
}
