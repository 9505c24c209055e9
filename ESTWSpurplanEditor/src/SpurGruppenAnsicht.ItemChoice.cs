/*
 * Chooses the ItemChoiceType tag for an object by testing its runtime type against a chain of
 * ESTWRoot group, contact and switching-element classes. Each class in the chain maps to its own
 * REF value, and anything else gets ESTWwechsel.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : UserControl
    {
        /// <summary>
        /// The type tests run in the order written and the first match returns. Adding a class
        /// means adding both a branch here and its REF value in ItemChoiceType.
        /// </summary>
        private ItemChoiceType CreateItemChoiceTypeFromObj(object o)
        {
            if (o is ESTWRootWeichengruppe)
            {
                return ItemChoiceType.WeichengruppeREF;
            }
            else if (o is ESTWRootGleisgruppe)
            {
                return ItemChoiceType.GleisgruppeREF;
            }
            else if (o is ESTWRootRichtungswechselgruppe)
            {
                return ItemChoiceType.RichtungswechselREF;
            }
            else if (o is ESTWRootPrellbockgruppe)
            {
                return ItemChoiceType.PrellbockREF;
            }
            else if (o is ESTWRootGleiskontakt)
            {
                return ItemChoiceType.GleiskontaktREF;
            }
            else if (o is ESTWRootFahrstrassengruppe)
            {
                return ItemChoiceType.FahrstrassengruppeREF;
            }
            else if (o is ESTWRootStreckengruppe)
            {
                return ItemChoiceType.StreckengruppeREF;
            }
            else if (o is ESTWRootBahnuebergangsgruppe)
            {
                return ItemChoiceType.BahnuebergangsgruppeREF;
            }
            else if (o is ESTWRootSchaltmittel)
            {
                return ItemChoiceType.SchaltmittelREF;
            }
            else if (o is ESTWRootRelaisBlockgruppe)
            {
                return ItemChoiceType.RelaisblockgruppeREF;
            }
            else
            {
                // Null also lands here, because an is-test on null is false. Any unlisted type
                // lands here too, so such input is tagged ESTWwechsel instead of raising an error.
                return ItemChoiceType.ESTWwechsel;
            }
        } // end CreateItemChoiceTypeFromObj
    }
}
