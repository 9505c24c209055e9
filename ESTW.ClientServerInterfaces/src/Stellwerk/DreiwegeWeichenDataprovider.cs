/*
 * Extends WeichenDataprovider with three settings: a flag that starts true, a flag that starts
 * false and a PointF array, each kept in a plain field behind a get/set property. All other
 * members come from the base class.
 */
using System;

using System.Drawing;

#region Using-ESTW
using ESTW.ClientServerInterfaces.ESTWStellwerk;

#endregion  Using-ESTW

#region NamespaceDeclaration

namespace ESTW.Stellwerk 
{
#endregion NamespaceDeclaration




    [Serializable]
    public sealed class DreiwegeWeichenDataprovider : WeichenDataprovider, IDreiwegeWeichenDataprovider
    {
        #region Member

        #region public Members
        #endregion public Members

        #region private Members
        private bool m_bShowWeichenVorMittellageGfmSymbol;
        /// <summary>
        /// The only field in this class that starts true, so a new instance reports
        /// SupportGfmWeichenVorMittellage as true until a caller sets false.
        /// </summary>
        private bool m_bSupportGfmWeichenVorMittellage = true;
        
        #endregion private Members

        #endregion Member

        #region Properties

        public bool SupportGfmWeichenVorMittellage { get { return m_bSupportGfmWeichenVorMittellage; } set { m_bSupportGfmWeichenVorMittellage = value; } }

        public bool ShowWeichenVorMittellageGfmSymbol { get { return m_bShowWeichenVorMittellageGfmSymbol; } set { m_bShowWeichenVorMittellageGfmSymbol = value; } }
        
        
        private PointF[] m_WeichenVorMittellage;
        /// <summary>
        /// Returns the stored array itself, null until assigned, so changing an element is visible
        /// to every holder of the instance.
        /// </summary>
        public PointF[] WeichenVorMittellage { get { return m_WeichenVorMittellage; } set { m_WeichenVorMittellage = value; } }

       

        #endregion public Properties

        #region Construction
        #endregion Construction

        #region Methods
        #region public Methods
        #endregion public Methods

        #region private Methods
        #endregion private Methods

        #endregion Methods

    }
}
