using System;
using System.Windows.Forms;

using ESTWSpurplanEditor;

using FahrstrWizardLibrary.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;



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
				if (ps.CpInput == ConnectionPoint.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == ConnectionPoint.Ende)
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
				if (ps.CpInput == ConnectionPoint.Start)
				{
					if (ps.CpOutput == ConnectionPoint.Ende)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
					}
					else if (ps.CpOutput == ConnectionPoint.RechtsVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Rechtsvon;
					}
					else if (ps.CpOutput == ConnectionPoint.LinksVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Linksvon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Ende)
				{
					if (ps.CpOutput == ConnectionPoint.Start)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
					}
					else if (ps.CpOutput == ConnectionPoint.LinksVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Gerade_Form_Von;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
				}
				else if (ps.CpInput == ConnectionPoint.RechtsVon)
				{
					if (ps.CpOutput == ConnectionPoint.Start)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Gerade_Form_Vonvon;
					}
					else if (ps.CpOutput == ConnectionPoint.LinksVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Rechtsvon_Von;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
				}
				else if (ps.CpInput == ConnectionPoint.LinksVon)
				{
					if (ps.CpOutput == ConnectionPoint.Start)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Rechtsvon_Vonvon;
					}
					else if (ps.CpOutput == ConnectionPoint.Ende)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Linksvon_Von;
					}
					else if (ps.CpOutput == ConnectionPoint.RechtsVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Linksvon_Vonvon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
				}
				else if (ps.CpInput == ConnectionPoint.GerForm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
				}
				else if (ps.CpInput == ConnectionPoint.GerForm_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Links)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Links_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Rechts)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Rechts_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.LinksKreuzung_GeradeForm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.LinksKreuzung_GeradeForm_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.LinksKreuzung_GeradeKK)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
				}
				else if (ps.CpInput == ConnectionPoint.LinksKreuzung_GeradeKK_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
				}
				else if (ps.CpInput == ConnectionPoint.LinksKreuzung_LinksLinks)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.LinksKreuzung_LinksLinks_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksLinks_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.LinksKreuzung_LinksRechts)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksRechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
				}
				else if (ps.CpInput == ConnectionPoint.LinksKreuzung_LinksRechts_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksRechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
				}
				else if (ps.CpInput == ConnectionPoint.RechtsKreuzung_GeradeForm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.RechtsKreuzung_GeradeForm_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.RechtsKreuzung_GeradeKK)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.RechtsKreuzung_GeradeKK_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.RechtsKreuzung_LinksLinks)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.RechtsKreuzung_LinksLinks_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_R_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksLinks_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.RechtsKreuzung_LinksRechts)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksRechts;
					}
				}
				else if (ps.CpInput == ConnectionPoint.RechtsKreuzung_LinksRechts_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksRechts_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksLinks)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinks;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksLinks_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinks_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksRechts)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksRechts;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksRechts_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksRechts_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsGeradeForm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeForm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsGeradeForm_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeForm_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsGeradeKK)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKK;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsGeradeKK_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKK_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsLinks)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsLinks;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsLinks_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsLinks_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsRechts)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechts;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsRechts_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechts_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksGeradeForm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeForm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksGeradeForm_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeForm_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksGeradeKK)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKK;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksGeradeKK_Krumm)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKK_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksLinksAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinksAbzweigend;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksGeradeFormAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeFormAbzweigend;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_LinksGeradeKKAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKKAbzweigend;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsRechtsAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechtsAbzweigend;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsGeradeFormAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeFormAbzweigend;
					}
				}
				else if (ps.CpInput == ConnectionPoint.Kreuzung_RechtsGeradeKKAbzweigend)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.G_RR_Kreuzung)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKKAbzweigend;
					}
				}
				else if (ps.CpInput == ConnectionPoint.G_R_Kreuzung)
				{
					if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Start)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.Start)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Ende)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.RechtsVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.RechtsVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.GerForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.LinksVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.Links)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.GerForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.Rechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.GerForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.LinksKreuzung_GeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Links)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.LinksKreuzung_GeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Links_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.LinksKreuzung_LinksLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Rechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.LinksKreuzung_LinksRechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Rechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_GeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.LinksKreuzung_GeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_GeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.LinksKreuzung_GeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_LinksLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.LinksKreuzung_GeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.LinksKreuzung_GeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.LinksKreuzung_LinksLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.LinksKreuzung_LinksLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksLinks_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.LinksKreuzung_LinksRechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksRechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.LinksKreuzung_LinksRechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_LinksRechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_GeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_GeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_GeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_GeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_GeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_LinksLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_LinksLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksLinks_Krumm;
					}
				}
				else if (ps.CpInput == ConnectionPoint.G_RR_Kreuzung)
				{
					if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.Ende)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Start;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.LinksVon)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Ende;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.GerForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.Links_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksVon;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.Rechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.LinksKreuzung_GeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_GerForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.LinksKreuzung_GeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.LinksKreuzung_LinksLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Links_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.LinksKreuzung_LinksRechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_GeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Rechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_GeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Einfach_DW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_LinksLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_LinksKreuzung_GeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_LinksRechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksRechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.RechtsKreuzung_LinksRechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_RechtsKreuzung_LinksRechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinks_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksRechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksRechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksRechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksRechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsGeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsGeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsGeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsGeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsLinks)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsLinks;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsLinks_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsLinks_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsRechts)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechts;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsRechts_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechts_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksGeradeForm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeForm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksGeradeForm_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeForm_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksGeradeKK)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKK;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksGeradeKK_Krumm)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKK_Krumm;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksLinksAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksLinksAbzweigend;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksGeradeFormAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeFormAbzweigend;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_LinksGeradeKKAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_LinksGeradeKKAbzweigend;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsRechtsAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsRechtsAbzweigend;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsGeradeFormAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeFormAbzweigend;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Gekruezt_DMWW && ps.CpOutput == ConnectionPoint.Kreuzung_RechtsGeradeKKAbzweigend)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Gruppe_Kreuzung_RechtsGeradeKKAbzweigend;
					}
				}
			}
			else if (ps.UniqueId is ESTWRootGleisgruppe)
			{
				if (ps.CpInput == ConnectionPoint.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == ConnectionPoint.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootBahnuebergangsgruppe)
			{
				if (ps.CpInput == ConnectionPoint.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == ConnectionPoint.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
				else if (ps.CpInput == ConnectionPoint.RechtsVon)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Rechtsvon_Von;
				}
				else if (ps.CpInput == ConnectionPoint.LinksVon)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Reversiert_Linksvon_Vonvon;
				}
			}
			else if (ps.UniqueId is ESTWRootGleiskontakt)
			{
				if (ps.CpInput == ConnectionPoint.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == ConnectionPoint.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootRichtungswechselgruppe)
			{
				if (ps.CpInput == ConnectionPoint.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == ConnectionPoint.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootSchaltmittel)
			{
				if (ps.CpInput == ConnectionPoint.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == ConnectionPoint.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootStreckengruppe)
			{
				if (ps.CpInput == ConnectionPoint.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == ConnectionPoint.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
			else if (ps.UniqueId is ESTWRootRelaisBlockgruppe)
			{
				if (ps.CpInput == ConnectionPoint.Start)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Links;
				}
				else if (ps.CpInput == ConnectionPoint.Ende)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Rechts;
				}
			}
		}
	}
}
