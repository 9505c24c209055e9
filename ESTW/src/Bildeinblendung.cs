/*
 * A display element that draws a picture loaded from a file path, or a gray 30x30 placeholder when
 * no file can be loaded. The picture is rotated and scaled about a fixed point. Changes to the
 * path and text are passed to the data provider, and a new provider supplies both values in
 * return. The picture is loaded lazily by GetRectanglePicture and kept in m_image. The
 * axis-aligned bounds of the transformed picture are cached in m_rectText and rebuilt only after
 * the cache is reset to an empty rectangle. Overlay, selection and hit properties are fixed or
 * derived from the picture, and their setters do nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// m_bInitializing, m_layerControl, Layercontrol, m_rectText, m_invalidateRect, Location,
    /// RotationFixPoint, RotationAngle and ScaleFactor are not declared here, so they are inherited
    /// from UiBase.
    /// </summary>
    public sealed class Bildeinblendung : UiBase
    {
        private string m_PathFileName;
        /// <summary>
        /// Owned by this control and disposed on path change and in Dispose(bool). Null means "not
        /// loaded yet or load failed", so the next GetRectanglePicture call tries again.
        /// </summary>
        private Image m_image;
        
        public Bildeinblendung()
            : base()
        {
            InitializeComponent();      
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue("XXX")]
        [System.ComponentModel.Category("ESTWDesigner")]
        [System.ComponentModel.Description("Pfad und Dateiname ändern (default = XXX)")]
        [System.ComponentModel.DisplayName("Pfad und Dateiname")]
        [ESTWBrowsableAttribute(true)]
        [System.ComponentModel.Browsable(true)]
        public string PathFileName
        {
            get
            {
                return m_PathFileName;
            }
            set
            {
                // The value is always stored, even while initializing, so the load in
                // GetRectanglePicture uses the newest path.
                m_PathFileName = value;

                // Provider push, image release and repaint are skipped during initialization.
                // Outside it, disposing m_image forces the next GetRectanglePicture call to reload
                // from the new path.
                if (!m_bInitializing)
                {
                    if (DataProvider is IPictureChangeProvider)
                    {
                        var dp = (IPictureChangeProvider)DataProvider;
                        dp.PathFileName = value;
                    }

                    if (m_image != null)
                    {
                        m_image.Dispose();
                        m_image = null;
                    }
                    m_layerControl.Invalidate();
                }

                // reset internal cached data
                m_rectText = new Rectangle();
                m_invalidateRect = new Rectangle();
            }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue("XXX")]
        [System.ComponentModel.Category("ESTWDesigner")]
        [System.ComponentModel.Description("Text ändern (default = XXX)")]
        [System.ComponentModel.DisplayName("Text")]
        [ESTWBrowsableAttribute(true)]
        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;

                // Unlike PathFileName, the cached bounds are reset only outside initialization.
                if (!m_bInitializing)
                {
                    if (DataProvider is ITextChangeProvider)
                    {
                        var dp = (ITextChangeProvider)DataProvider;
                        dp.Text = value;
                    }

                    // reset internal cached data
                    m_rectText = new Rectangle();
                    m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)] 
        public override IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }
            set
            {
                // The provider is stored first, because the checks below read it back through the
                // getter.
                base.DataProvider = value;

                if (DataProvider is IPictureChangeProvider)
                {
                    var dp = (IPictureChangeProvider)DataProvider;
                    // Assigning base.Text bypasses the Text override, so the provider's text is
                    // not written back to it. PathFileName goes through its own setter instead:
                    // outside initialization it writes the same path back to the provider, drops
                    // the old image and resets the cached bounds.
                    base.Text = dp.Text;
                    PathFileName = dp.PathFileName;
                }
            }
        }

        /// <summary>
        /// Returns a rectangle at the origin with the picture's unscaled, unrotated size. Example:
        /// a 120x80 image gives (0,0,120,80). With no path, a missing file, or an exception thrown
        /// by Image.FromFile, it returns (0,0,30,30). A failed load leaves m_image null, so each
        /// later call checks the file again.
        /// </summary>
        private Rectangle GetRectanglePicture()
        {
            if (m_image != null)
            {
                return new Rectangle(0, 0, m_image.Width, m_image.Height);
            }
            else
            {
                // default -> if no file exists
                var rect = new Rectangle(0, 0, 30, 30);

                if (!string.IsNullOrEmpty(PathFileName))
                {
                    if (System.IO.File.Exists(PathFileName))
                    {
                        try
                        {
                            m_image = Image.FromFile(PathFileName);
                            rect.Width = m_image.Width;
                            rect.Height = m_image.Height;
                        }
                        catch (System.Exception)
                        { }
                    }
                }

                return rect;
            }
        }

        

        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get { return GetRectangleBackgroundPictures; }
        }

        /// <summary>
        /// The cache is valid while m_rectText is not empty. An empty value means it must be
        /// recomputed.
        /// </summary>
        public override Rectangle GetRectangleBackgroundPictures
        {
            get
            {
                if (!m_rectText.IsEmpty)
                {
                    return m_rectText;
                }
                else
                {
                    // get text size
                    m_rectText = new Rectangle(0, 0, 0, 0);

                    if (!Layercontrol.IsDisposed)
                    {
                        var graphics = Layercontrol.CreateGraphics();
                        // Builds the same rotate and scale transform as OnPaint_BackgroundPictures
                        // but without Location, which is added afterwards as a plain offset. The
                        // computed bounds therefore match the drawn picture.
                        graphics.ResetTransform();
                        graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                        graphics.RotateTransform(RotationAngle);
                        graphics.ScaleTransform(ScaleFactor, ScaleFactor);                      

                        var newPoint = graphics.Transform;
                        var rectPicture = GetRectanglePicture();
                        // Points 0 and 1 are one diagonal (top-left, bottom-right). Points 2 and 3
                        // are the other (bottom-left, top-right). Rotation can move any corner
                        // outermost, so all four are needed.
                        Point[] points = {
                                             new Point(rectPicture.X, rectPicture.Y),
                                             new Point(rectPicture.X + rectPicture.Width, rectPicture.Y + rectPicture.Height),
                                             new Point(rectPicture.X, rectPicture.Y + rectPicture.Height),
                                             new Point(rectPicture.X + rectPicture.Width, rectPicture.Y)
                                         };
                        // Transforming Point values rounds the results to whole pixels.
                        newPoint.TransformPoints(points);
                        newPoint.Dispose();
                        graphics.Dispose();

                        // Each branch orders one diagonal's pair into left, top, right, bottom,
                        // whatever direction the rotation flipped it to.
                        if (points[0].X <= points[1].X && points[0].Y <= points[1].Y)
                        {
                            m_rectText = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
                        }
                        else
                            if (points[0].X <= points[1].X && points[0].Y > points[1].Y)
                            {
                                m_rectText = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
                            }
                            else
                                if (points[0].X > points[1].X && points[0].Y <= points[1].Y)
                                {
                                    m_rectText = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
                                }
                                else
                                {
                                    m_rectText = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);
                                }

                        Rectangle tmpRect;
                        if (points[2].X <= points[3].X && points[2].Y <= points[3].Y)
                        {
                            tmpRect = Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
                        }
                        else
                            if (points[2].X <= points[3].X && points[2].Y > points[3].Y)
                            {
                                tmpRect = Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
                            }
                            else
                                if (points[2].X > points[3].X && points[2].Y <= points[3].Y)
                                {
                                    tmpRect = Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
                                }
                                else
                                {
                                    tmpRect = Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);
                                }

                        // The union of both diagonal boxes is the axis-aligned bounding box.
                        // Example: the 30x30 placeholder with fix point (0,0), angle 90 and scale
                        // 1 maps (x,y) to (-y,x). The first pair then gives (-30,0,0,30) through
                        // the third branch, the second gives the same through the first branch,
                        // and the union is X=-30, Y=0, 30x30, before Location is added.
                        m_rectText = Rectangle.Union(m_rectText, tmpRect);
                        m_rectText.X += Location.X;
                        m_rectText.Y += Location.Y;
                    }

                    // one rect for all images and labels
                    return m_rectText;
                }
            }
        }

        /// <summary>
        /// Location is folded into the translation here, while the bounds calculation adds it
        /// afterwards. Both give the same screen position.
        /// </summary>
        public override void OnPaint_BackgroundPictures(object sender, PaintEventArgs eventArgs)
        {
            // Zeichne das Bild oder ein Ersatzschild
            if (m_image != null)
            {
                var graphics = eventArgs.Graphics;
                graphics.ResetTransform();
                graphics.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                graphics.RotateTransform(RotationAngle);
                graphics.ScaleTransform(ScaleFactor, ScaleFactor);

                // Drawn at the transformed origin, matching the (0,0) corner from
                // GetRectanglePicture.
                graphics.DrawImage(m_image, 0, 0);
            }
            else
            {
                var graphics = eventArgs.Graphics;
                graphics.ResetTransform();
                graphics.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                graphics.RotateTransform(RotationAngle);
                graphics.ScaleTransform(ScaleFactor, ScaleFactor);

                using (var brush = new SolidBrush(EstwColor.GrayColor))
                {
                    // GetRectanglePicture may load the file during this call. In that case this
                    // paint fills a gray rectangle of the image's size, and the image itself is
                    // drawn from the next paint on.
                    graphics.FillRectangle(brush, GetRectanglePicture());
                }
            }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [System.ComponentModel.Browsable(false)] 
        public override Point SelectStateOffsetPoint
        {
            get
            {
                // Always (0,0), because GetRectanglePicture builds its rectangle at the origin.
                // Assigned values are ignored.
                return GetRectanglePicture().Location;
            }

            set
            {

            }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [System.ComponentModel.Browsable(false)] 
        public override Point OverlayOffsetPoint
        {
            get
            {
                return GetRectanglePicture().Location;
            }

            set
            {

            }
        }
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [System.ComponentModel.Browsable(false)] 
        public override Size OverlaySize
        {
            get
            {
                // The unscaled, unrotated picture size, not the transformed bounds from
                // GetRectangleBackgroundPictures.
                return GetRectanglePicture().Size;
            }

            set
            {

            }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)] 
        [System.ComponentModel.Browsable(false)] 
        public override Size SelectStateSize
        {
            get
            {
                return GetRectanglePicture().Size;
            }

            set
            {

            }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)] 
        [System.ComponentModel.Browsable(false)] 
        public override Point SymbolHitOffsetPoint
        {
            get
            {
                // Das Bild ist nicht klickbar
                return new Point(0, 0);
            }

            set
            {

            }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)] 
        [System.ComponentModel.Browsable(false)] 
        public override Size SymbolHitSize
        {
            get
            {
                // Das Bild ist nicht klickbar
                return new Size(0, 0);
            }

            set
            {

            }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [ESTWBrowsableAttribute(false)] 
        [System.ComponentModel.Browsable(false)] 
        public override bool ShowOverlay
        {
            get
            {
                // The overlay is always off, and assigned values are ignored.
                return false;
            }

            set
            {
            }
        }


        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [System.ComponentModel.Browsable(false)] 
        public override EstwColor OverlayColor
        {
            get
            {
                // A fixed color. The setter ignores assigned values.
                return EstwColor.CompleteRailway;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)] 
        [System.ComponentModel.Browsable(false)] 
        public bool ShowHitAreas
        {
            get
            {
                return false;
            }

            set
            {
            }
        }

        #region Dispose
        /// <summary>
        /// The image is released only on explicit disposal (disposing true). The base class runs in
        /// both cases, but only while m_bDisposed is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                if (disposing)
                {
                    if (m_image != null)
                    {
                        m_image.Dispose();
                        m_image = null;
                    }
                }

                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Declared with new, so it runs only when called through a Bildeinblendung reference. A
        /// UiBase reference calls the base Dispose instead.
        /// </summary>
        public new void Dispose()
        {
            if (!m_bDisposed)
            {
                Dispose(true);

                // The image was already released by Dispose(true), so finalization is suppressed.
                System.GC.SuppressFinalize(this);
            }
        }

        #endregion Dispose
        /// <summary>
        /// Called by the constructor. It has an empty body.
        /// </summary>
        private void InitializeComponent()
        {
        }

    }
}
