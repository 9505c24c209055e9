namespace ESTW.ClientServerInterfaces {
   /// <summary>
   /// Values 0x01 is not used. Each Blink value is one more than its matching On value.
   /// </summary>
   public enum BsaState {
      Off = 0x00,
      FehlerOn = 0x02,
      FehlerBlink = 0x03,
      StoerungOn = 0x04,
      StoerungBlink = 0x05
   }
}
