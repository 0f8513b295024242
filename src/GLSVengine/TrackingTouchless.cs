/*
 * Hosts a stereo 3D scene in an OpenTK control and can steer the virtual observer from two webcam
 * markers. The GL control is rebuilt in code, and its Load event runs Init, which configures the
 * GLSV engine and adds three spheres; Paint and Resize do nothing until then. Keys switch vision
 * modes, parallax, eye and zoom. W opens FormTouchless to pick markers, and E subscribes to their
 * changes. Marker events are queued onto the UI thread, turned into pixel offsets from the capture
 * center, and then into an observer position and horizontal axis by a pinhole model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GLSV;
using OpenTK;
using OpenTK.Graphics;
using TouchlessEstudio;
using TouchlessEstudio.Properties;

namespace GLSVengine
{
  public partial class TrackingTouchless : Form
  {
    private GLSV.GLSV _engine;
    /// <summary>
    /// Last frame duration, pushed in by the application's loop through SetSecondsPerFrame and read
    /// by the FPS timer.
    /// </summary>
    private TimeSpan _spf;

    /// <summary>
    /// Set by the control's Load before Init runs. Paint and Resize return early until then,
    /// because _engine is still null.
    /// </summary>
    bool loaded = false;
    /// <summary>
    /// Viewport size in pixels and physical display size in mm, passed to SetViewportParams and
    /// SetDisplayParams.
    /// </summary>
    private int DISPLAY_WIDTH_PX = 1035, DISPLAY_HEIGHT_PX = 632;
    private double DISPLAY_WIDTH_MM = 260, DISPLAY_HEIGHT_MM = 160;
    /// <summary>
    /// Eye separation, viewer distance from the display and clip planes, in mm, given to
    /// SetObserverParams.
    /// </summary>
    private double INTERAXIAL_MM = 60, OBSERVER_Z = 400,
      NEAR_MM = 10, FAR_MM = 1000;
    private TouchlessLib.TouchlessMgr _touchlessGestor = null;
    private TouchlessLib.Marker _marker1 = null;
    private TouchlessLib.Marker _marker2 = null;
    /// <summary>
    /// Real distance between the two markers, used as the known size in the depth formula.
    /// </summary>
    private double MarksDistance = 120;
    /// <summary>
    /// Marker positions in pixels relative to the camera image center, each updated by its own
    /// marker's events.
    /// </summary>
    private Vector2d touchPixel1 = new Vector2d(0, 0);
    private Vector2d touchPixel2 = new Vector2d(0, 0);
    /// <summary>
    /// 120 divided by tan 25°, about 257.
    /// </summary>
    private double touchPixelFocal = 120 / System.Math.Tan( 0.4363323129985824 );    // 25 degrees, in radians

    /// <summary>
    /// Signature that BeginInvoke uses to run a marker update on the form's thread.
    /// </summary>
    private delegate void UpdateTouchStateDelegate( TouchlessLib.MarkerEventArgs args );

    #region Public methods

    //
    public TrackingTouchless()
    {
      this.InitializeComponent();
      this.InitializeGLControlContext();
      this.toolStripStatusZoom.Text = "1.0";
    }

    //
    public void Init()
    {
      _engine = new GLSV.GLSV();
      _engine.SetObserverParams( new Vector3d( 0, 0, OBSERVER_Z ), new Vector3d( 1, 0, 0 ), INTERAXIAL_MM, NEAR_MM, FAR_MM );
      _engine.SetDisplayParams( new Vector3d( 0, 0, 0 ), new Vector3d( 1, 0, 0 ), new Vector3d( 0, 0, 1 ), DISPLAY_WIDTH_MM, DISPLAY_HEIGHT_MM );
      _engine.SetViewportParams( glControl1.Width, glControl1.Height, DISPLAY_WIDTH_PX, DISPLAY_HEIGHT_PX );
      _engine.SetPointer3D();
      _engine.VisionMode = new GLSV.AnaglyphMode();
      _engine.Observer.EyeGlasses = GLSV.EStereoFilter.RedCyan;
      _engine.AddSceneObject( new GLSV.Sphere( "s", new Vector3d( 0, 0, 0 ), 20, System.Drawing.Color.White, 0 ) );
      _engine.AddSceneObject( new GLSV.Sphere( "s", new Vector3d( 30, 0, -40 ), 20, System.Drawing.Color.White, 0 ) );
      _engine.AddSceneObject( new GLSV.Sphere( "s", new Vector3d( -40, 0, -20 ), 20, System.Drawing.Color.White, 0 ) );
    }

    //
    public void Dibuja()
    {
      // Each draw turns every sphere under the root node by 0.2 on all three Euler axes, so
      // rotation speed follows the frame rate.
      for( int i = 0; i < _engine.RootNode.count(); i++ )
      {
        GLSV.Sphere esfera = _engine.RootNode.model( i ) as GLSV.Sphere;
        if( esfera != null )
          esfera.EulerRotation += new Vector3d( 0.2, 0.2, 0.2 );
      }
      _engine.DrawScene();
    }

    //
    public void SetSecondsPerFrame( TimeSpan spf )
    {
      _spf = spf;
    }

    #endregion

    private void InitializeGLControlContext()
    {
      // The designer's control is removed and replaced by one with the same graphics mode. The
      // Load, Paint, Resize and KeyDown handlers are attached to the new instance.
      this.Controls.Remove( this.glControl1 );
      this.glControl1 = new OpenTK.GLControl( new OpenTK.Graphics.GraphicsMode( new OpenTK.Graphics.ColorFormat( 24 ), 24, 8, 0, new OpenTK.Graphics.ColorFormat( 64 ), 2, true ) );
      this.glControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.glControl1.BackColor = System.Drawing.Color.Black;
      this.glControl1.Location = new System.Drawing.Point( 0, 0 );
      this.glControl1.Name = "glControl1";
      // Sized from the client area, which may have been scaled to the display's font.
      this.glControl1.Size = new System.Drawing.Size( this.ClientSize.Width, this.ClientSize.Height - this.statusStrip1.Height );
      this.glControl1.TabIndex = 0;
      this.glControl1.VSync = false;
      this.glControl1.Load += new EventHandler( this.glControl1_Load );
      this.glControl1.Paint += new PaintEventHandler( this.glControl1_Paint );
      this.glControl1.Resize += new EventHandler( this.glControl1_Resize );
      this.glControl1.KeyDown += new KeyEventHandler( this.glControl1_KeyDown );
      this.Controls.Add( this.glControl1 );
    }

    private void glControl1_Paint( object sender, PaintEventArgs e )
    {
      if( !loaded )
        return;
      Dibuja();
      glControl1.SwapBuffers();
    }

    private void glControl1_Resize( object sender, EventArgs e )
    {
      if( !loaded )
        return;
      _engine.Viewport.Resize( glControl1.Width, glControl1.Height );
    }

    private void glControl1_Load( object sender, EventArgs e )
    {
      loaded = true;
      Init();
    }

    private void glControl1_KeyDown( object sender, KeyEventArgs e )
    {
      // KeyData includes modifier keys, so only the bare letter matches; for example, Shift+Q
      // reaches no case.
      switch( e.KeyData )
      {
        case Keys.Q:
          _engine.EventsManager.KeyParalaxEvent( 1 );
          break;
        case Keys.A:
          _engine.EventsManager.KeyParalaxEvent( -1 );
          break;
        case Keys.Z:
          _engine.VisionMode = new GLSV.MonoMode();
          break;
        case Keys.X:
          _engine.VisionMode = new GLSV.SideBySideMode();
          break;
        case Keys.C:
          _engine.VisionMode = new GLSV.CrossEyeMode();
          break;
        case Keys.V:
          _engine.VisionMode = new GLSV.AnaglyphMode();
          break;
        case Keys.B:
          _engine.VisionMode = new GLSV.InterlacedMode();
          break;
        case Keys.N:
          _engine.VisionMode = new GLSV.MonochannelStereoMode();
          break;
        case Keys.M:
          _engine.VisionMode = new GLSV.QuadStereoMode();
          break;
        case Keys.S:
          SwapEye();
          break;
        case Keys.P:
          IncreaseZoom();
          break;
        case Keys.L:
          DecreaseZoom();
          break;
        case Keys.W:
          TryTouchLess();
          break;
        case Keys.E:
          StartTouchLess();
          break;
      }
    }

    protected void TryTouchLess()
    {
      // The manager is created on the first W press and reused afterwards, so markers picked in
      // FormTouchless stay on it for StartTouchLess.
      if( _touchlessGestor == null )
        _touchlessGestor = new TouchlessLib.TouchlessMgr();

      if( _touchlessGestor.Cameras.Count == 0 )
        MessageBox.Show( "Oops, this requires a Webcam. Please connect a Webcam and try again." );
      else
      {
        if( _touchlessGestor.CurrentCamera == null )
        {
          _touchlessGestor.CurrentCamera = _touchlessGestor.Cameras[0];
        }

        // Shown modeless. Its constructor clears any markers already on the manager.
        FormTouchless formTouchless = new FormTouchless( _touchlessGestor );
        formTouchless.Show();
      }
    }

    private void StartTouchLess()
    {
      // At least two markers are needed. The first two in the collection become marker 1 and
      // marker 2.
      if( _touchlessGestor == null || _touchlessGestor.Markers.Count < 2 )
        return;

      TouchlessLib.Marker[] markers = new TouchlessLib.Marker[_touchlessGestor.Markers.Count];
      _touchlessGestor.Markers.CopyTo( markers, 0 );

      // Handlers from an earlier E press are removed first, so each change is handled once.
      if( this._marker1 != null )
      {
        // Removal with a new delegate works because delegates compare equal by target and method.
        // Both fields are assigned together below, so checking _marker1 also covers _marker2.
        this._marker1.OnChange -= new EventHandler<TouchlessLib.MarkerEventArgs>( UpdateMarker1 );
        this._marker2.OnChange -= new EventHandler<TouchlessLib.MarkerEventArgs>( UpdateMarker2 );
      }

      this._marker1 = markers[0];
      this._marker2 = markers[1];

      this._marker1.OnChange += new EventHandler<TouchlessLib.MarkerEventArgs>( UpdateMarker1 );
      this._marker2.OnChange += new EventHandler<TouchlessLib.MarkerEventArgs>( UpdateMarker2 );
    }

    private void UpdateMarker1( object sender, TouchlessLib.MarkerEventArgs args )
    {
      UpdateTouchStateDelegate actualizar = new UpdateTouchStateDelegate( UpdateMarkerChanged1 );
      // BeginInvoke queues the update onto the form's UI thread and returns at once, so the
      // handler does not block whatever thread raised OnChange.
      this.BeginInvoke( actualizar, new object[] { args } );
    }

    private void UpdateMarker2( object sender, TouchlessLib.MarkerEventArgs args )
    {
      UpdateTouchStateDelegate actualizar = new UpdateTouchStateDelegate( UpdateMarkerChanged2 );
      this.BeginInvoke( actualizar, new object[] { args } );
    }

    private void UpdateMarkerChanged1( TouchlessLib.MarkerEventArgs args )
    {
      TouchlessLib.MarkerEventData datos = args.EventData;
      // Subtracting half the capture size centers the coordinates; with a 320x240 capture, a
      // marker at (200,100) becomes (40,-20).
      touchPixel1.X = datos.X - _touchlessGestor.CurrentCamera.CaptureWidth / 2;
      touchPixel1.Y = datos.Y - _touchlessGestor.CurrentCamera.CaptureHeight / 2;
      UpdateMarkersChange();
    }

    private void UpdateMarkerChanged2( TouchlessLib.MarkerEventArgs args )
    {
      TouchlessLib.MarkerEventData datos = args.EventData;
      touchPixel2.X = datos.X - _touchlessGestor.CurrentCamera.CaptureWidth / 2;
      touchPixel2.Y = datos.Y - _touchlessGestor.CurrentCamera.CaptureHeight / 2;
      UpdateMarkersChange();
    }

    private void UpdateMarkersChange()
    {
      // Pixel distance between the markers; if both share one pixel it is zero, and the observer
      // keeps its last place.
      double distanciaPixeles = Math.Sqrt( Math.Pow( touchPixel2.X - touchPixel1.X, 2 ) + Math.Pow( touchPixel2.Y - touchPixel1.Y, 2 ) );
      if( distanciaPixeles == 0 )
        return;

      Vector3d posicion = _engine.Observer.Position;
      // Pinhole depth: real spacing times focal over pixel spacing. With focal 257 and markers 77
      // px apart, Z = 257 * 120 / 77, about 400.
      posicion.Z = touchPixelFocal * MarksDistance / distanciaPixeles;
      // The markers' mean pixel position is scaled by Z over focal, with the sign flipped. With
      // markers at x -20 and 40, the mean is 10, and Z 400 gives X about -15.6. Y is computed the
      // same way around a fixed 100.
      posicion.X = -posicion.Z * ( ( touchPixel2.X + touchPixel1.X ) / ( 2 * touchPixelFocal ) );
      posicion.Y = 100 - posicion.Z * ( ( touchPixel2.Y + touchPixel1.Y ) / ( 2 * touchPixelFocal ) );
      _engine.Observer.Position = posicion;

      // Dividing by the pixel distance already yields a unit vector; markers 3 and 4 px apart in x
      // and y give (0.6, 0.8, 0).
      _engine.Observer._horizontal.X = ( touchPixel2.X - touchPixel1.X ) / distanciaPixeles;
      _engine.Observer._horizontal.Y = ( touchPixel2.Y - touchPixel1.Y ) / distanciaPixeles;
      _engine.Observer._horizontal.Z = 0;
      _engine.Observer.Horizontal.Normalize();
    }

    protected void SetLabelZoom( double d )
    {
      toolStripStatusZoom.Text = "Zoom: " + d;
    }

    private void timer1_Tick( object sender, EventArgs e )
    {
      // Frames per second from the last frame time, so 20 ms gives 50. The label is refreshed on
      // every timer tick.
      toolStripStatusFPS.Text = "FPS: " + ( 1000.0 / _spf.TotalMilliseconds );
    }

    private void SwapEye()
    {
      // S cycles the rendered eye only in mono mode, going Left, Right, Both, then back to Left.
      if( _engine.VisionMode is GLSV.MonoMode )
      {
        if( _engine.Observer.ActiveEye == GLSV.EActiveEye.Left )
          _engine.Observer.ActiveEye = GLSV.EActiveEye.Right;
        else if( _engine.Observer.ActiveEye == GLSV.EActiveEye.Right )
          _engine.Observer.ActiveEye = GLSV.EActiveEye.Both;
        else
          _engine.Observer.ActiveEye = GLSV.EActiveEye.Left;
      }
    }

    private void IncreaseParalax()
    {
      _engine.EventsManager.KeyParalaxEvent( 1 );
    }

    private void DecreaseParalax()
    {
      _engine.EventsManager.KeyParalaxEvent( -1 );
    }

    private void IncreaseZoom()
    {
      // Each P press adds 0.25, for example from 1.0 to 1.25, and the status label is rewritten
      // with the new value.
      _engine.Viewport.Zoom += 0.25;
      SetLabelZoom( _engine.Viewport.Zoom );
    }

    private void DecreaseZoom()
    {
      // L lowers zoom by 0.25 with the same label update.
      _engine.Viewport.Zoom -= 0.25;
      SetLabelZoom( _engine.Viewport.Zoom );
    }
  }
}
