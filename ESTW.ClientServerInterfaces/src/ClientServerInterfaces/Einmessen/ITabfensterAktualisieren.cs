/*
 * Adds a read-only byte MesswertAnzahl, so the count cannot exceed 255.
 */
namespace ESTW.ClientServerInterfaces.Einmessen
{
    public interface ITabfensterAktualisieren : ISendEinmessenAction
    {
        byte MesswertAnzahl { get; }
    }
}
