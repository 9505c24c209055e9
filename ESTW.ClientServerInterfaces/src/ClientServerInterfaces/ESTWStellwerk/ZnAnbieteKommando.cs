/*
 * Five commands numbered 0 to 4; an unset field reads as Anbieten.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public enum ZnAnbieteKommando{Anbieten, Annehmen, Zuruecknehmen, Ablehnen, VoranzeigeRuecknahme}
}
