
/*
 * Builds the text command sequences for a canister dispenser: startup, dispensing, purging,
 * shutdown, agitation, valve and mixer requests. Each is a string or an ordered list of strings
 * taken from CmddeFiniens. The configuration objects come in through write-only setters and are
 * read without checks while building, so they must be assigned before any builder that uses them
 * runs. Dispense is built from AddPunch, a per-entry stroke loop and AddDispenseEnd.
 * DispenseAmout, DispenseStep and the purge builders repeat the same pattern: ascend, closed
 * descend, open valve, open descend, close valve.
 */
namespace SollaTra.Drivers
{
    /// <summary>
    /// Base ICommand implementation. Most builders are virtual, so derived classes can replace
    /// single sequences and still reuse the protected punch and ending helpers.
    /// </summary>
    class Command : ICommand
    {
        /// <summary>
        /// Punch, agitation, sensor, cleaning-offset and position-count settings. Assigned through
        /// DriverInfo and read without null checks by Init, Dispense, MoveToFillPosition and the
        /// helpers.
        /// </summary>
        protected SollaTra.Systems.Configuration.DriverConfig driverInfo;

        /// <summary>
        /// Canister list, read only by MoveToFillPosition for its canister count.
        /// </summary>
        protected SollaTra.Systems.Configuration.CanisterContorls canisters;

        /// <summary>
        /// Per-canister channel data (position, drip delay, speeds, step margins) plus channel-wide
        /// defaults such as DripDelay and SpacePostion. Every motion builder looks canisters up
        /// here.
        /// </summary>
        protected SollaTra.Systems.Configuration.ChannelContorls channels;

        /// <summary>
        /// Mixer entries, indexed by MixerHC, MixerHY and MixerHS.
        /// </summary>
        protected SollaTra.Systems.Configuration.MixerContorls mixers;


        public Command()
        {
        }

        public string Abort()
        {
            return CmddeFiniens.AbortCommand;
        }

        /// <summary>
        /// The valve, step motor and grail are initialized before any positioning. Next come the
        /// optional punch and empty-position moves, cleaning control, a sensor read and the 1A
        /// startup parameter. If agitation is installed, its interval and duration follow.
        /// </summary>
        public virtual System.Collections.Generic.List<string> Init()
        {
            System.Collections.Generic.List<string> cmds = new System.Collections.Generic.List<string>();


            cmds.Add(CmddeFiniens.InitializeValve);
            cmds.Add(CmddeFiniens.InitializeStepMotor);
            cmds.Add(CmddeFiniens.InitializeGrail);
            if (driverInfo.PunchInstalled == 1)
            {
                cmds.Add(CmddeFiniens.CanisterToPosition(driverInfo.PunchPosition));
            }

            // Reads the channel-wide SpacePostion flag, whereas the dispense and purge endings
            // read the flag on their own collections.
            if (channels.SpacePostion == 1)
            {
                cmds.Add(CmddeFiniens.CanisterToEmptyPosition);
            }
            cmds.Add(CmddeFiniens.RemitCleaningContorl(1));
            cmds.Add(CmddeFiniens.ReadSensorState);

            // Sends the configured Parameter1A. StartShutdown instead sends the value held in
            // DispenserCommon.Dispenser1A.
            cmds.Add(CmddeFiniens.ModificationStartupParameter("1A", this.driverInfo.Parameter1A));

            if (driverInfo.AgitationInstalled == 1)
            {
                cmds.Add(CmddeFiniens.ModificationStartupAgitationIntervalTime(driverInfo.AgitationInterval));
                cmds.Add(CmddeFiniens.ModificationStartupAgitationTime(driverInfo.AgitationDuration));
            }
            return cmds;
        }

        public System.Collections.Generic.List<string> Reset()
        {
            System.Collections.Generic.List<string> cmds = new System.Collections.Generic.List<string>();
            return cmds;
        }

