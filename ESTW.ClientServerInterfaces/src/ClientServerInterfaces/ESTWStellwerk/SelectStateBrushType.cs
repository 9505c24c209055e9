/*
 * Serializable brush styles: Solid = 0 is the default and Hatch = 1.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;


namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public enum SelectStateBrushType
    {
        Solid = 0,
        Hatch = 1
    }
}
