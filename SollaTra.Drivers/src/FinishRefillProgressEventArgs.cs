/*
 * Event data for refill progress on one canister: the canister id, an ActionCode value and a
 * progress percentage, all set in the constructor and exposed read-only. The percentage is passed
 * through exactly as given, with no range check applied here.
 */
using System;

namespace SollaTra.Drivers
{
	/// <summary>
	/// Summary description for FinishRefillProgressEventArgs.
	/// </summary>
    public class FinishRefillProgressEventArgs : EventArgs
    {
        private string canisterId;
        private ActionCode actionCode;
        private double progressPercentage;
        public FinishRefillProgressEventArgs(string CanisterId, ActionCode ActionCode,double ProgressPercentage)
        {
            canisterId = CanisterId;
            actionCode = ActionCode;
            progressPercentage = ProgressPercentage;
		}
        public string CanisterId
        {
            get { return canisterId; }
        }
        public ActionCode ActionCode
        {
            get { return actionCode; }
        }
		public double ProgressPercentage
		{
			get { return progressPercentage; }
		}
    }
}
