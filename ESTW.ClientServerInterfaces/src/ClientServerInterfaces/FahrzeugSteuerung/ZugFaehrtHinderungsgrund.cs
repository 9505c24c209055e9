namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  /// <summary>
  /// BewegungErlaubt is the default at 0, so an unset value allows movement.
  /// </summary>
  public enum ZugFaehrtHinderungsgrund
  {
    /// <summary>
    /// BewegungErlaubt
    /// </summary>
    BewegungErlaubt,
    /// <summary>
    /// KeineFahrbewegungErlaubt
    /// </summary>
    KeineFahrbewegungErlaubt,

  }
}
