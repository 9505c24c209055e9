/*
 * Plain serializable property bag for a Gs element. It holds position, angle, name, two separate
 * command strings, point arrays for the Gfm symbol parts, and flags for whether each part is
 * supported and shown. Setters store values as given with no checks and no link between fields, so
 * Stellbefehl and EstwStellbefehl change independently. Both Support flags start true, the mount
 * direction starts as Mount_3rechtsoben, and every other field starts at its type default.
 */
#region Imports

using System;
using System.Drawing;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

#endregion

namespace ESTW.Stellwerk
{
    /// <summary>
    /// Serializable, so every instance field, the PointF arrays included, belongs to the serialized
    /// state.
    /// </summary>
    [Serializable()]
    public sealed class GsDataprovider :
	    IGsDataprovider,
        IDataProvider
	    {
		    /// <summary>
		    /// Both support flags start true, so a new instance reports both Gfm parts as supported
		    /// until a caller sets them otherwise.
		    /// </summary>
		    private    bool         m_bSupportGfmGsSpitze = true;
		    private    bool         m_bSupportGfmGsVorSchenkelGerade = true;

            /// <summary>
            /// Independent of m_strEstwStellbefehl below; neither property reads or updates the
            /// other.
            /// </summary>
            private string m_Stellbefehl;
            private bool m_bIsAzGfm;
            /// <summary>
            /// Arrays are held by reference, so a caller that changes an array returned by
            /// GsVorspitze or GsVorSchenkelGerade changes this object's data too. Both are null
            /// until they are assigned.
            /// </summary>
            private System.Drawing.PointF[] m_GsVorspitze;
            private System.Drawing.PointF[] m_GsVorSchenkelGerade;

            /// <summary>
            /// Both show flags start false, independent of the support flags; the class never
            /// combines the two.
            /// </summary>
            private bool m_bShowGsVorspitzeGfmSymbol;
            private bool m_bShowGsVorSchenkelGeradeGfmSymbol;

            /// <summary>
            /// The default mount direction used until GsMountDirection is assigned.
            /// </summary>
            private MountDirection m_MountDirection = MountDirection.Mount_3rechtsoben;

            private int m_xPos;
            private int m_yPos;
            private int m_Winkel;
            private string m_strEstwStellbefehl;
            private string m_strName;
            private bool m_bIsEstwSimulation;



            /// <summary>
            /// The position and Winkel are stored as plain ints, with no range check or
            /// normalisation.
            /// </summary>
            public int XPos
            {
                get
                {
                    return m_xPos;
                }

                set
                {
                    m_xPos = value;
                }
            }

            public int YPos
            {
                get
                {
                    return m_yPos;
                }

                set
                {
                    m_yPos = value;
                }
            }

            public int Winkel
            {
                get
                {
                    return m_Winkel;
                }

                set
                {
                    m_Winkel = value;
                }
            }

            public string EstwStellbefehl
            {
                get
                {
                    return m_strEstwStellbefehl;
                }

                set
                {
                    m_strEstwStellbefehl = value;
                }
            }

            public string Name
            {
                get
                {
                    return m_strName;
                }

                set
                {
                    m_strName = value;
                }
            }




          public String Stellbefehl
		    {
                get { return m_Stellbefehl; }
                set { m_Stellbefehl = value; }
		    }

		    public  bool IsAzGfm{
                get
                {
                    return m_bIsAzGfm;
                }
                set
                {
                    m_bIsAzGfm = value;
                }
		    }

            /// <summary>
            /// Returns the stored array itself, not a copy.
            /// </summary>
            public PointF[] GsVorspitze
		    {
                get { return m_GsVorspitze ; }
                set { m_GsVorspitze = value; }
		    }


            public PointF[] GsVorSchenkelGerade
		    {
                get { return m_GsVorSchenkelGerade ; }
                set { m_GsVorSchenkelGerade = value; }
		    }

		    public bool ShowGsVorspitzeGfmSymbol{
                get 
                { 
                    return m_bShowGsVorspitzeGfmSymbol;
                }

                set
                {
                    m_bShowGsVorspitzeGfmSymbol = value;
                }
		    }

		    public bool ShowGsVorSchenkelGeradeGfmSymbol{
			    get
                {
                    return m_bShowGsVorSchenkelGeradeGfmSymbol;
                }

                set
                {
                    m_bShowGsVorSchenkelGeradeGfmSymbol = value;
                }
		    }

		    public bool SupportGfmGsSpitze{
                get 
                {
                    return m_bSupportGfmGsSpitze;
                }
                set
                {
                    m_bSupportGfmGsSpitze = value;
                }
		    }

		    public bool SupportGfmGsVorSchenkelGerade{
			    get
                {
                    return m_bSupportGfmGsVorSchenkelGerade;
                }

                set
                {
                    m_bSupportGfmGsVorSchenkelGerade = value;
                }
		    }
		    /// <summary>
		    /// Exposes m_MountDirection, which starts as Mount_3rechtsoben.
		    /// </summary>
		    public MountDirection GsMountDirection{
			    get
                {
                    return m_MountDirection;
                }
                set
                {
                    m_MountDirection = value;
                }
		    }

            /// <summary>
            /// A stored flag only; nothing in this class changes its behaviour based on it.
            /// </summary>
            public bool IsEstwSimulation
            {
                get 
                {
                    return m_bIsEstwSimulation;
                }

                set 
                {            
                    m_bIsEstwSimulation = value;
                }
            }
        }
}
