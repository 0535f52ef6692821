// Stand-in for Windows' WMI (System.Management), used when not building on Windows. It holds only
// what USB_Props uses: the watchers start and stop but never report an event, so no Windows USB
// device is ever seen.
namespace System.Management
{
    public class WqlEventQuery
    {
        public WqlEventQuery(string query)
        {
        }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
        public ManagementBaseObject NewEvent { get; }
    }

    public class ManagementEventWatcher : IDisposable
    {
        public ManagementEventWatcher(WqlEventQuery query)
        {
        }

        public event EventArrivedEventHandler EventArrived
        {
            add { }
            remove { }
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        public void Dispose()
        {
        }
    }

    public class ManagementBaseObject
    {
        public PropertyData[] Properties => new PropertyData[0];

        public object this[string propertyName] => null;
    }

    public class PropertyData
    {
        public string Name { get; }
        public object Value { get; }
    }
}
