/*
 * Collects partial resolutions (IAufloesung) in the order they are added, with no way to remove
 * one. They can be read by position or by ID, as a list of numeric IDs, or as a text chain in
 * which each entry's Item is looked up through the root to show its Stellbefehl.
 */
using System;
using System.Collections;
using ESTWSpurplanEditor;

namespace Wizard
{
  public class SearchresultTeilaufloesung
  {
    private readonly ArrayList m_Teilaufloesungen;
    private readonly ESTWRoot m_root;

		public SearchresultTeilaufloesung(ESTWRoot root)
		{
			m_Teilaufloesungen = new ArrayList();
			m_root = root;
		}

		public void Add(IAufloesung newobj)
		{
			m_Teilaufloesungen.Add(newobj);
		}

    public int Count { get { return m_Teilaufloesungen.Count; } }

		public IAufloesung this[int iOffset] 
		{
			get 
			{
				// Both bounds are checked here, so a bad offset throws IndexOutOfRangeException
				// rather than the exception ArrayList would throw.
				if (iOffset < 0 || iOffset >= m_Teilaufloesungen.Count)
          throw new IndexOutOfRangeException();
				return (IAufloesung) m_Teilaufloesungen[iOffset];
			}
		}

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public IAufloesung this[string strId] 

		{
			get 
			{
        int c = m_Teilaufloesungen.Count;
        // Linear scan: the first entry with an equal ID wins, and null is returned when none
        // matches.
        for (int i = 0; i < c; ++i)
        {
          if (((IAufloesung)m_Teilaufloesungen[i]).ID == strId)
          {
            return (IAufloesung) m_Teilaufloesungen[i] ;
          }
        }
        return null;
			}
		}

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public int [] Ignorelist
		{
			get 
			{
        int c = m_Teilaufloesungen.Count;
        int [] erg = new int [c];
        for (int i = 0; i < c; ++i)
        {
          // Drops the first two characters of each ID and parses the rest, so an ID of "ab17"
          // yields 17; int.Parse throws if the remainder is not a whole number.
          erg[i] = int.Parse(((IAufloesung) m_Teilaufloesungen[i]).ID.Substring(2));
        }
        return erg;
			}
		}

    /// <summary>
    /// Leidlich als Test ToString überschrieben
    /// </summary>
    public override string ToString()
    {
      string strGesamt = "";
      int c = m_Teilaufloesungen.Count;
      for (int i = 0; i < c; ++i)
      {
        strGesamt += "{" + CreateToString(m_Teilaufloesungen[i] as IAufloesung) + "}";
        // The separator goes only between entries, so two entries give "{...} -> {...}" and an
        // empty list gives an empty string.
        if (i < m_Teilaufloesungen.Count - 1) 
        {
          strGesamt += " -> ";
        }
      }
      return strGesamt;
    }


    private string CreateToString(IAufloesung aufloesung)
    {
      string strErg = "" ;
      string strStellbefehl = "";
      // If the Item does not resolve to an IUniqueStellbefehl, only the bracketed Item is shown.
      object obj = m_root.GetObjFRomId(aufloesung.Item);
      if (obj is IUniqueStellbefehl)
      {
        strStellbefehl =  (obj as IUniqueStellbefehl).Stellbefehl;
      }
      strErg += "[" + aufloesung.Item + "] " + strStellbefehl;
      return strErg;
    }

		public override int GetHashCode()
		{
      // The hash follows the text form, so it changes whenever an entry is added.
      return ToString().GetHashCode();
		}
  }
}
