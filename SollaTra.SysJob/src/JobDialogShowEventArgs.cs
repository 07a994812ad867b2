/*
 * Two event-argument classes that never change once built: one carries the values for showing a
 * dialog within a job, the other carries only the identifiers for closing one. Each constructor
 * copies its arguments into private fields. Read-only properties return them unchanged, so a
 * handler sees exactly what the raiser passed. JobID and DialogID are the only values the two
 * classes share.
 */
#region

using System;
using SollaTra.Drivers;

#endregion

namespace SollaTra.SysJob
{
    /// <summary>
    /// 类名：JobDialogShowEventArgs
    /// 说明：当调色器（工作对话通知）时，调色器发生的的事件参数。
    /// 历史：2005-07-29 创建
    /// 
    /// </summary>
    public class JobDialogShowEventArgs : EventArgs
    {
        private int jobID;
        private int dialogID;
        private int messageID;
        private string messageText;
        private object buttons;
        private MessageIcon icon;

        public JobDialogShowEventArgs(int JobID, int DialogID, int MessageID, string MessageText, object Buttons, MessageIcon Icon)
        {
            this.jobID = JobID;
            this.dialogID = DialogID;
            this.messageID = MessageID;
            this.messageText = MessageText;
            this.buttons = Buttons;
            this.icon = Icon;
        }

        public int JobID
        {
            get { return this.jobID; }
        }

        public int DialogID
        {
            get { return this.dialogID; }
        }

        public int MessageID
        {
            get { return this.messageID; }
        }

        public string MessageText
        {
            get { return this.messageText; }
        }

        /// <summary>
        /// Typed as object, so any value passes through; a handler must cast it back to whatever
        /// type the raiser supplied.
        /// </summary>
        public object Buttons
        {
            get { return this.buttons; }
        }

        public MessageIcon Icon
        {
            get { return icon; }
        }
    }



    /// <summary>
    /// 类名：JobDialogCloseEventArgs
    /// 说明：当调色器发生关闭对话通知时，调色器发起的的事件参数。
    /// 历史：2005-07-29 创建
    /// 
    /// </summary>
    public class JobDialogCloseEventArgs : EventArgs
    {
        private int jobID;
        private int dialogID;

        /// <summary>
        /// No checks are made; any ids, including zero or negative ones, are stored as given.
        /// </summary>
        public JobDialogCloseEventArgs(int JobID, int DialogID)
        {
            jobID = JobID;
            dialogID = DialogID;
        }

        public int JobID
        {
            get { return this.jobID; }
        }

        public int DialogID
        {
            get { return this.dialogID; }
        }
    }
}
