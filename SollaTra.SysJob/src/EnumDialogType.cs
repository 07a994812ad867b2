using System;

namespace SollaTra.SysJob
{
	/// <summary>
	/// Enum of types of dialogs that can be launched from within ISJE
	/// </summary>
    public enum EnumDialogType
    {
        /// <summary>
        /// Dialogs the job system asks the host to show; the misspelt DiaLogRemovwCan is the name
        /// callers must use.
        /// </summary>
        DialogBarCode,
        DialogPlaceCanDispense,
        DialogPlaceCan,
        DialogRemoveCanDispense,
        DiaLogRemovwCan,
        DialogCanPlaceAbort,
        DialogError
    }

}
