/*
 * Places one vehicle, by id, on a track position of the ESTW named by a Guid, with its facing
 * direction.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IFahrzeugPosition :ICloneable
    {
        string FahrzeugId { get; set; }
        Guid EstWguid { get; set; }
        string PositionId { get; set; }
        int GleisPosition { get; set; }
        FahrzeugRichtungType FahrzeugRichtung { get; set; }

    }
}
