/*
 * Turns a dispense job into an ordered list of per-stroke DispenserContorl commands held in this
 * collection. A build method first fills dispenserInfos with one entry per ingredient and canister
 * pair, using GetCanisterId or GetCanisterIds to find canisters. It then orders the entries with
 * Taxis or OptimizeOrder and turns each entry into one or more commands through SetDispenserValue.
 * The channel and canister collections given to the constructor supply limits, calibration and
 * positions. CurrentCanisterId, CurrentCanister and LocaleID are read during a build, and built
 * commands are appended after whatever the collection already holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;
using SollaTra.Language;
using SollaTra.Systems.Function.Logic;
using SollaTra.Systems.Log;
using System.Windows.Forms;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Items are added only through the build methods and the protected Add, and are read back by
    /// index.
    /// </summary>
    class DispenserContorls : CollectionBase
    {
        /// <summary>
        /// Passed as the source of every DispenserContorlException thrown here.
        /// </summary>
        private const string className = "SollaTra.Drivers.dispenserControl";

        /// <summary>
        /// Index of the last command read through the indexer; the getter updates it as a side
        /// effect, and callers can also set it directly.
        /// </summary>
        private int currentPos;
        /// <summary>
        /// This field and brushClear are copied from the channel collection in the constructor,
        /// then only stored and exposed; replacing Channels later does not refresh them.
        /// </summary>
        private int spacePostion;
        private int brushClear;
        private int cleanOffice;
        /// <summary>
        /// Reset to 0 by each build method; otherwise it is only read and written through IsPunch.
        /// </summary>
        private int ispunch;
        /// <summary>
        /// Taken from the job on every build and read-only to callers.
        /// </summary>
        private bool punchNeeded;

        /// <summary>
        /// The channel collection gives per-canister dispense limits, calibration, speeds and
        /// steps; the canister collection gives which canister holds which component and its
        /// current amount.
        /// </summary>
        private ChannelContorls channelContorls;
        private CanisterContorls caniserContorls;
        /// <summary>
        /// Starting point for Taxis and for each entry's temp value. It stays 0 until
        /// CurrentCanisterId is set, and at 0 every canister id counts as at or after it.
        /// </summary>
        private int currentCanisterId;
        /// <summary>
        /// Working list refilled on every build: one entry per ingredient, or one per canister when
        /// the A6 path spreads an ingredient. Its final order is the order of the built commands.
        /// </summary>
        private List<DispenserInfo> dispenserInfos;
        
        /// <summary>
        /// Copied from the job only by BuildDispenserCommand; the A6 build leaves it unchanged.
        /// </summary>
        private string splitJobOrder = "";
        public string SplitJobOrder
        {
            get { return splitJobOrder; }
            set { splitJobOrder = value; }
        }
        private CanSize canSize;
        
        /// <summary>
        /// Null until LocaleID is set. Every catch block reads it to build the error message, so it
        /// must be loaded before a build fails.
        /// </summary>
        DriverLanguage lang;
        private int localeID;
        

        /// <summary>
        /// Start node for OptimizeOrder; this is separate from currentCanisterId, which Taxis uses.
        /// </summary>
        private int currentCanister;

        public int CurrentCanister
        {
            get { return currentCanister; }
            set { currentCanister = value; }
        }
        /// <summary>
        /// Copied from the channel collection. A value of 1 makes BuildDispenserCommand order
        /// entries with Taxis, and any other value uses OptimizeOrder.
        /// </summary>
        private int dispenseEmptyPos;

        /// <summary>
        /// An id containing a colon names the canister after the first colon, so "X:5" gives 5, and
        /// int.Parse throws on a non-numeric suffix. Otherwise the matching canisters are sorted
        /// with CompareCanisterContorlDate in ascending mode and the first one wins. Returns 0 when
        /// no canister holds the component.
        /// </summary>
        int GetCanisterId(string ComponentId)
        {
            List<CanisterContorl> li = new List<CanisterContorl>();
            string[] arraystr = new string[] { };
            //多个组件份量设定组件id格式：组件id+:+瓶号
            if (ComponentId.Contains(":"))
            {
                arraystr = ComponentId.Split(':');
                return int.Parse(arraystr[1]);
            }
            for (int i = 0; i < caniserContorls.Count; i++)
            {
                if (caniserContorls[i].ComponentId == ComponentId)
                {
                    li.Add(caniserContorls[i]);
                }
            }
            CompareCanisterContorlDate cp = new CompareCanisterContorlDate();
            cp.ASC = true;
            cp.Channels = channelContorls;
            li.Sort(cp);
            if (li.Count > 0)
            {
                return li[0].CanisterId;
            }
            return 0;
        }

        /// <summary>
        /// Uses the same match and sort as GetCanisterId but has no colon shortcut and returns
        /// every match; an empty list means no canister holds the component.
        /// </summary>
        List<CanisterContorl> GetCanisterIds(string ComponentId)
        {
            List<CanisterContorl> li = new List<CanisterContorl>();
            for (int i = 0; i < caniserContorls.Count; i++)
            {
                if (caniserContorls[i].ComponentId == ComponentId)
                {
                    li.Add(caniserContorls[i]);
                }
            }
            CompareCanisterContorlDate cp = new CompareCanisterContorlDate();
            cp.ASC = true;
            cp.Channels = channelContorls;
            li.Sort(cp);
            return li;
        }

        /// <summary>
        /// Rebuilds dispenserInfos with one entry per job ingredient, in ingredient order. Each
        /// entry is bound to the canister GetCanisterId picks and carries that channel's maximum
        /// and minimum dispense amounts.
        /// </summary>
        void SetDispenserInfo(IDispenseJob job)
        {
            try
            {
                dispenserInfos.Clear();
                #region set punch
                punchNeeded = job.PunchNeeded;
                #endregion
                canSize = job.CanSize;
                DispenserInfo di = new DispenserInfo();
                for (int i = 0; i < job.IngredientCount; i++)
                {
                    di.ComponentId = job.GetIngredientByIndex(i).ComponentId;
                    di.CanisterId = GetCanisterId(di.ComponentId);
                    di.Amount = job.GetIngredientByIndex(i).PreferredAmount;
                    di.DamountUnit = job.GetIngredientByIndex(i).AmountUnit;
                    di.MaxAmount =
                        channelContorls.GetChannelContorlByCanisterId(di.CanisterId).MaxDispenserAmount;
                    di.MinAmount =
                        channelContorls.GetChannelContorlByCanisterId(di.CanisterId).MinimumDispenseAmount;
                    di.ingredientIndex = i;
                    // temp moves canisters that come before the current one to after the last
                    // canister. With 16 canisters and current id 10, canister 12 gets 12 and
                    // canister 3 gets 3 + 16 = 19.
                    if (di.CanisterId >= currentCanisterId)
                    {
                        di.temp = di.CanisterId;
                    }
                    else
                    {
                        di.temp = di.CanisterId + caniserContorls.CanisterCount;
                    }
                    dispenserInfos.Add(di);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as DispenserContorlException carrying the
                // lang.UnbeknownError text, the failing method and the original message.
                throw new DispenserContorlException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Works like SetDispenserInfo, but a component held by several canisters can be spread
        /// over them. A component found in no canister adds no entry.
        /// </summary>
        void SetDispenserInfoA6(IDispenseJob job)
        {
            try
            {
                dispenserInfos.Clear();
                #region set punch
                punchNeeded = job.PunchNeeded;
                #endregion
                canSize = job.CanSize;
                DispenserInfo di = new DispenserInfo();
                for (int i = 0; i < job.IngredientCount; i++)
                {
                    string componentId = job.GetIngredientByIndex(i).ComponentId;
                    // The colon suffix is cut off only for the lookup, so the stored ComponentId
                    // keeps it. A colon at position 0 is left in place and the id is looked up as
                    // is.
                    if (componentId.IndexOf(":") > 0)
                    {
                        componentId = componentId.Substring(0, componentId.IndexOf(":"));
                    }
                    List<CanisterContorl> li = GetCanisterIds(componentId);
                    // A single holder goes through GetCanisterId, which still honours a colon
                    // suffix in the full id.
                    if (li.Count == 1)
                    {
                        di.ComponentId = job.GetIngredientByIndex(i).ComponentId;
                        di.CanisterId = GetCanisterId(di.ComponentId);
                        di.Amount = job.GetIngredientByIndex(i).PreferredAmount;
                        di.DamountUnit = job.GetIngredientByIndex(i).AmountUnit;
                        di.MaxAmount =
                        channelContorls.GetChannelContorlByCanisterId(di.CanisterId).MaxDispenserAmount;
                        di.MinAmount =
                            channelContorls.GetChannelContorlByCanisterId(di.CanisterId).MinimumDispenseAmount;
                        di.ingredientIndex = i;
                        if (di.CanisterId >= currentCanisterId)
                        {
                            di.temp = di.CanisterId;
                        }
                        else
                        {
                            di.temp = di.CanisterId + caniserContorls.CanisterCount;
                        }
                        dispenserInfos.Add(di);
                    }
                    else if (li.Count > 1)
                    {
                        // barrelCount is the smaller of MaxBarrel and the number of holders, so
                        // MaxBarrel 4 with 3 holders gives 3.
                        int barrelCount = caniserContorls.MaxBarrel;
                        if (caniserContorls.MaxBarrel > li.Count)
                        {
                            barrelCount = li.Count;
                        }
                        // An amount up to LargeDefineAmount goes whole to the holder with the
                        // largest CurrentAmount. On a tie the earlier holder in sorted order keeps
                        // the pick, because the comparison is strict.
                        if (caniserContorls.LargeDefineAmount >= job.GetIngredientByIndex(i).PreferredAmount)
                        {
                            double cntools = li[0].CurrentAmount;
                            int gxpos = 0;
                            for (int j = 1; j < li.Count; j++)
                            {
                                if (li[j].CurrentAmount > cntools)
                                {
                                    cntools = li[j].CurrentAmount;
                                    gxpos = j;
                                }
                            }
                            di.ComponentId = job.GetIngredientByIndex(i).ComponentId;
                            di.CanisterId = li[gxpos].CanisterId;
                            di.Amount = job.GetIngredientByIndex(i).PreferredAmount;
                            di.DamountUnit = job.GetIngredientByIndex(i).AmountUnit;
                            di.MaxAmount =
                            channelContorls.GetChannelContorlByCanisterId(di.CanisterId).MaxDispenserAmount;
                            di.MinAmount =
                                channelContorls.GetChannelContorlByCanisterId(di.CanisterId).MinimumDispenseAmount;
                            di.ingredientIndex = i;
                            if (di.CanisterId >= currentCanisterId)
                            {
                                di.temp = di.CanisterId;
                            }
                            else
                            {
                                di.temp = di.CanisterId + caniserContorls.CanisterCount;
                            }
                            dispenserInfos.Add(di);
                        }
                        else
                        {
                            // A larger amount is split evenly over the first barrelCount holders
                            // in sorted order: 300 over 3 barrels gives 100 each. All of these
                            // entries share the same ingredientIndex.
                            double avgAmount = job.GetIngredientByIndex(i).PreferredAmount / barrelCount;
                            for (int j = 0; j < barrelCount; j++)
                            {
                                di.ComponentId = job.GetIngredientByIndex(i).ComponentId;
                                di.CanisterId = li[j].CanisterId;
                                di.Amount = avgAmount;
                                di.DamountUnit = job.GetIngredientByIndex(i).AmountUnit;
                                di.MaxAmount =
                                channelContorls.GetChannelContorlByCanisterId(di.CanisterId).MaxDispenserAmount;
                                di.MinAmount =
                                    channelContorls.GetChannelContorlByCanisterId(di.CanisterId).MinimumDispenseAmount;
                                di.ingredientIndex = i;
                                if (di.CanisterId >= currentCanisterId)
                                {
                                    di.temp = di.CanisterId;
                                }
                                else
                                {
                                    di.temp = di.CanisterId + caniserContorls.CanisterCount;
                                }
                                dispenserInfos.Add(di);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw new DispenserContorlException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Sorts descending with CompareCanisterPos, then takes the first index whose canister id
        /// is below currentCanisterId as a split point. It then sorts each side ascending, so
        /// entries before the split stay ahead of those after it.
        /// </summary>
        void Taxis()
        {
            int temp = 0;
            CompareCanisterPos cmpPos = new CompareCanisterPos();
            cmpPos.ASC = false;
            dispenserInfos.Sort(cmpPos);
            // The scan stops before the last entry. When no entry qualifies, temp stays 0 and the
            // second sort covers the whole list.
            for (int i = 0; i < dispenserInfos.Count - 1; i++)
            {
                if (dispenserInfos[i].CanisterId < currentCanisterId)
                {
                    temp = i;
                    break;
                }
            }
            cmpPos.ASC = true;
            dispenserInfos.Sort(0, temp, cmpPos);
            dispenserInfos.Sort(temp, dispenserInfos.Count - temp, cmpPos);
        }
        /// <summary>
        /// Greedy ordering by graph distance. Starting from currentCanister, each round measures
        /// the distance from every remaining entry's canister node to the current node and moves
        /// the closest entry into dispenserInfos. That entry's canister becomes the new current
        /// node, until templDi is empty.
        /// </summary>
        void OptimizeOrder()
        {
            int CurrentNo = currentCanister;
            int j = 0;
            GNode g = null;
            GNode gNow = null;
            DispenserInfo optimizeDi = new DispenserInfo();
            ShortestPathAlgorithm model = new ShortestPathAlgorithm();
            int nodeNum = caniserContorls.CanisterCount;//節點數
            int Min = 100;//最短路徑

            List<DispenserInfo> templDi = new List<DispenserInfo>();
            templDi.AddRange(dispenserInfos);
            dispenserInfos.Clear();
            j = templDi.Count;

            // Creates one node per canister; nodes are looked up by canister id as a string.
            model.InitNodes(nodeNum);

            while (j > 0)
            {
                gNow = (GNode)model.Ht[CurrentNo.ToString()];
                foreach (DispenserInfo di in templDi)
                {
                    g = (GNode)model.Ht[di.CanisterId.ToString()];
                    if (g == null || gNow == null)
                    {
                        // Returns at once if a canister id has no node in the graph.
                        // The entries not yet ordered are appended in their current order.
                        dispenserInfos.AddRange(templDi);
                        return;
                    }
                    // g becomes the search source: its rank is cleared and it is marked found
                    // before InitRank and FindMin fill in distances, which are then read from
                    // gNow.MinDist.
                    g.SetRank(null);
                    g.BFind = true;
                    List<GNode> li = new List<GNode>();
                    li.Add(g);
                    model.InitRank(li);
                    model.FindMin(li, gNow);
                    // The comparison is strict, so the first entry at the smallest distance wins,
                    // and only distances below 100 are ever taken.
                    if (Min > gNow.MinDist)
                    {
                        Min = gNow.MinDist;
                        optimizeDi = di;
                    }
                    // Clears Path, MinDist and Rank on every node before the next measurement. It
                    // walks keys "1" to Ht.Count, so it relies on nodes being keyed by consecutive
                    // numbers from 1.
                    for (int i = 1; i <= model.Ht.Count; i++)
                    {
                        ((GNode)model.Ht[i.ToString()]).Path = "";
                        ((GNode)model.Ht[i.ToString()]).MinDist = 0;
                        ((GNode)model.Ht[i.ToString()]).Rank = -1;
                    }
                }
                // Remove takes out the first equal entry. The chosen canister becomes the next
                // starting node, and Min is reset for the next round.
                dispenserInfos.Add(optimizeDi);
                templDi.Remove(optimizeDi);
                j--;
                CurrentNo = optimizeDi.CanisterId;
                Min = 100;
            }
        }



        /// <summary>
        /// Builds one command for dispenserInfos[i]. Amount is this stroke's share, DispenserAmount
        /// is the running total after it, and PreferredAmount is the whole ingredient amount. Modes
        /// 2 and 3 compute steps from the channel's MaxDispenserAmount and leave DownSpeed unset.
        /// Modes 0 and 1 compute steps from Amount and set DownSpeed.
        /// </summary>
        private DispenserContorl SetDispenserValue(
            int i,double PreferredAmount, double Amount,
            double DispenserAmount,int one)
        {
            DispenserContorl li = new DispenserContorl();
            li.CanisterId = dispenserInfos[i].CanisterId;
            li.ComponentId = dispenserInfos[i].ComponentId;
            li.Amount = Amount;
            li.DispenserAmount = DispenserAmount;
            li.PreferredAmount = PreferredAmount;
            li.AmountUnit = dispenserInfos[i].DamountUnit;

            ChannelContorl cc = channelContorls.GetChannelContorlByCanisterId(li.CanisterId);

            if(one==2||one==3)
            {
                li.DispenserStep = cc.GetSetpByCalibration(cc.MaxDispenserAmount);
            }
            else
            {
                li.DispenserStep = cc.GetSetpByCalibration(Amount);
                li.DownSpeed = cc.StepPerDownSpeed;
            }

            li.ExtraSteps = cc.ExtraSteps;
            // In the build methods the first stroke of each ingredient uses mode 0 or 3, so only
            // that stroke carries MotorHome steps; modes 1 and 2 get none.
            if (one==0 || one==3)
            {
                li.HomeSteps = cc.MotorHome;
            }
            else
            {
                li.HomeSteps = 0;
            }
            li.IngredientIndex = dispenserInfos[i].ingredientIndex;
            li.IsDispenser = false;
            li.UpSpeed = cc.StepPerUpSpeed;
            return li;
        }
        


        /// <summary>
        /// 分装命令
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        public bool BuildDispenserCommandA6(IDispenseJob job)
        {
            // Does not split by MaxAmount and always orders with Taxis. Each entry becomes one
            // mode-0 command for its full amount, so every command homes. Returns true on success;
            // failures throw instead of returning false.
            bool isok = false;
            #region
            try
            {
                SetDispenserInfoA6(job);
                this.ispunch = 0;
                Taxis();
                for (int i = 0; i < dispenserInfos.Count; i++)
                {
                    base.List.Add(SetDispenserValue(i,dispenserInfos[i].Amount,dispenserInfos[i].Amount,dispenserInfos[i].Amount,0));
                }
                isok = true;
                return isok;
            }
            catch (Exception ex)
            {
                throw new DispenserContorlException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// 优化分装命令
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        public bool BuildDispenserCommand(IDispenseJob job)
        {
            #region
            // Fills the entries, orders them with Taxis or OptimizeOrder according to
            // dispenseEmptyPos, then splits each amount into strokes no larger than MaxAmount.
            // Returns true or throws; it never returns false.
            bool isok = false;
            try
            {
                splitJobOrder = job.SplitJobOrder;
                SetDispenserInfo(job);
                this.ispunch = 0;
                if (dispenseEmptyPos == 1)
                {
                    Taxis();
                }
                else
                {
                    OptimizeOrder();
                }
                double lastamount, residue, firstamount;
                int moreorless, boundary;
                double otheramount;
                for (int i = 0; i < dispenserInfos.Count; i++)
                {
                    // moreorless counts whole MaxAmount strokes and residue is what is left over.
                    // With MaxAmount 100 and Amount 350 they are 3 and 50.
                    residue = dispenserInfos[i].Amount % dispenserInfos[i].MaxAmount;
                    moreorless = (int)(dispenserInfos[i].Amount / dispenserInfos[i].MaxAmount);
                    otheramount = 0;
                    switch (moreorless)
                    {
                        // Below one full stroke the amount becomes a single mode-0 command; for
                        // example, 80 gives one stroke of 80.
                        case 0:
                            
                            base.List.Add(SetDispenserValue(i, dispenserInfos[i].Amount, dispenserInfos[i].Amount, dispenserInfos[i].Amount, 0));
                            break;
                        case 1:
                            // Between one and two strokes the amount is halved rather than leaving
                            // a short remainder. For example, 150 gives 75 and 75 with running
                            // totals 75 and 150, while exactly 100 stays one stroke.
                            if (residue > 0)
                            {
                                firstamount = dispenserInfos[i].Amount / 2;
                                base.List.Add(SetDispenserValue(i, dispenserInfos[i].Amount, firstamount, firstamount, 0));
                                base.List.Add(SetDispenserValue(i, dispenserInfos[i].Amount, firstamount, dispenserInfos[i].Amount, 1));
                            }
                            else
                            {
                                base.List.Add(SetDispenserValue(i, dispenserInfos[i].Amount, dispenserInfos[i].Amount, dispenserInfos[i].Amount, 0));
                            }
                            break;
                        default :
                            // With two or more strokes and a residue, full strokes come first and
                            // the last full stroke plus the residue is halved. For example, 350
                            // gives 100 (mode 3), 100 (mode 2, total 200), then 75 and 75 (totals
                            // 275 and 350).
                            lastamount = dispenserInfos[i].Amount;
                            if (residue > 0)
                            {
                                moreorless = moreorless + 1;
                                for (int j = 1; j <= moreorless; j++)
                                {
                                    if (j == 1)
                                    {
                                        otheramount = otheramount + dispenserInfos[i].MaxAmount;
                                        base.List.Add(SetDispenserValue(i, dispenserInfos[i].Amount, dispenserInfos[i].MaxAmount, dispenserInfos[i].MaxAmount, 3));
                                        lastamount = lastamount - dispenserInfos[i].MaxAmount;
                                    }
                                    else
                                    {
                                        // moreorless - j == 1 marks the last full stroke, which is
                                        // merged with the residue and halved; break skips the
                                        // final pass of the loop.
                                        if (moreorless - j == 1)
                                        {
                                            firstamount = lastamount / 2;
                                            otheramount = otheramount + firstamount;
                                            base.List.Add(SetDispenserValue(i, dispenserInfos[i].Amount, firstamount, otheramount, 1));
                                            otheramount = otheramount + firstamount;
                                            base.List.Add(SetDispenserValue(i, dispenserInfos[i].Amount, firstamount, dispenserInfos[i].Amount, 1));
                                            break;
                                        }
                                        else
                                        {
                                            otheramount = otheramount + dispenserInfos[i].MaxAmount;
                                            base.List.Add(SetDispenserValue(i, dispenserInfos[i].Amount, dispenserInfos[i].MaxAmount, dispenserInfos[i].MaxAmount * j, 2));
                                            lastamount = lastamount - dispenserInfos[i].MaxAmount;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no residue the amount becomes moreorless full strokes: the
                                // first in mode 3 and the rest in mode 2 with running totals. For
                                // example, 300 gives three strokes of 100 with totals 100, 200 and
                                // 300.
                                for (int j = 1; j <= moreorless; j++)
                                {
                                    if (j == 1)
                                    {
                                        base.List.Add(SetDispenserValue(i, dispenserInfos[i].Amount, dispenserInfos[i].MaxAmount, dispenserInfos[i].MaxAmount, 3));
                                    }
                                    else
                                    {
                                        base.List.Add(SetDispenserValue(i, dispenserInfos[i].Amount, dispenserInfos[i].MaxAmount, dispenserInfos[i].MaxAmount * j,2));
                                    }
                                }

                            }
                            break;
                    }
                }
                isok = true;
            }
            catch (Exception ex)
            {
                throw new DispenserContorlException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
            return isok;
            #endregion
        }
        /// <summary>
        /// Copies SpacePostion, DispenseEmptyPos and BrushClear once; lang, currentCanisterId and
        /// currentCanister stay at their defaults until set.
        /// </summary>
        public DispenserContorls(ChannelContorls Channels,CanisterContorls Canisters)
        {
            channelContorls = Channels;
            caniserContorls = Canisters;
            spacePostion = Channels.SpacePostion;
            dispenseEmptyPos = Channels.DispenseEmptyPos;
            brushClear = Channels.BrushClear;
            dispenserInfos = new List<DispenserInfo>();
        }
        protected void Add(DispenserContorl Item)
        {
            List.Add(Item);
        }
        /// <summary>
        /// An index out of range only writes a console message; nothing is thrown.
        /// </summary>
        protected void Remove(int index)
        {
            if (index > Count - 1 || index < 0)
            {
                Console.WriteLine("Index not valid!");
            }
            else
            {
                List.RemoveAt(index);
            }
        }
        /// <summary>
        /// Returns null for an index past the end and records a valid index in currentPos. A
        /// negative index is not checked here and reaches List, which throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DispenserContorl this[int Index]
        {
            get
            {
                if (Index > (Count - 1))
                {
                    return null;
                }
                else
                {
                    currentPos = Index;
                    return ((DispenserContorl)(List[Index]));
                }
            }
        }
        public int CurrentPos 
        {
            get { return currentPos; }
            set { currentPos = value; }
        }
        public int SpacePostion 
        {
            get { return spacePostion; }
            set { spacePostion = value; }
        }
        public int DispenseEmptyPos 
        {
            get { return dispenseEmptyPos; }
            set { dispenseEmptyPos = value; }
        }
        public int BrushClear
        {
            get { return brushClear; }
            set { brushClear = value; }
        }
        /// <summary>
        /// Replaces the reference used by later builds; values copied from the old collection in
        /// the constructor are not refreshed.
        /// </summary>
        public ChannelContorls Channels 
        {
            set { channelContorls = value; }
        }
        public CanisterContorls Canisters 
        {
            set { caniserContorls = value; }
        }
        /// <summary>
        /// Write-only; read by Taxis and by the temp computation in both SetDispenserInfo methods.
        /// </summary>
        public int CurrentCanisterId
        {
            set { currentCanisterId = value; }
        }
        public int CleanOffice
        {
            get { return cleanOffice; }
            set { cleanOffice = value; }
        }
        public int IsPunch
        {
            get { return ispunch;}
            set { ispunch = value;}
        }
        public bool PunchNeeded
        {
            get { return punchNeeded; }
        }
        public CanSize CanSize
        {
            get { return canSize; }
        }
        /// <summary>
        /// Reloads lang through DriverLanguage.Instance only when the id changes or no language is
        /// loaded yet, so the first set always loads, even when the id is 0.
        /// </summary>
        public int LocaleID
        {
            set
            {
                if (localeID == value && lang != null)
                    return;
                localeID = value;
                lang = DriverLanguage.Instance(localeID);
            }
        }

    }
}
