/*
 * Declares an empty internal class with no fields, methods or behavior.
 */
namespace SollaTra.Language
{
    class JobUnitManageFrmLanguage
    {
    }
}
