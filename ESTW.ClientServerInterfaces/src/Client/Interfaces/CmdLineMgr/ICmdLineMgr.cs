/*
 * Declares getter and setter pairs for trace-file, host, domain, connection, port and sound-output
 * settings, and an IsLocalServer query that has no setter.
 */
namespace ESTW.Client.Interfaces.CmdLineMgr {
   public interface ICmdLineMgr {
      bool GetTraceFile();
      void SetTraceFile(bool tracefile);
      bool IsLocalServer();
      string GetHost();
      void SetHost(string host);
      void SetDomain(string domain);
      string GetDomain();
      int GetConnection();
      void SetConnection(int connection);
      void SetPort(ushort port);
      ushort GetPort();
      void SetSoundAusgabe(bool soundAusgabe);
      bool GetSoundAusgabe();
   }
}
