/*
 * Exception type for language handling, derived from ApplicationException, optionally carrying a
 * message.
 */
namespace SollaTra.DataConvert.Language
{
    using System;

    public class LanguageException : ApplicationException
    {
        public LanguageException()

        {
        }

        public LanguageException(string source, string message)
            : base(message)
        {
        }
    }
}
