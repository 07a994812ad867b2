/*
 * Exception for driver failures, with Source naming the reporting component.
 */
using System;

namespace SollaTra.Drivers
{
	public class DriverException : ApplicationException
	{
		public DriverException(string source, string message):base(message)
		{
			Source = source;
		}
	}
}
