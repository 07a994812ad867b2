/*
 * Declares an internal class with only an empty public constructor.
 */
using System.IO.Compression;

namespace SollaTra.DataConvert.Language
{
    class ClassClassZip
    {
        public ClassClassZip()
        {
            

        }
    }           

}
