using System;

namespace SollaTra.Drivers
{
	/// <summary>
	/// Error raised by the port classes (Port, VirtualPort). The message is "code:text" as the
	/// DriverLanguage texts are, so the driver can split it back into a result code and a text.
	/// </summary>
	public class PortException : ApplicationException
	{
		public PortException(string source, string message):base(message)
		{
			Source = source;
		}
	}
}
