using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Prellbock: a track stub that ends at the rotation point with a crossbar. The track connects
    /// at the connection point on the left. Large in the Lupe view (IsLupenSymbol), small and thin
    /// in the Berü overview. It has no Dataprovider.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Prellbock")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class Prellbock : UiBase
    {
        private bool m_bIsLupenSymbol = true;

        public Prellbock()
        {
        }

        /// <summary>
        /// Symbol for the Lupe view (true) or for the Berü overview (false).
        /// </summary>
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Symbol für das Lupenbild (default = true)")]
        [DisplayName("Lupensymbol")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool IsLupenSymbol
        {
            get { return m_bIsLupenSymbol; }
            set
            {
                if (m_bIsLupenSymbol != value)
                {
                    m_bIsLupenSymbol = value;
                    m_rectTrack = new Rectangle();
                    if (!m_bInitializing)
                    {
                        Invalidate();
                    }
                }
            }
        }

        // half the length of the track stub or of the crossbar
        private int StumpfLaenge
        {
            get { return m_bIsLupenSymbol ? 20 : 10; }
        }

        private int BalkenHoehe
        {
            get { return m_bIsLupenSymbol ? 8 : 5; }
        }

        /// <summary>
        /// Stub, crossbar and the editor's connection block (±5).
        /// </summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                if (m_rectTrack.IsEmpty && !Layercontrol.IsDisposed)
                {
                    m_rectTrack = GetLayerRectangle(Rectangle.FromLTRB(-StumpfLaenge - 6, -BalkenHoehe - 2, 3, BalkenHoehe + 2));
                }
                return m_rectTrack;
            }
        }

        public override Rectangle GetRectangleSelectionGrids
        {
            get { return GetRectangleTracks; }
        }

        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get { return GetRectangleTracks; }
        }

        public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            using (Pen pen = new Pen(EstwColor.YellowColor))
            {
                pen.Width = m_bIsLupenSymbol ? 3 : 1;
                g.DrawLine(pen, -StumpfLaenge, 0, 0, 0);
                g.DrawLine(pen, 0, -BalkenHoehe, 0, BalkenHoehe);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        [ReadOnly(true)]
        public override PointF[] ConnectionPoints
        {
            get { return new PointF[] { new PointF(-StumpfLaenge, 0) }; }
        }
    }
}
