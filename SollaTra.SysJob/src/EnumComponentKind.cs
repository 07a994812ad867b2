/*
 * Lists the four kinds an ingredient's Componentkind property can take.
 */
using SollaTra.Language;

namespace SollaTra.SysJob
{
	public enum EnumComponentKind
    {
        ckPrefilled,
        ckManual,
        ckColorant,
        ckBase
    }
}
