using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Maps the travel of one analog axis to functions at its centre, its ends and up to four
    /// intermediate positions.
    /// </summary>
    public interface IAchsenParameter:ICloneable
    {  
        string Name { get; set; }
        HidAchsenTyp Typ { get; set; } // Axle Type
        int DeltaMitte { get; set; }
        /// <summary>
        /// Dead zone around the centre, inside which the centre function stays active.
        /// </summary>
        int TotzoneMitte { get; set; }
        int ValueMitte { get; set; }

        HandsteuerungsFunktionsType MitteFunktion { get; set; }  // Axle Center Function
        int DeltaMax { get; set; }   // Delta from Max right Value
        int DeltaMin { get; set; }    // Delta from Min right Value
        HandsteuerungsFunktionsType MaxFunktion { get; set; }  // Axle Max Function
        HandsteuerungsFunktionsType MinFunktion { get; set; }  // Axle Min Function

        int DeltaPos1 { get; set; } // Delta Position 1 from Left/Top
        int ValuePos1 { get; set; }
        HandsteuerungsFunktionsType Pos1Funktion { get; set; } // Axle Position 1 Function

        int DeltaPos2 { get; set; } // Delta Position 2 from Left/Top
        int ValuePos2 { get; set; }
        HandsteuerungsFunktionsType Pos2Funktion { get; set; } // Axle Position 2 Function

        int DeltaPos3 { get; set; } // Delta Position 3 from Left/Top
        int ValuePos3 { get; set; }
        HandsteuerungsFunktionsType Pos3Funktion { get; set; } // Axle Position 3 Function

        int DeltaPos4 { get; set; } // Delta Position 4 from Left/Top
        int ValuePos4 { get; set; }
        HandsteuerungsFunktionsType Pos4Funktion { get; set; } // Axle Position 4 Function

        int ValueMin { get; set; }
        int ValueMax { get; set; }

        /// <summary>
        /// PhysMin and PhysMax hold the raw calibrated range; ValueMin and ValueMax are the range
        /// after scaling.
        /// </summary>
        int PhysMin { get; set; }  // Physical Axle Min - for Calibration
        int PhysMax { get; set; }   // Physical Axle Max - for Calibration
    }

}
