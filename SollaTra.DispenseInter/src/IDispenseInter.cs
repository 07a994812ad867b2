/*
 * Defines the COM contract for the dispenser front end. IDispenseInter carries write-only job
 * data, two read-only result properties, and the lifecycle and job methods. IDispenseInterEvent is
 * the IDispatch source interface whose two methods COM clients implement to receive completion
 * notices. The delegates give the matching .NET events their parameterless shape.
 */
using SollaTra.SysJob;
using System.Runtime.InteropServices;

namespace SollaTra.DispenseInter
{
    #region interface define

    public interface IDispenseInter
    {
        #region event define

        event ComOnInitializeDoneHandler ComOnInitializeDoneEvent;

        event ComOnShutDownDoneHandler ComOnShutDownDoneEvent;

        #endregion

        #region property define

        int FormulaID { set; }

        string CollectionCode { set; }

        string CollectionName { set; }

        string ProdCode { set; }

        string ProdName { set; }

        string ColorCode { set; }

        string ColorName { set; }

        string BaseCode { set; }

        string BaseName { set; }

        string CanSize { set; }

        string BarCode { set; }

        string ComponentStrings { set; }

        string AmountStrings { set; }

        int LocaleID { set; }

        int ResultCode { get; }

        string ErrorText { get; }

        #endregion

        #region method define

        void Dispose();

        void InitDispenser(string DriverConfigFile);

        void ShutDownDispenser();

        void MaintenanceShow();

        void JobStatusShow();

        void AddTintJob();

        void AddPurgeAllJob();

        void AddPurgeSmartJob();

        #endregion
    }

    /// <summary>
    /// Because this interface is IDispatch-only, clients call these handlers by the fixed DispIds
    /// below, and a client bound to an old ID stops receiving the event if it changes.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDispenseInterEvent
    {
        [DispId(0xb478)]
        void ComOnInitializeDoneEvent();

        [DispId(0xb479)]
        void ComOnShutDownDoneEvent();
    }
    #endregion

    #region delegate define
    /// <summary>
    /// ComVisible(false) keeps this delegate out of the COM type library, so only .NET code sees
    /// it.
    /// </summary>
    [ComVisible(false)]
    public delegate void ComOnInitializeDoneHandler();

    public delegate void ComOnShutDownDoneHandler();
    #endregion
}
