/*
 * Draws a platform symbol as a row of fields, each 10 units long, in one of three styles chosen by
 * Darstellung, rotated about RotationFixPoint and scaled by ScaleFactor. GetRectangleTracks builds
 * the same transform to compute the platform's axis-aligned bounds in layer coordinates and caches
 * them in m_rectTrack; the Feldanzahl setter clears that cache. Feldanzahl, Darstellung and Text
 * write through to a DataProvider that implements IBahnsteigChangeProvider when m_bInitializing is
 * false, and assigning DataProvider pulls those three values back from it. Overlay, selection and
 * hit-area properties are fixed or derived from the local platform box, and their setters ignore
 * input.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Description of Bahnsteig.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Bahnsteig")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class Bahnsteig : UiBase
    {
        #region Membervariables

        /// <summary>
        /// Number of 10-unit fields; the default of 10 gives a platform 100 units long before
        /// scaling.
        /// </summary>
        private int m_Feldanzahl = 10;
        private ESTW.ClientServerInterfaces.ESTWStellwerk.BahnsteigDarstellung m_Darstellung = BahnsteigDarstellung.ZweiBahnsteigkanten;

        #endregion

        #region Initialization

        public Bahnsteig()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

        #endregion
        #region private methods

        /// <summary>
        /// Untransformed local box spanning x 0 to 10*Feldanzahl+2 and y -2 to 8, which holds the
        /// lines of all three drawing styles (y 0 to 5). For 10 fields this is (0,-2,102,10); 0
        /// fields gives width 2, and a negative count gives a negative width.
        /// </summary>
        private Rectangle GetRectangleBahnsteig()
        {
            Rectangle rect = new Rectangle(0, -2, 10 * Feldanzahl + 2, 10);
            return rect;
        }
        #endregion

        #region Object Members

        /// <summary>
        /// Selection border and connection blocks reuse the cached track rectangle, so they change
        /// whenever it is recomputed.
        /// </summary>
        public override System.Drawing.Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks => this.GetRectangleTracks;
        /// <summary>
        /// Returns a rectangle around the platform.
        /// </summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                // A non-empty cache is returned as is. The Feldanzahl setter empties it, and so
                // does an empty result from a disposed layer control, so the next read recomputes.
                if (m_rectTrack.IsEmpty == false)
                {
                    return m_rectTrack;
                }

                // If the layer control is already disposed, this empty rectangle is cached and
                // returned.
                Rectangle rectangle = new Rectangle(0, 0, 0, 0);
                if (!Layercontrol.IsDisposed)
                {
                    // The Graphics serves only to compose the same translate, rotate, scale order
                    // used in OnPaint_Tracks, but without Location, which is added after the
                    // transform.
                    Graphics graphics = Layercontrol.CreateGraphics();
                    graphics.ResetTransform();
                    //Rotation around this point
                    graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                    graphics.RotateTransform(this.RotationAngle); //Rotate clockwise
                    graphics.ScaleTransform(ScaleFactor, ScaleFactor);

                    // The Transform getter returns a copy of the matrix, so it is disposed
                    // separately from the Graphics.
                    var matrix = graphics.Transform;
                    Rectangle obenRect = this.GetRectangleBahnsteig();
                    Rectangle untenRect;
                    // Corners are taken in diagonal pairs: index 0 top-left with 1 bottom-right,
                    // and 2 bottom-left with 3 top-right.
                    System.Drawing.Point[] obenPoints = { new System.Drawing.Point(obenRect.X, obenRect.Y), new System.Drawing.Point(obenRect.X + obenRect.Width, obenRect.Y + obenRect.Height) , new System.Drawing.Point(obenRect.X, obenRect.Y + obenRect.Height) , new System.Drawing.Point(obenRect.X + obenRect.Width, obenRect.Y) };
                    // Transforming integer points rounds the results, so bounds can differ from
                    // the exact rotated corners by a unit.
                    matrix.TransformPoints(obenPoints);
                    matrix.Dispose();
                    graphics.Dispose();

                    // Rotation can swap which transformed corner is leftmost or topmost, so each
                    // branch picks the smaller X and Y as left and top. Example at 90 degrees with
                    // fix point 0 and scale 1: (0,-2) maps to (2,0) and (102,8) to (-8,102), so
                    // the third branch yields FromLTRB(-8,0,2,102).
                    if (obenPoints[0].X <= obenPoints[1].X && obenPoints[0].Y <= obenPoints[1].Y)
                    {
                        rectangle = Rectangle.FromLTRB(obenPoints[0].X, obenPoints[0].Y, obenPoints[1].X, obenPoints[1].Y);
                    }
                    else if (obenPoints[0].X <= obenPoints[1].X && obenPoints[0].Y > obenPoints[1].Y)
                    {
                        rectangle = Rectangle.FromLTRB(obenPoints[0].X, obenPoints[1].Y, obenPoints[1].X, obenPoints[0].Y);
                    }
                    else if (obenPoints[0].X > obenPoints[1].X && obenPoints[0].Y <= obenPoints[1].Y)
                    {
                        rectangle = Rectangle.FromLTRB(obenPoints[1].X, obenPoints[0].Y, obenPoints[0].X, obenPoints[1].Y);
                    }
                    else
                    {
                        rectangle = Rectangle.FromLTRB(obenPoints[1].X, obenPoints[1].Y, obenPoints[0].X, obenPoints[0].Y);
                    }

                    // Same normalisation for the other diagonal; in the 90 degree example (0,8)
                    // maps to (-8,0) and (102,-2) to (2,102), taking the first branch.
                    if (obenPoints[2].X <= obenPoints[3].X && obenPoints[2].Y <= obenPoints[3].Y)
                    {
                        untenRect = Rectangle.FromLTRB(obenPoints[2].X, obenPoints[2].Y, obenPoints[3].X, obenPoints[3].Y);
                    }
                    else if (obenPoints[2].X <= obenPoints[3].X && obenPoints[2].Y > obenPoints[3].Y)
                    {
                        untenRect = Rectangle.FromLTRB(obenPoints[2].X, obenPoints[3].Y, obenPoints[3].X, obenPoints[2].Y);
                    }
                    else if (obenPoints[2].X > obenPoints[3].X && obenPoints[2].Y <= obenPoints[3].Y)
                    {
                        untenRect = Rectangle.FromLTRB(obenPoints[3].X, obenPoints[2].Y, obenPoints[2].X, obenPoints[3].Y);
                    }
                    else
                    {
                        untenRect = Rectangle.FromLTRB(obenPoints[3].X, obenPoints[3].Y, obenPoints[2].X, obenPoints[2].Y);
                    }

                    // The union of both diagonal boxes contains all four rotated corners; one
                    // diagonal alone can miss two of them at angles that are not multiples of 90
                    // degrees, giving a box that is too thin.
                    rectangle = Rectangle.Union(rectangle, untenRect);

                    // Ermitteln der neuen Rechteckskoordinaten
                    rectangle.X = rectangle.X + this.Location.X;
                    rectangle.Y = rectangle.Y + this.Location.Y;
                }
                // Cached in layer coordinates, including the empty result when the layer control
                // was disposed.
                this.m_rectTrack = rectangle;
                return this.m_rectTrack;
            }
        }

        #endregion

        #region Eventhandling

        /// <summary>
        /// The transform includes Location here, so the local coordinates drawn below match
        /// GetRectangleBahnsteig shifted into layer coordinates.
        /// </summary>
        public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Drops any transform left on the shared Graphics so it does not compound with this
            // one.
            g.ResetTransform();
            //Rotation around this point
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(this.RotationAngle); //Rotate clockwise
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            // Draws Feldanzahl adjacent 10x4 outlines along the x axis; with 3 fields they start
            // at x 0, 10 and 20 and end at 30. With 0 fields nothing is drawn, and a value
            // matching none of the three branches draws nothing either.
            if (Darstellung == BahnsteigDarstellung.ZweiBahnsteigkanten)
            {
                for (int i = 0; i < Feldanzahl; i++)// Bahnsteigkanten
                {
                    // A new pen is created and disposed for each field.
                    using (Pen myPen = new Pen(EstwColor.WhiteColor))
                    {
                        myPen.Width = 1.0F;
                        g.DrawRectangle(myPen, i * 10, 0, 10, 4);
                    }
                }
            }
            else if(Darstellung == BahnsteigDarstellung.BahnsteigUnten)
            {
                // Platform edge along y 0 with Feldanzahl+1 ticks reaching down to y 5, one at
                // each field boundary including both ends.
                using (Pen myPen = new Pen(EstwColor.WhiteColor))
                {
                    myPen.Width = 1.0F;
                    g.DrawLine(myPen, 0, 0, Feldanzahl * 10, 0);
                    for (int i = 0; i <= Feldanzahl; i++)// Bahnsteigschleifen
                    {
                        myPen.Width = 1.0F;
                        g.DrawLine(myPen, i * 10, 0, i * 10, 5);
                    }
                }
            }
            else if (Darstellung == BahnsteigDarstellung.BahnsteigOben)
            {
                // Mirror of the previous style: the edge lies at y 5 and the same ticks run from y
                // 0 to 5.
                using (Pen myPen = new Pen(EstwColor.WhiteColor))
                {
                    myPen.Width = 1.0F;
                    g.DrawLine(myPen, 0, 5, Feldanzahl * 10, 5);
                    for (int i = 0; i <= Feldanzahl; i++)// Bahnsteigschleifen
                    {
                        myPen.Width = 1.0F;
                        g.DrawLine(myPen, i * 10, 0, i * 10, 5);
                    }
                }
            }
        }

        #endregion

        #region BrowsableProperties

        /// <summary>
        /// Bei der Feldanzahl für die Bahnsteigsgleisdarstellung.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(10)]
        [System.ComponentModel.Category("ESTWDesigner")]
        [System.ComponentModel.Description("Feldanzahl ändern (default = 10)")]
        [System.ComponentModel.DisplayName("Feldanzahl")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public int Feldanzahl
        {
          get
          {
            return m_Feldanzahl;
          }

          // The value is stored even while initializing. Write-through to the provider, clearing
          // the bounds cache and repainting happen only once initialization is over.
          set
          {
            m_Feldanzahl = value;
            if(m_bInitializing == false)
            {
              if(DataProvider != null && DataProvider is IBahnsteigChangeProvider)
              {
                IBahnsteigChangeProvider dataProvider = (IBahnsteigChangeProvider)DataProvider;
                dataProvider.Feldanzahl = value;
              }
              // Clearing the cache forces GetRectangleTracks to recompute for the new length.
              m_rectTrack = new Rectangle();
              Invalidate();
              m_layerControl.Invalidate();
            }
          }
        }

        /// <summary>
        /// Description of Parameter.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(BahnsteigDarstellung.ZweiBahnsteigkanten)]
        [System.ComponentModel.Category("ESTWDesigner")]
        [System.ComponentModel.Description("Bahnsteig Darstellung ändern (default = ZweiBahnsteigkanten)")]
        [System.ComponentModel.DisplayName("Bahnsteig Darstellung")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.BahnsteigDarstellung Darstellung
        {
          get
          {
            return m_Darstellung;
          }

          set
          {
            // Unlike Feldanzahl, the bounds cache is kept, because the box from
            // GetRectangleBahnsteig does not depend on the style.
            m_Darstellung = value;
            if(m_bInitializing == false)
            {
              if(DataProvider != null && DataProvider is IBahnsteigChangeProvider)
              {
                IBahnsteigChangeProvider dataProvider = (IBahnsteigChangeProvider)DataProvider;
                dataProvider.Darstellung = value;
              }
              Invalidate();
              m_layerControl.Invalidate();
            }
          }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public override ESTW.ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }

            set
            {
                // After the base assignment, Darstellung, Feldanzahl and Text are copied from the
                // provider through their public setters. Outside initialization those setters
                // write the same values back to the provider and repaint. A provider of any other
                // type leaves the current values in place.
                base.DataProvider = value;
                if (DataProvider != null && DataProvider is IBahnsteigChangeProvider)
                {
                    IBahnsteigChangeProvider dataProvider = (IBahnsteigChangeProvider)DataProvider;
                    Darstellung = dataProvider.Darstellung;
                    this.Feldanzahl = dataProvider.Feldanzahl;
                    Text = dataProvider.Text;
                }
            }
        }

        /// <summary>
        /// Description of Parameter.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue("XXX")]
        [System.ComponentModel.Category("ESTWDesigner")]
        [System.ComponentModel.Description("Text im Toolboxfenster ändern (default = XXX)")]
        [System.ComponentModel.DisplayName("Text")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
          get
          {
            return base.Text;
          }

          set
          {
            // Clears the cached text rectangle and invalidates only the layer control, not this
            // control.
            base.Text = value;
            if(m_bInitializing == false)
            {
              if(DataProvider != null && DataProvider is IBahnsteigChangeProvider)
              {
                IBahnsteigChangeProvider dataProvider = (IBahnsteigChangeProvider)DataProvider;
                dataProvider.Text = value;
              }
              m_rectText = new Rectangle();
              m_layerControl.Invalidate();
            }
          }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [System.ComponentModel.Browsable(false)]
        public override Point SelectStateOffsetPoint
        {
            get
            {
                // Returns the local, unrotated box origin (0,-2); setters of this and the
                // following overlay and selection properties are empty, so assignments have no
                // effect.
                return GetRectangleBahnsteig().Location;
            }

            set
            {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [System.ComponentModel.Browsable(false)]
        public override Point OverlayOffsetPoint
        {
            get
            {
                // Same local box origin as the selection state.
                return GetRectangleBahnsteig().Location;
            }

            set
            {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [System.ComponentModel.Browsable(false)]
        public override Size OverlaySize
        {
            get
            {
                // Local box size, for example 102 by 10 with 10 fields, before rotation and
                // scaling.
                return GetRectangleBahnsteig().Size;
            }

            set
            {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [System.ComponentModel.Browsable(false)]
        public override Size SelectStateSize
        {
            get
            {
                // Same local size as the overlay.
                return GetRectangleBahnsteig().Size;
            }

            set
            {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [System.ComponentModel.Browsable(false)]
        public override Point SymbolHitOffsetPoint
        {
            get
            {
                // Zero offset and zero size give the platform no symbol hit area.
                return new Point(0, 0);
            }

            set
            {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [System.ComponentModel.Browsable(false)]
        public override Size SymbolHitSize
        {
            get
            {
                return new Size(0, 0);
            }

            set
            {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [ESTWBrowsable(false)]
        [System.ComponentModel.Browsable(false)]
        public override bool ShowOverlay
        {
            get
            {
                // Overlay is always off for a platform, whatever is assigned.
                return false;
            }

            set
            {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [System.ComponentModel.Browsable(false)]
        public override EstwColor OverlayColor
        {
            get
            {
                // Fixed color; it is returned regardless of any assignment.
                return EstwColor.CompleteRailway;
            }

            set
            {
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        [ESTWBrowsable(false)]
        [System.ComponentModel.Browsable(false)]
        public bool ShowHitAreas
        {
            get
            {
                // Always false; assignments are ignored.
                return false;
            }

            set
            {
            }
        }
        #endregion
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // No own resources are released; the flag check skips base.Dispose once the object
            // counts as disposed.
            if (!this.m_bDisposed)
            {
                if (disposing)
                {
                }
                base.Dispose(disposing);
            }
        }
        /// <summary>
        /// Dispose compoinents
        /// </summary>
        public new void Dispose()
        {
            if (!this.m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion
    }
}
