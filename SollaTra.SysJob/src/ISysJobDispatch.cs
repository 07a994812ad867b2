/*
 * Defines the dispatcher, which owns a job queue and a dispenser. Callers start it with
 * InitializeIDSM, passing a driver configuration file, and stop it with ShutdownIDSM. Each Add
 * method submits a job. Some build a maintenance job from a canister ID or from no input, and
 * others take a job the caller has already built as an ISysJobInfo. AbortJob names its job by
 * JobID. Every method returns void, so results and progress come back only through the events,
 * whose handler types are declared in JobBaseEventArg.cs.
 */
using SollaTra.Language;
using SollaTra.Drivers;

namespace SollaTra.SysJob
{
	public interface ISysJobDispatch
	{
		// properties that need to be implemented
		bool Initilized { get; }
		ISysJobQueue JobQueue { get; }
		IDispenser Dispenser { get; }
		/// <summary>
		/// LocaleID and IDDConfigUserLevel are write-only, so callers can set them but cannot read
		/// them back.
		/// </summary>
		int LocaleID { set; } 
		int IDDConfigUserLevel { set; }
		/// <summary>
		/// BusyDispenser has a public setter, so callers can change it as well as the
		/// implementation.
		/// </summary>
		bool BusyDispenser { get; set; }				

        // Event for announcing the jobs that are done
        event OnJobBeginDoneHandler OnJobBeginDoneEvent;
        event OnInitializeDoneHandler OnInitializeDoneEvent;
		event OnShutDownDoneHandler OnShutDownDoneEvent;
        event OnResetDoneHandler OnResetDoneEvent;
        event OnDispenserMoveToCleaningPositionDoneHandler OnDispenserMoveToCleaningPositionDoneEvent;
        event OnCleanNozzlesDoneHandler OnCleanNozzlesDoneEvent;
        event OnPurgeProgressHandler OnPurgeProgressEvent;
        event OnPurgeDoneHandler OnPurgeDoneEvent;
        event OnDispenserMoveToFillPositionDoneHandler OnDispenserMoveToFillPositionDoneEvent;
        event OnRefillDoneHandler OnRefillDoneEvent;
        event OnCanisterEmptyHandler OnCanisterEmptyEvent;
        event OnCanisterWarningLevelHandler OnCanisterWarningLevelEvent;
        event OnDispenserLogEntryHandler OnDispenserLogEntryEvent;
        event OnDialogShowHandler OnDialogShowEvent;
        event OnDialogCloseHandler OnDialogCloseEvent;
        event OnDispenseProgressHandler OnDispenseProgressEvent;
        event OnDispenseDoneHandler OnDispenseDoneEvent;
        event OnQueueChangedHandler OnQueueChangedEvent;
        event OnSmartPurgeHandler OnSmartPurgeEvent;
        event OnBackFlowDoneHandler OnBackFlowEvent;
        event OnGivesMouthJamHandler OnGiveMouthJamEvent;


        void InitializeIDSM (string DriverConfigFile);
		void ShowDispenserConfig();
		void ShutdownIDSM();
		void AddPurgeAllJob();
		void AddPurgeSmartJob();
		void AddPurgeSingleJob(string CanisterID);

        void AddNozzlesCleanJob(string CanisterID);
        void AddRefillCanisterJob (string CanisterID);
        void AddBackFlowJob(string CanisterID);
        /// <summary>
        /// This overload of AddRefillCanisterJob adds an isDispense flag to the canister ID.
        /// </summary>
        void AddRefillCanisterJob(string CanisterID, bool isDispense);

        void AddStartAgitationJob ();
        void AddStopAgitationJob();
        void AddResetDispenserJob ();	
        void AddSysJob (ISysJobInfo sysJob);
        void AddHightSysJob (ISysJobInfo sysJob);
        void AbortJob (int jobID);
        void AbortMixerThread(bool state);
    }
}
