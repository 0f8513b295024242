// Replacement for TouchlessLib's MarkerEventData: where a marker was found.
namespace TouchlessLib
{
  public class MarkerEventData
  {
    internal MarkerEventData( int x, int y )
    {
      this.X = x;
      this.Y = y;
    }

    /// <summary>
    /// The marker's centre in frame pixels.
    /// </summary>
    public int X { get; private set; }
    public int Y { get; private set; }
  }
}
