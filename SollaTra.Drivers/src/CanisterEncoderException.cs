using System;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Summary description for CanisterEncoderException.
    /// </summary>
    class CanisterEncoderException : System.ApplicationException
    {
        public CanisterEncoderException()
        { }
    }
}
