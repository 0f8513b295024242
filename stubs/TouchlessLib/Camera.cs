// Stand-in for TouchlessLib's webcam Camera: no device is read. It plays the image files it was
// given, in order and looping, a frame about every 66 ms on a background thread.
using System;
using System.Drawing;
using System.Threading;

namespace TouchlessLib
{
  public class Camera
  {
    private const int FRAME_MS = 66;
    private readonly object _lock = new object();
    private string[] _files;
    private Bitmap _frame;

    internal Camera( string[] files )
    {
      _files = files;
      _frame = Load( files[0] );
    }

    public int CaptureWidth
    {
      get { lock( _lock ) return _frame.Width; }
    }

    public int CaptureHeight
    {
      get { lock( _lock ) return _frame.Height; }
    }

    /// <summary>
    /// A copy of the latest frame, the caller's to keep and dispose.
    /// </summary>
    public Bitmap GetCurrentImage()
    {
      lock( _lock )
        return new Bitmap( _frame );
    }

    internal void Start( Action<Bitmap> frameCaptured )
    {
      Thread thread = new Thread( () => Run( frameCaptured ) );
      thread.IsBackground = true;
      thread.Start();
    }

    private void Run( Action<Bitmap> frameCaptured )
    {
      for( int next = 0; ; next = ( next + 1 ) % _files.Length )
      {
        Bitmap frame = Load( _files[next] );
        lock( _lock )
        {
          _frame.Dispose();
          _frame = frame;
          frameCaptured( frame );
        }
        Thread.Sleep( FRAME_MS );
      }
    }

    private static Bitmap Load( string file )
    {
      using( Image image = Image.FromFile( file ) )
        return new Bitmap( image );
    }
  }
}
