using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace GLSV
{
  /// <summary>
  /// Stereo 3D engine: an observer in front of a physical display looks through it, as through a
  /// window, at the scene; each eye gets its own off-axis perspective and the vision mode puts the
  /// eyes' pictures on the screen. Units are millimetres.
  /// </summary>
  public class GLSV
  {
    private Vector3d _displayCenter, _displayHorizontal, _displayNormal, _displayUp;
    private double _displayWidth, _displayHeight;

    //
    public GLSV()
    {
      this.Observer = new Observer();
      this.Viewport = new Viewport();
      this.RootNode = new SceneNode();
      this.EventsManager = new EventsManager( this );
    }

    public VisionMode VisionMode { get; set; }
    public Observer Observer { get; private set; }
    public Viewport Viewport { get; private set; }
    public EventsManager EventsManager { get; private set; }
    public SceneNode RootNode { get; private set; }
    internal Pointer3D Pointer3D { get; private set; }

    internal Vector3d DisplayNormal
    {
      get { return _displayNormal; }
    }

    //
    public void SetObserverParams( Vector3d position, Vector3d horizontal, double interaxial, double near, double far )
    {
      Observer.Position = position;
      Observer._horizontal = horizontal;
      Observer.Interaxial = interaxial;
      Observer.Near = near;
      Observer.Far = far;
    }

    /// <summary>
    /// The display's centre, its horizontal and its normal (towards the observer), and its size.
    /// </summary>
    public void SetDisplayParams( Vector3d center, Vector3d horizontal, Vector3d normal, double width, double height )
    {
      _displayCenter = center;
      _displayHorizontal = Vector3d.Normalize( horizontal );
      _displayNormal = Vector3d.Normalize( normal );
      _displayUp = Vector3d.Cross( _displayNormal, _displayHorizontal );
      _displayWidth = width;
      _displayHeight = height;
    }

    /// <summary>
    /// The view's size in pixels and the whole display's, which give the millimetres per pixel.
    /// </summary>
    public void SetViewportParams( int width, int height, int displayWidthPx, int displayHeightPx )
    {
      Viewport.Resize( width, height );
      Viewport.MillimetresPerPixelX = _displayWidth / displayWidthPx;
      Viewport.MillimetresPerPixelY = _displayHeight / displayHeightPx;
    }

    /// <summary>
    /// The 3D pointer starts at the display's centre, on its plane: zero parallax.
    /// </summary>
    public void SetPointer3D()
    {
      this.Pointer3D = new Pointer3D( _displayCenter );
    }

    public void AddSceneObject( SceneObject sceneObject )
    {
      RootNode.Add( sceneObject );
    }

    //
    public void DrawScene()
    {
      GL.Enable( EnableCap.DepthTest );
      VisionMode.Draw( this );
    }

    internal void DrawEye( EActiveEye eye )
    {
      DrawEye( eye, 0, 0, Viewport.Width, Viewport.Height );
    }

    /// <summary>
    /// Draws the scene from one eye into the given pixels. The frustum runs from the eye through
    /// the part of the display plane that those pixels show, centred on the display's centre.
    /// </summary>
    internal void DrawEye( EActiveEye eye, int x, int y, int width, int height )
    {
      Vector3d position = Observer.Eye( eye );
      double halfWidth = width * Viewport.MillimetresPerPixelX / ( 2 * Viewport.Zoom );
      double halfHeight = height * Viewport.MillimetresPerPixelY / ( 2 * Viewport.Zoom );
      // The eye in the display's axes: across, up, and its distance in front of the display.
      Vector3d offset = position - _displayCenter;
      double across = Vector3d.Dot( offset, _displayHorizontal );
      double up = Vector3d.Dot( offset, _displayUp );
      double scale = Observer.Near / Vector3d.Dot( offset, _displayNormal );

      GL.Viewport( x, y, width, height );
      GL.MatrixMode( MatrixMode.Projection );
      GL.LoadIdentity();
      GL.Frustum( ( -halfWidth - across ) * scale, ( halfWidth - across ) * scale,
        ( -halfHeight - up ) * scale, ( halfHeight - up ) * scale, Observer.Near, Observer.Far );
      Matrix4d view = Matrix4d.LookAt( position, position - _displayNormal, _displayUp );
      GL.MatrixMode( MatrixMode.Modelview );
      GL.LoadMatrix( ref view );

      for( int i = 0; i < RootNode.count(); i++ )
        RootNode.model( i ).Draw();
      Pointer3D.Draw();
    }
  }
}
