namespace ESTW {
   /// <summary>
   /// Funktionsaufrufe zum Hochfahren der Dispatchserver (für Plugins gedacht) in einer 
   /// einheitlichen Schnittstelle definieren. Der ESTW-Manager muss alle Plugins aufsammeln und 
   /// geordnet hochfahren. Von daher wird in dieser View eine gemeinsame Funktionalität für alle 
   /// Dispatch-Server erwartet (ohne Spezialinterface abzubilden).
   /// </summary>
   public interface IPluginDispatch {
      /// <summary>
      /// The version is returned as a string, so any comparison between versions is left to the
      /// caller.
      /// </summary>
      string GetInterfaceVersion();
      string Name { get; }
   }
}
