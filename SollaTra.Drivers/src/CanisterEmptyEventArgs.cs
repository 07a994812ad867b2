/*
 * Immutable event data holding one canister id string, set in the constructor and exposed
 * read-only.
 */
using System;

namespace SollaTra.Drivers
{
    public class CanisterEmptyEventArgs : EventArgs
    {
        string canisterId;
        public CanisterEmptyEventArgs(string CanisterId)
        {
            canisterId = CanisterId;
        }
        public string CanisterId
        {
            get { return canisterId; }
        }
    }
}
