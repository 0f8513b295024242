// Replacement for TouchlessLib's Marker: a colour learnt from a picked circle, found again in
// each frame of the current camera.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace TouchlessLib
{
  public class Marker
  {
    private const int TOLERANCE = 60;
    private int _red, _green, _blue;

    /// <summary>
    /// Raised for each frame in which the marker's colour is found, with the centre of its pixels.
    /// </summary>
    public event EventHandler<MarkerEventArgs> OnChange;

    /// <summary>
    /// Learns the median colour of the pixels inside the circle, so that a rim of background
    /// caught in the circle does not change it.
    /// </summary>
    internal Marker( int[] pixels, int width, Point center, float radius )
    {
      int[][] channels = { new int[pixels.Length], new int[pixels.Length], new int[pixels.Length] };
      int count = 0;
      for( int i = 0; i < pixels.Length; i++ )
      {
        int dx = i % width - center.X, dy = i / width - center.Y;
        if( dx * dx + dy * dy > radius * radius )
          continue;
        channels[0][count] = ( pixels[i] >> 16 ) & 0xFF;
        channels[1][count] = ( pixels[i] >> 8 ) & 0xFF;
        channels[2][count] = pixels[i] & 0xFF;
        count++;
      }
      foreach( int[] channel in channels )
        Array.Sort( channel, 0, count );
      _red = channels[0][count / 2];
      _green = channels[1][count / 2];
      _blue = channels[2][count / 2];
    }

    internal void Find( int[] pixels, int width )
    {
      long sumX = 0, sumY = 0, count = 0;
      for( int i = 0; i < pixels.Length; i++ )
      {
        int dr = ( ( pixels[i] >> 16 ) & 0xFF ) - _red;
        int dg = ( ( pixels[i] >> 8 ) & 0xFF ) - _green;
        int db = ( pixels[i] & 0xFF ) - _blue;
        if( dr * dr + dg * dg + db * db > TOLERANCE * TOLERANCE )
          continue;
        sumX += i % width;
        sumY += i / width;
        count++;
      }
      EventHandler<MarkerEventArgs> onChange = OnChange;
      if( count > 0 && onChange != null )
        onChange( this, new MarkerEventArgs( new MarkerEventData( (int)( sumX / count ), (int)( sumY / count ) ) ) );
    }

    /// <summary>
    /// The image's pixels as ARGB values, row after row.
    /// </summary>
    internal static int[] Pixels( Bitmap image )
    {
      BitmapData data = image.LockBits( new Rectangle( 0, 0, image.Width, image.Height ), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb );
      int[] pixels = new int[image.Width * image.Height];
      Marshal.Copy( data.Scan0, pixels, 0, pixels.Length );
      image.UnlockBits( data );
      return pixels;
    }
  }
}
