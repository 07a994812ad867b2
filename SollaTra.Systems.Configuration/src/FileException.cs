/*
 * Defines an exception raised with a message when a configuration file is missing.
 */
using System;

namespace SollaTra.Systems.Configuration
{
    public class FileException : Exception
    {
        public FileException(string message)
            : base(message)
        {

        }
    }
}
