/*
 * Loads a System.Drawing Image for a symbol file name, and maps such a name to a path string.
 */
using System.Drawing;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IReadSymbolfile
    {
        Image ReadSymbolFileFromName(string filename);
        string GetPathNameFromSymbolfilename(string symbolFileName);
    }
}
