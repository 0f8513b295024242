// Replacement for TouchlessLib's TouchlessMgr: the cameras, and colour markers tracked in the
// current camera's frames. Its only camera is a stand-in for a webcam (see Camera.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace TouchlessLib
{
  public class TouchlessMgr
  {
    private static readonly string[] IMAGE_EXTENSIONS = { ".png", ".jpg", ".jpeg", ".bmp" };
    private List<Camera> _cameras = new List<Camera>();
    private List<Marker> _markers = new List<Marker>();
    private Camera _currentCamera;

    /// <summary>
    /// The webcam stand-in plays the images of the folder named by TOUCHLESS_CAMERA, in file-name
    /// order; with no such folder or no images in it there is no camera.
    /// </summary>
    public TouchlessMgr()
    {
      string folder = Environment.GetEnvironmentVariable( "TOUCHLESS_CAMERA" );
      if( string.IsNullOrEmpty( folder ) || !Directory.Exists( folder ) )
        return;
      string[] files = Array.FindAll( Directory.GetFiles( folder ),
        file => Array.IndexOf( IMAGE_EXTENSIONS, Path.GetExtension( file ).ToLowerInvariant() ) >= 0 );
      Array.Sort( files, StringComparer.Ordinal );
      if( files.Length > 0 )
        _cameras.Add( new Camera( files ) );
    }

    public List<Camera> Cameras
    {
      get { return _cameras; }
    }

    public List<Marker> Markers
    {
      get { return _markers; }
    }

    public int MarkerCount
    {
      get { return _markers.Count; }
    }

    /// <summary>
    /// The camera starts delivering frames once it is the current one.
    /// </summary>
    public Camera CurrentCamera
    {
      get { return _currentCamera; }
      set
      {
        _currentCamera = value;
        _currentCamera.Start( TrackMarkers );
      }
    }

    /// <summary>
    /// A marker of the colour found inside the circle (center, radius) of the image.
    /// </summary>
    public Marker AddMarker( string name, Bitmap image, Point center, float radius )
    {
      Marker marker = new Marker( Marker.Pixels( image ), image.Width, center, radius );
      lock( _markers )
        _markers.Add( marker );
      return marker;
    }

    public void RemoveMarker( int index )
    {
      lock( _markers )
        _markers.RemoveAt( index );
    }

    private void TrackMarkers( Bitmap frame )
    {
      Marker[] markers;
      lock( _markers )
        markers = _markers.ToArray();
      if( markers.Length == 0 )
        return;
      int[] pixels = Marker.Pixels( frame );
      foreach( Marker marker in markers )
        marker.Find( pixels, frame.Width );
    }
  }
}
