using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWClient;

namespace ESTWSpurplanEditor
{
    public class HorHilfslinienTextbox : TextBox
    {
        private IMonitorbildEditor m_view;
				
				private int m_Value;


        public HorHilfslinienTextbox( )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Kept apart from Text: setting Value does not change what the box shows, and typing does
        /// not change Value.
        /// </summary>
        public int Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        public void SetMonitorView( IMonitorbildEditor view)
        {
            m_view = view;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Until SetMonitorView is called there is no view, so painting goes ahead without
            // touching any cursor.
            if (m_view != null)
            {
                m_view.RemoveCrossCursor();
            }
            base.OnPaint(e);
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HorHilfslinienTextbox
            // 
            this.ResumeLayout(false);

        }
		#endregion
    }
}
