/*
 * Shows one track-plan object with up to eight neighbours in a compass-style grid of picture
 * boxes, and lets the user step between them with eight direction buttons. SetObjRef takes the
 * object to show and fills in its Einbaurichtung if it is unset. When the reference actually
 * changes, it calls Actualize, which toggles the direction selector and then rebuilds every
 * picture box through ActualizeSpurplanIcons. That method clears all neighbour slots and images,
 * draws the edited object, draws each neighbour slot that is set after that call, and enables only
 * the direction buttons that lead somewhere. The CurrentIcon setter and SetObjRef both write the
 * ValueChanged flag of the parent given to SetParent, and Init must supply the main form before
 * Actualize runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using ESTWSpurplanEditor.Properties;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
	public partial class SpurGruppenAnsicht : UserControl
	{
        /// <summary>
        /// Stores the main form. Actualize calls its UpdateLaeuft and UpdateEnde without a null
        /// check, so this must run before any SetObjRef call that changes the object.
        /// </summary>
        public void Init(Form1 form1) 
        {
            m_form1 = form1;
        }
        private bool m_bRemoveDrop;
        private string m_strRemovedId;

        /// <summary>
        /// Context menu created once in the constructor; readonly, so it cannot be replaced later.
        /// </summary>
        private readonly SpurgruppenAnsichtKontextMenue m_ctm;
        private Form1 m_form1;

        private System.Windows.Forms.Cursor m_myNoDropCursor = null;
        private System.Windows.Forms.Cursor m_myNormalMoveCursor = null;
        private System.Windows.Forms.Cursor m_myNormalCopyCursor = null;
        private System.Windows.Forms.Cursor m_myNormalLinkCursor = null;

        

        /// <summary>
        /// The object being edited; null means nothing is shown. SetObjRef compares against it by
        /// reference to decide whether a full redraw is needed.
        /// </summary>
        private IIconSelection m_objRef = null;
        /// <summary>
        /// Cleared at the start of every redraw and when the edited object is set to null, then
        /// filled only through the call that draws the edited object; neighbour drawing passes its
        /// own local lists instead.
        /// </summary>
        private SortedList m_AllowedIcons;
        private SortedList m_AllowedPictureboxes;


        /// <summary>
        /// Einbaurichtung used to draw the edited object; written through CurrentIcon so that the
        /// parent gets flagged.
        /// </summary>
        private ESTWRootPrellbockgruppeEinbaurichtung m_currentIcon;

        /// <summary>
        /// Optional: every write to it is guarded by a null check, so without SetParent the control
        /// still works, just without change tracking.
        /// </summary>
        private IGuiChangeObj m_parentCtrl = null;

        /// <summary>
        /// Neighbour objects around the edited one, one per direction; ActualizeSpurplanIcons
        /// resets all eight to null before each redraw.
        /// </summary>
        private IIconSelection m_ConnectionObjLinks = null;
        private IIconSelection m_ConnectionObjLinksUnten = null;
        private IIconSelection m_ConnectionObjLinksOben = null;
        private IIconSelection m_ConnectionObjRechtsUnten = null;
        private IIconSelection m_ConnectionObjRechtsOben = null;
        private IIconSelection m_ConnectionObjRechts = null;
        private IIconSelection m_ConnectionObjUnten = null;
        private IIconSelection m_ConnectionObjOben = null;

        #region ENUMS
        /// <summary>
        /// Einbaurichtung used to draw each neighbour, copied from that neighbour during the
        /// redraw; the Unten slot holds Item3nach4 instead when the neighbour is a level-crossing
        /// group.
        /// </summary>
        private ESTWRootPrellbockgruppeEinbaurichtung m_currentEstwRootPrellbockgruppeEinbaurichtungLinks;
        private ESTWRootPrellbockgruppeEinbaurichtung m_currentEstwRootPrellbockgruppeEinbaurichtungLinksUnten;
        private ESTWRootPrellbockgruppeEinbaurichtung m_currentEstwRootPrellbockgruppeEinbaurichtungLinksOben;
        private ESTWRootPrellbockgruppeEinbaurichtung m_currentEstwRootPrellbockgruppeEinbaurichtungRechts;
        private ESTWRootPrellbockgruppeEinbaurichtung m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsUnten;
        private ESTWRootPrellbockgruppeEinbaurichtung m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsOben;
        private ESTWRootPrellbockgruppeEinbaurichtung m_currentEstwRootPrellbockgruppeEinbaurichtungUnten;
        private ESTWRootPrellbockgruppeEinbaurichtung m_currentEstwRootPrellbockgruppeEinbaurichtungOben;
        #endregion

        private ConnectionPoint m_currentIconLinks;
        private ConnectionPoint m_currentIconLinksUnten;
        private ConnectionPoint m_currentIconLinksOben;
        private ConnectionPoint m_currentIconRechts;
        private ConnectionPoint m_currentIconRechtsUnten;
        private ConnectionPoint m_currentIconRechtsOben;
        /// <summary>
        /// Direction selector; Actualize always shows and enables it together, or hides and
        /// disables it together, and SetObjRef hides it when the object is cleared.
        /// </summary>
        private System.Windows.Forms.DomainUpDown domainUpDown;


        private System.Windows.Forms.GroupBox groupBoxNavigate;
        private System.Windows.Forms.PictureBox pictureBoxSelection;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonRight;
        private System.Windows.Forms.Button buttonLeft;
        private System.Windows.Forms.Button buttonLeftDown;
        private System.Windows.Forms.Button buttonLeftUp;
        private System.Windows.Forms.Button buttonRightUp;
        private System.Windows.Forms.Button buttonRightDown;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip toolTipNavigate;
        private System.Windows.Forms.ToolTip toolTipUpDown;
        private System.Windows.Forms.ToolTip toolTipVerbindungsPunkte;
        private System.Windows.Forms.PictureBox pictureBoxLinks;
        private System.Windows.Forms.PictureBox pictureBoxLinksUnten;
        private System.Windows.Forms.PictureBox pictureBoxLinksOben;
        private System.Windows.Forms.PictureBox pictureBoxRechtsUnten;
        private System.Windows.Forms.PictureBox pictureBoxRechtsOben;
        private System.Windows.Forms.PictureBox pictureBoxRechts;
        private System.Windows.Forms.PictureBox pictureBoxUnten;
        private System.Windows.Forms.PictureBox pictureBoxOben;
        /// <summary>
        /// Centre picture for the edited object; the eight direction picture boxes around it show
        /// the neighbours.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxEditObject;
        private System.Windows.Forms.Button buttonCPRechtsOben;
        private System.Windows.Forms.Button buttonCPLinks;
        private System.Windows.Forms.Button buttonCPRechts;
        private System.Windows.Forms.Button buttonCPRechtsUnten;
        private System.Windows.Forms.Button buttonCPLinksUnten;
        private System.Windows.Forms.Button buttonCPLinksOben;
        private Label labellinksoben;
        private Label labelrechtsunten;
        private Label labelrechtsmitte;
        private Label labelmitteunten;
        private Label labelmitte;
        private Label labelrechtsoben;
        private Label labellinksunten;
        private Label labelmitteoben;
        private Label labellinksmitte;

        /// <summary>
        /// Only the eight neighbour picture boxes accept drops and get DragOver handlers;
        /// pictureBoxEditObject gets neither here. Both sorted lists are created here so they exist
        /// before the first redraw.
        /// </summary>
        public SpurGruppenAnsicht()
		{
			InitializeComponent();

		    m_AllowedIcons = new SortedList();
            m_AllowedPictureboxes = new SortedList();

            pictureBoxLinks.AllowDrop = true;
            pictureBoxLinksUnten.AllowDrop = true;
            pictureBoxLinksOben.AllowDrop = true;
            pictureBoxRechtsUnten.AllowDrop = true;
            pictureBoxRechtsOben.AllowDrop = true;
            pictureBoxRechts.AllowDrop = true;
            pictureBoxUnten.AllowDrop = true;
            pictureBoxOben.AllowDrop = true;

            pictureBoxLinks.DragOver += new DragEventHandler(pictureBoxLinks_DragOver);
            pictureBoxLinksUnten.DragOver += new DragEventHandler(pictureBoxLinksUnten_DragOver);
            pictureBoxLinksOben.DragOver += new DragEventHandler(pictureBoxLinksOben_DragOver);
            pictureBoxRechtsUnten.DragOver += new DragEventHandler(pictureBoxRechtsUnten_DragOver);
            pictureBoxRechtsOben.DragOver += new DragEventHandler(pictureBoxRechtsOben_DragOver);
            pictureBoxRechts.DragOver += new DragEventHandler(pictureBoxRechts_DragOver);
            pictureBoxUnten.DragOver += new DragEventHandler(pictureBoxUnten_DragOver);
            pictureBoxOben.DragOver += new DragEventHandler(pictureBoxOben_DragOver);

	        m_ctm = new SpurgruppenAnsichtKontextMenue();

			
		}

        /// <summary>
        /// Every assignment, even of an unchanged value, sets the parent's ValueChanged to true.
        /// SetObjRef resets that flag afterwards, so loading an object does not count as an edit.
        /// </summary>
        public ESTWRootPrellbockgruppeEinbaurichtung CurrentIcon
        {
            get { return m_currentIcon; }
            set {
                m_currentIcon = value; 
                if (m_parentCtrl != null)
                {
                    m_parentCtrl.ValueChanged = true;
                }
            }
        }

        /// <summary>
        /// The eight neighbour properties work alike: each stores the neighbour and shows its Name
        /// in the matching label if it implements IUniqueName, otherwise it hides the label, null
        /// included. Left uses labellinksmitte, Unten and Oben use labelmitteunten and
        /// labelmitteoben. Unlike CurrentIcon, these setters leave ValueChanged alone.
        /// </summary>
        public IIconSelection ConnectionObjLinks
        {
            get { return m_ConnectionObjLinks; }
            set {
                m_ConnectionObjLinks = value;
                if (value is IUniqueName)
                {
                    labellinksmitte.Visible = true;
                    IUniqueName unsd = (IUniqueName)value;
                    labellinksmitte.Text = unsd.Name;
                }
                else
                {
                    labellinksmitte.Visible = false;
                }
            }
        }

        public IIconSelection ConnectionObjLinksUnten
        {
            get { return m_ConnectionObjLinksUnten; }
            set
            {
                m_ConnectionObjLinksUnten = value;
                if (value is IUniqueName)
                {
                    labellinksunten.Visible = true;
                    IUniqueName unsd = (IUniqueName) value;
                    labellinksunten.Text = unsd.Name;
                }
                else
                {
                    labellinksunten.Visible = false;
                }
            }
        }

        public IIconSelection ConnectionObjLinksOben
        {
            get { return m_ConnectionObjLinksOben;}
            set {
                m_ConnectionObjLinksOben = value;
                if (value is IUniqueName)
                {
                    labellinksoben.Visible = true;
                    IUniqueName unsd = (IUniqueName)value;
                    labellinksoben.Text = unsd.Name;
                }
                else
                {
                    labellinksoben.Visible = false;
                }
            }
        }

        public IIconSelection ConnectionObjRechtsUnten
        {
            get { return m_ConnectionObjRechtsUnten; }
            set
            {
                m_ConnectionObjRechtsUnten = value;
                if (value is IUniqueName)
                {
                    labelrechtsunten.Visible = true;
                    IUniqueName unsd = (IUniqueName)value;
                    labelrechtsunten.Text = unsd.Name;
                }
                else
                {
                    labelrechtsunten.Visible = false;
                }
            }
        }

        public IIconSelection ConnectionObjRechtsOben
        {
            get { return m_ConnectionObjRechtsOben; }
            set
            {
                m_ConnectionObjRechtsOben = value;
                if (value is IUniqueName)
                {
                    labelrechtsoben.Visible = true;
                    IUniqueName unsd = (IUniqueName)value;
                    labelrechtsoben.Text = unsd.Name;
                }
                else
                {
                    labelrechtsoben.Visible = false;
                }
            }
        }

        public IIconSelection ConnectionObjRechts
        {
            get { return m_ConnectionObjRechts; }
            set
            {
                m_ConnectionObjRechts = value;
                if (value is IUniqueName)
                {
                    labelrechtsmitte.Visible = true;
                    IUniqueName unsd = (IUniqueName)value;
                    labelrechtsmitte.Text = unsd.Name;
                }
                else
                {
                    labelrechtsmitte.Visible = false;
                }
            }
        }

        public IIconSelection ConnectionObjUnten
        {
            get { return m_ConnectionObjUnten; }
            set
            {
                m_ConnectionObjUnten = value;
                if (value is IUniqueName)
                {
                    labelmitteunten.Visible = true;
                    IUniqueName unsd = (IUniqueName)value;
                    labelmitteunten.Text = unsd.Name;
                }
                else
                {
                    labelmitteunten.Visible = false;
                }
            }
        }

        public IIconSelection ConnectionObjOben
        {
            get { return m_ConnectionObjOben;}
            set
            {
                m_ConnectionObjOben = value;
                if (value is IUniqueName)
                {
                    labelmitteoben.Visible = true;
                    IUniqueName unsd = (IUniqueName)value;
                    labelmitteoben.Text = unsd.Name;
                }
                else
                {
                    labelmitteoben.Visible = false;
                }
            }
        }

		/// <summary>
		/// Target of the ValueChanged flag; may stay unset.
		/// </summary>
		public void SetParent(IGuiChangeObj parentCtrl)
        {
            m_parentCtrl = parentCtrl;
        }

	    /// <summary>
	    /// Compares by reference, so passing the same non-null object again only refreshes the
	    /// centre label and CurrentIcon and skips the full redraw; passing null twice only hides
	    /// the centre label.
	    /// </summary>
	    public void SetObjRef(IIconSelection o)
        {
            bool bNeedActualize = false;
            if (m_objRef != o)
            {
                bNeedActualize = true;
            }
            m_objRef = o;

            if (m_objRef == null)
            {
                labelmitte.Visible = false;
                if (bNeedActualize)
                {
                    domainUpDown.Visible = false;
                    // Goes through the CurrentIcon setter, so the parent is flagged here and
                    // unflagged again at the end of this method.
                    CurrentIcon = ESTWRootPrellbockgruppeEinbaurichtung.Undefined;
                    ResetAll();
                    m_AllowedIcons.Clear();
                }
            }
            else
            {
                if (o != null)
                {
                    if (o is IUniqueName)
                    {
                        labelmitte.Visible = true;
                        IUniqueName unsd = (IUniqueName)o;
                        labelmitte.Text = unsd.Name;
                    }

                    // An unset direction is written back into the object itself as Item1nach2, so
                    // merely showing an object can alter it.
                    if (o.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Undefined)
                    {
                        o.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                    }

                    CurrentIcon = o.Einbaurichtung;
                }
                
            }

            // Runs after CurrentIcon is set, because the redraw draws the edited object with
            // CurrentIcon.
            if (bNeedActualize)
            {
                Actualize();
            }

            // Cleared last so that the CurrentIcon assignments above do not leave the parent
            // marked as changed.
            if (m_parentCtrl != null)
            {
                m_parentCtrl.ValueChanged = false;
            }

        }

        /// <summary>
        /// Public, so it can redraw the current object without SetObjRef. The work is bracketed by
        /// a wait cursor and by the main form's UpdateLaeuft and UpdateEnde calls.
        /// </summary>
        public void Actualize()
        {
            Cursor.Current = Cursors.WaitCursor;
            m_form1.UpdateLaeuft();
            // The selector is shown for any non-null object except the listed group types. A
            // Relaisblockgruppe is excluded only when it is a RelaisblockEndfeld with
            // ShowErlaubnisfeld false. Example: an Endfeld with ShowErlaubnisfeld true passes the
            // last clause and gets the selector; with false, all three parts of the clause fail
            // and the selector is hidden.
            if ((m_objRef != null) &&
                (!(m_objRef is ESTWRoot)) &&
                (!(m_objRef is ESTWRootGleisgruppe)) &&
                (!(m_objRef is ESTWRootBahnuebergangsgruppe)) &&
                (!(m_objRef is ESTWRootGleiskontakt)) &&
                (!(m_objRef is ESTWRootSignalgruppe)) &&
                (!(m_objRef is ESTWRootErlaubnisgruppe)) &&
                (!(m_objRef is ESTWRootZNGruppe)) &&
                ((!(m_objRef is ESTWRootRelaisBlockgruppe)) ||
                 (((ESTWRootRelaisBlockgruppe) m_objRef).Type != ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld) ||
                 (((ESTWRootRelaisBlockgruppe) m_objRef).ShowErlaubnisfeld)))
            {
                domainUpDown.Visible = true;
                domainUpDown.Enabled = true;
            }
            else
            {
                domainUpDown.Visible = false;
                domainUpDown.Enabled = false;
            }

            // Sets the centre label again because Actualize can be called directly, without going
            // through SetObjRef.
            if (m_objRef is IUniqueName)
            {
                labelmitte.Visible = true;
                IUniqueName unsd = (IUniqueName)m_objRef;
                labelmitte.Text = unsd.Name;
            }

            // The member lists are passed by reference so the edited object's icon choices land in
            // m_AllowedIcons and m_AllowedPictureboxes.
            ActualizeSpurplanIcons(ref m_AllowedIcons, ref m_AllowedPictureboxes);

            Cursor.Current = Cursors.Default;
            m_form1.UpdateEnde();
        }

		/// <summary>
		/// Rebuilds the whole grid in a fixed order: hide and empty every neighbour box, clear the
		/// allowed lists and neighbour slots, draw the edited object, draw each neighbour, then
		/// enable the direction buttons.
		/// </summary>
		private void ActualizeSpurplanIcons(ref SortedList allowedIcons, ref SortedList allowedPictureboxes)
        {
            // Layout is suspended across the many visibility and image changes and resumed with
            // false at the end, so resuming forces no immediate layout pass.
            SuspendLayout();

            pictureBoxLinks.Visible = false;
            pictureBoxLinksUnten.Visible = false;
            pictureBoxLinksOben.Visible = false;
            pictureBoxRechtsUnten.Visible = false;
            pictureBoxRechtsOben.Visible = false;
            pictureBoxRechts.Visible = false;
            pictureBoxUnten.Visible = false;
            pictureBoxOben.Visible = false;

            // Each old image is disposed to release its GDI resources at once, then set to null so
            // the box does not keep a disposed image.
            if (pictureBoxLinks.BackgroundImage != null)
            {
                pictureBoxLinks.BackgroundImage.Dispose();
                pictureBoxLinks.BackgroundImage = null;
            }
            if (pictureBoxLinksUnten.BackgroundImage != null)
            {
                pictureBoxLinksUnten.BackgroundImage.Dispose();
                pictureBoxLinksUnten.BackgroundImage = null;
            }
            if (pictureBoxLinksOben.BackgroundImage != null)
            {
                pictureBoxLinksOben.BackgroundImage.Dispose();
                pictureBoxLinksOben.BackgroundImage = null;
            }
            if (pictureBoxRechtsUnten.BackgroundImage != null)
            {
                pictureBoxRechtsUnten.BackgroundImage.Dispose();
                pictureBoxRechtsUnten.BackgroundImage = null;
            }
            if (pictureBoxRechtsOben.BackgroundImage != null)
            {
                pictureBoxRechtsOben.BackgroundImage.Dispose();
                pictureBoxRechtsOben.BackgroundImage = null;
            }
            if (pictureBoxRechts.BackgroundImage != null)
            {
                pictureBoxRechts.BackgroundImage.Dispose();
                pictureBoxRechts.BackgroundImage = null;
            }
            if (pictureBoxUnten.BackgroundImage != null)
            {
                pictureBoxUnten.BackgroundImage.Dispose();
                pictureBoxUnten.BackgroundImage = null;
            }
            if (pictureBoxOben.BackgroundImage != null)
            {
                pictureBoxOben.BackgroundImage.Dispose();
                pictureBoxOben.BackgroundImage = null;
            }

            // Both lists are emptied so entries from the previous object cannot carry over; a null
            // list is simply skipped.
            if (allowedIcons != null)
            {
                allowedIcons.Clear();
            }
            if (allowedPictureboxes != null)
            {
                allowedPictureboxes.Clear();
            }

            // The connection-point buttons are hidden on every redraw, and nothing later in this
            // method shows them again.
            buttonCPLinksOben.Visible = false;
            buttonCPLinks.Visible = false;
            buttonCPLinksUnten.Visible = false;

            buttonCPRechtsOben.Visible = false;
            buttonCPRechts.Visible = false;
            buttonCPRechtsUnten.Visible = false;

            // All eight slots are cleared through their setters, which also hides the eight name
            // labels. Further down, a slot is non-null only if the call that draws the edited
            // object sets it again.
            ConnectionObjLinks = null;
            ConnectionObjLinksUnten = null;
            ConnectionObjLinksOben = null;
            ConnectionObjRechtsUnten = null;
            ConnectionObjRechtsOben = null;
            ConnectionObjRechts = null;
            ConnectionObjUnten = null;
            ConnectionObjOben = null;


            // The centre picture is hidden for no object, ESTWRoot, an Erlaubnisgruppe, a ZN
            // group, or a RelaisblockEndfeld without Erlaubnisfeld. This list is shorter than the
            // selector's list in Actualize, so a Gleisgruppe, for example, keeps its picture but
            // has no selector.
            if (m_objRef != null)
            {
                if ((m_objRef is ESTWRootErlaubnisgruppe) ||
                    (m_objRef is ESTWRootZNGruppe) ||
                    (m_objRef is ESTWRoot) ||
                    ((m_objRef is ESTWRootRelaisBlockgruppe) &&
                     (((ESTWRootRelaisBlockgruppe) m_objRef).Type ==
                      ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld) &&
                     (!((ESTWRootRelaisBlockgruppe) m_objRef).ShowErlaubnisfeld)))
                {
                    pictureBoxEditObject.Visible = false;
                }
                else
                {
                    pictureBoxEditObject.Visible = true;
                }
            }
            else
            {
                pictureBoxEditObject.Visible = false;
            }

            // The edited object is drawn with CurrentIcon into the member lists; this is the only
            // call here that passes them.
            ActualizeSpurplanIcon(ref allowedIcons, ref allowedPictureboxes,
                ref pictureBoxEditObject, CurrentIcon, m_objRef);

            // Each neighbour gets a fresh local icon list and a null picture-box list, and
            // whatever the call writes into them is dropped afterwards. The neighbour's own
            // Einbaurichtung is stored first and used for the drawing.
            if (ConnectionObjLinks != null)
            {
                SortedList icons = new SortedList();
                icons.Clear();

                SortedList picturebox2s = null;

                m_currentEstwRootPrellbockgruppeEinbaurichtungLinks = ConnectionObjLinks.Einbaurichtung;

                ActualizeSpurplanIcon(ref icons, ref picturebox2s, ref pictureBoxLinks, 
                    m_currentEstwRootPrellbockgruppeEinbaurichtungLinks, ConnectionObjLinks);
            }

            if (ConnectionObjLinksOben != null)
            {
                SortedList icons = new SortedList();
                icons.Clear();

                SortedList picturebox2s = null;

                m_currentEstwRootPrellbockgruppeEinbaurichtungLinksOben = ConnectionObjLinksOben.Einbaurichtung;

                ActualizeSpurplanIcon(ref icons, ref picturebox2s, ref pictureBoxLinksOben,
                    m_currentEstwRootPrellbockgruppeEinbaurichtungLinksOben, ConnectionObjLinksOben);
            }

            if (ConnectionObjLinksUnten != null)
            {
                SortedList icons = new SortedList();
                icons.Clear();

                SortedList picturebox2s = null;

                m_currentEstwRootPrellbockgruppeEinbaurichtungLinksUnten = ConnectionObjLinksUnten.Einbaurichtung;

                ActualizeSpurplanIcon(ref icons, ref picturebox2s, ref pictureBoxLinksUnten, m_currentEstwRootPrellbockgruppeEinbaurichtungLinksUnten,
                    ConnectionObjLinksUnten);
            }

            if (ConnectionObjRechts != null)
            {
                SortedList icons = new SortedList();
                icons.Clear();

                SortedList picturebox2s = null;

                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                ActualizeSpurplanIcon(ref icons, ref picturebox2s, ref pictureBoxRechts, 
                    m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
            }

            if (ConnectionObjRechtsOben != null)
            {
                SortedList icons = new SortedList();
                icons.Clear();

                SortedList picturebox2s = null;

                m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsOben = ConnectionObjRechtsOben.Einbaurichtung;

                ActualizeSpurplanIcon(ref icons, ref picturebox2s, ref pictureBoxRechtsOben, 
                    m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsOben, ConnectionObjRechtsOben);
            }

            if (ConnectionObjRechtsUnten != null)
            {
                SortedList icons = new SortedList();
                icons.Clear();

                SortedList picturebox2s = null;

                m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsUnten = ConnectionObjRechtsUnten.Einbaurichtung;

                ActualizeSpurplanIcon(ref icons, ref picturebox2s, ref pictureBoxRechtsUnten, 
                    m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsUnten, ConnectionObjRechtsUnten);
            }

            if (ConnectionObjOben != null)
            {
                SortedList icons = new SortedList();
                icons.Clear();

                SortedList picturebox2s = null;

                m_currentEstwRootPrellbockgruppeEinbaurichtungOben = ConnectionObjOben.Einbaurichtung;

                ActualizeSpurplanIcon(ref icons, ref picturebox2s, ref pictureBoxOben, m_currentEstwRootPrellbockgruppeEinbaurichtungOben, 
                    ConnectionObjOben);
            }

            if (ConnectionObjUnten != null)
            {
                SortedList icons = new SortedList();
                icons.Clear();

                SortedList picturebox2s = null;

                // A level-crossing group below is always drawn as Item3nach4, whatever its own
                // Einbaurichtung holds.
                if (ConnectionObjUnten is ESTWRootBahnuebergangsgruppe)
                {
                    m_currentEstwRootPrellbockgruppeEinbaurichtungUnten = ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4;
                }
                else
                {
                    m_currentEstwRootPrellbockgruppeEinbaurichtungUnten = ConnectionObjUnten.Einbaurichtung;
                }

                ActualizeSpurplanIcon(ref icons, ref picturebox2s, ref pictureBoxUnten, m_currentEstwRootPrellbockgruppeEinbaurichtungUnten, 
                    ConnectionObjUnten);
            }

            // All eight navigation buttons start disabled; each is then enabled only when there is
            // somewhere to go in its direction.
            buttonDown.Enabled = false;
            buttonUp.Enabled = false;
            buttonRightUp.Enabled = false;
            buttonRight.Enabled = false;
            buttonRightDown.Enabled = false;
            buttonLeftUp.Enabled = false;
            buttonLeftDown.Enabled = false;
            buttonLeft.Enabled = false;

            // The as casts yield null for any other type, so esrr and esrb are non-null only when
            // the edited object is that kind of group.
            ESTWRootRichtungswechselgruppe esrr = m_objRef as ESTWRootRichtungswechselgruppe;
            ESTWRootBahnuebergangsgruppe esrb = m_objRef as ESTWRootBahnuebergangsgruppe;

            if (ConnectionObjUnten != null)
            {
                // vorsicht bei Bahnübergang nach unten!!: Unten ist rechts
                if (esrb == null)
                {
                    // Stays disabled when the edited object is a level crossing, even if a
                    // neighbour below exists.
                    buttonDown.Enabled = true;
                }
            }
            if (ConnectionObjOben != null)
            {
                buttonUp.Enabled = true;
            }
            if (ConnectionObjRechtsOben != null)
            {
                buttonRightUp.Enabled = true;
            }
            // For a Richtungswechselgruppe, both Right and Left are enabled when either
            // NextGruppe1 or NextGruppe2 is set, even without a neighbour on that side. The &&
            // binds tighter than ||, so the whole esrr test forms one alternative.
            if (ConnectionObjRechts != null ||
                esrr != null && (esrr.NextGruppe1 != null || esrr.NextGruppe2 != null))
            {
                buttonRight.Enabled = true;
            }
            if (ConnectionObjRechtsUnten != null)
            {
                buttonRightDown.Enabled = true;
            }

            if (ConnectionObjLinksOben != null)
            {
                buttonLeftUp.Enabled = true;
            }
            if (ConnectionObjLinksUnten != null)
            {
                buttonLeftDown.Enabled = true;
            }
            if (ConnectionObjLinks != null ||
                esrr != null && (esrr.NextGruppe1 != null || esrr.NextGruppe2 != null))
            {
                buttonLeft.Enabled = true;
            }

            ResumeLayout(false);
        }
	}
}
