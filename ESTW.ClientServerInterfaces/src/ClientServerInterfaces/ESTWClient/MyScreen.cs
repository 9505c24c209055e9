using System;
using System.Drawing;
using System.Windows.Forms;

namespace ESTW.ClientServerInterfaces.ESTWClient
{
    /// <summary>
    /// A screen together with its display scaling: ScalingFactor is the screen's DPI over 96, the
    /// factor from control coordinates to screen pixels.
    /// </summary>
    public class MyScreen
    {
        private readonly Screen m_Screen;
        private readonly float m_ScalingFactor;

        private MyScreen(Screen screen, float scalingFactor)
        {
            m_Screen = screen;
            m_ScalingFactor = scalingFactor;
        }

        /// <summary>
        /// The screen that shows the largest part of the control.
        /// </summary>
        public static MyScreen FromControl(Control control)
        {
            using (Graphics graphics = control.CreateGraphics())
            {
                return new MyScreen(Screen.FromControl(control), graphics.DpiX / 96f);
            }
        }

        public Rectangle Bounds
        {
            get { return m_Screen.Bounds; }
        }

        public float ScalingFactor
        {
            get { return m_ScalingFactor; }
        }
    }
}
