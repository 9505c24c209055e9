using System.Security;
using ESTW.ClientServerInterfaces.ExceptionHandler;

namespace ESTW {
   /// <summary>
   /// Lifecycle contract for a globally registered component. Every call takes the admin secure
   /// string.
   /// </summary>
   public interface IGlobalInterface {
      /// <summary>
      /// Interne Initialisierung der Schnittstelle
      /// </summary>
      void InitInternal(SecureString admin);

      /// <summary>
      /// Fuegt die zur Verfuegungstehenden Schnittstellen dem InterfaceContainer
      /// von außen hinzu.
      /// Achtung - die eigenen Schnittstellen nur dann haztifizieren wenn
      /// sie vollständig implementiert sind.
      /// </summary>
      /// <param name="providedInterfaces"></param>
      void FillInInterfacesProvided(IInterfaceContainer providedInterfaces, SecureString admin);

      /// <summary>
      /// Gibt der globalen Schnittstelle die Moeglichkeit, diese Schnittstellen
      /// aus dem InterfaceContainer zu speichern und nach meglichkeit sofort die Methoden
      /// aufzurufen.
      /// Achtung - die zu uebergebende Schniittstelle muss unbedingt
      /// von anderen im system verwendeten schnittstellen gecastet
      /// sein.
      /// Interface handshake ueberpruefen.
      /// </summary>
      /// <param name="providedInterfaces"></param>
      void TakeInterfacesNeeded(IInterfaceContainer providedInterfaces, IExceptionHandler ifcExceptionHandler, SecureString admin);

      /// <summary>
      /// Laden von Daten aus WS2008R2 aus der Datenbank oder
      ///  Datenfile.
      /// </summary>
      void LoadPersistent(SecureString admin);

      /// <summary>
      /// Startet die Globalsschnittstellenklasse
      /// ACHTUNG - BegriffKlasse ist hier vor dem DateiLaden durchuegehened geschaltet.
      /// </summary>
      void Start(SecureString admin);

      /// <summary>
      /// The delegate is passed by reference, so the implementation can replace the caller's
      /// delegate.
      /// </summary>
      void Standby(ref StandbyReachedDelegate delInfoCaller, bool bNotStop, SecureString admin);

      /// <summary>
      /// speichert alle Daten in die WS2008R2 Datenbank oder in Datenfile
      /// </summary>
      void SavePersistent(SecureString admin);

      void Shutdown(SecureString admin);
   }

   /// <summary>
   /// The interface is passed by reference, so the handler can replace the caller's reference.
   /// </summary>
   public delegate void StandbyReachedDelegate(ref IGlobalInterface ifc);
}
