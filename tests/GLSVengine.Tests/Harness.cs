using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace GLSVengine.Tests
{
  /// <summary>
  /// Drives the program's forms through their own handlers and reads the GL view's picture back.
  /// </summary>
  internal static class Harness
  {
    /// <summary>
    /// TrackingTouchless created and shown as Program.Main does, pumped until its view has loaded.
    /// </summary>
    internal static TrackingTouchless Open()
    {
      TrackingTouchless form = new TrackingTouchless();
      form.Show();
      Pump( () => Engine( form ) != null );
      return form;
    }

    internal static void Pump( Func<bool> done )
    {
      for( DateTime end = DateTime.Now.AddSeconds( 10 ); !done() && DateTime.Now < end; Thread.Sleep( 10 ) )
        Application.DoEvents();
    }

    internal static T Get<T>( object target, string field )
    {
      return (T)target.GetType().GetField( field, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( target );
    }

    internal static void Call( object target, string method, params object[] args )
    {
      target.GetType().GetMethod( method, BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( target, args );
    }

    internal static GLSV.GLSV Engine( TrackingTouchless form )
    {
      return Get<GLSV.GLSV>( form, "_engine" );
    }

    internal static OpenTK.GLControl View( TrackingTouchless form )
    {
      return Get<OpenTK.GLControl>( form, "glControl1" );
    }

    internal static void Press( TrackingTouchless form, Keys key )
    {
      Call( form, "glControl1_KeyDown", View( form ), new KeyEventArgs( key ) );
    }

    /// <summary>
    /// The engine draws the scene once, and the picture is read back before any swap.
    /// </summary>
    internal static Picture Draw( TrackingTouchless form )
    {
      View( form ).MakeCurrent();
      Engine( form ).DrawScene();
      using( Bitmap shot = View( form ).GrabScreenshot() )
        return new Picture( shot );
    }

    /// <summary>
    /// Points the webcam stand-in at a folder holding one 320 x 240 frame: a red dot centred at
    /// (130, 100) and a blue one at (250, 100).
    /// </summary>
    internal static void Camera()
    {
      string folder = Path.Combine( Path.GetTempPath(), "glsv-camera" );
      Directory.CreateDirectory( folder );
      using( Bitmap frame = new Bitmap( 320, 240 ) )
      using( Graphics graphics = Graphics.FromImage( frame ) )
      {
        graphics.Clear( Color.White );
        graphics.FillEllipse( Brushes.Red, 115, 85, 30, 30 );
        graphics.FillEllipse( Brushes.Blue, 235, 85, 30, 30 );
        frame.Save( Path.Combine( folder, "frame.png" ), ImageFormat.Png );
      }
      Environment.SetEnvironmentVariable( "TOUCHLESS_CAMERA", folder );
    }
  }

  /// <summary>
  /// A picture of the GL view as RGB values, row after row from the top.
  /// </summary>
  internal class Picture
  {
    internal readonly int Width, Height;
    private readonly int[] _pixels;

    internal Picture( int width, int height, Func<int, int, int> pixel )
    {
      Width = width;
      Height = height;
      _pixels = new int[width * height];
      for( int i = 0; i < _pixels.Length; i++ )
        _pixels[i] = pixel( i % width, i / width );
    }

    internal Picture( Bitmap bitmap )
    {
      Width = bitmap.Width;
      Height = bitmap.Height;
      _pixels = new int[Width * Height];
      BitmapData data = bitmap.LockBits( new Rectangle( 0, 0, Width, Height ), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb );
      Marshal.Copy( data.Scan0, _pixels, 0, _pixels.Length );
      bitmap.UnlockBits( data );
    }

    internal int At( int x, int y )
    {
      return _pixels[y * Width + x] & 0xFFFFFF;
    }

    /// <summary>
    /// The share of this picture's lit pixels that the other picture, of the same size, has
    /// otherwise.
    /// </summary>
    internal double Mismatch( Picture other )
    {
      int lit = 0, differ = 0;
      for( int y = 0; y < Height; y++ )
        for( int x = 0; x < Width; x++ )
          if( At( x, y ) != 0 )
          {
            lit++;
            if( At( x, y ) != other.At( x, y ) )
              differ++;
          }
      return differ / (double)Math.Max( lit, 1 );
    }

    /// <summary>
    /// The mean column of the pixels whose colour passes the test.
    /// </summary>
    internal double MeanX( Func<int, bool> colour )
    {
      double sum = 0, count = 0;
      for( int y = 0; y < Height; y++ )
        for( int x = 0; x < Width; x++ )
          if( colour( At( x, y ) ) )
          {
            sum += x;
            count++;
          }
      return sum / count;
    }

    /// <summary>
    /// The first and the last lit row of column x.
    /// </summary>
    internal int[] LitRows( int x )
    {
      int top = 0, bottom = Height - 1;
      while( At( x, top ) == 0 )
        top++;
      while( At( x, bottom ) == 0 )
        bottom--;
      return new[] { top, bottom };
    }
  }
}
