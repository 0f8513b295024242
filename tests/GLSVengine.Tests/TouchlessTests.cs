using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using Xunit;

namespace GLSVengine.Tests
{
  public class TouchlessTests
  {
    /// <summary>
    /// W with a camera opens FormTouchless; its picture box paints the camera's frame. Its Paint
    /// handler is called directly: each paint asks for the next, so Mono's DoEvents would not
    /// return while the form is open.
    /// </summary>
    private static FormTouchless OpenMarkerSetup( TrackingTouchless form )
    {
      Harness.Camera();
      Harness.Press( form, Keys.W );
      FormTouchless setup = (FormTouchless)Application.OpenForms["FormTouchless"];
      PictureBox box = Harness.Get<PictureBox>( setup, "pictureBox1" );
      using( Graphics graphics = box.CreateGraphics() )
        Harness.Call( setup, "pictureBox1_Paint", box, new PaintEventArgs( graphics, box.ClientRectangle ) );
      Assert.Equal( 320, box.Image.Width );
      return setup;
    }

    /// <summary>
    /// "Mark 1-2", then a press on the dot at (x, y) of the frame and a drag of 8 frame pixels.
    /// </summary>
    private static void Pick( FormTouchless setup, int x, int y )
    {
      PictureBox box = Harness.Get<PictureBox>( setup, "pictureBox1" );
      Harness.Get<Button>( setup, "buttonCargaMarca12" ).PerformClick();
      int boxX = x * box.Width / 320, boxY = y * box.Height / 240, radius = 8 * box.Height / 240;
      Harness.Call( setup, "pictureBox1_MouseDown", box, new MouseEventArgs( MouseButtons.Left, 1, boxX, boxY, 0 ) );
      Harness.Call( setup, "pictureBox1_MouseUp", box, new MouseEventArgs( MouseButtons.Left, 1, boxX, boxY + radius, 0 ) );
    }

    [Fact]
    public void AcceptClosesMarkerSetupOnlyOnceTheSecondMarkerExists()
    {
      using( TrackingTouchless form = Harness.Open() )
      {
        FormTouchless setup = OpenMarkerSetup( form );
        Button accept = Harness.Get<Button>( setup, "ButtomAccept" );
        accept.PerformClick();
        Pick( setup, 130, 100 );
        accept.PerformClick();
        Assert.False( setup.IsDisposed );
        Pick( setup, 250, 100 );
        // A third pick replaces the second marker: until it is made, Accept keeps the form open.
        Harness.Get<Button>( setup, "buttonCargaMarca12" ).PerformClick();
        accept.PerformClick();
        Assert.False( setup.IsDisposed );
        Assert.Equal( 1, Harness.Get<TouchlessLib.TouchlessMgr>( form, "_touchlessGestor" ).MarkerCount );
        Pick( setup, 250, 100 );
        accept.PerformClick();
        Assert.True( setup.IsDisposed );
      }
    }

    /// <summary>
    /// The dots are 120 frame pixels apart, as far as the markers' real spacing in millimetres, so
    /// the observer stands at the focal distance; their midpoint (190, 100) lies 30 pixels right of
    /// and 20 above the frame's centre.
    /// </summary>
    [Fact]
    public void HeadTrackingMovesTheObserverWithTheMarkers()
    {
      using( TrackingTouchless form = Harness.Open() )
      {
        FormTouchless setup = OpenMarkerSetup( form );
        Pick( setup, 130, 100 );
        Pick( setup, 250, 100 );
        Harness.Get<Button>( setup, "ButtomAccept" ).PerformClick();
        Harness.Press( form, Keys.E );

        TouchlessLib.TouchlessMgr touchless = Harness.Get<TouchlessLib.TouchlessMgr>( form, "_touchlessGestor" );
        try
        {
          // The frame's 240 rows span 50 degrees: the focal length is 120 / tan 25° = 257.3 pixels.
          Vector3d expected = new Vector3d( -30, 120, 257.3 );
          GLSV.Observer observer = Harness.Engine( form ).Observer;
          Harness.Pump( () => ( observer.Position - expected ).Length < 2 );
          Assert.InRange( ( observer.Position - expected ).Length, 0, 2 );
          Assert.InRange( observer.Horizontal.X, 0.999, 1 );
        }
        finally
        {
          // No marker is left to raise events at the form once it is gone.
          touchless.RemoveMarker( 1 );
          touchless.RemoveMarker( 0 );
          System.Threading.Thread.Sleep( 200 );
        }
      }
    }
  }
}
