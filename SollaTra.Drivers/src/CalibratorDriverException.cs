/*
 * Application exception whose Source is set to the class name the thrower passes.
 */
using System;
using System.Windows.Forms;

namespace SollaTra.Drivers { 
	internal class CalibratorDriverException : ApplicationException {
		public CalibratorDriverException(string source, string message) : base(message) {
			this.Source = source;
		} 
	}
	
}
