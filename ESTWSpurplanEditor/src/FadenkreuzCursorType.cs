namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Art des Fadenkreuz-Cursors im Monitorbild-Editor, in der Reihenfolge, in der
    /// Toolbox.NextCursor sie durchschaltet: senkrecht/waagrecht, zwei Diagonalenpaare und zwei
    /// Schraegen mit waagrechter Linie.
    /// </summary>
    public enum FadenkreuzCursorType
    {
        Cross,
        Diagonal45,
        Diagonal66,
        Schraeglinks,
        Schraegrechts
    }
}
