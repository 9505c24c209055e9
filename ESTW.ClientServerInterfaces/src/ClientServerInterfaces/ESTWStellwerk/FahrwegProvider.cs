/*
 * Holds the route data of one element: a command string, a default route name that starts as "D0",
 * and two string arrays. The arrays are filled either by assigning a whole array or by adding
 * single entries. When the array setters get a non-null value, and whenever the Add methods run, a
 * new array is stored, so the caller's array is not kept by reference. Clone goes through the
 * internal copy constructor, which copies both arrays element by element.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public sealed class FahrwegProvider : IFahrwegDataProvider
    {
        private string m_strStellbefehl;
        private string[] m_DWege;
        private string[] m_UWege;
        private string m_RegelDWeg;

        public FahrwegProvider()
        {
            m_strStellbefehl = null;
            m_DWege = null;
            m_UWege = null;
            m_RegelDWeg = "D0";    // default: D0
        }

        /// <summary>
        /// Clone calls this. Each array is copied only when the source holds one, so a null DWege
        /// or UWege stays null in the copy. The strings themselves are shared, because string.Clone
        /// returns the same instance.
        /// </summary>
        internal FahrwegProvider(IFahrwegDataProvider copyObject)
        {
            m_strStellbefehl = copyObject.Stellbefehl == null ? null : (string)(copyObject.Stellbefehl.Clone());
            m_RegelDWeg = (string)(copyObject.RegelDWeg.Clone());

            if (copyObject.DWege != null)
            {
                m_DWege = new string[copyObject.DWege.Length];
                Array.Copy(copyObject.DWege, m_DWege, copyObject.DWege.Length);
            }

            if (copyObject.UWege != null)
            {
                m_UWege = new string[copyObject.UWege.Length];
                Array.Copy(copyObject.UWege, m_UWege, copyObject.UWege.Length);
            }
        }

        /// <summary>
        /// Name is not stored: reading it gives null, and any assigned value is dropped.
        /// </summary>
        public string Name
        {
            get { return null; }
            set { return; }
        }

        public string Stellbefehl
        {
            get { return m_strStellbefehl; }
            set { m_strStellbefehl = (string)value.Clone(); }
        }

        public string EstwStellbefehl
        {
            get { return null; }
            set {}
        }

        public string RegelDWeg
        {
            get { return m_RegelDWeg; }
            set { m_RegelDWeg = value; }
        }

        public string[] DWege
        {
            get { return m_DWege; }
            set
            {
                // A null assignment is ignored and keeps the previous array, so DWege cannot be
                // reset to null through this setter.
                if (value != null)
                {
                    m_DWege = new string[value.Length];
                    Array.Copy(value, m_DWege, value.Length);
                }
            }
        }

        public string[] UWege
        {
            get { return m_UWege; }
            set
            {
                if (value != null)
                {
                    m_UWege = new string[value.Length];
                    Array.Copy(value, m_UWege, value.Length);
                }
            }
        }

        /// <summary>
        /// Rebuilds the array through a list and appends strDWeg only if an equal string is not
        /// already there. For example, with {"D1","D2"}, adding "D2" leaves two entries and adding
        /// "D3" gives three. On a null array the first call yields a one-element array.
        /// </summary>
        public void AddDWeg(string strDWeg)
        {
            List<string> lstDWeg = new List<string>();
            if (m_DWege != null)
            {
                lstDWeg.AddRange(m_DWege);
            }

            if (!lstDWeg.Contains(strDWeg))
            {
                lstDWeg.Add(strDWeg);
            }

            m_DWege = lstDWeg.ToArray();
        }

        /// <summary>
        /// Uses the same duplicate check as AddDWeg, applied to UWege.
        /// </summary>
        public void AddUWeg(string strUWeg)
        {
            List<string> lstUWeg = new List<string>();
            if (m_UWege != null)
            {
                lstUWeg.AddRange(m_UWege);
            }

            if (!lstUWeg.Contains(strUWeg))
            {
                lstUWeg.Add(strUWeg);
            }

            m_UWege = lstUWeg.ToArray();
        }

        public object Clone()
        {
            return new FahrwegProvider(this);
        }
    }
}
