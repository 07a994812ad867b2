/*
 * Application exception that keeps a message and stores the given source text in Source.
 */
namespace SollaTra.Scale.Drivers
{
    public class ScaleDriverException:System.ApplicationException
    {
        public ScaleDriverException(string source, string message)
            : base(message)
        {
            this.Source = source;
        }

    }

}
