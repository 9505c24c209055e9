/*
 * WPF view model for the vehicles of one train. Model is an ObservableCollection of IFahrzeug,
 * next to locomotive and wagon arrays, train data, direction and totals such as length, axles,
 * loads and coupling force. It raises FahrzeugSelectionChanged, handles context menu commands
 * through routed command handlers, and reaches IFahrzeugSuchen for searches.
 * StartUpdateAllFahrzeuge and EndUpdateAllFahrzeuge come as a pair.
 */
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ESTW.ClientServerInterfaces
{
    public interface IZugobjekteViewModel : IReadSymbolfile
    {
        event FahrzeugSelectionChangedEventHandler FahrzeugSelectionChanged;
        void NotifyPropertyChanged(string info);

        ITriebfahrzeug[] Triebfahrzeuge { get; set; }
        IWagen[] Wagen { get; set; }
        ObservableCollection<IFahrzeug> Model { get; }

        void OnLayoutUpdated();
        void OnLoaded_Done(UIElement fahrzeugeControl, ItemsControl fahrzeugeItemsControl);

        void ContextMenuExecuted(object sender, ExecutedRoutedEventArgs e);

        void ContextMenuCanExecute(object sender, CanExecuteRoutedEventArgs e);

        bool ShowFahrzeugContextMenu { get; set; }

        UIElement View { get; set; }

        FahrtRichtung AktuelleFahrtRichtung { get; set; }
        IZugdaten Zugdaten { get; set; }
        IZugdatenChange ZugDatenChange { get; set; }
        void StartUpdateAllFahrzeuge();

        void EndUpdateAllFahrzeuge();
        IFahrzeugSuchen FahrzeugSuchen { get; set; }

        int Zuglaenge { get; set; }
        int MaxAnhaengelast { get; set; }
        int AktuelleAnhaengelast { get; set; }
        int AchsenImZug { get; set; }
        int MaxKupplung_kn { get; set; }
        int Richtungsinfo { get; set; }
    }
}
