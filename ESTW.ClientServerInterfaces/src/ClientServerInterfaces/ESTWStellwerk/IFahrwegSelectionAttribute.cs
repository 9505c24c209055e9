/*
 * Cloneable attribute that holds a SelectionObjectType plus both overlay value types: the
 * KreuzungsweichenAusleuchtung used by the crossing-switch attribute and the Weichenlage used by
 * the plain switch attribute.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IFahrwegSelectionAttribute : IObjektAttribut, ICloneable
    {
        KreuzungsweichenAusleuchtung OverlaySwitchIllumination
        {
            get;
            set;
        }

        Weichenlage OverlaySwitchposition
        {
            get;
            set;
        }

        FahrwegSelectionType SelectionObjectType
        {
            get;
            set;
        }
    }
}
