using SollaTra.Drivers;

namespace SollaTra.SysJob
{
}
