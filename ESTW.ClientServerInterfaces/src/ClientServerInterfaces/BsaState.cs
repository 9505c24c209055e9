namespace ESTW.ClientServerInterfaces {
   /// <summary>
   /// State of one BSA display field, packed by BsaValues into three bits (0 to 7). Aus starts
   /// at 1, and Undefined = 0 is what a field reads before it is first set.
   /// </summary>
   public enum BsaState {
      Aus = 1,
      Ein,
      Blinkt,
      EinOrange,
      BlinktOrange,
      Undefined = 0
   }
}
