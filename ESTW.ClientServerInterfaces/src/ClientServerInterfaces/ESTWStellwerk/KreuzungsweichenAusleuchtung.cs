/*
 * Gives the lit-up states of a crossing switch serializable explicit values from 0 to 4, with
 * undefined = 0 as the default.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;


namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public enum KreuzungsweichenAusleuchtung
    {
        undefined = 0,
        Abzweig1und3oben = 1,
        Abzweig2und4unten = 2,
        Kreuzung1und2waagrecht = 3,
        Kreuzung3und4schraeg = 4
    }
}
