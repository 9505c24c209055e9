/*
 * Carries a Zugnummer id, a FremdeZnGruppenId and the ZnAnbieteKommando to apply.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
     public interface IZnAnbieteDaten
    {
        string ZugnummerId { get; set; }
        string FremdeZnGruppenId { get; set; }
        ZnAnbieteKommando ZnAnbieteKommando { get; set; }
    }
}
