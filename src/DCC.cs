using System.ComponentModel;

namespace SolriRo
{
    /// <summary>
    /// DCC settings (C:DCC RC/LS/TR).
    /// </summary>
    public class DCC : INotifyPropertyChanged
    {
        bool railComCutout;
        int lastShortAddress = 127, turnoutRepeat = 3;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each setter hands its field by ref to CommandStation.Set together with PropertyChanged,
        /// as every settings class here does.
        /// </summary>
        public bool RailComCutout { get => railComCutout; set => CommandStation.Set(this, PropertyChanged, ref railComCutout, value); }
        public int LastShortAddress { get => lastShortAddress; set => CommandStation.Set(this, PropertyChanged, ref lastShortAddress, value); }
        public int TurnoutRepeat { get => turnoutRepeat; set => CommandStation.Set(this, PropertyChanged, ref turnoutRepeat, value); }
    }
}
