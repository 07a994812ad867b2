using System.Runtime.CompilerServices;

// The test project reads the command lists and frames built by the internal classes.
[assembly: InternalsVisibleTo("SollaTra.Tests")]
