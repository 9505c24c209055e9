/*
 * Holds the state of one pantograph: the supported current systems, its position, the main switch
 * state and the decoder data that drive it. As in Kupplung, every setter except Fahrzeug writes
 * the value and then calls IncAenderungsNr on the owning vehicle. That vehicle link is not
 * serialized and is not set by the field-wise constructor. Clone copies the current-system array,
 * but the field-wise constructor and the Stromsysteme setter keep the array they are given.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Pantograph of a vehicle; like Beleuchtung, the vehicle link is excluded from serialization,
    /// and each change raises the vehicle's change counter.
    /// </summary>
    [Serializable()]
    public class Stromabnehmer : IStromabnehmer, ICloneable
    {
        #region Member

        private StromsystemType[] m_Stromsysteme;
        private StromabnehmerStellungType m_StromabnehmerStellung;
        private bool m_HauptschalterZustand;
        private int m_DekoderAusgang;
        private int m_DekoderAdresse;
        private string m_Dekoder;
        private string m_DekoderFkt;

        /// <summary>
        /// Null after deserialization and after the field-wise constructor until Fahrzeug is set,
        /// yet each setter below calls through it.
        /// </summary>
        [NonSerialized()]
        private IFahrzeug m_ifcFahrzeug;
        #endregion

        #region Konstruktoren

        public Stromabnehmer(IStromabnehmer copyObject)
        {
            // Cloning the array yields a new array of the same enum values, so the copy and the
            // source no longer share it. A null array stays null through the ?. operator.
            m_Stromsysteme = (StromsystemType[])copyObject.Stromsysteme?.Clone();
            m_StromabnehmerStellung = copyObject.StromabnehmerStellung;
            m_HauptschalterZustand = copyObject.HauptschalterZustand;
            m_DekoderAusgang = copyObject.DekoderAusgang;
            m_DekoderAdresse = copyObject.DekoderAdresse;
            m_Dekoder = copyObject.Dekoder;
            m_DekoderFkt = copyObject.DekoderFkt;
            // The vehicle reference itself is shared, so the copy's writes count on the same
            // vehicle.
            m_ifcFahrzeug = copyObject.Fahrzeug;
        }

        public Stromabnehmer(StromsystemType[] stromsysteme, StromabnehmerStellungType stromabnehmerStellung, bool bHauptschalterZustand,
            int iDekoderAusgang, int iDekoderAdresse, string strDekoder, string strDekoderFkt)
        {
            // The caller's array is kept as it is. Changing its elements later changes this
            // pantograph's systems without raising the change number.
            m_Stromsysteme = stromsysteme;
            m_StromabnehmerStellung = stromabnehmerStellung;
            m_HauptschalterZustand = bHauptschalterZustand;
            m_DekoderAusgang = iDekoderAusgang;
            m_DekoderAdresse = iDekoderAdresse;
            m_Dekoder = strDekoder;
            m_DekoderFkt = strDekoderFkt;
        }
        #endregion

        public object Clone()
        {
            return new Stromabnehmer(this);
        }

        public StromsystemType[] Stromsysteme
        {
            get { return m_Stromsysteme; }
            set
            {
                // Replacing the whole array raises the change number, but writing into the
                // returned array in place does not.
                m_Stromsysteme = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public StromabnehmerStellungType StromabnehmerStellung
        {
            get { return m_StromabnehmerStellung; }
            set
            {
                m_StromabnehmerStellung = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public bool HauptschalterZustand
        {
            get { return m_HauptschalterZustand; }
            set
            {
                m_HauptschalterZustand = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public int DekoderAusgang
        {
            get { return m_DekoderAusgang; }
            set
            {
                m_DekoderAusgang = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public int DekoderAdresse
        {
            get { return m_DekoderAdresse; }
            set
            {
                m_DekoderAdresse = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public string Dekoder
        {
            get { return m_Dekoder; }
            set
            {
                m_Dekoder = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public string DekoderFkt
        {
            get { return m_DekoderFkt; }
            set
            {
                m_DekoderFkt = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public IFahrzeug Fahrzeug
        {
            get { return m_ifcFahrzeug; }
            set { m_ifcFahrzeug = value; }
        }
    }
}
