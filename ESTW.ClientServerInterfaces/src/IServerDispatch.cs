/*
 * Registry of dispatch servers, reachable by index or by name. Several accessors return server
 * objects typed only as object, so callers must cast the result.
 */
namespace ESTW {
   public interface IServerDispatch {
      int GetCountOfDispatchServers();
      void RegisterDispatchserver(IPluginDispatch pluginDispatch);
      void UnRegisterDispatchserver(IPluginDispatch pluginDispatch);
      IPluginDispatch GetDispatchserver(int index);
      IPluginDispatch GetDispatchserver(string name);
      void RemoveAllDispatchserver();
      object GetStellwerkMgr();
      object GetTransferEstwLok();
      object GetUserLogonLogoff();
      object GetClusterEstwServer();
      object GetEstwServer();
      object GetUserServer();
      object GetEstwSimulation();
   }
}