        /// <summary>
        /// Order: can sensor check, optional punch, one stroke per entry in list order, then the
        /// optional brush rinse and empty-position move.
        /// </summary>
        public virtual System.Collections.Generic.List<string> Dispense(DispenserContorls Dispensers)
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();

            commands.Add(CmddeFiniens.CheckCanSensor);

            AddPunch(commands, Dispensers);

            int i = 0;
            for (i = 0; i < Dispensers.Count; i++)
            {


                // The canister is moved only when its id differs from the previous entry's, so
                // adjacent entries for one canister share one positioning and one position-sensor
                // check (when that sensor is configured). Non-adjacent entries for the same
                // canister cause a second move.
                if (i == 0 || Dispensers[i].CanisterId != Dispensers[i - 1].CanisterId)
                {
                    commands.Add(CmddeFiniens.CanisterToPosition(channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).Pos));

                    if (driverInfo.CanisterPostionSensor == 1)
                    {
                        commands.Add(CmddeFiniens.CheckPostionSensor);
                    }
                }

                // Ascends ExtraSteps + DispenserStep + HomeSteps, then descends ExtraSteps with
                // the valve closed and DispenserStep with it open. Example: 100 extra, 500
                // dispense and 50 home give an ascend of 650, a closed descend of 100 and an open
                // descend of 500, a net 50 steps above the start until the motor is initialized.
                commands.Add(CmddeFiniens.StepMotorAscend(Dispensers[i].UpSpeed, Dispensers[i].ExtraSteps + Dispensers[i].DispenserStep + Dispensers[i].HomeSteps));

