/*
 * Declares the handler types for the dispatcher's events, plus a few more. Most take a sender and
 * an args object. JobEventArgs comes with completion reports, and specific args types come with
 * progress, canister, log and dialog reports.
 */
using System;

namespace SollaTra.SysJob
{
	public delegate void OnJobBeginDoneHandler(object sender, JobEventArgs e);
	/// <summary>
	/// The initialize and shutdown handlers take BaseEventArgs rather than JobEventArgs.
	/// </summary>
	public delegate void OnInitializeDoneHandler(object sender, BaseEventArgs e);
	public delegate void OnShutDownDoneHandler(object sender, BaseEventArgs e);
	public delegate void OnResetDoneHandler(object sender, JobEventArgs e);
	public delegate void OnDispenserMoveToCleaningPositionDoneHandler(object sender, JobEventArgs e);
	public delegate void OnCleanNozzlesDoneHandler(object sender, JobEventArgs e);
	public delegate void OnPurgeProgressHandler(object sender, JobPurgeProgressEventArgs e);
	public delegate void OnPurgeDoneHandler(object soure, JobEventArgs e);
	public delegate void OnDispenserMoveToFillPositionDoneHandler(object source, JobEventArgs e);
	public delegate void OnRefillDoneHandler(object soure, JobEventArgs e);
	public delegate void OnCanisterEmptyHandler(object source, JobCanisterEmptyEventArgs e);
	public delegate void OnCanisterWarningLevelHandler(object source, JobCanisterWarningEventArgs e);
	public delegate void OnDispenserLogEntryHandler(object source, DispenserLogEntryEventArgs e);
	public delegate void OnDialogShowHandler(object source, JobDialogShowEventArgs e);
	public delegate void OnDialogCloseHandler(object source, JobDialogCloseEventArgs e);
	public delegate void OnDispenseProgressHandler (object source, JobDispenseProgressEventArgs e);
	public delegate void OnDispenseDoneHandler (object source, JobEventArgs e);
    /// <summary>
    /// Smart purge handlers get only a plain System.EventArgs, so no job data comes with the event.
    /// </summary>
    public delegate void OnSmartPurgeHandler(object source, EventArgs e);
    public delegate void OnBackFlowDoneHandler(object source, JobEventArgs e);
	/// <summary>
	/// This handler takes no arguments at all, so a subscriber told the queue changed must read the
	/// queue itself.
	/// </summary>
	public delegate void OnQueueChangedHandler ();
    /// <summary>
    /// This handler gets only an int canister ID and no sender, unlike the Add methods of the
    /// dispatcher, which take string canister IDs.
    /// </summary>
    public delegate void OnGivesMouthJamHandler(int canisterID);
	public delegate void OnSureHintInfoHandler();
    public delegate void OnFinishDispenseHandler(object source, JobEventArgs e);
    public delegate void OnClearMixersHandler(object source, JobEventArgs e);

}
