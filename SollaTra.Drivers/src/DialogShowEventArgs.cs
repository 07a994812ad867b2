/*
 * Event data describing a message dialog to show: a dialog id, a message id, the message text, the
 * buttons and an icon, all fixed at construction and exposed read-only. Buttons is typed object,
 * so the receiver must cast it back to whatever type the raiser passed in.
 */
using System;
using System.Windows.Forms;


namespace SollaTra.Drivers
{

    public class DialogShowEventArgs : EventArgs
    {
        int dialogId;
        int msgId;
        string msgText;
        object buttons;
        MessageIcon icon;
        public DialogShowEventArgs(int DialogId,int MsgId,string MsgText,object Buttons,MessageIcon Icon)
        {
            dialogId = DialogId;
            msgId = MsgId;
            msgText = MsgText;
            buttons = Buttons;
            icon = Icon;
        }
        public int DialogId
        {
            get { return dialogId; }
        }
        public int MsgId
        {
            get { return msgId; }
        }
        public string MsgText
        {
            get { return msgText; }
        }
        public object Buttons
        {
            get { return buttons; }
        }
        public MessageIcon Icon
        {
            get { return icon; }
        }
    }
}
