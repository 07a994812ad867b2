using System.Collections.Generic;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Commands for the PistonPumpAndInjected dispenser (正逆一体泵: the pump draws and pushes in
    /// one run, with no dispense valve). What the PistonPump Command does the same way (abort,
    /// continue, moves, agitation, nozzle, mixers, punch, brush and empty position) is taken from
    /// Command. What differs:
    /// - every dispense or purge entry is one DS run (draw speed, push speed, steps). The driver
    ///   builds one full-amount entry per canister for this protocol (BuildDispenserCommandA6) and
    ///   takes the levels off in StartFinishDispense, not on valve-closed replies;
    /// - the controller is set to its work mode (dispense, purge, calibrate) before each run;
    /// - the can sensor is asked only when CanPostionSensor is 1; without it the driver takes the
    ///   can as present;
    /// - the driver reads no init replies for this protocol, so the 1A value is neither read at
    ///   init nor written back at shutdown;
    /// - in calibration steps, with moisturizingControl 1, ValueControl 1 opens the nozzle cover
    ///   before the run, 2 closes it after, 3 does both (cover kept closed between samples).
    /// </summary>
    class PistonPumpAndInjectedCommand : Command
    {
        public PistonPumpAndInjectedCommand()
        {
        }

        /// <summary>
        /// The PistonPump start-up without reading the 1A value.
        /// </summary>
        public override List<string> Init()
        {
            List<string> cmds = base.Init();
            cmds.Remove(CmddeFiniens.ReadSensorState);
            return cmds;
        }

        public override List<string> Dispense(DispenserContorls Dispensers)
        {
            List<string> commands = new List<string>();

            commands.Add(CmddeFiniens.DispenserWorksMode);
            if (driverInfo.CanPostionSensor == 1)
            {
                commands.Add(CmddeFiniens.CheckCanSensor);
            }

            AddPunch(commands, Dispensers);

            for (int i = 0; i < Dispensers.Count; i++)
            {
                if (i == 0 || Dispensers[i].CanisterId != Dispensers[i - 1].CanisterId)
                {
                    commands.Add(CmddeFiniens.CanisterToPosition(channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).Pos));

                    if (driverInfo.CanisterPostionSensor == 1)
                    {
                        commands.Add(CmddeFiniens.CheckPostionSensor);
                    }
                }

                commands.Add(CmddeFiniens.DispenserCommand(Dispensers[i].UpSpeed, Dispensers[i].DownSpeed, Dispensers[i].DispenserStep));
                commands.Add(CmddeFiniens.Delay(DripDelay(Dispensers[i].CanisterId)));

                if (i == Dispensers.Count - 1 || Dispensers[i].CanisterId != Dispensers[i + 1].CanisterId)
                {
                    commands.Add(CmddeFiniens.InitializeStepMotor);
                }
            }

            AddDispenseEnd(commands, Dispensers);

            return commands;
        }

        public override List<string> DispenseAmout(DispenserContorls Dispensers, int Round, int ValueControl, int moisturizingControl)
        {
            List<string> commands = new List<string>();

            commands.Add(CmddeFiniens.CalibratorWorksMode);
            if (moisturizingControl == 1 && (ValueControl == 1 || ValueControl == 3))
            {
                commands.Add(CmddeFiniens.OpenValve);
            }
            for (int i = 0; i < Dispensers.Count; i++)
            {
                if (i == 0 || Dispensers[i].CanisterId != Dispensers[i - 1].CanisterId)
                {
                    commands.Add(CmddeFiniens.CanisterToPosition(channels.GetChannelContorlByCanisterId(Dispensers[i].CanisterId).Pos));

                    commands.Add(CmddeFiniens.CheckPostionSensor);
                }

                commands.Add(CmddeFiniens.DispenserCommand(Dispensers[i].UpSpeed, Dispensers[i].DownSpeed, Dispensers[i].DispenserStep));
                commands.Add(CmddeFiniens.Delay(DripDelay(Dispensers[i].CanisterId)));

                if (i == Dispensers.Count - 1 || Dispensers[i].CanisterId != Dispensers[i + 1].CanisterId)
                {
                    commands.Add(CmddeFiniens.InitializeStepMotor);
                }
            }
            AddCalibratorEnd(commands, Round, ValueControl, moisturizingControl);

            return commands;
        }

        public override List<string> DispenseStep(int CanisterID, int Step, int Round, int ValueControl, int moisturizingControl)
        {
            List<string> commands = new List<string>();
            SollaTra.Systems.Configuration.ChannelContorl ch = channels.GetChannelContorlByCanisterId(CanisterID);

            commands.Add(CmddeFiniens.CalibratorWorksMode);
            if (moisturizingControl == 1 && (ValueControl == 1 || ValueControl == 3))
            {
                commands.Add(CmddeFiniens.OpenValve);
            }
            commands.Add(CmddeFiniens.CanisterToPosition(ch.Pos));
            commands.Add(CmddeFiniens.DispenserCommand(ch.StepPerUpSpeed, ch.StepPerDownSpeed, Step));
            commands.Add(CmddeFiniens.Delay(DripDelay(CanisterID)));
            commands.Add(CmddeFiniens.InitializeStepMotor);
            AddCalibratorEnd(commands, Round, ValueControl, moisturizingControl);

            return commands;
        }

        /// <summary>
        /// End of a calibrator run (DispenseAmout, DispenseStep): the valve closes when the
        /// moisturizing control asks for it, and the turntable turns on round 1.
        /// </summary>
        private void AddCalibratorEnd(List<string> commands, int Round, int ValueControl, int moisturizingControl)
        {
            if (moisturizingControl == 1 && (ValueControl == 2 || ValueControl == 3))
            {
                commands.Add(CmddeFiniens.CloseValve);
            }

            if (Round == 1)
            {
                commands.Add(CmddeFiniens.GrailCircumrotate);
            }
        }

        /// <summary>
        /// Purges only the first entry, as Command does.
        /// </summary>
        public override List<string> Purge(PurgeContorls Purges, int CanisterId)
        {
            List<string> commands = new List<string>();
            if (Purges.Count <= 0)
            {
                return commands;
            }
            commands.Add(CmddeFiniens.PurgeWorksMode);
            commands.Add(CmddeFiniens.CheckCanSensor);
            AddPurge(commands, Purges[0]);
            if (Purges.SpacePostion == 1)
            {
                commands.Add(CmddeFiniens.CanisterToEmptyPosition);
            }
            return commands;
        }

        public override List<string> PurgeAll(PurgeContorls Purges)
        {
            List<string> commands = new List<string>();
            commands.Add(CmddeFiniens.PurgeWorksMode);
            commands.Add(CmddeFiniens.CheckCanSensor);
            foreach (PurgeContorl p in Purges)
            {
                AddPurge(commands, p);
            }
            if (Purges.SpacePostion == 1)
            {
                commands.Add(CmddeFiniens.CanisterToEmptyPosition);
            }
            return commands;
        }

        public override List<string> PurgeSmart(PurgeContorls Purges)
        {
            return PurgeAll(Purges);
        }

        /// <summary>
        /// Switches the machine off without writing back a 1A value, which this protocol never
        /// reads.
        /// </summary>
        public override List<string> StartShutdown()
        {
            List<string> commands = new List<string>();
            commands.Add(CmddeFiniens.DownMachine);
            return commands;
        }

        private void AddPurge(List<string> commands, PurgeContorl p)
        {
            commands.Add(CmddeFiniens.CanisterToPosition(channels.GetChannelContorlByCanisterId(p.CanisterId).Pos));
            commands.Add(CmddeFiniens.CheckPostionSensor);
            commands.Add(CmddeFiniens.DispenserCommand(p.PurgeUpSPeed, p.PurgeDownSpeed, p.PurgeStep));
            commands.Add(CmddeFiniens.InitializeStepMotor);
        }

        /// <summary>
        /// A negative channel DripDelay means the shared ChannelDefaults value, as in Command.
        /// </summary>
        private int DripDelay(int CanisterId)
        {
            int delay = channels.GetChannelContorlByCanisterId(CanisterId).DripDelay;
            return delay < 0 ? channels.DripDelay : delay;
        }
    }
}
