// Replacement for TouchlessLib's MarkerEventArgs: what a marker's OnChange carries.
using System;

namespace TouchlessLib
{
  public class MarkerEventArgs : EventArgs
  {
    internal MarkerEventArgs( MarkerEventData eventData )
    {
      this.EventData = eventData;
    }

    public MarkerEventData EventData { get; private set; }
  }
}
