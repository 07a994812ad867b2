/*
 * Declares the internal contract for building dispenser commands: each method yields either one
 * command string or a List<string> of commands, and these return types match what IPort's
 * TransmittedCommand and TransmittedCommandGroup methods take. Driver, canister, channel and mixer
 * settings reach an implementation through four set-only properties, which the interface gives no
 * way to read back.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Generic;

using SollaTra.Systems.Function;
using SollaTra.Systems.Controls;
using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Configuration;

namespace SollaTra.Drivers
{
    internal interface ICommand
    {
        string Abort();

        List<string> Init();

        List<string> Reset();

        List<string> Dispense(DispenserContorls DispenserInfo);

        List<string> Purge(PurgeContorls PurgeInfo, int CanisterId);

        List<string> PurgeAll(PurgeContorls PurgeInfo);

        List<string> PurgeSmart(PurgeContorls PurgeInfo);
        
        string ContinueWork();

        List<string> CleanNozzles();

        string MoveToFillPosition(int CanisterId, int FillOffice);

        string MoveToCleaningPosition(int CanisterId, int CleanOffice);

        string SetAgitation(bool OnOff);

        /// <summary>
        /// An overload of the single-string SetAgitation that takes canister IDs and yields a list
        /// of commands.
        /// </summary>
        List<string> SetAgitation(bool OnOff, int[] CanisterIDs);

        string SetRecirculation(bool OnOff);

        List<string> SetRecirculation(int[] CanisterIDs);

        List<string> StartShutdown();

        string SetNozzle(bool Opened);

        List<string> DispenseStep(int CanisterID, int step, int round, int ValueControl, int moisturizingControl);

        List<string> DispenseAmout(DispenserContorls Dispensers, int Round, int ValueControl, int moisturizingControl);

        string MixerHC(int index);

        string MixerHY(int index, int mixWeight, int mixTime);

        string MixerHS(int index);

        SollaTra.Systems.Configuration.DriverConfig DriverInfo
        {
            set;
        }
        SollaTra.Systems.Configuration.CanisterContorls Canisters
        {
            set;
        }
        SollaTra.Systems.Configuration.ChannelContorls Channels
        {
            set;
        }
        SollaTra.Systems.Configuration.MixerContorls Mixers
        {
            set;
        }
    }
}
