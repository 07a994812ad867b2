/*
 * Event data for purge progress on one canister: its id string and a flag saying whether the purge
 * has completed, both set in the constructor and exposed read-only.
 */
using System;

namespace SollaTra.Drivers
{
	/// <summary>
	/// Summary description for PurgeProgressEventArgs.
	/// </summary>
    public class PurgeProgressEventArgs : EventArgs
    {
        private string canisterId;
        private bool completed;
        public PurgeProgressEventArgs(string CanisterId,bool Completed)
        {
            canisterId = CanisterId;
            completed = Completed;
        }
        public string CanisterId
        {
            get { return canisterId; }
        }
        public bool Completed
        {
            get { return completed; }
        }
    }
}
