/*
 * Gives each port value range a fixed numeric code. Static outputs equal their suffix, 1 to 8,
 * pulse outputs run from 31, servo states derive from 103, and S88Input is -1. All codes are
 * distinct, so no member aliases another.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public enum HwPortWertebereich
    {
        Undef = 0,
        S88Input = -1,
        /// <summary>
        /// Members may refer to ones declared later. Impuls_Ausgaenge_1 = 31 gives 32 for
        /// Impuls_Ausgaenge_2 and 33 for Impuls_Ausgaenge_4.
        /// </summary>
        Impuls_Ausgaenge_4 = Impuls_Ausgaenge_1 + 2,
        Impuls_Ausgaenge_2 = Impuls_Ausgaenge_1 + 1,
        Impuls_Ausgaenge_1 = 31,
        Statisch_Ausgaenge_1 = 1,
        Statisch_Ausgaenge_2 = 2,
        Statisch_Ausgaenge_3 = 3,
        Statisch_Ausgaenge_4 = 4,
        Statisch_Ausgaenge_5 = 5,
        Statisch_Ausgaenge_6 = 6,
        Statisch_Ausgaenge_7 = 7,
        Statisch_Ausgaenge_8 = 8,
        /// <summary>
        /// Servo_Zustaende_3 = 103 gives 102, 104, 105, 108, 116 and 132 for the others, so
        /// changing 103 shifts every servo code.
        /// </summary>
        Servo_Zustaende_2 = Servo_Zustaende_3 - 1,
        Servo_Zustaende_3 = 103,
        Servo_Zustaende_4 = Servo_Zustaende_3 + 1,
        Servo_Zustaende_5 = Servo_Zustaende_3 + 2,
        Servo_Zustaende_8 = Servo_Zustaende_3 + 5,
        Servo_Zustaende_16 = Servo_Zustaende_3 + 13,
        Servo_Zustaende_32 = Servo_Zustaende_3 + 29,
    }
}
