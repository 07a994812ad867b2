using System.Windows.Forms;
using System.IO.Ports;

using SollaTra.Systems.Controls;
using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Configuration;

namespace SollaTra.Drivers
{
    #region Systems Constants
    /// <summary>
    /// Defines the type of icon, if any, which should be shown on a message box
    /// </summary>
    public enum MessageIcon
    {
        /// <summary>
        /// An information icon should be shown
        /// </summary>
        iconInformation = 0,

        /// <summary>
        /// A question icon should be shown
        /// </summary>
        iconQuestion = 1,

        /// <summary>
        /// A warning icon should be shown
        /// </summary>
        iconWarning = 2,

        /// <summary>
        /// An error icon should be shown
        /// </summary>
        iconError = 3,
    }

    /// <summary>
    /// Running mode for the Dispenser Driver
    /// </summary>
    public enum RunMode
    {
        /// <summary>
        /// Driver runs and communicate with hardware
        /// </summary>
        Port = 0,

        /// <summary>
        /// Driver sends originaly formatted information to port, data receive from port directly
        /// </summary>
        Forfend = 1,

        /// <summary>
        /// Driver runs without dispenser
        /// </summary>
        Demo = 2,
    }

    public enum CanState
    {
        /// <summary>
        /// It's uncertain if there's a canister present
        /// </summary>
        CanAbsent = 0,

        /// <summary>
        /// It is ok to dispense
        /// </summary>
        CanPresent = 1,

        /// <summary>
        /// The state of the canister cannot be determined
        /// </summary>
        CanStateNotSupported = 2,
    }

    public enum DispenserProtocol
    {
        PistonPumpAndInjected = 0,
        PistonPump = 1,
        ReversiblePumpAndInjected = 2,
        NoKindow = 3,
        SOT = 4,
    }
    #endregion  Systems Constants

    public enum AmountUnit
    {
        unitLiter = 0,
        unitKilogram = 1
    }

    public enum CalibrationState
    {
        csUnknown = 0,
        csWithinTolerance = 1,
        csOutsideTolerance = 2
    }

    public enum ActionCode
    {
        ActionLinePurge = 0,
        ActionAgitate = 1
    }

    public enum CanSize
    {
        CanSmall = 0,        //16 oz Group
        CanMid = 1,          //96 oz Group
        CanBig = 2,          //1 gallon Group
    }

    public struct DelayParameters
    {
        public int ValveInitDelay;
        public int SteppingMotorInitDelay;
        public int GIInitDelay;
        public int SensorStateDelay;
        public int OpenValveDelay;
        public int CloseValveDelay;
        public int GoToTablePositionDelay;
        public int StepperHomeDelay;
    }
}
