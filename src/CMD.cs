using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SolriRo
{
    /// <summary>
    /// Command-station settings (C:CMD). StartupDelay is in ms and goes out as SD StartupDelay/100.
    /// </summary>
    public class CMD : INotifyPropertyChanged
    {
        bool saveRestoreSlots, powerOnAtStartup;
        int startupDelay = 100, buttonAction;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool SaveRestoreSlots { get => saveRestoreSlots; set => CommandStation.Set(this, PropertyChanged, ref saveRestoreSlots, value); }
        public bool PowerOnAtStartup { get => powerOnAtStartup; set => CommandStation.Set(this, PropertyChanged, ref powerOnAtStartup, value); }
        public int StartupDelay { get => startupDelay; set => CommandStation.Set(this, PropertyChanged, ref startupDelay, value); }
        public int ButtonAction { get => buttonAction; set => CommandStation.Set(this, PropertyChanged, ref buttonAction, value); }

        // Device state filled from the AS/SS/AC lines of a Q:C:CMD reply, not exported.
        [XmlIgnore] public List<string> AddressSteps { get; } = new List<string>();
        [XmlIgnore] public List<string> SavedSlots { get; } = new List<string>();
        [XmlIgnore] public List<string> ActualSlots { get; } = new List<string>();
    }
}
