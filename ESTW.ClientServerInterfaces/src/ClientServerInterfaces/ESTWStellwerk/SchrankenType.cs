/*
 * Keine is listed last and has the value 2, so an unset field reads as Halbschranken, not Keine.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public enum SchrankenType { Halbschranken, Vollschranken, Keine }
}
