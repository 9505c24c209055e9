namespace ESTWSpurplanEditor
{
    using System;
    using System.Collections;

    /// <summary>
    /// Hält eine Liste von Treeviewkeys und Pfaden der Navigation und allen den Liste verwaltenden Methoden
    /// KNr020
    /// </summary>
    public class TreeviewSelectHistory
	{
		/// <summary>
		/// Upper bound on stored entries; older entries are dropped from the front once it is
		/// reached.
		/// </summary>
		private readonly int m_iMaxEntry;

		// Liste der Stati
		private readonly ArrayList m_arrHistoryContainer = new ArrayList();
		/// <summary>
		/// Parallel to the key list: index i in both lists always describes the same navigation
		/// entry.
		/// </summary>
		private readonly ArrayList m_arrFullpathContainer = new ArrayList();
		/// <summary>
		/// Index of the current entry in both lists; -1 means the history is empty.
		/// </summary>
		private int m_iCurrentEntry = -1;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="iMaxEntry">Maximum Einträge</param>
		public TreeviewSelectHistory(int iMaxEntry)
		{
			m_iMaxEntry = iMaxEntry;
		}

		/// <summary>
		/// Fügt eine neue Navigation in die Liste. Die Liste wird automatisch Zyklisch verwaltet
		/// </summary>
		/// <param name="strTreeviewKey">Treeviewkey der anzuzeigenden Node</param>
		/// <param name="strFullpath">Gesamtpfad der Node</param>
		public void AddForwardNavigation(string strTreeviewKey, string strFullpath)
		{
			// Null or empty keys are ignored, so the history never holds an empty key.
			if (!string.IsNullOrEmpty(strTreeviewKey))
			{
				// Keine doppelten Navigationen
				if ((m_arrHistoryContainer.Count > 0 && ((((string) m_arrHistoryContainer[m_iCurrentEntry]) != strTreeviewKey)
				                                         || (((string) m_arrFullpathContainer[m_iCurrentEntry]) != strFullpath))) || m_arrHistoryContainer.Count == 0)
				{
					// bisher übersprungene löschen
					if (m_iCurrentEntry < m_arrHistoryContainer.Count - 1)
					{
						// A new navigation after going back discards the forward entries, as in a
						// browser history.
						m_arrHistoryContainer.RemoveRange(m_iCurrentEntry + 1, m_arrHistoryContainer.Count - (m_iCurrentEntry + 1));
						m_arrFullpathContainer.RemoveRange(m_iCurrentEntry + 1, m_arrFullpathContainer.Count - (m_iCurrentEntry + 1));
					}

					// Count 5 with maximum 5 removes index 0 so that after the add there are again
					// 5 entries.
					while (m_arrHistoryContainer.Count >= m_iMaxEntry)
					{
						m_arrHistoryContainer.RemoveAt(0);
						m_arrFullpathContainer.RemoveAt(0);
					}


					// ArrayList.Add returns the new index, which becomes the current entry.
					m_iCurrentEntry = m_arrHistoryContainer.Add(strTreeviewKey);
					m_arrFullpathContainer.Add(strFullpath);
				}
			}
		}

		/// <summary>
		/// Löscht die komplette Historie
		/// </summary>
		public void Clear()
		{
			m_iCurrentEntry = -1;
			m_arrHistoryContainer.Clear();
			m_arrFullpathContainer.Clear();
		}

		/// <summary>
		/// Navigiert in der Liste rückwärts und gibt die zu navigierende Node zurück
		/// </summary>
		/// <returns>Einen Treeviewkey auf die zu navigierende Node</returns>
		public string BackwardNavigation()
		{
			if (IsBackwardNavigationPossible())
			{
				// Pre-decrement moves the cursor before reading, so the previous entry is
				// returned.
				return ((string) m_arrHistoryContainer[--m_iCurrentEntry]);
			}

			return null;
		}

		/// <summary>
		/// Navigiert in der Liste vorwärts und gibt die zu navigierende Node zurück
		/// </summary>
		/// <returns>Einen Treeviewkey auf die zu navigierende Node</returns>
		public string ForewardNavigation()
		{
			if (IsForewardNavigationPossible())
			{
				return ((string) m_arrHistoryContainer[++m_iCurrentEntry]);
			}

			return null;
		}

		/// <summary>
		/// Gibt die aktuelle Navigation zurück
		/// </summary>
		/// <returns>Einen Treeviewkey auf die zu navigierende Node</returns>
		public string CurrentNavigation()
		{
			if (m_iCurrentEntry >= 0)
				return ((string) m_arrHistoryContainer[m_iCurrentEntry]);

			return null;
		}

		public string CurrentFullpath()
		{
			if (m_iCurrentEntry >= 0)
				return ((string)m_arrFullpathContainer[m_iCurrentEntry]);

			return null;
		}

		/// <summary>
		/// Gibt zurück ob diese Liste eine Rückwärtsnavigation erlaubt
		/// </summary>
		/// <returns>Boolean</returns>
		public bool IsBackwardNavigationPossible()
		{
			// Index 0 is the oldest entry, so going back needs at least index 1.
			return (m_iCurrentEntry >= 1);
		}

		/// <summary>
		/// Gibt zurück ob diese Liste eine Vorwärtsnavigation erlaubt
		/// </summary>
		/// <returns>Boolean</returns>
		public bool IsForewardNavigationPossible()
		{
			return (m_iCurrentEntry < m_arrHistoryContainer.Count - 1);
		}

		/// <summary>
		/// Löscht einen Eintrag aus der History
		/// </summary>
		/// <param name="strTreeviewKey">Key der zu löschenden Node</param>
		public void RemoveEntry(string strTreeviewKey)
		{
			if (!string.IsNullOrEmpty(strTreeviewKey))
			{
				int iMax = m_arrHistoryContainer.Count;
				// The i >= 0 check lets the loop restart from index 0 after each removal, because
				// i is set to -1 and the increment brings it to 0.
				for (int i = 0; ((i < iMax) && (i >= 0)); i++)
				{
					if ((string) m_arrHistoryContainer[i] == strTreeviewKey)
					{
						m_arrHistoryContainer.RemoveAt(i);
						m_arrFullpathContainer.RemoveAt(i);
						// The cursor is decremented only when the removed entry lies at or
						// before it; removing the first entry while others remain makes the
						// next one current.
						if (i <= m_iCurrentEntry)
							m_iCurrentEntry--;
						if (m_iCurrentEntry < 0 && m_arrHistoryContainer.Count > 0)
							m_iCurrentEntry = 0;
						iMax--;
						i = -1;
					}
				}
			}
		}

		/// <summary>
		/// Ein Item des Treeviews wurde gelöscht, deshalb folgendes machen:
		/// Lösche das aktuelle Item
		/// Finde alle Items mit der gleichen Wurzel und schiebe sie entsprechend um 1 nach unten
		/// </summary>
		public void TreeviewItemRemoved()
		{
			if (m_iCurrentEntry >= 0)
			{
				string strKeyToDelete = ((string) m_arrHistoryContainer[m_iCurrentEntry]);

				RemoveEntry(strKeyToDelete);

				// Finde alle Items mit der gleichen Wurzel und schiebe sie entsprechend um 1 nach unten
				char[] carrZeichenketten = {'1', '2', '3', '4', '5', '6', '7', '8', '9', '0'};
				// The key is split at its first digit into a root and a number, e.g. "W12" gives
				// root "W" and number 12.
				int iPos = strKeyToDelete.IndexOfAny(carrZeichenketten);
				if (iPos >= 0)
				{
					string strRoot = strKeyToDelete.Substring(0, iPos);
					int iNumber;
					try
					{
						// A number too large for int raises OverflowException, which this catch
						// does not handle.
						iNumber = int.Parse(strKeyToDelete.Substring(iPos));
					}
					catch (FormatException)
					{
						iNumber = 0;
					}

					for (int i = 0; i < m_arrHistoryContainer.Count; i++)
					{
						var strKeyToCompare = (string) m_arrHistoryContainer[i];
						// Only keys with the same root and the digits starting at the same
						// position are renumbered.
						if (strKeyToCompare.StartsWith(strRoot) && strKeyToCompare.IndexOfAny(carrZeichenketten) == iPos)
						{
							int iCompareNumber;
							try
							{
								iCompareNumber = int.Parse(strKeyToCompare.Substring(iPos));
							}
							catch (FormatException)
							{
								iCompareNumber = 0;
							}

							if (iCompareNumber > iNumber)
							{
								// Keys with a higher number move down by one, e.g. after deleting
								// "W12" the key "W15" becomes "W14". Only keys are renumbered; the
								// stored paths keep their old text.
								m_arrHistoryContainer[i] = strRoot + (iCompareNumber - 1);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Vergleiche den aktuellen Pfad mit einem gegebenen
		/// Jede Ziffer 0..9 wird als gleichwertiger Platzhalter behandelt
		/// </summary>
		/// <param name="strComparePath"></param>
		/// <returns>true, wenn der aktuelle Pfad und der übermittelte gleich sind</returns>
		public bool IsEqualFullpath(string strComparePath)
		{
			// Returns false when the history is empty, because CurrentFullpath then returns
			// null.
			string strCompareOrigin	= CurrentFullpath();
			if (strCompareOrigin == null)
				return false;
			// Every digit becomes '@', so "A12" and "A99" compare equal, but "A1" and "A12" do not
			// because their lengths differ.
			strCompareOrigin		= strCompareOrigin.Replace('1', '@');
			strComparePath			= strComparePath.Replace('1', '@');
			strCompareOrigin		= strCompareOrigin.Replace('2', '@');
			strComparePath			= strComparePath.Replace('2', '@');
			strCompareOrigin		= strCompareOrigin.Replace('3', '@');
			strComparePath			= strComparePath.Replace('3', '@');
			strCompareOrigin		= strCompareOrigin.Replace('4', '@');
			strComparePath			= strComparePath.Replace('4', '@');
			strCompareOrigin		= strCompareOrigin.Replace('5', '@');
			strComparePath			= strComparePath.Replace('5', '@');
			strCompareOrigin		= strCompareOrigin.Replace('6', '@');
			strComparePath			= strComparePath.Replace('6', '@');
			strCompareOrigin		= strCompareOrigin.Replace('7', '@');
			strComparePath			= strComparePath.Replace('7', '@');
			strCompareOrigin		= strCompareOrigin.Replace('8', '@');
			strComparePath			= strComparePath.Replace('8', '@');
			strCompareOrigin		= strCompareOrigin.Replace('9', '@');
			strComparePath			= strComparePath.Replace('9', '@');
			strCompareOrigin		= strCompareOrigin.Replace('0', '@');
			strComparePath			= strComparePath.Replace('0', '@');

			if (strCompareOrigin == strComparePath)
				return true;

			return false;
		}
	}
}
