/*
 * Derives scale values for a model railway gauge. The constructor picks a gauge scale and a speed
 * stretch factor for the given SpurbreiteType. It then relates the configured distant-signal
 * spacing in centimetres to a scaled distance. After construction every value is read-only through
 * the properties.
 */
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW
{
    public class MassStab
    {

        private readonly double m_MassStabWeg;
        private readonly double m_MassStabFaktorSpurbreite = 1;
        private readonly double m_KmhVerlaengerungsFaktor = 1;
        private readonly double m_RegelBremsVerzoegerungMgBremse;
        private const double MAX_KMH_BEI_VORSIGNALABSTAND = 160;
        private const double REGEL_VORSIGNAL_ABSTAND_M = 1000;
        private const double KMH_NACH_METER_PRO_SEK_FAKTOR = 3.6;
        private const double CM_PRO_METER = 100;

        /// <summary>
        /// Gauges not listed in the switch keep the field initializers, a scale of 1 and a speed
        /// factor of 1.
        /// </summary>
        public MassStab(SpurbreiteType spurbreiteType, int vorsignalAbstandCm)
        {
            switch (spurbreiteType)
            {
                case SpurbreiteType.SpurH0:
                    m_MassStabFaktorSpurbreite = 87;
                    m_KmhVerlaengerungsFaktor = 1.3;
                    break;
                case SpurbreiteType.SpurN:
                    m_MassStabFaktorSpurbreite = 160;
                    m_KmhVerlaengerungsFaktor = 1.5;
                    break;
                case SpurbreiteType.SpurZ:
                    m_MassStabFaktorSpurbreite = 220;
                    m_KmhVerlaengerungsFaktor = 1.6;
                    break;
                case SpurbreiteType.SpurTT:
                    m_MassStabFaktorSpurbreite = 120;
                    m_KmhVerlaengerungsFaktor = 1.4;
                    break;
                case SpurbreiteType.SpurEins:
                    m_MassStabFaktorSpurbreite = 32;
                    m_KmhVerlaengerungsFaktor = 1;
                    break;
                case SpurbreiteType.SpurNull:
                    m_MassStabFaktorSpurbreite = 45;
                    m_KmhVerlaengerungsFaktor = 1.1;
                    break;
                default:
                    break;
            }

            // The division is done in double because the scale field is double. For H0 with 1000
            // cm: 1000 / (100000 / 87) = 0.87, which is the spacing multiplied by the scale and
            // divided by 100000 cm.
            m_MassStabWeg = (double)vorsignalAbstandCm/(100000/m_MassStabFaktorSpurbreite);
          

            // A fixed value, the same for every gauge.
            m_RegelBremsVerzoegerungMgBremse = 3.950617283950617;
        }

        public double KmhVerlaengerungsFaktor
        {
            get { return m_KmhVerlaengerungsFaktor; }
        }

        /// <summary>
        /// Scale divided by the speed factor; for example, H0 gives 87 / 1.3 ≈ 66.9 and SpurEins
        /// gives 32 / 1 = 32.
        /// </summary>
        public double MassStabZeit
        {
            get { return m_MassStabFaktorSpurbreite/ m_KmhVerlaengerungsFaktor; }
        }

        public double MassStabWeg
        {
            get { return m_MassStabWeg; }
        }

        /// <summary>
        /// Reciprocal of MassStabWeg; a spacing of 0 cm makes this positive infinity rather than an
        /// exception, because the arithmetic is double.
        /// </summary>
        public double MassStabFaktor
        {
            get { return (1 / m_MassStabWeg); }
        }

        public double RegelBremsVerzoegerungMgBremse
        {
            get { return m_RegelBremsVerzoegerungMgBremse; }
        }

        public double MassStabSpurbreite
        {
            // Reciprocal of the gauge scale; for example, 1 / 87 for H0, and 1 for unlisted
            // gauges.
            get { return 1 / m_MassStabFaktorSpurbreite; }
        }

        public double MassStabFaktorSpurbreite
        {
            get { return m_MassStabFaktorSpurbreite; }
        }
    }
}
