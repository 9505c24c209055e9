/*
 * Carries the settings of one Erlaubnisfeld as a plain serializable property bag: a block flag,
 * two command strings, a name, a position and an angle. Each property reads and writes one private
 * field with no check or conversion. Unlike the attribute classes, it has no base class, no byte
 * encoding and no Clone.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// Dataprovider für Erlaubnisfelder.
    /// </summary>
    [Serializable]
    public sealed class ErlaubnisfeldDataprovider : IErlaubnisfeldDataprovider
    {
        /// <summary>
        /// Stellbefehl and m_strEstwStellbefehl are separate strings; setting one never changes the
        /// other.
        /// </summary>
        private string m_Stellbefehl;
        private bool m_bIsBhfBlock;
        /// <summary>
        /// Plain ints with no range check; negative values are stored as given.
        /// </summary>
        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;
        private string m_strEstwStellbefehl;
        private string m_strName;

        #region IErlaubnisfeldDataprovider Members

        /// <summary>
        /// Held as a real bool field, not the 0/1 byte used by the attribute classes.
        /// </summary>
        public bool IsBhfBlock
        {
            get
            {
                return m_bIsBhfBlock;
            }
            set
            {
                m_bIsBhfBlock = value;
            }
        }

        public string Stellbefehl
        {
            get
            {
                return m_Stellbefehl;
            }
            set
            {
                m_Stellbefehl = value;
            }
        }

        /// <summary>
        /// X-Position des Anzeigefeldes in Abhängigkeit von der Hintergrundgrafik.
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

        /// <summary>
        /// Y-Position in Abhängigkeit von der Hintergrundgrafik.
        /// </summary>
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

        /// <summary>
        /// Winkel des Erlaubnisfeldes relativ zum Bahnsteigsgleis.
        /// </summary>
        public int Winkel
        {
            // Any int is accepted; the unit is not fixed by this class.
            get
            {
                return m_Winkel;
            }
            set
            {
                m_Winkel = value;
            }
        }

        /// <summary>
        /// Eindeutige ESTW Stellbefehl. Die Information wird von Railcab gesetzt.
        /// </summary>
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

        /// <summary>
        /// Anzeigename im Bahnsteiggleis.
        /// </summary>
        public string Name
        {
            // Returns null until a name is set, since the implicit default constructor leaves
            // every string field null.
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }

        #endregion
    }
}
