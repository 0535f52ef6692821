using System.ComponentModel;
using System.Xml.Serialization;

namespace SolriRo
{
    /// <summary>
    /// Programming-track settings (C:PRG) and the state of the last programming command.
    /// </summary>
    public class Programmer : INotifyPropertyChanged
    {
        // PowerStablePacket codes (SP): the packet sent during the power-stable delay.
        const int RESET = 0, IDLE = 1;

        string progStatus = "---";
        /// <summary>
        /// powerStablePacket starts at IDLE, so a fresh instance shows UseIDLE checked and UseRESET
        /// unchecked.
        /// </summary>
        int progValue, progCV = 1, progAddress = 3, pomRepeat = 10, shortCircuitDelay = 50, maxTrackCurrent = 500,
            ackDeltaCurrent = 60, powerStableDelay = 1000, switchOverDelay = 250, resetPacketsContinue = 7,
            preambleBits = 14, programmingPackets = 7, resetPacketsStart = 25, powerStablePacket = IDLE;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// XmlIgnore keeps the last command's status, value, CV and address out of the saved XML;
        /// the C:PRG settings below are saved.
        /// </summary>
        [XmlIgnore] public string ProgStatus { get => progStatus; set => CommandStation.Set(this, PropertyChanged, ref progStatus, value); }
        [XmlIgnore] public int ProgValue { get => progValue; set => CommandStation.Set(this, PropertyChanged, ref progValue, value); }
        [XmlIgnore] public int ProgCV { get => progCV; set => CommandStation.Set(this, PropertyChanged, ref progCV, value); }
        [XmlIgnore] public int ProgAddress { get => progAddress; set => CommandStation.Set(this, PropertyChanged, ref progAddress, value); }
        public int POMRepeat { get => pomRepeat; set => CommandStation.Set(this, PropertyChanged, ref pomRepeat, value); }
        public int ShortCircuitDelay { get => shortCircuitDelay; set => CommandStation.Set(this, PropertyChanged, ref shortCircuitDelay, value); }
        public int MaxTrackCurrent { get => maxTrackCurrent; set => CommandStation.Set(this, PropertyChanged, ref maxTrackCurrent, value); }
        public int AckDeltaCurrent { get => ackDeltaCurrent; set => CommandStation.Set(this, PropertyChanged, ref ackDeltaCurrent, value); }
        public int PowerStableDelay { get => powerStableDelay; set => CommandStation.Set(this, PropertyChanged, ref powerStableDelay, value); }
        public int SwitchOverDelay { get => switchOverDelay; set => CommandStation.Set(this, PropertyChanged, ref switchOverDelay, value); }
        public int ResetPacketsContinue { get => resetPacketsContinue; set => CommandStation.Set(this, PropertyChanged, ref resetPacketsContinue, value); }
        public int PreambleBits { get => preambleBits; set => CommandStation.Set(this, PropertyChanged, ref preambleBits, value); }
        public int ProgrammingPackets { get => programmingPackets; set => CommandStation.Set(this, PropertyChanged, ref programmingPackets, value); }
        public int ResetPacketsStart { get => resetPacketsStart; set => CommandStation.Set(this, PropertyChanged, ref resetPacketsStart, value); }

        /// <summary>
        /// A value other than RESET or IDLE leaves both radio buttons unchecked.
        /// </summary>
        public int PowerStablePacket
        {
            get => powerStablePacket;
            set
            {
                // UseRESET and UseIDLE both derive from this field, so both are raised whenever
                // Set reports a change.
                if (CommandStation.Set(this, PropertyChanged, ref powerStablePacket, value))
                {
                    CommandStation.Raise(this, PropertyChanged, "UseRESET");
                    CommandStation.Raise(this, PropertyChanged, "UseIDLE");
                }
            }
        }

        // The two radio buttons of PowerStablePacket: only the checked one (true) writes.
        [XmlIgnore] public bool UseRESET { get => powerStablePacket == RESET; set { if (value) PowerStablePacket = RESET; } }
        [XmlIgnore] public bool UseIDLE { get => powerStablePacket == IDLE; set { if (value) PowerStablePacket = IDLE; } }
    }
}
