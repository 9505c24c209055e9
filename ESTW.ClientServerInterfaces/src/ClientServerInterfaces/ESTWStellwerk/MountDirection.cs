/*
 * Enumerates mounting directions and numbered mounting positions as plain int values, starting at
 * Mount_Undefined = 0, which is also the default of an unset field. Only the first member has an
 * explicit value, so each other member takes its number from its place in the list. Inserting or
 * reordering a member shifts every member after it.
 */
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public enum MountDirection
    {
        Mount_Undefined = 0,
        Mount_1nach2,
        Mount_1nach3,
        Mount_1nach4,
        Mount_2nach1,
        Mount_2nach4,
        Mount_3nach1,
        Mount_3nach4,
        Mount_4nach1,
        Mount_4nach2,
        Mount_4nach3,
        Mount_3linksoben,
        Mount_3rechtsoben,
        Mount_3rechtsunten,
        Mount_3linksunten,
        Mount_1rechts,
        Mount_1links,
        Mount_linksuntenrechtsoben,
        Mount_linksobenrechtsunten,
        Mount_inFahrrichtung,
        Mount_inGegenrichtung,
        /// <summary>
        /// Twenty directional members come before this one, so Mount_PosN equals N + 20; for
        /// example, Mount_Pos48 is 68, the highest value.
        /// </summary>
        Mount_Pos1,
        Mount_Pos2,
        Mount_Pos3,
        Mount_Pos4,
        Mount_Pos5,
        Mount_Pos6,
        Mount_Pos7,
        Mount_Pos8,
        Mount_Pos9,
        Mount_Pos10,
        Mount_Pos11,
        Mount_Pos12,
        Mount_Pos13,
        Mount_Pos14,
        Mount_Pos15,
        Mount_Pos16,
        Mount_Pos17,
        Mount_Pos18,
        Mount_Pos19,
        Mount_Pos20,
        Mount_Pos21,
        Mount_Pos22,
        Mount_Pos23,
        Mount_Pos24,
        Mount_Pos25,
        Mount_Pos26,
        Mount_Pos27,
        Mount_Pos28,
        Mount_Pos29,
        Mount_Pos30,
        Mount_Pos31,
        Mount_Pos32,
        Mount_Pos33,
        Mount_Pos34,
        Mount_Pos35,
        Mount_Pos36,
        Mount_Pos37,
        Mount_Pos38,
        Mount_Pos39,
        Mount_Pos40,
        Mount_Pos41,
        Mount_Pos42,
        Mount_Pos43,
        Mount_Pos44,
        Mount_Pos45,
        Mount_Pos46,
        Mount_Pos47,
        Mount_Pos48
    }
}
