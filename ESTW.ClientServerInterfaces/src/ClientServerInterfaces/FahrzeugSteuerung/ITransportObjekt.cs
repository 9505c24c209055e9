/*
 * Cloneable load item with a Guid id, a name, a symbol file, an int weight, and a double width and
 * gaps to its neighbours. Its ObjektTyp uses the same enum as IWagen.ErlaubteTransportObjektTypen.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface ITransportObjekt : ICloneable
    {
        Guid Id { get; set; }
        string Name { get; set; }
     
        // Abmessungen für Ladeliste
        string SymbolFileName { get; set; }

        int GewichtKg { get; set; }

        double Width { get; set; }
        double AbstandZumVorherigenObjekt { get; set; }
        double AbstandZumNaechstenObjekt { get; set; }

        TransportObjektTyp ObjektTyp { get; set; }
    }
}