                // A negative channel DripDelay falls back to the channel-wide default: channel -1
                // with channels.DripDelay 300 gives Delay(300), while channel 0 gives Delay(0).
                // The delay after the open descend makes the same choice.
                commands.Add(CmddeFiniens.Delay(channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).DripDelay < 0 ? channels.DripDelay : channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).DripDelay));

                commands.Add(CmddeFiniens.StepMotorDescend(Dispensers[i].DownSpeed, Dispensers[i].ExtraSteps));

                commands.Add(CmddeFiniens.OpenValve);

                commands.Add(CmddeFiniens.StepMotorDescend(Dispensers[i].DownSpeed, Dispensers[i].DispenserStep));

                commands.Add(CmddeFiniens.Delay(channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).DripDelay < 0 ? channels.DripDelay : channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).DripDelay));

                commands.Add(CmddeFiniens.CloseValve);
                // The step motor is initialized after the last entry and whenever the next entry
                // uses a different canister. Consecutive strokes on one canister therefore run
                // without homing in between.
                if (i == Dispensers.Count - 1)
                {
                    commands.Add(CmddeFiniens.InitializeStepMotor);
                }
                else if (Dispensers[i].CanisterId != Dispensers[i + 1].CanisterId)
                {
                    commands.Add(CmddeFiniens.InitializeStepMotor);
                }
            }

            AddDispenseEnd(commands, Dispensers);

            return commands;
        }

        /// <summary>
        /// Punch run of a dispense, shared by the protocols: see Dispense.
        /// </summary>
        protected void AddPunch(System.Collections.Generic.List<string> commands, DispenserContorls Dispensers)
        {
            // Runs only when a punch is installed and the collection asks for it. After moving to
            // the configured punch position, the punch is driven with the same step motor commands
            // as a stroke.
            if (driverInfo.PunchInstalled == 1 && Dispensers.PunchNeeded)
            {

                commands.Add(CmddeFiniens.CanisterToPosition(driverInfo.PunchPosition));

                // Ascend and descend use the same step count for the can size, so the motor comes
                // back down as far as it went up before homing. A CanSize other than the three
                // listed adds no motion, leaving only the move, PunchDelay and homing.
                switch (Dispensers.CanSize)
                {
                    case CanSize.CanBig:
                        commands.Add(CmddeFiniens.StepMotorAscend(driverInfo.PunchUpSpeed, driverInfo.PunchBigStep));
                        break;
                    case CanSize.CanMid:
                        commands.Add(CmddeFiniens.StepMotorAscend(driverInfo.PunchUpSpeed, driverInfo.PunchMidStep));
                        break;
                    case CanSize.CanSmall:
                        commands.Add(CmddeFiniens.StepMotorAscend(driverInfo.PunchUpSpeed, driverInfo.PunchSmallStep));
                        break;
                }

                // PunchDelay is the pause at the top between ascend and descend.
                commands.Add(CmddeFiniens.Delay(driverInfo.PunchDelay));

                switch (Dispensers.CanSize)
                {
                    case CanSize.CanBig:
                        commands.Add(CmddeFiniens.StepMotorDescend(driverInfo.PunchDownSpeed, driverInfo.PunchBigStep));
                        break;
                    case CanSize.CanMid:
                        commands.Add(CmddeFiniens.StepMotorDescend(driverInfo.PunchDownSpeed, driverInfo.PunchMidStep));
                        break;
                    case CanSize.CanSmall:
                        commands.Add(CmddeFiniens.StepMotorDescend(driverInfo.PunchDownSpeed, driverInfo.PunchSmallStep));
                        break;
                }
                commands.Add(CmddeFiniens.InitializeStepMotor);
            }
        }

        /// <summary>
        /// Brush rinse and empty position at the end of a dispense, shared by the protocols.
        /// </summary>
        protected void AddDispenseEnd(System.Collections.Generic.List<string> commands, DispenserContorls Dispensers)
        {
            // With BrushClear 1, moves to the last entry's canister id plus CleanOffse, wrapped
            // once it exceeds PositionCount. With 16 positions, canister 15 and offset 3 give 18 %
            // 16 = 2, while a sum of exactly 16 stays 16. At least one entry is needed, since the
            // last index is read.
            if (Dispensers.BrushClear == 1)
            {

                commands.Add(CmddeFiniens.CanisterToPosition((Dispensers[Dispensers.Count - 1].CanisterId + driverInfo.CleanOffse) > driverInfo.PositionCount ?
                    (Dispensers[Dispensers.Count - 1].CanisterId + driverInfo.CleanOffse) % driverInfo.PositionCount : Dispensers[Dispensers.Count - 1].CanisterId + driverInfo.CleanOffse));
                commands.Add(CmddeFiniens.BrushRinseValve(2));
            }

            // The empty-position move needs both flags on the dispense collection.
            if (Dispensers.SpacePostion == 1 && Dispensers.DispenseEmptyPos == 1)
            {
                commands.Add(CmddeFiniens.CanisterToEmptyPosition);
            }
        }

        /// <summary>
        /// Same per-entry stroke loop as Dispense, but without the can sensor check, punch or
        /// ending. The position sensor is checked after every canister move whatever the driver
        /// configuration says. Round 1 appends one grail rotation after all strokes.
        /// </summary>
        public virtual System.Collections.Generic.List<string> DispenseAmout(
            DispenserContorls Dispensers, int Round, int ValueControl, int moisturizingControl)
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();

            for (int i = 0; i < Dispensers.Count; i++)
            {
                if (i == 0 || Dispensers[i].CanisterId != Dispensers[i - 1].CanisterId)
                {
                    commands.Add(CmddeFiniens.CanisterToPosition(channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).Pos));

                    commands.Add(CmddeFiniens.CheckPostionSensor);
                }

                commands.Add(CmddeFiniens.StepMotorAscend(Dispensers[i].UpSpeed, Dispensers[i].ExtraSteps + Dispensers[i].DispenserStep + Dispensers[i].HomeSteps));

                commands.Add(CmddeFiniens.Delay(channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).DripDelay < 0 ? channels.DripDelay : channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).DripDelay));

                commands.Add(CmddeFiniens.StepMotorDescend(Dispensers[i].DownSpeed, Dispensers[i].ExtraSteps));

                commands.Add(CmddeFiniens.OpenValve);

                commands.Add(CmddeFiniens.StepMotorDescend(Dispensers[i].DownSpeed, Dispensers[i].DispenserStep));
                commands.Add(CmddeFiniens.Delay(channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).DripDelay < 0 ? channels.DripDelay : channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).DripDelay));

                commands.Add(CmddeFiniens.CloseValve);
                if (i == Dispensers.Count - 1)
                {
                    commands.Add(CmddeFiniens.InitializeStepMotor);
                }
                else if (Dispensers[i].CanisterId != Dispensers[i + 1].CanisterId)
                {
                    commands.Add(CmddeFiniens.InitializeStepMotor);
                }
            }

            if (Round == 1)
            {
                commands.Add(CmddeFiniens.GrailCircumrotate);
            }



            return commands;
        }

        /// <summary>
        /// Builds one purge stroke from the first entry of Purges, after a can sensor check and a
        /// position sensor check. Returns an empty list when there are no entries. Unlike Dispense,
        /// there is no drip delay.
        /// </summary>
        public virtual System.Collections.Generic.List<string> Purge(PurgeContorls Purges, int CanisterId)
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();
            if (Purges.Count <= 0)
            {
                return commands;
            }

            commands.Add(CmddeFiniens.CheckCanSensor);

            commands.Add(CmddeFiniens.CanisterToPosition(channels.GetChannelContorlByCanisterId(Purges[0].CanisterId).Pos));

            commands.Add(CmddeFiniens.CheckPostionSensor);

            // Same stroke arithmetic as Dispense: ascend ExtraSteps + PurgeStep + HomeSteps,
            // descend ExtraSteps closed, then PurgeStep open.
            commands.Add(CmddeFiniens.StepMotorAscend(Purges[0].PurgeUpSPeed, Purges[0].ExtraSteps + Purges[0].PurgeStep + Purges[0].HomeSteps));
            commands.Add(CmddeFiniens.StepMotorDescend(Purges[0].PurgeDownSpeed, Purges[0].ExtraSteps));
            commands.Add(CmddeFiniens.OpenValve);
            commands.Add(CmddeFiniens.StepMotorDescend(Purges[0].PurgeDownSpeed, Purges[0].PurgeStep));
            commands.Add(CmddeFiniens.CloseValve);
            commands.Add(CmddeFiniens.InitializeStepMotor);

            if (Purges.SpacePostion == 1)
            {
                commands.Add(CmddeFiniens.CanisterToEmptyPosition);
            }
            return commands;
        }
        /// <summary>
        /// Each entry gets its own move, position sensor check, stroke and homing, even when
        /// neighbouring entries share a canister. An empty collection still yields the can sensor
        /// check and, when SpacePostion is 1, the empty-position move.
        /// </summary>
        public virtual System.Collections.Generic.List<string> PurgeAll(PurgeContorls Purges)
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();
            if (Purges.Count < 0)
            {
                return commands;
            }
            commands.Add(CmddeFiniens.CheckCanSensor);
            foreach (PurgeContorl p in Purges)
            {
                commands.Add(CmddeFiniens.CanisterToPosition(channels.GetChannelContorlByCanisterId(p.CanisterId).Pos));

                commands.Add(CmddeFiniens.CheckPostionSensor);
                commands.Add(CmddeFiniens.StepMotorAscend(p.PurgeUpSPeed, p.ExtraSteps + p.PurgeStep + p.HomeSteps));
                commands.Add(CmddeFiniens.StepMotorDescend(p.PurgeDownSpeed, p.ExtraSteps));
                commands.Add(CmddeFiniens.OpenValve);
                commands.Add(CmddeFiniens.StepMotorDescend(p.PurgeDownSpeed, p.PurgeStep));
                commands.Add(CmddeFiniens.CloseValve);
                commands.Add(CmddeFiniens.InitializeStepMotor);

            }
            if (Purges.SpacePostion == 1)
            {
                commands.Add(CmddeFiniens.CanisterToEmptyPosition);
            }
            return commands;


        }
        /// <summary>
        /// Produces the same sequence as PurgeAll. Being virtual, derived classes can give it their
        /// own order or selection.
        /// </summary>
        public virtual System.Collections.Generic.List<string> PurgeSmart(PurgeContorls Purges)
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();
            if (Purges.Count < 0)
            {
                return commands;
            }
            commands.Add(CmddeFiniens.CheckCanSensor);
            foreach (PurgeContorl p in Purges)
            {
                commands.Add(CmddeFiniens.CanisterToPosition(channels.GetChannelContorlByCanisterId(p.CanisterId).Pos));

                commands.Add(CmddeFiniens.CheckPostionSensor);
                commands.Add(CmddeFiniens.StepMotorAscend(p.PurgeUpSPeed, p.ExtraSteps + p.PurgeStep + p.HomeSteps));
                commands.Add(CmddeFiniens.StepMotorDescend(p.PurgeDownSpeed, p.ExtraSteps));
                commands.Add(CmddeFiniens.OpenValve);
                commands.Add(CmddeFiniens.StepMotorDescend(p.PurgeDownSpeed, p.PurgeStep));
                commands.Add(CmddeFiniens.CloseValve);
                commands.Add(CmddeFiniens.InitializeStepMotor);

            }
            if (Purges.SpacePostion == 1)
            {
                commands.Add(CmddeFiniens.CanisterToEmptyPosition);
            }
            return commands;
        }
        /// <summary>
        /// One stroke for a raw step count, with speeds, ExtraSteps and MotorHome taken from the
        /// channel. Example: Step 400, ExtraSteps 100 and MotorHome 50 ascend 550, then descend 100
        /// closed and 400 open. There is no position sensor check, and Round 1 adds a grail
        /// rotation.
        /// </summary>
        public virtual System.Collections.Generic.List<string> DispenseStep(int CanisterID, int Step, int Round, int ValueControl, int moisturizingControl)
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();

            commands.Add(CmddeFiniens.CanisterToPosition(channels.GetChannelContorlByCanisterId(CanisterID).Pos));

            SollaTra.Systems.Configuration.ChannelContorl ch = channels.GetChannelContorlByCanisterId(CanisterID);

            commands.Add(CmddeFiniens.StepMotorAscend(ch.StepPerUpSpeed, ch.ExtraSteps + ch.MotorHome + Step));
            commands.Add(CmddeFiniens.Delay(channels.GetChannelContorlByCanisterId(CanisterID).DripDelay < 0 ? channels.DripDelay : channels.GetChannelContorlByCanisterId(CanisterID).DripDelay));

            commands.Add(CmddeFiniens.StepMotorDescend(ch.StepPerDownSpeed, ch.ExtraSteps));
            commands.Add(CmddeFiniens.OpenValve);
            commands.Add(CmddeFiniens.StepMotorDescend(ch.StepPerDownSpeed, Step));
            commands.Add(CmddeFiniens.Delay(channels.GetChannelContorlByCanisterId(CanisterID).DripDelay < 0 ? channels.DripDelay : channels.GetChannelContorlByCanisterId(CanisterID).DripDelay));

            commands.Add(CmddeFiniens.CloseValve);
            commands.Add(CmddeFiniens.InitializeStepMotor);

            if (Round == 1)
            {
                commands.Add(CmddeFiniens.GrailCircumrotate);
            }

            return commands;
        }


        public System.Collections.Generic.List<string> CleanNozzles()
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();

            return commands;
        }


        /// <summary>
        /// Adds the offset to the canister id and wraps the sum by max: the canister count, plus
        /// one when a punch is installed. With 16 canisters and no punch, id 14 and offset 3 give
        /// 17 % 16 = 1, while 13 + 3 = 16 stays 16. max must not be 0, since the modulo would
        /// divide by zero.
        /// </summary>
        public string MoveToFillPosition(int CanisterId, int FillOffice)
        {
            int position = CanisterId + FillOffice;
            int max = 0;

            if (driverInfo.PunchInstalled == 1)
            {
                max = canisters.CanisterCount + 1;
            }
            else
            {
                max = canisters.CanisterCount;
            }

            if (position == max)
            {
                position = max;
            }
            else
            {
                position = position % max;
            }

            return CmddeFiniens.CanisterToPosition(position);
        }

        public string MoveToCleaningPosition(int CanisterId, int CleanOffice)
        {
            return CmddeFiniens.CanisterToPosition(CanisterId);
        }

        public System.Collections.Generic.List<string> SetAgitation(bool OnOff, int[] CanisterIDs)
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();

            return commands;
        }
        /// <summary>
        /// One machine-wide start or stop agitation command, chosen by the flag.
        /// </summary>
        public string SetAgitation(bool OnOff)
        {
            if (OnOff)
            {
                return CmddeFiniens.BeginAgitation;
            }
            else
            {
                return CmddeFiniens.StopAgistation;
            }
        }



        public string SetRecirculation(bool OnOff)
        {

            return "";
        }

        public System.Collections.Generic.List<string> SetRecirculation(int[] CanisterIDs)
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();

            return commands;
        }



        /// <summary>
        /// The 1A startup parameter, taken from the static DispenserCommon.Dispenser1A, is written
        /// before the shutdown command. Whatever that static holds at call time is what gets sent.
        /// </summary>
        public virtual System.Collections.Generic.List<string> StartShutdown()
        {
            System.Collections.Generic.List<string> commands = new System.Collections.Generic.List<string>();
            commands.Add(SollaTra.Drivers.CmddeFiniens.ModificationStartupParameter("1A", DispenserCommon.Dispenser1A));
            commands.Add(CmddeFiniens.DownMachine);
            return commands;
        }

        /// <summary>
        /// Returns the same open and close valve strings used inside the stroke sequences.
        /// </summary>
        public string SetNozzle(bool Opened)
        {
            if (Opened)
            {
                return SollaTra.Drivers.CmddeFiniens.OpenValve;
            }
            else
            {
                return SollaTra.Drivers.CmddeFiniens.CloseValve;
            }
        }



        public string ContinueWork()
        {
            return SollaTra.Drivers.CmddeFiniens.ContinueExecute;
        }

        /// <summary>
        /// Write-only setter that ignores null, so a null never clears a configuration already
        /// assigned. Canisters, Channels and Mixers follow the same rule.
        /// </summary>
        public SollaTra.Systems.Configuration.DriverConfig DriverInfo
        {
            set
            {
                if (value != null)
                {
                    this.driverInfo = value;
                }
            }
        }

        public SollaTra.Systems.Configuration.CanisterContorls Canisters
        {
            set
            {
                if (value != null)
                {
                    this.canisters = value;
                }
            }
        }

        public SollaTra.Systems.Configuration.ChannelContorls Channels
        {
            set
            {
                if (value != null)
                {
                    this.channels = value;
                }
            }
        }


        public SollaTra.Systems.Configuration.MixerContorls Mixers
        {
            set
            {
                if (value != null)
                {
                    this.mixers = value;
                }
            }
        }

        /// <summary>
        /// Each mixer method takes a position in mixers and uses that entry's MixerCode. Mixers
        /// must be set and the index must name an existing entry.
        /// </summary>
        public string MixerHC(int index)
        {
            string cmd = CmddeFiniens.MixerInquire(mixers[index].MixerCode);
            return cmd;
        }

        public string MixerHY(int index, int mixWeight, int mixTime)
        {
            
            string cmd = CmddeFiniens.MixerHYCode(mixers[index].MixerCode, mixWeight, mixTime);
            return cmd;
        }

        public string MixerHS(int index)
        {
            string cmd = CmddeFiniens.MixerHSCmd(mixers[index].MixerCode);
            return cmd;
        }
        
    }
}
