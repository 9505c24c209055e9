using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
	public partial class SpurGruppenAnsicht : System.Windows.Forms.UserControl
	{
private void pictureBoxLinks_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string[] dataformats = e.Data.GetFormats();
			IUniqueID objBasis = e.Data.GetData(dataformats[0]) as IUniqueID;
			if (objBasis != null && (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)) 
                    || e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe))
                    || e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe))
                    || e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe))
                    || e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt))
                    || e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe))
                    || e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe))
                    || e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe))
                    || e.Data.GetDataPresent(typeof(ESTWRootRelaisBlockgruppe))
                    || e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel))))
            {
				if (Form1.m_objCurrentEditObj is ESTWRootWeichengruppe || Form1.m_objCurrentEditObj is ESTWRootGleisgruppe || Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe
                    || Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe
                    || Form1.m_objCurrentEditObj is ESTWRootGleiskontakt || Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe || Form1.m_objCurrentEditObj is ESTWRootStreckengruppe
                    || Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe || Form1.m_objCurrentEditObj is ESTWRootRelaisBlockgruppe || Form1.m_objCurrentEditObj is ESTWRootSchaltmittel)
                {
                    if (e.Effect == System.Windows.Forms.DragDropEffects.Link)
                    {
                        if (m_parentCtrl != null)
                        {
							if (m_objRef is ESTWRootWeichengruppe)
                            {
                                ESTWRootWeichengruppe objWeiche = (ESTWRootWeichengruppe)m_objRef;
                                if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben || objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten)
                                {
                                    if (objWeiche.NextGruppe2 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe2.Item))
                                    {
                                        IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (objNextGruppe != null)
                                        {
                                            m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = objNextGruppe.ID;
                                        }
                                    }

                                    objWeiche.NextGruppe2 = new NextGruppeType();
                                    objWeiche.NextGruppe2.Item = objBasis.ID;
                                    objWeiche.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                    objWeiche.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP2);

                                    ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                    if (objRichtungswechselgruppe != null)
                                    {
                                        objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        objRichtungswechselgruppe.IsShowConnector1 = false;
                                    }
                                }
                                else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben || objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                                {
                                    if (objWeiche.NextGruppe1 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (objNextGruppe != null)
                                        {
                                            m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = objNextGruppe.ID;
                                        }
                                    }

                                    objWeiche.NextGruppe1 = new NextGruppeType();
                                    objWeiche.NextGruppe1.Item = objBasis.ID;
                                    objWeiche.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                    objWeiche.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                    ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                    if (objRichtungswechselgruppe != null)
                                    {
                                        objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        objRichtungswechselgruppe.IsShowConnector1 = false;
                                    }
                                }
                                else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                                {
                                    if (objWeiche.NextGruppe2 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe2.Item))
                                    {
                                        IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (objNextGruppe != null)
                                        {
                                            m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = objNextGruppe.ID;
                                        }
                                    }

                                    objWeiche.NextGruppe2 = new NextGruppeType();
                                    objWeiche.NextGruppe2.Item = objBasis.ID;
                                    objWeiche.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                    objWeiche.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP2);

                                    ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                    if (objRichtungswechselgruppe != null)
                                    {
                                        objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        objRichtungswechselgruppe.IsShowConnector1 = false;
                                    }
                                }
                                else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                                {
                                    if (objWeiche.NextGruppe1 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (objNextGruppe != null)
                                        {
                                            m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = objNextGruppe.ID;
                                        }
                                    }

                                    objWeiche.NextGruppe1 = new NextGruppeType();
                                    objWeiche.NextGruppe1.Item = objBasis.ID;
                                    objWeiche.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                    objWeiche.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                    ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                    if (objRichtungswechselgruppe != null)
                                    {
                                        objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        objRichtungswechselgruppe.IsShowConnector1 = false;
                                    }
                                }
                                else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                {
                                    if (objWeiche.NextGruppe1 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (objNextGruppe != null)
                                        {
                                            m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = objNextGruppe.ID;
                                        }
                                    }

                                    objWeiche.NextGruppe1 = new NextGruppeType();
                                    objWeiche.NextGruppe1.Item = objBasis.ID;
                                    objWeiche.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                    objWeiche.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                    ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                    if (objRichtungswechselgruppe != null)
                                    {
                                        objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        objRichtungswechselgruppe.IsShowConnector1 = false;
                                    }
                                }
                                else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                {
                                    if (objWeiche.NextGruppe2 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe2.Item))
                                    {
                                        IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (objNextGruppe != null)
                                        {
                                            m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = objNextGruppe.ID;
                                        }
                                    }

                                    objWeiche.NextGruppe2 = new NextGruppeType();
                                    objWeiche.NextGruppe2.Item = objBasis.ID;
                                    objWeiche.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                    objWeiche.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP2);

                                    ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                    if (objRichtungswechselgruppe != null)
                                    {
                                        objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        objRichtungswechselgruppe.IsShowConnector1 = false;
                                    }
                                }
                                else if (objWeiche.Type == ESTWRootWeichengruppeType.Schiebebuehne)
                                {
                                    if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos1)
                                    {
                                        if (objWeiche.NextGruppe1 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe1.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe1.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe1.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe1 = new NextGruppeType();
                                        objWeiche.NextGruppe1.Item = objBasis.ID;
                                        objWeiche.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos2)
                                    {
                                        if (objWeiche.NextGruppe3 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe3.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe3.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe3.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe3 = new NextGruppeType();
                                        objWeiche.NextGruppe3.Item = objBasis.ID;
                                        objWeiche.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP3);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos3)
                                    {
                                        if (objWeiche.NextGruppe5 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe5.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe5.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe5.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe5 = new NextGruppeType();
                                        objWeiche.NextGruppe5.Item = objBasis.ID;
                                        objWeiche.NextGruppe5.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe5.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP5);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos4)
                                    {
                                        if (objWeiche.NextGruppe7 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe7.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe7.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe7.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe7 = new NextGruppeType();
                                        objWeiche.NextGruppe7.Item = objBasis.ID;
                                        objWeiche.NextGruppe7.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe7.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP7);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos5)
                                    {
                                        if (objWeiche.NextGruppe9 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe9.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe9.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe9.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe9 = new NextGruppeType();
                                        objWeiche.NextGruppe9.Item = objBasis.ID;
                                        objWeiche.NextGruppe9.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe9.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP9);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos6)
                                    {
                                        if (objWeiche.NextGruppe11 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe11.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe11.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe11.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe11 = new NextGruppeType();
                                        objWeiche.NextGruppe11.Item = objBasis.ID;
                                        objWeiche.NextGruppe11.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe11.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP11);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos7)
                                    {
                                        if (objWeiche.NextGruppe13 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe13.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe13.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe13.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe13 = new NextGruppeType();
                                        objWeiche.NextGruppe13.Item = objBasis.ID;
                                        objWeiche.NextGruppe13.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe13.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP13);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos8)
                                    {
                                        if (objWeiche.NextGruppe15 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe15.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe15.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe15.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe15 = new NextGruppeType();
                                        objWeiche.NextGruppe15.Item = objBasis.ID;
                                        objWeiche.NextGruppe15.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe15.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP15);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos9)
                                    {
                                        if (objWeiche.NextGruppe17 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe17.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe17.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe17.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe17 = new NextGruppeType();
                                        objWeiche.NextGruppe17.Item = objBasis.ID;
                                        objWeiche.NextGruppe17.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe17.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP17);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos10)
                                    {
                                        if (objWeiche.NextGruppe19 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe19.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe19.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe19.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe19 = new NextGruppeType();
                                        objWeiche.NextGruppe19.Item = objBasis.ID;
                                        objWeiche.NextGruppe19.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe19.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP19);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos11)
                                    {
                                        if (objWeiche.NextGruppe21 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe21.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe21.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe21.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe21 = new NextGruppeType();
                                        objWeiche.NextGruppe21.Item = objBasis.ID;
                                        objWeiche.NextGruppe21.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe21.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP21);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos12)
                                    {
                                        if (objWeiche.NextGruppe23 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe23.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe23.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe23.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe23 = new NextGruppeType();
                                        objWeiche.NextGruppe23.Item = objBasis.ID;
                                        objWeiche.NextGruppe23.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe23.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP23);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                }
                                else if (objWeiche.Type == ESTWRootWeichengruppeType.Drehscheibe)
                                {
                                    if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos1)
                                    {
                                        if (objWeiche.NextGruppe1 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe1.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe1.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe1.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe1 = new NextGruppeType();
                                        objWeiche.NextGruppe1.Item = objBasis.ID;
                                        objWeiche.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche != null && objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos2)
                                    {
                                        if (objWeiche.NextGruppe2 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe2.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe2.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe2.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe2 = new NextGruppeType();
                                        objWeiche.NextGruppe2.Item = objBasis.ID;
                                        objWeiche.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP2);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos3)
                                    {
                                        if (objWeiche.NextGruppe3 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe3.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe3.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe3.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe3 = new NextGruppeType();
                                        objWeiche.NextGruppe3.Item = objBasis.ID;
                                        objWeiche.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP3);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos4)
                                    {
                                        if (objWeiche.NextGruppe4 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe4.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe4.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe4.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe4 = new NextGruppeType();
                                        objWeiche.NextGruppe4.Item = objBasis.ID;
                                        objWeiche.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe4.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP4);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos5)
                                    {
                                        if (objWeiche.NextGruppe5 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe5.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe5.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe5.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe5 = new NextGruppeType();
                                        objWeiche.NextGruppe5.Item = objBasis.ID;
                                        objWeiche.NextGruppe5.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe5.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP5);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos6)
                                    {
                                        if (objWeiche.NextGruppe6 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe6.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe6.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe6.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe6 = new NextGruppeType();
                                        objWeiche.NextGruppe6.Item = objBasis.ID;
                                        objWeiche.NextGruppe6.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe6.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP6);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos7)
                                    {
                                        if (objWeiche.NextGruppe7 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe7.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe7.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe7.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe7 = new NextGruppeType();
                                        objWeiche.NextGruppe7.Item = objBasis.ID;
                                        objWeiche.NextGruppe7.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe7.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP7);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos8)
                                    {
                                        if (objWeiche.NextGruppe8 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe8.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe8.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe8.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe8 = new NextGruppeType();
                                        objWeiche.NextGruppe8.Item = objBasis.ID;
                                        objWeiche.NextGruppe8.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe8.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP8);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos9)
                                    {
                                        if (objWeiche.NextGruppe9 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe9.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe9.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe9.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe9 = new NextGruppeType();
                                        objWeiche.NextGruppe9.Item = objBasis.ID;
                                        objWeiche.NextGruppe9.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe9.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP9);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos10)
                                    {
                                        if (objWeiche.NextGruppe10 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe10.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe10.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe10.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe10 = new NextGruppeType();
                                        objWeiche.NextGruppe10.Item = objBasis.ID;
                                        objWeiche.NextGruppe10.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe10.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP10);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos11)
                                    {
                                        if (objWeiche.NextGruppe11 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe11.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe11.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe11.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe11 = new NextGruppeType();
                                        objWeiche.NextGruppe11.Item = objBasis.ID;
                                        objWeiche.NextGruppe11.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe11.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP11);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos12)
                                    {
                                        if (objWeiche.NextGruppe12 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe12.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe12.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe12.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe12 = new NextGruppeType();
                                        objWeiche.NextGruppe12.Item = objBasis.ID;
                                        objWeiche.NextGruppe12.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe12.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP12);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos13)
                                    {
                                        if (objWeiche.NextGruppe13 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe13.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe13.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe13.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe13 = new NextGruppeType();
                                        objWeiche.NextGruppe13.Item = objBasis.ID;
                                        objWeiche.NextGruppe13.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe13.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP13);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos14)
                                    {
                                        if (objWeiche.NextGruppe14 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe14.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe14.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe14.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe14 = new NextGruppeType();
                                        objWeiche.NextGruppe14.Item = objBasis.ID;
                                        objWeiche.NextGruppe14.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe14.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP14);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos15)
                                    {
                                        if (objWeiche.NextGruppe15 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe15.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe15.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe15.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe15 = new NextGruppeType();
                                        objWeiche.NextGruppe15.Item = objBasis.ID;
                                        objWeiche.NextGruppe15.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe15.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP15);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos16)
                                    {
                                        if (objWeiche.NextGruppe16 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe16.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe16.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe16.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe16 = new NextGruppeType();
                                        objWeiche.NextGruppe16.Item = objBasis.ID;
                                        objWeiche.NextGruppe16.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe16.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP16);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos17)
                                    {
                                        if (objWeiche.NextGruppe17 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe17.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe17.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe17.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe17 = new NextGruppeType();
                                        objWeiche.NextGruppe17.Item = objBasis.ID;
                                        objWeiche.NextGruppe17.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe17.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP17);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos18)
                                    {
                                        if (objWeiche.NextGruppe18 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe18.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe18.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe18.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe18 = new NextGruppeType();
                                        objWeiche.NextGruppe18.Item = objBasis.ID;
                                        objWeiche.NextGruppe18.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe18.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP18);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos19)
                                    {
                                        if (objWeiche.NextGruppe19 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe19.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe19.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe19.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe19 = new NextGruppeType();
                                        objWeiche.NextGruppe19.Item = objBasis.ID;
                                        objWeiche.NextGruppe19.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe19.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP19);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos20)
                                    {
                                        if (objWeiche.NextGruppe20 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe20.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe20.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe20.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe20 = new NextGruppeType();
                                        objWeiche.NextGruppe20.Item = objBasis.ID;
                                        objWeiche.NextGruppe20.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe20.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP20);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos21)
                                    {
                                        if (objWeiche.NextGruppe21 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe21.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe21.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe21.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe21 = new NextGruppeType();
                                        objWeiche.NextGruppe21.Item = objBasis.ID;
                                        objWeiche.NextGruppe21.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe21.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP21);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos22)
                                    {
                                        if (objWeiche.NextGruppe22 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe22.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe22.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe22.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe22 = new NextGruppeType();
                                        objWeiche.NextGruppe22.Item = objBasis.ID;
                                        objWeiche.NextGruppe22.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe22.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP22);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos23)
                                    {
                                        if (objWeiche.NextGruppe23 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe23.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe23.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe23.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe23 = new NextGruppeType();
                                        objWeiche.NextGruppe23.Item = objBasis.ID;
                                        objWeiche.NextGruppe23.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe23.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP23);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    else if (objWeiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos24)
                                    {
                                        if (objWeiche.NextGruppe24 != null && !String.IsNullOrEmpty(objWeiche.NextGruppe24.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objWeiche.NextGruppe24.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objWeiche.NextGruppe24.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objWeiche.NextGruppe24 = new NextGruppeType();
                                        objWeiche.NextGruppe24.Item = objBasis.ID;
                                        objWeiche.NextGruppe24.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objWeiche.NextGruppe24.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP24);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                }
                                m_parentCtrl.ValueChanged = true;
                                ConnectionObjLinks = Form1.m_estwRoot.GetObjFRomId(objBasis.ID) as IIconSelection;
                                if (ConnectionObjLinks != null)
                                {
                                    System.Collections.SortedList listPictures1 = new System.Collections.SortedList();
                                    listPictures1.Clear();
                                    m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;
                                    System.Collections.SortedList listPictures2 = null;
                                    ActualizeSpurplanIcon(ref listPictures1, ref listPictures2, ref pictureBoxLinks, m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
                                }
                            }
                            else if (m_objRef is ESTWRootGleisgruppe)
                            {
                                ESTWRootGleisgruppe objGruppe = m_objRef as ESTWRootGleisgruppe;
                                if (objGruppe != null)
                                {

                                    if (objGruppe.NextGruppe1 != null && !String.IsNullOrEmpty(objGruppe.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objGruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (objNextGruppe != null)
                                        {
                                            m_form1.RemoveConnection(objNextGruppe, objGruppe.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = objNextGruppe.ID;
                                        }
                                    }

                                    objGruppe.NextGruppe1 = new NextGruppeType();
                                    objGruppe.NextGruppe1.Item = objBasis.ID;
                                    objGruppe.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                    objGruppe.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                    ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                    if (objRichtungswechselgruppe != null)
                                    {
                                        objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        objRichtungswechselgruppe.IsShowConnector1 = false;
                                    }
                                    m_parentCtrl.ValueChanged = true;
                                    ConnectionObjLinks = Form1.m_estwRoot.GetObjFRomId(objBasis.ID) as IIconSelection;
                                    if (ConnectionObjLinks != null)
                                    {
                                        System.Collections.SortedList listPictures1 = new System.Collections.SortedList();
                                        listPictures1.Clear();
                                        m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;
                                        System.Collections.SortedList listPictures2 = null;
                                        ActualizeSpurplanIcon(ref listPictures1, ref listPictures2, ref pictureBoxLinks, m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
                                    }
                                }
                            }
                            else if (m_objRef is ESTWRootRichtungswechselgruppe)
                            {
                                ESTWRootRichtungswechselgruppe objRichtungWechsel = m_objRef as ESTWRootRichtungswechselgruppe;
                                if (objRichtungWechsel != null)
                                {
                                    if (objRichtungWechsel.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                    {
                                        if (objRichtungWechsel.IsShowConnector1)
                                        {
                                            if (objRichtungWechsel.NextGruppe1 != null && !String.IsNullOrEmpty(objRichtungWechsel.NextGruppe1.Item))
                                            {
                                                IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objRichtungWechsel.NextGruppe1.Item) as IRemoveNextGruppe;
                                                if (objNextGruppe != null)
                                                {
                                                    m_form1.RemoveConnection(objNextGruppe, objRichtungWechsel.NextGruppe1.VerbindungMit);
                                                    m_strRemovedId = objNextGruppe.ID;
                                                }
                                            }

                                            objRichtungWechsel.NextGruppe1 = new NextGruppeType();
                                            objRichtungWechsel.NextGruppe1.Item = objBasis.ID;
                                            objRichtungWechsel.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                            objRichtungWechsel.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                            ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                            if (objRichtungswechselgruppe != null)
                                            {
                                                objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                                objRichtungswechselgruppe.IsShowConnector1 = false;
                                            }
                                        }
                                        else
                                        {
                                            if (objRichtungWechsel.NextGruppe2 != null && !String.IsNullOrEmpty(objRichtungWechsel.NextGruppe2.Item))
                                            {
                                                IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objRichtungWechsel.NextGruppe2.Item) as IRemoveNextGruppe;
                                                if (objNextGruppe != null)
                                                {
                                                    m_form1.RemoveConnection(objNextGruppe, objRichtungWechsel.NextGruppe2.VerbindungMit);
                                                    m_strRemovedId = objNextGruppe.ID;
                                                }
                                            }

                                            objRichtungWechsel.NextGruppe2 = new NextGruppeType();
                                            objRichtungWechsel.NextGruppe2.Item = objBasis.ID;
                                            objRichtungWechsel.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                            objRichtungWechsel.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP2);

                                            ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                            if (objRichtungswechselgruppe != null)
                                            {
                                                objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                                objRichtungswechselgruppe.IsShowConnector1 = false;
                                            }
                                        }
                                    }
                                    else if (objRichtungWechsel.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                    {
                                        if (objRichtungWechsel.IsShowConnector1)
                                        {
                                            if (objRichtungWechsel.NextGruppe2 != null && !String.IsNullOrEmpty(objRichtungWechsel.NextGruppe2.Item))
                                            {
                                                IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objRichtungWechsel.NextGruppe2.Item) as IRemoveNextGruppe;
                                                if (objNextGruppe != null)
                                                {
                                                    m_form1.RemoveConnection(objNextGruppe, objRichtungWechsel.NextGruppe2.VerbindungMit);
                                                    m_strRemovedId = objNextGruppe.ID;
                                                }
                                            }

                                            objRichtungWechsel.NextGruppe2 = new NextGruppeType();
                                            objRichtungWechsel.NextGruppe2.Item = objBasis.ID;
                                            objRichtungWechsel.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                            objRichtungWechsel.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP2);

                                            ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                            if (objRichtungswechselgruppe != null)
                                            {
                                                objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                objRichtungswechselgruppe.IsShowConnector1 = true;
                                            }
                                        }
                                        else
                                        {
                                            if (objRichtungWechsel.NextGruppe1 != null && !String.IsNullOrEmpty(objRichtungWechsel.NextGruppe1.Item))
                                            {
                                                IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objRichtungWechsel.NextGruppe1.Item) as IRemoveNextGruppe;
                                                if (objNextGruppe != null)
                                                {
                                                    m_form1.RemoveConnection(objNextGruppe, objRichtungWechsel.NextGruppe1.VerbindungMit);
                                                    m_strRemovedId = objNextGruppe.ID;
                                                }
                                            }

                                            objRichtungWechsel.NextGruppe1 = new NextGruppeType();
                                            objRichtungWechsel.NextGruppe1.Item = objBasis.ID;
                                            objRichtungWechsel.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                            objRichtungWechsel.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                            ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                            if (objRichtungswechselgruppe != null)
                                            {
                                                objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                objRichtungswechselgruppe.IsShowConnector1 = true;
                                            }
                                        }
                                    }
                                }
                                m_parentCtrl.ValueChanged = true;
                                ConnectionObjLinks = Form1.m_estwRoot.GetObjFRomId(objBasis.ID) as IIconSelection;
                                if (ConnectionObjLinks != null)
                                {
                                    System.Collections.SortedList listPictures1 = new System.Collections.SortedList();
                                    listPictures1.Clear();
                                    m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;
                                    System.Collections.SortedList listPictures2 = null;
                                    ActualizeSpurplanIcon(ref listPictures1, ref listPictures2, ref pictureBoxLinks, m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
                                }
                            }
							else if (m_objRef is ESTWRootBahnuebergangsgruppe)
                            {
                                ESTWRootBahnuebergangsgruppe objBue = m_objRef as ESTWRootBahnuebergangsgruppe;
                                if (objBue != null)
                                {
                                    if (objBue.NextGruppe1 != null && !String.IsNullOrEmpty(objBue.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objBue.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (objNextGruppe != null)
                                        {
                                            m_form1.RemoveConnection(objNextGruppe, objBue.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = objNextGruppe.ID;
                                        }
                                    }

                                    objBue.NextGruppe1 = new NextGruppeType();
                                    objBue.NextGruppe1.Item = objBasis.ID;
                                    objBue.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                    objBue.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                    ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                    if (objRichtungswechselgruppe != null)
                                    {
                                        objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        objRichtungswechselgruppe.IsShowConnector1 = false;
                                    }
                                    m_parentCtrl.ValueChanged = true;
                                    ConnectionObjLinks = Form1.m_estwRoot.GetObjFRomId(objBasis.ID) as IIconSelection;
                                    if (ConnectionObjLinks != null)
                                    {
                                        System.Collections.SortedList listPictures1 = new System.Collections.SortedList();
                                        listPictures1.Clear();
                                        m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;
                                        System.Collections.SortedList listPictures2 = null;
                                        ActualizeSpurplanIcon(ref listPictures1, ref listPictures2, ref pictureBoxLinks, m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
                                    }
                                }
                            }
                            else if (m_objRef is ESTWRootGleiskontakt)
                            {
                                ESTWRootGleiskontakt objGleiskontakt = m_objRef as ESTWRootGleiskontakt;
                                if (objGleiskontakt != null)
                                {

                                    if (objGleiskontakt.NextGruppe1 != null && !String.IsNullOrEmpty(objGleiskontakt.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objGleiskontakt.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (objNextGruppe != null)
                                        {
                                            m_form1.RemoveConnection(objNextGruppe, objGleiskontakt.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = objNextGruppe.ID;
                                        }
                                    }

                                    objGleiskontakt.NextGruppe1 = new NextGruppeType();
                                    objGleiskontakt.NextGruppe1.Item = objBasis.ID;
                                    objGleiskontakt.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                    objGleiskontakt.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                    ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                    if (objRichtungswechselgruppe != null)
                                    {
                                        objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        objRichtungswechselgruppe.IsShowConnector1 = false;
                                    }
                                    m_parentCtrl.ValueChanged = true;
                                    ConnectionObjLinks = Form1.m_estwRoot.GetObjFRomId(objBasis.ID) as IIconSelection;
                                    if (ConnectionObjLinks != null)
                                    {
                                        System.Collections.SortedList listPictures1 = new System.Collections.SortedList();
                                        listPictures1.Clear();
                                        m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;
                                        System.Collections.SortedList listPictures2 = null;
                                        ActualizeSpurplanIcon(ref listPictures1, ref listPictures2, ref pictureBoxLinks, m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
                                    }
                                }
                            }
                            else if (m_objRef is ESTWRootFahrstrassengruppe)
                            {
                                ESTWRootFahrstrassengruppe objFahrstrasse = m_objRef as ESTWRootFahrstrassengruppe;
                                if (objFahrstrasse != null)
                                {
                                    if (objFahrstrasse.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                    {
                                        if (objFahrstrasse.NextGruppe1 != null && !String.IsNullOrEmpty(objFahrstrasse.NextGruppe1.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objFahrstrasse.NextGruppe1.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objFahrstrasse.NextGruppe1.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objFahrstrasse.NextGruppe1 = new NextGruppeType();
                                        objFahrstrasse.NextGruppe1.Item = objBasis.ID;
                                        objFahrstrasse.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objFahrstrasse.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }

                                    }
                                    else if (objFahrstrasse.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                    {
                                        if (objFahrstrasse.NextGruppe2 != null && !String.IsNullOrEmpty(objFahrstrasse.NextGruppe2.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objFahrstrasse.NextGruppe2.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objFahrstrasse.NextGruppe2.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objFahrstrasse.NextGruppe2 = new NextGruppeType();
                                        objFahrstrasse.NextGruppe2.Item = objBasis.ID;
                                        objFahrstrasse.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objFahrstrasse.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP2);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    m_parentCtrl.ValueChanged = true;
                                    ConnectionObjLinks = Form1.m_estwRoot.GetObjFRomId(objBasis.ID) as IIconSelection;
                                    if (ConnectionObjLinks != null)
                                    {
                                        System.Collections.SortedList listPictures1 = new System.Collections.SortedList();
                                        listPictures1.Clear();
                                        m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;
                                        System.Collections.SortedList listPictures2 = null;
                                        ActualizeSpurplanIcon(ref listPictures1, ref listPictures2, ref pictureBoxLinks, m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
                                    }
                                }
                            }
							else if (m_objRef is ESTWRootStreckengruppe)
                            {
                                ESTWRootStreckengruppe objStrecke = m_objRef as ESTWRootStreckengruppe;
                                if (objStrecke != null)
                                {

                                    if (objStrecke.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                    {
                                        if (objStrecke.NextGruppe1 != null && !String.IsNullOrEmpty(objStrecke.NextGruppe1.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objStrecke.NextGruppe1.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objStrecke.NextGruppe1.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objStrecke.NextGruppe1 = new NextGruppeType();
                                        objStrecke.NextGruppe1.Item = objBasis.ID;
                                        objStrecke.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objStrecke.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }

                                    }
                                    else if (objStrecke.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                    {
                                        if (objStrecke.NextGruppe2 != null && !String.IsNullOrEmpty(objStrecke.NextGruppe2.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objStrecke.NextGruppe2.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objStrecke.NextGruppe2.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objStrecke.NextGruppe2 = new NextGruppeType();
                                        objStrecke.NextGruppe2.Item = objBasis.ID;
                                        objStrecke.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objStrecke.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP2);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    m_parentCtrl.ValueChanged = true;
                                    ConnectionObjLinks = Form1.m_estwRoot.GetObjFRomId(objBasis.ID) as IIconSelection;
                                    if (ConnectionObjLinks != null)
                                    {
                                        System.Collections.SortedList listPictures1 = new System.Collections.SortedList();
                                        listPictures1.Clear();
                                        m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;
                                        System.Collections.SortedList listPictures2 = null;
                                        ActualizeSpurplanIcon(ref listPictures1, ref listPictures2, ref pictureBoxLinks, m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
                                    }
                                }
                            }
							else if (m_objRef is ESTWRootRelaisBlockgruppe)
                            {
                                ESTWRootRelaisBlockgruppe objRelaisBlGr = m_objRef as ESTWRootRelaisBlockgruppe;
                                if (objRelaisBlGr != null)
                                {

                                    if (objRelaisBlGr.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                    {
                                        if (objRelaisBlGr.NextGruppe1 != null && !String.IsNullOrEmpty(objRelaisBlGr.NextGruppe1.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objRelaisBlGr.NextGruppe1.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objRelaisBlGr.NextGruppe1.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objRelaisBlGr.NextGruppe1 = new NextGruppeType();
                                        objRelaisBlGr.NextGruppe1.Item = objBasis.ID;
                                        objRelaisBlGr.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objRelaisBlGr.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }

                                    }
                                    else if (objRelaisBlGr.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                    {
                                        if (objRelaisBlGr.NextGruppe2 != null && !String.IsNullOrEmpty(objRelaisBlGr.NextGruppe2.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objRelaisBlGr.NextGruppe2.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objRelaisBlGr.NextGruppe2.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objRelaisBlGr.NextGruppe2 = new NextGruppeType();
                                        objRelaisBlGr.NextGruppe2.Item = objBasis.ID;
                                        objRelaisBlGr.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objRelaisBlGr.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP2);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    m_parentCtrl.ValueChanged = true;
                                    ConnectionObjLinks = Form1.m_estwRoot.GetObjFRomId(objBasis.ID) as IIconSelection;
                                    if (ConnectionObjLinks != null)
                                    {
                                        System.Collections.SortedList listPictures1 = new System.Collections.SortedList();
                                        listPictures1.Clear();
                                        m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;
                                        System.Collections.SortedList listPictures2 = null;
                                        ActualizeSpurplanIcon(ref listPictures1, ref listPictures2, ref pictureBoxLinks, m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
                                    }
                                }
                            }
							else if (m_objRef is ESTWRootPrellbockgruppe)
                            {
                                ESTWRootPrellbockgruppe objPrellbock = m_objRef as ESTWRootPrellbockgruppe;
                                if (objPrellbock != null)
                                {

                                    if (objPrellbock.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1links)
                                    {
                                        if (objPrellbock.NextGruppe1 != null && !String.IsNullOrEmpty(objPrellbock.NextGruppe1.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objPrellbock.NextGruppe1.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objPrellbock.NextGruppe1.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objPrellbock.NextGruppe1 = new NextGruppeType();
                                        objPrellbock.NextGruppe1.Item = objBasis.ID;
                                        objPrellbock.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objPrellbock.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    m_parentCtrl.ValueChanged = true;
                                    ConnectionObjLinks = Form1.m_estwRoot.GetObjFRomId(objBasis.ID) as IIconSelection;
                                    if (ConnectionObjLinks != null)
                                    {
                                        System.Collections.SortedList listPictures1 = new System.Collections.SortedList();
                                        listPictures1.Clear();
                                        m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;
                                        System.Collections.SortedList listPictures2 = null;
                                        ActualizeSpurplanIcon(ref listPictures1, ref listPictures2, ref pictureBoxLinks, m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
                                    }
                                }
                            }
							else if (m_objRef is ESTWRootSchaltmittel)
                            {
                                ESTWRootSchaltmittel objSchaltMittel = m_objRef as ESTWRootSchaltmittel;
                                if (objSchaltMittel != null)
                                {
                                    if (objSchaltMittel.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                    {
                                        if (objSchaltMittel.NextGruppe1 != null && !String.IsNullOrEmpty(objSchaltMittel.NextGruppe1.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objSchaltMittel.NextGruppe1.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objSchaltMittel.NextGruppe1.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objSchaltMittel.NextGruppe1 = new NextGruppeType();
                                        objSchaltMittel.NextGruppe1.Item = objBasis.ID;
                                        objSchaltMittel.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objSchaltMittel.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP1);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }

                                    }
                                    else if (objSchaltMittel.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                    {
                                        if (objSchaltMittel.NextGruppe2 != null && !String.IsNullOrEmpty(objSchaltMittel.NextGruppe2.Item))
                                        {
                                            IRemoveNextGruppe objNextGruppe = Form1.m_estwRoot.GetObjFRomId(objSchaltMittel.NextGruppe2.Item) as IRemoveNextGruppe;
                                            if (objNextGruppe != null)
                                            {
                                                m_form1.RemoveConnection(objNextGruppe, objSchaltMittel.NextGruppe2.VerbindungMit);
                                                m_strRemovedId = objNextGruppe.ID;
                                            }
                                        }

                                        objSchaltMittel.NextGruppe2 = new NextGruppeType();
                                        objSchaltMittel.NextGruppe2.Item = objBasis.ID;
                                        objSchaltMittel.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(objBasis);
                                        objSchaltMittel.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinks, objBasis, ConnectionPoint.CP2);

                                        ESTWRootRichtungswechselgruppe objRichtungswechselgruppe = objBasis as ESTWRootRichtungswechselgruppe;
                                        if (objRichtungswechselgruppe != null)
                                        {
                                            objRichtungswechselgruppe.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                            objRichtungswechselgruppe.IsShowConnector1 = false;
                                        }
                                    }
                                    m_parentCtrl.ValueChanged = true;
                                    ConnectionObjLinks = Form1.m_estwRoot.GetObjFRomId(objBasis.ID) as IIconSelection;
                                    if (ConnectionObjLinks != null)
                                    {
                                        System.Collections.SortedList listPictures1 = new System.Collections.SortedList();
                                        listPictures1.Clear();
                                        m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;
                                        System.Collections.SortedList listPictures2 = null;
                                        ActualizeSpurplanIcon(ref listPictures1, ref listPictures2, ref pictureBoxLinks, m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
                                    }
                                }
                            }
                        }
                    }
                }
            }

			m_form1.ValidateTreeViewBasisgruppen();
			Actualize();

			if (!String.IsNullOrEmpty(m_strRemovedId))
            {
				m_form1.SelectTreeView(m_strRemovedId);
				m_strRemovedId = null;
            }
		}
	}
}
