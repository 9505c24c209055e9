using System;
using System.Windows.Forms;

using EditorInterfaces;
using ESTWClientServerInterfaces;
using ESTWSpurplanEditor;

using FahrstrWizardLibrary.Windows.Forms;



namespace Wizard
{
	public partial class FahrwegsuchePage7:InteriorFahrstrWizardPage
	{
		/// <summary>
		/// Sets m_currentSuchrichtung from the element held in ps.UniqueId and the connections the
		/// search enters by (CpInput) and leaves by (CpOutput). Any combination not listed below
		/// leaves the field unchanged, so the direction set at the previous element carries over.
		/// </summary>
		private void ChangeCurrentSuchrichtung(PendigSearch ps)
		{
			// For this element and the plain elements further down, only the entry connection
			// counts and CpOutput is ignored. Start gives Links and Ende gives Rechts.
			if (ps.UniqueId is ESTWRootFahrstrassengruppe)
			{
				if (ps.CpInput == NextGruppeTypeVerbindungMit.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootWeichengruppe)
			{
				// The cast cannot fail because of the type test just above. g is needed only to
				// tell Gekruezt_DMWW from Einfach_DW in the crossing branches.
				ESTWRootWeichengruppe g = (ESTWRootWeichengruppe)ps.UniqueId;
				// The first three outputs are matched for every Weichengruppe type. The crossing
				// output is matched only for the two listed types.
				if (ps.CpInput == NextGruppeTypeVerbindungMit.Start)
				{
					if (ps.CpOutput == NextGruppeTypeVerbindungMit.Ende)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
					}
					else if (ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Rechtsvon;
					}
					else if (ps.CpOutput == NextGruppeTypeVerbindungMit.LinksVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Linksvon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Ende)
				{
					if (ps.CpOutput == NextGruppeTypeVerbindungMit.Start)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
					}
					else if (ps.CpOutput == NextGruppeTypeVerbindungMit.LinksVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Gerade_Form_Von;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.RechtsVon)
				{
					if (ps.CpOutput == NextGruppeTypeVerbindungMit.Start)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Gerade_Form_Vonvon;
					}
					else if (ps.CpOutput == NextGruppeTypeVerbindungMit.LinksVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Rechtsvon_Von;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.LinksVon)
				{
					if (ps.CpOutput == NextGruppeTypeVerbindungMit.Start)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Rechtsvon_Vonvon;
					}
					else if (ps.CpOutput == NextGruppeTypeVerbindungMit.Ende)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Linksvon_Von;
					}
					else if (ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Linksvon_Vonvon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.GerForm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.GerForm_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Links)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Links_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Rechts)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Rechts_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeForm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeForm_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeKK)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeKK_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksLinks)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksLinks_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksLinks_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksRechts)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksRechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksRechts_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksRechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeForm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeForm_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeKK)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeKK_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.RechtsKreuzung_LinksLinks)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.RechtsKreuzung_LinksLinks_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksLinks_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.RechtsKreuzung_LinksRechts)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksRechts;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.RechtsKreuzung_LinksRechts_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksRechts_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksLinks)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinks;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksLinks_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinks_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksRechts)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksRechts;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksRechts_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksRechts_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeForm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeForm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeForm_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeForm_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeKK)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKK;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeKK_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKK_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsLinks)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsLinks;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsLinks_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsLinks_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsRechts)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechts;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsRechts_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechts_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeForm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeForm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeForm_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeForm_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeKK)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKK;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeKK_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKK_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksLinksAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinksAbzweigend;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeFormAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeFormAbzweigend;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeKKAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKKAbzweigend;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsRechtsAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechtsAbzweigend;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeFormAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeFormAbzweigend;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeKKAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKKAbzweigend;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.G_R_Kreuzung)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Start)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.Start)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Ende)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.GerForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.Links)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.GerForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.Rechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.GerForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Links)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Links_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Rechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksRechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Rechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_LinksLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksLinks_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksRechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksRechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksRechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksRechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_LinksLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_LinksLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksLinks_Krumm;
					}
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.G_RR_Kreuzung)
				{
					if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.Ende)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.GerForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.Links_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.Rechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_GeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.LinksKreuzung_LinksRechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_GeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_LinksLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_LinksRechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksRechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.RechtsKreuzung_LinksRechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksRechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinks_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksRechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksRechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksRechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksRechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsLinks_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsRechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsRechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksLinksAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinksAbzweigend;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeFormAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeFormAbzweigend;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_LinksGeradeKKAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKKAbzweigend;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsRechtsAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechtsAbzweigend;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeFormAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeFormAbzweigend;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == NextGruppeTypeVerbindungMit.Kreuzung_RechtsGeradeKKAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKKAbzweigend;
					}
				}
			}
			else if (ps.UniqueId is ESTWRootGleisgruppe)
			{
				if (ps.CpInput == NextGruppeTypeVerbindungMit.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootBahnuebergangsgruppe)
			{
				if (ps.CpInput == NextGruppeTypeVerbindungMit.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.RechtsVon)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Rechtsvon_Von;
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.LinksVon)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Linksvon_Vonvon;
				}
			}
			else if (ps.UniqueId is ESTWRootGleiskontakt)
			{
				if (ps.CpInput == NextGruppeTypeVerbindungMit.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootRichtungswechselgruppe)
			{
				if (ps.CpInput == NextGruppeTypeVerbindungMit.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootSchaltmittel)
			{
				if (ps.CpInput == NextGruppeTypeVerbindungMit.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootStreckengruppe)
			{
				if (ps.CpInput == NextGruppeTypeVerbindungMit.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootRelaisBlockgruppe)
			{
				if (ps.CpInput == NextGruppeTypeVerbindungMit.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == NextGruppeTypeVerbindungMit.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
		}
	}
}
