/*
 * Application exception carrying the given message, with Source set to the supplied name.
 */
using System;

namespace SollaTra.Drivers
{
    public class DispenserContorlException : ApplicationException
    {
        public DispenserContorlException(string source, string message)
            : base(message)
        {
            this.Source = source;
        }
    }
}
