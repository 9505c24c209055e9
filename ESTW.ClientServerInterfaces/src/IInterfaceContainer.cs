using System;
using System.Collections.Generic;

namespace ESTW {
   /// <summary>
   /// Registry that keeps global interfaces and untyped plugins in two separate lists, each with
   /// its own index and count.
   /// </summary>
   public interface IInterfaceContainer {
      /// <summary>
      /// pruefen, ob Plugin vorhanden ist
      /// </summary>
      bool IsInterfaceContained(Type ifaceSearched);

      /// <summary>
      /// Findet das erste Interface zum übergegeben Interfacetyten.
      ///  Sind mehrere InterfaceTypen als Parameter einsetzbar, dann
      ///  nutze man: public virtual System.Collections.IEnumerable FindInterfaces(Type ifaceSearched)
      /// </summary>
      /// <param name="ifaceSearched"></param>
      /// <returns></returns>
      IGlobalInterface FindInterface(Type ifaceSearched);

      /// <summary>
      /// Use this instead of FindInterface when more than one registered interface can match the
      /// type.
      /// </summary>
      IEnumerable<IGlobalInterface> FindInterfaces(Type ifaceSearched);

      void AddInterface(IGlobalInterface oneInterface);

      int GetCount();

      /// <summary>
      /// liefert das n.te Interface
      /// </summary>
      IGlobalInterface GetInterfaceAt(int nIndex);

      void RemoveAllInterfaces();

      void AddPlugin(object plugin);
      bool IsPluginContained(Type pluginSearched);
      object FindPlugin(Type pluginSearched);
      void RemoveAllPlugins();
      object GetPluginAt(int nIndex);
      int GetPluginCount();
   }
}
