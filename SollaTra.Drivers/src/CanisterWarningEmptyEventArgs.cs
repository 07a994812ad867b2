/*
 * Event data with the same shape as CanisterEmptyEventArgs: one canister id string, fixed at
 * construction and read-only.
 */
using System;

namespace SollaTra.Drivers
{
    public class CanisterWarningEmptyEventArgs : EventArgs
    {
        string canisterId;

        public CanisterWarningEmptyEventArgs(string CanisterId)
        {
            canisterId = CanisterId;
        }
        public string CanisterId
        {
            get { return canisterId; }
        }
    }
}
