/*
 * Application exception thrown by the conversion helpers, carrying a code-prefixed message.
 */
using System;


namespace SollaTra.Language {
public class LanguageException : System.ApplicationException
{
	public LanguageException() : base()
	{
	}

	public LanguageException(string source, string message) : base(message)
	{

	}
}
}
