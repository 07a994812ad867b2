/*
 * Seven exception types derived from ApplicationException that carry a message; the driver,
 * channel and canister ones also take a source string. DriverConfig throws DriverFileException
 * when its driver document has no Dispenser section.
 */
using System;

namespace SollaTra.Systems.Configuration
{
    public class FailedLoadConfigFileException : ApplicationException
    {
        public FailedLoadConfigFileException(string message)
            : base(message)
        {
        }
    }

    public class FailedReadConfigFileException : ApplicationException
    {
        public FailedReadConfigFileException(string message)
            : base(message)
        {
        }
    }

    public class FailedSaveConfigFileException : ApplicationException
    {
        public FailedSaveConfigFileException(string message)
            : base(message)
        {
        }
    }

    public class NoneExistConfigFileException : ApplicationException
    {
        public NoneExistConfigFileException(string message)
            : base(message)
        {
        }
    }

    public class DriverFileException : ApplicationException
    {
        public DriverFileException(string source, string message)
            : base(message)
        {
            // Source is set here to the caller's string; DriverConfig passes its full class name,
            // so a handler can read where the error came from without parsing the message.
            Source = source;
        }
    }

    public class ChannelContorlException : ApplicationException
    {
        public ChannelContorlException(string source, string message)
            : base(message)
        {
            Source = source;
        }
    }

    public class CanisterContorlException : ApplicationException
    {
        public CanisterContorlException(string source, string message)
            : base(message)
        {
            Source = source;
        }
    }
}
