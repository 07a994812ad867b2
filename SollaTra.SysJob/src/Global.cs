/*
 * Declares an empty internal class that holds no fields or methods.
 */
namespace SollaTra.SysJob
{
    internal class Global
    {
    }
}
