/*
 * Event data holding one integer dialog id, set in the constructor and exposed read-only.
 */
using System;

namespace SollaTra.Drivers
{

    public class DialogCloseEventArgs : EventArgs
    {
        int dialogId;
        public DialogCloseEventArgs(int DialogId)
        {
            dialogId = DialogId;
        }
        public int DialogId
        {
            get { return dialogId; }
        }
    }
}
