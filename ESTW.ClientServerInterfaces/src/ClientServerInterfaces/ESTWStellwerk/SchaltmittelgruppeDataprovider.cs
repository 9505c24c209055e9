/*
 * Holds a switching-element group's name, position, angle, type and two command strings as plain
 * get/set properties with no checks, so any assigned value comes back unchanged.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Windows.Forms;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// Serialization of a Serializable class writes its private fields, so renaming a field changes
    /// the stored form.
    /// </summary>
    [System.Serializable]
    public sealed class SchaltmittelgruppeDataprovider : ISchaltmittelgruppeDataprovider, IDataProvider
    {
        /// <summary>
        /// Stays null until assigned, since no constructor sets it.
        /// </summary>
        private string m_Stellbefehl;
        private string m_Name;
        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;
        /// <summary>
        /// Independent of m_Stellbefehl: setting one command never changes the other.
        /// </summary>
        private string m_strEstwStellbefehl;
        private SchaltmittelType m_SchaltmittelType;

        public string Stellbefehl
        {
            get { return m_Stellbefehl; }
            set { m_Stellbefehl = value; }
        }



        public int XPos
        {
            get { return m_xPos; }
            set { m_xPos = value; }
        }

        public int YPos
        {
            get { return m_yPos; }
            set { m_yPos = value; }
        }

        /// <summary>
        /// Stored as given, with no range check or normalisation.
        /// </summary>
        public int Winkel
        {
            get { return m_Winkel; }
            set { m_Winkel = value; }
        }




        public SchaltmittelType SchaltmittelType
        {
            get { return m_SchaltmittelType; }
            set { m_SchaltmittelType = value; }
        }



        public string EstwStellbefehl
        {
            get { return m_strEstwStellbefehl; }
            set { m_strEstwStellbefehl = value; }
        }

        public string Name
        {

            get { return m_Name; }
            set { m_Name = value; }
        }
    }
}
