/*
 * Handles drops onto four connector picture boxes around the group being edited: lower left, upper
 * right, top and bottom. Drops on the lower-left and upper-right boxes link a track-type group to
 * the edited switch or level-crossing group. The link goes into a NextGruppe slot chosen by the
 * group's Einbaurichtung or Type. Any previous partner is first detached through
 * m_form1.RemoveConnection, and its ID is kept in m_strRemovedId. Drops on the top and bottom
 * boxes set NextSignalGruppe on a signal group once IsNextSignalgruppeAllowed accepts it. Every
 * handler then redraws its connector icon, revalidates the tree view and calls Actualize, whether
 * or not a link was made.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
  public partial class SpurGruppenAnsicht : UserControl
  {
    #region Anschlüsse

    /// <summary>
    /// Lower-left drop target. The NextGruppe slot and connection point used depend on the edited
    /// group's Einbaurichtung first and its Type second.
    /// </summary>
    private void pictureBoxLinksUnten_DragDrop(object sender, DragEventArgs e)
    {
      // Only the first data format is read, and the dragged object must implement IUniqueID.
      // Anything else leaves data null, so nothing is linked, but the refresh at the end still
      // runs.
      string[] formats = e.Data.GetFormats();
      IUniqueID data = e.Data.GetData(formats[0]) as IUniqueID;

      // Both the dragged payload and the object currently being edited must be one of the nine
      // listed group types. If either check fails, the model is left untouched.
      if (data != null &&
        (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt))
        || e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel))) &&
        (Form1.m_objCurrentEditObj is ESTWRootWeichengruppe || Form1.m_objCurrentEditObj is ESTWRootGleisgruppe || Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe || Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe || Form1.m_objCurrentEditObj is ESTWRootGleiskontakt || Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe || Form1.m_objCurrentEditObj is ESTWRootStreckengruppe || Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe || Form1.m_objCurrentEditObj is ESTWRootSchaltmittel))
      {
        // Only a drop whose effect is Link changes the model. Any other effect falls straight
        // through to the tree validation and Actualize calls.
        if (e.Effect == DragDropEffects.Link)
        {
          // Without a parent control there is nowhere to flag the change, so the drop is ignored.
          if (m_parentCtrl != null)
          {
            // When m_objRef is a switch group, the branches below pick which of its outgoing slots
            // the lower-left corner stands for.
            if (m_objRef is ESTWRootWeichengruppe)
            {
              ESTWRootWeichengruppe estwRootWeichengruppe = (ESTWRootWeichengruppe)m_objRef;

              // The Einbaurichtung tests come before the Type tests, so orientation wins. A switch
              // group that matches none of the four cases gets no new link, yet ValueChanged is
              // still set and the icon is still refreshed.
              if (estwRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten)
              {
                // An existing partner in the slot has to be detached first, so that its back
                // reference does not keep pointing at this group.
                if (estwRootWeichengruppe.NextGruppe3 != null && !string.IsNullOrEmpty(estwRootWeichengruppe.NextGruppe3.Item))
                {
                  // The old partner is resolved by ID from the root. If it is missing or does not
                  // implement IRemoveNextGruppe, the link is simply overwritten without calling
                  // RemoveConnection and without recording an ID.
                  IRemoveNextGruppe removeNextGruppe = Form1.m_estwRoot.GetObjFRomId(estwRootWeichengruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                  if (removeNextGruppe != null)
                  {
                    m_form1.RemoveConnection(removeNextGruppe, estwRootWeichengruppe.NextGruppe3.VerbindungMit);
                    // The detached partner's ID is kept so that the tree can select it once the
                    // drop is finished.
                    m_strRemovedId = removeNextGruppe.ID;
                  }
                }

                // A fresh NextGruppeType replaces the old one rather than being edited in place,
                // so nothing from the previous link survives.
                estwRootWeichengruppe.NextGruppe3 = new NextGruppeType();
                estwRootWeichengruppe.NextGruppe3.Item = data.ID;
                // ItemElementName records which kind of group the reference points to, derived
                // from the dropped object's runtime type.
                estwRootWeichengruppe.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(data);
                // AddCpInNextGruppe receives the corner (lower left) and this group's own point
                // (CP3). Its result becomes VerbindungMit, which is the value RemoveConnection is
                // given when this link is later replaced.
                estwRootWeichengruppe.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinksUnten, data, ConnectionPoint.CP3);

                // A direction-change group attached at the lower left is turned to Item2nach1 with
                // connector 1 hidden. At the upper right it gets Item1nach2 with the connector
                // shown instead.
                var estwRootRichtungswechselgruppe = data as ESTWRootRichtungswechselgruppe;
                if (estwRootRichtungswechselgruppe != null)
                {
                  estwRootRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                  estwRootRichtungswechselgruppe.IsShowConnector1 = false;
                }
              }
              else if (estwRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
              {
                // In the linksuntenrechtsoben orientation the lower-left corner maps to
                // NextGruppe4 and CP4. The upper-right corner in the same orientation uses
                // NextGruppe3.
                if (estwRootWeichengruppe.NextGruppe4 != null && !string.IsNullOrEmpty(estwRootWeichengruppe.NextGruppe4.Item))
                {
                  IRemoveNextGruppe removeNextGruppe = Form1.m_estwRoot.GetObjFRomId(estwRootWeichengruppe.NextGruppe4.Item) as IRemoveNextGruppe;
                  if (removeNextGruppe != null)
                  {
                    m_form1.RemoveConnection(removeNextGruppe, estwRootWeichengruppe.NextGruppe4.VerbindungMit);
                    m_strRemovedId = removeNextGruppe.ID;
                  }
                }

                estwRootWeichengruppe.NextGruppe4 = new NextGruppeType();
                estwRootWeichengruppe.NextGruppe4.Item = data.ID;
                estwRootWeichengruppe.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(data);
                estwRootWeichengruppe.NextGruppe4.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinksUnten, data, ConnectionPoint.CP4);

                var estwRootRichtungswechselgruppe = data as ESTWRootRichtungswechselgruppe;
                if (estwRootRichtungswechselgruppe != null)
                {
                  estwRootRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                  estwRootRichtungswechselgruppe.IsShowConnector1 = false;
                }
              }

              else if (estwRootWeichengruppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
              {
                // A three-way switch without one of the two orientations above uses NextGruppe3
                // and CP3 for the lower-left corner.
                if (estwRootWeichengruppe.NextGruppe3 != null && !string.IsNullOrEmpty(estwRootWeichengruppe.NextGruppe3.Item))
                {
                  IRemoveNextGruppe removeNextGruppe = Form1.m_estwRoot.GetObjFRomId(estwRootWeichengruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                  if (removeNextGruppe != null)
                  {
                    m_form1.RemoveConnection(removeNextGruppe, estwRootWeichengruppe.NextGruppe3.VerbindungMit);
                    m_strRemovedId = removeNextGruppe.ID;
                  }
                }

                estwRootWeichengruppe.NextGruppe3 = new NextGruppeType();
                estwRootWeichengruppe.NextGruppe3.Item = data.ID;
                estwRootWeichengruppe.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(data);
                estwRootWeichengruppe.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinksUnten, data, ConnectionPoint.CP3);

                var estwRootRichtungswechselgruppe = data as ESTWRootRichtungswechselgruppe;
                if (estwRootRichtungswechselgruppe != null)
                {
                  estwRootRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                  estwRootRichtungswechselgruppe.IsShowConnector1 = false;
                }
              }

              else if (estwRootWeichengruppe.Type == ESTWRootWeichengruppeType.Drehscheibe
                || estwRootWeichengruppe.Type == ESTWRootWeichengruppeType.Schiebebuehne)
              {
                // Turntables and transfer tables link their lower-left corner through the carriage
                // slot NextGruppeSchlitten1 and CPSchlitten1, not through a numbered slot.
                if (estwRootWeichengruppe.NextGruppeSchlitten1 != null && !string.IsNullOrEmpty(estwRootWeichengruppe.NextGruppeSchlitten1.Item))
                {
                  IRemoveNextGruppe removeNextGruppe = Form1.m_estwRoot.GetObjFRomId(estwRootWeichengruppe.NextGruppeSchlitten1.Item) as IRemoveNextGruppe;
                  if (removeNextGruppe != null)
                  {
                    m_form1.RemoveConnection(removeNextGruppe, estwRootWeichengruppe.NextGruppeSchlitten1.VerbindungMit);
                    m_strRemovedId = removeNextGruppe.ID;
                  }
                }

                estwRootWeichengruppe.NextGruppeSchlitten1 = new NextGruppeType();
                estwRootWeichengruppe.NextGruppeSchlitten1.Item = data.ID;
                estwRootWeichengruppe.NextGruppeSchlitten1.ItemElementName = CreateItemChoiceTypeFromObj(data);
                estwRootWeichengruppe.NextGruppeSchlitten1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinksUnten, data, ConnectionPoint.CPSchlitten1);

                var estwRootRichtungswechselgruppe = data as ESTWRootRichtungswechselgruppe;
                if (estwRootRichtungswechselgruppe != null)
                {
                  estwRootRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                  estwRootRichtungswechselgruppe.IsShowConnector1 = false;
                }
              }

              // The change flag is raised whenever m_objRef was a switch group, even if no branch
              // matched.
              m_parentCtrl.ValueChanged = true;

              // The connector object is fetched from the root by ID rather than taken from the
              // drag data. If the lookup fails, or the result is not an IIconSelection, the icon
              // is not redrawn.
              ConnectionObjLinksUnten = Form1.m_estwRoot.GetObjFRomId(data.ID) as IIconSelection;
              if (ConnectionObjLinksUnten != null)
              {
                SortedList spursegmentIconItem = new SortedList();
                spursegmentIconItem.Clear();

                // The lower-left icon is drawn with the connected object's own Einbaurichtung. The
                // top and bottom handlers instead copy the edited group's direction onto the
                // connector.
                m_currentEstwRootPrellbockgruppeEinbaurichtungLinksUnten = ConnectionObjLinksUnten.Einbaurichtung;
                SortedList spursegmentIconItemRoot = null;
                ActualizeSpurplanIcon(ref spursegmentIconItem, ref spursegmentIconItemRoot, ref pictureBoxLinksUnten, m_currentEstwRootPrellbockgruppeEinbaurichtungLinksUnten, ConnectionObjLinksUnten);
              }
            }

            // Bahnübergang
            else if (m_objRef is ESTWRootBahnuebergangsgruppe)
            {
              // A level crossing always uses NextGruppe3 and CP3 for its lower-left corner, with
              // no orientation or type check.
              ESTWRootBahnuebergangsgruppe estwRootBahnuebergang = (ESTWRootBahnuebergangsgruppe)m_objRef;

              if (estwRootBahnuebergang.NextGruppe3 != null && !string.IsNullOrEmpty(estwRootBahnuebergang.NextGruppe3.Item))
              {
                IRemoveNextGruppe removeNextGruppe = Form1.m_estwRoot.GetObjFRomId(estwRootBahnuebergang.NextGruppe3.Item) as IRemoveNextGruppe;
                if (removeNextGruppe != null)
                {
                  m_form1.RemoveConnection(removeNextGruppe, estwRootBahnuebergang.NextGruppe3.VerbindungMit);
                  m_strRemovedId = removeNextGruppe.ID;
                }
              }

              estwRootBahnuebergang.NextGruppe3 = new NextGruppeType();
              estwRootBahnuebergang.NextGruppe3.Item = data.ID;
              estwRootBahnuebergang.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(data);
              estwRootBahnuebergang.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinksUnten, data, ConnectionPoint.CP3);

              var estwRootRichtungswechselgruppe = data as ESTWRootRichtungswechselgruppe;
              if (estwRootRichtungswechselgruppe != null)
              {
                estwRootRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                estwRootRichtungswechselgruppe.IsShowConnector1 = false;
              }

              m_parentCtrl.ValueChanged = true;

              // Same icon refresh as in the switch branch. The stored direction comes from the
              // connected object.
              ConnectionObjLinksUnten = Form1.m_estwRoot.GetObjFRomId(data.ID) as IIconSelection;
              if (ConnectionObjLinksUnten != null)
              {
                SortedList spursegmentIconItem = new SortedList();
                spursegmentIconItem.Clear();

                m_currentEstwRootPrellbockgruppeEinbaurichtungLinksUnten = ConnectionObjLinksUnten.Einbaurichtung;
                SortedList spursegmentIconItemRoot = null;
                ActualizeSpurplanIcon(ref spursegmentIconItem, ref spursegmentIconItemRoot, ref pictureBoxLinksUnten, m_currentEstwRootPrellbockgruppeEinbaurichtungLinksUnten, ConnectionObjLinksUnten);
              }
            }
          }
        }
      }

      // Runs on every drop that gets past reading the drag data, so the tree reflects both the
      // detached partner and the new link.
      m_form1.ValidateTreeViewBasisgruppen();

      Actualize();


      // Set only when an old partner was detached. Selecting it points the user at the group that
      // just lost its connection, and clearing the field keeps later drops from reselecting it.
      if (!string.IsNullOrEmpty(m_strRemovedId))
      {
        m_form1.SelectTreeView(m_strRemovedId);
        m_strRemovedId = null;
      }

    }

    /// <summary>
    /// Top drop target. It accepts only signal groups, and only onto a signal group facing
    /// Item2nach1.
    /// </summary>
    private void pictureBoxOben_DragDrop(object sender, DragEventArgs e)
    {
      // The payload is read the same way as in the lower-left handler: first format only, cast to
      // IUniqueID.
      string[] formats = e.Data.GetFormats();
      IUniqueID data = e.Data.GetData(formats[0]) as IUniqueID;

      // Signalgruppe
      if (data != null &&
        (e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe)))
        && (Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe || Form1.m_objCurrentEditObj is ESTWRootSignalgruppe))
      {
        // Only a Link drop with a parent control present can change anything here.
        if (e.Effect == DragDropEffects.Link)
        {
          // The edited group must itself be a signal group with Einbaurichtung Item2nach1. Any
          // other combination, including a wrongly oriented signal group, only shows the rejection
          // message.
          if (m_parentCtrl != null)
          {
            // Signalgruppe
            if (m_objRef is ESTWRootSignalgruppe && m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
            {
              // IsNextSignalgruppeAllowed fills this with the reason it refused the link, and that
              // text is then shown in the message box.
              string strError = "";

              ESTWRootSignalgruppe estwRootSignalgruppe = (ESTWRootSignalgruppe)m_objRef;
              // The signal group itself decides whether the dropped ID is allowed as its
              // successor. On refusal, no field is changed.
              if (estwRootSignalgruppe.IsNextSignalgruppeAllowed(data.ID, ref strError))
              {
                // Unlike the track slots, the previous NextSignalGruppe is replaced without any
                // RemoveConnection step, so no removed ID is recorded.
                estwRootSignalgruppe.NextSignalGruppe = new NextSignalGruppeType();
                estwRootSignalgruppe.NextSignalGruppe.Item = data.ID;
                // A signal successor is always referenced with the SignalGruppeREF element name,
                // whatever the dropped object is.
                estwRootSignalgruppe.NextSignalGruppe.ItemElementName = ItemChoiceType1.SignalGruppeREF;

                m_parentCtrl.ValueChanged = true;

                // ConnectionObjOben is updated only after an accepted link.
                ConnectionObjOben = Form1.m_estwRoot.GetObjFRomId(data.ID) as IIconSelection;
              }
              else
                MessageBox.Show(strError, "Einfügen nicht erfolgreich!", MessageBoxButtons.OK);
            }
            else
              MessageBox.Show("Nur Signalgruppen mit der richtigen Einbaurichtung erlaubt", "Einfügen nicht erfolgreich!", MessageBoxButtons.OK);

            // ConnectionObjOben is a field. After a rejected drop it still holds the earlier
            // connector, and that earlier icon is redrawn.
            if (ConnectionObjOben != null)
            {
              SortedList spursegmentIconItem = new SortedList();
              spursegmentIconItem.Clear();

              // The edited group's direction is stored and also written onto the connected object.
              // For example, dropping onto an Item2nach1 group sets the partner to Item2nach1 as
              // well.
              m_currentEstwRootPrellbockgruppeEinbaurichtungOben = m_objRef.Einbaurichtung;
              ConnectionObjOben.Einbaurichtung = m_objRef.Einbaurichtung;
              SortedList spursegmentIconItemRoot = null;
              ActualizeSpurplanIcon(ref spursegmentIconItem, ref spursegmentIconItemRoot, ref pictureBoxOben, m_currentEstwRootPrellbockgruppeEinbaurichtungOben, ConnectionObjOben);
            }
          }
        }
      }

      // Runs after every drop here, whether accepted, rejected or ignored.
      m_form1.ValidateTreeViewBasisgruppen();


      Actualize();

    }

    /// <summary>
    /// Bottom drop target. It mirrors the top handler but requires the edited signal group to face
    /// Item1nach2.
    /// </summary>
    private void pictureBoxUnten_DragDrop(object sender, DragEventArgs e)
    {
      string[] formats = e.Data.GetFormats();
      IUniqueID data = e.Data.GetData(formats[0]) as IUniqueID;

      if (data != null &&
        (e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe)))
        && (Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe || Form1.m_objCurrentEditObj is ESTWRootSignalgruppe))
      {
        if (e.Effect == DragDropEffects.Link)
        {
          if (m_parentCtrl != null)
          {
            //Signalgruppe
            if (m_objRef is ESTWRootSignalgruppe && m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
            {
              string strError = "";

              ESTWRootSignalgruppe estwRootSignalgruppe = (ESTWRootSignalgruppe)m_objRef;
              if (estwRootSignalgruppe != null)
              {
                // The dropped ID is checked by the signal group before anything is written. A
                // refusal shows strError and leaves NextSignalGruppe unchanged.
                if (estwRootSignalgruppe.IsNextSignalgruppeAllowed(data.ID, ref strError))
                {
                  // The new successor replaces any earlier one directly, with no detach step.
                  estwRootSignalgruppe.NextSignalGruppe = new NextSignalGruppeType();
                  estwRootSignalgruppe.NextSignalGruppe.Item = data.ID;
                  estwRootSignalgruppe.NextSignalGruppe.ItemElementName = ItemChoiceType1.SignalGruppeREF;

                  m_parentCtrl.ValueChanged = true;

                  // The connector is resolved from the root by ID, so a successor that cannot be
                  // found leaves ConnectionObjUnten null and skips the redraw.
                  ConnectionObjUnten = Form1.m_estwRoot.GetObjFRomId(data.ID) as IIconSelection;
                }
                else
                  MessageBox.Show(strError, "Einfügen nicht erfolgreich!", MessageBoxButtons.OK);
              }
            }
            else
              MessageBox.Show("Nur Signalgruppen mit der richtigen Einbaurichtung erlaubt", "Einfügen nicht erfolgreich!", MessageBoxButtons.OK);
            //################ EOF Signalgruppe ##############


            if (ConnectionObjUnten != null)
            {
              SortedList spursegmentIconItem = new SortedList();
              spursegmentIconItem.Clear();

              // As at the top, the edited group's Einbaurichtung is forced onto the connected
              // signal group before its icon is drawn into pictureBoxUnten.
              m_currentEstwRootPrellbockgruppeEinbaurichtungUnten = m_objRef.Einbaurichtung;
              ConnectionObjUnten.Einbaurichtung = m_objRef.Einbaurichtung;
              SortedList spursegmentIconItemRoot = null;
              ActualizeSpurplanIcon(ref spursegmentIconItem, ref spursegmentIconItemRoot, ref pictureBoxUnten, m_currentEstwRootPrellbockgruppeEinbaurichtungUnten, ConnectionObjUnten);
            }
          }
        }
      }

      // The tree validation and Actualize run regardless of the outcome. This handler does not
      // select any removed ID, because signal drops never record one.
      m_form1.ValidateTreeViewBasisgruppen();


      Actualize();

    }

    /// <summary>
    /// Upper-right drop target. It accepts the same nine group types as the lower-left handler, but
    /// only switch groups gain a link here.
    /// </summary>
    private void pictureBoxRechtsOben_DragDrop(object sender, DragEventArgs e)
    {
      // The payload is read from the first format only and must implement IUniqueID to be
      // considered.
      string[] formats = e.Data.GetFormats();
      IUniqueID data = e.Data.GetData(formats[0]) as IUniqueID;

      if (data != null &&
        (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt))
        || e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe))
        || e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
        && (Form1.m_objCurrentEditObj is ESTWRootWeichengruppe || Form1.m_objCurrentEditObj is ESTWRootGleisgruppe || Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe || Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe || Form1.m_objCurrentEditObj is ESTWRootGleiskontakt || Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe || Form1.m_objCurrentEditObj is ESTWRootStreckengruppe || Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe || Form1.m_objCurrentEditObj is ESTWRootSchaltmittel))
      {
        // Only Link drops with a parent control present modify the model.
        if (e.Effect == DragDropEffects.Link)
        {
          if (m_parentCtrl != null)
          {
            // If m_objRef is a level crossing or any other non-switch group, nothing is linked and
            // no change flag is set. Only the refresh at the end runs.
            if (m_objRef is ESTWRootWeichengruppe)
            {
              ESTWRootWeichengruppe estwRootWeichengruppe = (ESTWRootWeichengruppe)m_objRef;

              // With Item3rechtsoben orientation the upper-right corner is slot NextGruppe3 and
              // connection point CP3.
              if (estwRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben)
              {
                // Any existing partner in NextGruppe3 is detached first and its ID kept for the
                // tree selection at the end.
                if (estwRootWeichengruppe.NextGruppe3 != null && !string.IsNullOrEmpty(estwRootWeichengruppe.NextGruppe3.Item))
                {
                  IRemoveNextGruppe removeNextGruppe = Form1.m_estwRoot.GetObjFRomId(estwRootWeichengruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                  if (removeNextGruppe != null)
                  {
                    m_form1.RemoveConnection(removeNextGruppe, estwRootWeichengruppe.NextGruppe3.VerbindungMit);
                    m_strRemovedId = removeNextGruppe.ID;
                  }
                }

                estwRootWeichengruppe.NextGruppe3 = new NextGruppeType();
                estwRootWeichengruppe.NextGruppe3.Item = data.ID;
                estwRootWeichengruppe.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(data);
                // The corner passed to AddCpInNextGruppe is CpRechtsOben, while the group's own
                // point stays CP3.
                estwRootWeichengruppe.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechtsOben, data, ConnectionPoint.CP3);

                // A direction-change group attached at the upper right faces Item1nach2 with
                // connector 1 shown, the opposite of the lower-left setting.
                var estwRootRichtungswechselgruppe = data as ESTWRootRichtungswechselgruppe;
                if (estwRootRichtungswechselgruppe != null)
                {
                  estwRootRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                  estwRootRichtungswechselgruppe.IsShowConnector1 = true;
                }
              }
              else if (estwRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
              {
                // For linksuntenrechtsoben the upper-right corner is NextGruppe3, which pairs with
                // NextGruppe4 on the lower left of the same switch.
                if (estwRootWeichengruppe.NextGruppe3 != null && !string.IsNullOrEmpty(estwRootWeichengruppe.NextGruppe3.Item))
                {
                  IRemoveNextGruppe removeNextGruppe = Form1.m_estwRoot.GetObjFRomId(estwRootWeichengruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                  if (removeNextGruppe != null)
                  {
                    m_form1.RemoveConnection(removeNextGruppe, estwRootWeichengruppe.NextGruppe3.VerbindungMit);
                    m_strRemovedId = removeNextGruppe.ID;
                  }
                }

                estwRootWeichengruppe.NextGruppe3 = new NextGruppeType();
                estwRootWeichengruppe.NextGruppe3.Item = data.ID;
                estwRootWeichengruppe.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(data);
                estwRootWeichengruppe.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechtsOben, data, ConnectionPoint.CP3);

                var estwRootRichtungswechselgruppe = data as ESTWRootRichtungswechselgruppe;
                if (estwRootRichtungswechselgruppe != null)
                {
                  estwRootRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                  estwRootRichtungswechselgruppe.IsShowConnector1 = true;
                }
              }

              else if (estwRootWeichengruppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
              {
                // A three-way switch uses NextGruppe3 and CP3 at this corner too, so a drop here
                // replaces whatever a lower-left drop put into that same slot.
                if (estwRootWeichengruppe.NextGruppe3 != null && !string.IsNullOrEmpty(estwRootWeichengruppe.NextGruppe3.Item))
                {
                  IRemoveNextGruppe removeNextGruppe = Form1.m_estwRoot.GetObjFRomId(estwRootWeichengruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                  if (removeNextGruppe != null)
                  {
                    m_form1.RemoveConnection(removeNextGruppe, estwRootWeichengruppe.NextGruppe3.VerbindungMit);
                    m_strRemovedId = removeNextGruppe.ID;
                  }
                }

                estwRootWeichengruppe.NextGruppe3 = new NextGruppeType();
                estwRootWeichengruppe.NextGruppe3.Item = data.ID;
                estwRootWeichengruppe.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(data);
                estwRootWeichengruppe.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechtsOben, data, ConnectionPoint.CP3);

                var estwRootRichtungswechselgruppe = data as ESTWRootRichtungswechselgruppe;
                if (estwRootRichtungswechselgruppe != null)
                {
                  estwRootRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                  estwRootRichtungswechselgruppe.IsShowConnector1 = true;
                }
              }

              // Set for every switch group that reaches this point, including turntables and
              // transfer tables, which have no upper-right branch.
              m_parentCtrl.ValueChanged = true;

              // The connected object is looked up by ID. Its own Einbaurichtung, not the edited
              // group's, decides how the upper-right icon is drawn.
              ConnectionObjRechtsOben = Form1.m_estwRoot.GetObjFRomId(data.ID) as IIconSelection;
              if (ConnectionObjRechtsOben != null)
              {
                SortedList spursegmentIconItem = new SortedList();
                spursegmentIconItem.Clear();

                m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsOben = ConnectionObjRechtsOben.Einbaurichtung;
                SortedList spursegmentIconItemRoot = null;
                ActualizeSpurplanIcon(ref spursegmentIconItem, ref spursegmentIconItemRoot, ref pictureBoxRechtsOben, m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsOben, ConnectionObjRechtsOben);
              }
            }
          }
        }
      }

      // Refreshes the tree and the view after every drop on this box.
      m_form1.ValidateTreeViewBasisgruppen();


      Actualize();


      // Selects the partner detached by this drop, if any, then clears the field so the next drop
      // starts without a pending selection.
      if (!string.IsNullOrEmpty(m_strRemovedId))
      {
        m_form1.SelectTreeView(m_strRemovedId);
        m_strRemovedId = null;
      }

    }

    #endregion
  }
}
