using System;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Summary description for MotorException.
    /// </summary>
    class MotorException : System.ApplicationException
    {
        public MotorException()
        { }
    }
}
