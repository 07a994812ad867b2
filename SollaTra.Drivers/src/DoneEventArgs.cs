/*
 * Event data pairing an integer result code with an error text, both fixed at construction and
 * exposed read-only.
 */
using System;

namespace SollaTra.Drivers
{
	/// <summary>
	/// Summary description for DoneEventArgs.
	/// </summary>
    public class DoneEventArgs : EventArgs
    {
        int resultcode;
        string errortext;
        public DoneEventArgs(int ResultCode, string ErrorText)
        {
            resultcode = ResultCode;
            errortext = ErrorText;
        }
        public int ResultCode
        {
            get { return resultcode; }
        }
        public string ErrorText
        {
            get { return errortext; }
        }
    }
}
