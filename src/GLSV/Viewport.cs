using System;

namespace GLSV
{
  /// <summary>
  /// The GL view's size in pixels. The millimetres per pixel stay as the display gives them, so a
  /// larger view shows more of the display plane and nothing is stretched.
  /// </summary>
  public class Viewport
  {
    internal int Width, Height;
    internal double MillimetresPerPixelX, MillimetresPerPixelY;

    public Viewport()
    {
      this.Zoom = 1.0;
    }

    /// <summary>
    /// 1.25 shows the scene 1.25 times larger.
    /// </summary>
    public double Zoom { get; set; }

    public void Resize( int width, int height )
    {
      this.Width = width;
      this.Height = height;
    }
  }
}
