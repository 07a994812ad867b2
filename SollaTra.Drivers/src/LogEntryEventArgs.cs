/*
 * Event data carrying one log text, set in the constructor and exposed read-only through the Text
 * property.
 */
using System;

namespace SollaTra.Drivers
{
	/// <summary>
	/// Summary description for LogEntryEventArgs.
	/// </summary>
    public class LogEntryEventArgs : EventArgs
    {
        string text;

        public LogEntryEventArgs(string Text)
        {
            text = Text;
        }

        public string Text
        {
            get { return text; }
        }
    }
}
