/*
 * Event data like DoneEventArgs with a third string, ErrorSource, naming where the error came
 * from. The result code, error text and source are all set in the constructor and exposed
 * read-only.
 */
using System;


namespace SollaTra.Drivers
{
	/// <summary>
	/// Summary description for DoneSourceEventArgs.
	/// </summary>
    public class DoneSourceEventArgs : EventArgs
    {
        int resultCode;
        string errorText;
        string errorSource;
        public DoneSourceEventArgs(int ResultCode, string ErrorText,string ErrorSource)
        {
            resultCode = ResultCode;
            errorText = ErrorText;
            errorSource = ErrorSource;
        }
        public int ResultCode
        {
            get { return resultCode; }
        }
        public string ErrorText
        {
            get { return errorText; }
        }
        public string ErrorSource
        {
            get { return errorSource; }
        }

    }
}
