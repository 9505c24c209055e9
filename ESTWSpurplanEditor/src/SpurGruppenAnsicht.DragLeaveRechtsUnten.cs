#region Using Directives

using System.Windows.Forms;
using ESTW;
using System;

#endregion

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : System.Windows.Forms.UserControl
    {
		private void pictureBoxRechtsUnten_DragLeave(Object sender,EventArgs e)
		{
			if (m_parentCtrl != null)
			{
				if (this.m_bRemoveDrop == true)
				{
					//falls gedropped wird, dieses rückgängig machen...
					if (m_objRef is ESTWRootWeichengruppe)
					{
						ESTWRootWeichengruppe tmpGruppe = ((ESTWRootWeichengruppe) m_objRef);

						if (tmpGruppe != null)
						{
							if (tmpGruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
							{
								if (tmpGruppe.NextGruppe3 != null)
								{
									if (tmpGruppe.NextGruppe3.Item != null)
									{
										if (tmpGruppe.NextGruppe3.Item != "")
										{
											IRemoveNextGruppe tmpRemoveGroup =
												Form1.m_estwRoot.GetObjFRomId(tmpGruppe.NextGruppe3.Item) as
													IRemoveNextGruppe;
											if (tmpRemoveGroup != null)
											{
												m_form1.RemoveConnection(tmpRemoveGroup,
												                         tmpGruppe.NextGruppe3.VerbindungMit);
												m_strRemovedId = tmpRemoveGroup.ID;
											}
										}
									}
								}
							}

							else if (tmpGruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
							{
								if (tmpGruppe.NextGruppe4 != null)
								{
									if (tmpGruppe.NextGruppe4.Item != null)
									{
										if (tmpGruppe.NextGruppe4.Item != "")
										{
											IRemoveNextGruppe tmpRemoveGroup =
												Form1.m_estwRoot.GetObjFRomId(tmpGruppe.NextGruppe4.Item) as
													IRemoveNextGruppe;
											if (tmpRemoveGroup != null)
											{
												m_form1.RemoveConnection(tmpRemoveGroup,
												                         tmpGruppe.NextGruppe4.VerbindungMit);
												m_strRemovedId = tmpRemoveGroup.ID;
											}
										}
									}
								}
							}

							else if (tmpGruppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
							{
								if (tmpGruppe.NextGruppe4 != null)
								{
									if (tmpGruppe.NextGruppe4.Item != null)
									{
										if (tmpGruppe.NextGruppe4.Item != "")
										{
											IRemoveNextGruppe tmpRemoveGroup =
												Form1.m_estwRoot.GetObjFRomId(tmpGruppe.NextGruppe4.Item) as
													IRemoveNextGruppe;
											if (tmpRemoveGroup != null)
											{
												m_form1.RemoveConnection(tmpRemoveGroup,
												                         tmpGruppe.NextGruppe4.VerbindungMit);
												m_strRemovedId = tmpRemoveGroup.ID;
											}
										}
									}
								}
							}


							else if (tmpGruppe.Type == ESTWRootWeichengruppeType.Schiebebuehne ||
							    tmpGruppe.Type == ESTWRootWeichengruppeType.Drehscheibe)
							{
								if (tmpGruppe.NextGruppeSchlitten2 != null)
								{
									if (tmpGruppe.NextGruppeSchlitten2.Item != null)
									{
										if (tmpGruppe.NextGruppeSchlitten2.Item != "")
										{
											IRemoveNextGruppe tmpRemoveGroup =
												Form1.m_estwRoot.GetObjFRomId(tmpGruppe.NextGruppeSchlitten2.Item) as
													IRemoveNextGruppe;
											if (tmpRemoveGroup != null)
											{
												m_form1.RemoveConnection(tmpRemoveGroup,
												                         tmpGruppe.NextGruppeSchlitten2.VerbindungMit);
												m_strRemovedId = tmpRemoveGroup.ID;
											}
										}
									}
								}
							}
						}
						m_parentCtrl.ValueChanged = true;
					}


					else if (m_objRef is ESTWRootBahnuebergangsgruppe)
					{
						ESTWRootBahnuebergangsgruppe tmpGruppe = ((ESTWRootBahnuebergangsgruppe) m_objRef);

						if (tmpGruppe != null)
						{
							if (tmpGruppe.NextGruppe4 != null)
							{
								if (tmpGruppe.NextGruppe4.Item != null)
								{
									if (tmpGruppe.NextGruppe4.Item != "")
									{
										IRemoveNextGruppe tmpRemoveGroup =
											Form1.m_estwRoot.GetObjFRomId(tmpGruppe.NextGruppe4.Item) as
												IRemoveNextGruppe;
										if (tmpRemoveGroup != null)
										{
											m_form1.RemoveConnection(tmpRemoveGroup,
											                         tmpGruppe.NextGruppe4.VerbindungMit);
											m_strRemovedId = tmpRemoveGroup.ID;
										}
									}
								}
							}
						}
						m_parentCtrl.ValueChanged = true;
					}
				}
			}
			m_form1.ValidateTreeViewBasisgruppen();
			Actualize();
		}
#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(m_myNormalMoveCursor != null)
				{
					this.m_myNormalMoveCursor.Dispose();
					m_myNormalMoveCursor = null;
				}
				if(m_myNormalCopyCursor != null)
				{
					this.m_myNormalCopyCursor.Dispose();
					m_myNormalCopyCursor = null;
				}
				if(m_myNormalLinkCursor != null)
				{
					this.m_myNormalLinkCursor.Dispose();
					m_myNormalLinkCursor = null;
				}
				if(m_myNoDropCursor != null)
				{
					this.m_myNoDropCursor.Dispose();
					m_myNoDropCursor = null;
				}
			}
			base.Dispose( disposing );
		}
#endregion

	}
}
