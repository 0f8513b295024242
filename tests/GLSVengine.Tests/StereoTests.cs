/*
 * Opens the program's form for each test, drives it through its key handler and reads back single
 * drawn pictures. These check the vision modes, the active-eye cycle, the pointer's parallax,
 * zoom, resizing and the off-axis projection. Pictures are compared by Mismatch (the share of one
 * picture's lit pixels that differ in the other), by mean columns or by lit row spans. The mono
 * left and right pictures taken first are the references for the other modes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLSV;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Xunit;

namespace GLSVengine.Tests
{
  public class StereoTests
  {
    [Fact]
    public void ModeKeysPutTheEyesPicturesOnTheScreen()
    {
      using( TrackingTouchless form = Harness.Open() )
      {
        Harness.Press( form, Keys.Z );
        Picture left = Harness.Draw( form );
        Harness.Press( form, Keys.S );
        Picture right = Harness.Draw( form );
        Assert.True( left.Mismatch( right ) > 0.2 );
        // A half-width view keeps the millimetres per pixel and stays centred on the display, so
        // it shows the middle half of a full picture: at width 800, quarter is 200 and columns 200
        // to 599 are kept.
        int width = left.Width, height = left.Height, quarter = width / 4;
        Picture leftMiddle = new Picture( width / 2, height, ( x, y ) => left.At( x + quarter, y ) );
        Picture rightMiddle = new Picture( width / 2, height, ( x, y ) => right.At( x + quarter, y ) );

        Harness.Press( form, Keys.X );
        Picture sideBySide = Harness.Draw( form );
        // Up to 5% of the lit pixels may differ at the edges of the halves.
        Assert.InRange( Half( sideBySide, 0 ).Mismatch( leftMiddle ), 0, 0.05 );
        Assert.InRange( Half( sideBySide, 1 ).Mismatch( rightMiddle ), 0, 0.05 );
        Harness.Press( form, Keys.C );
        Picture crossEye = Harness.Draw( form );
        Assert.InRange( Half( crossEye, 0 ).Mismatch( rightMiddle ), 0, 0.05 );
        Assert.InRange( Half( crossEye, 1 ).Mismatch( leftMiddle ), 0, 0.05 );

        Harness.Press( form, Keys.V );
        // The expected anaglyph takes red from the left picture and green and blue from the right
        // one, and must match exactly.
        Picture anaglyph = new Picture( width, height, ( x, y ) => left.At( x, y ) & 0xFF0000 | right.At( x, y ) & 0x00FFFF );
        Assert.Equal( 0, Harness.Draw( form ).Mismatch( anaglyph ) );
        Harness.Press( form, Keys.B );
        // Picture rows count from the top, so even rows come from the left eye and odd rows from
        // the right.
        Picture interlaced = new Picture( width, height, ( x, y ) => ( y % 2 == 0 ? left : right ).At( x, y ) );
        Assert.Equal( 0, Harness.Draw( form ).Mismatch( interlaced ) );
        // Each draw shows the other eye, starting with the left.
        Harness.Press( form, Keys.N );
        Assert.Equal( 0, Harness.Draw( form ).Mismatch( left ) );
        Assert.Equal( 0, Harness.Draw( form ).Mismatch( right ) );
        Assert.Equal( 0, Harness.Draw( form ).Mismatch( left ) );
        Harness.Press( form, Keys.M );
        Assert.Equal( 0, Harness.Draw( form ).Mismatch( left ) );
      }
    }

    /// <summary>
    /// Half 0 takes the left columns, half 1 the right ones: at width 800, half 1 is columns 400 to
    /// 799.
    /// </summary>
    private static Picture Half( Picture picture, int half )
    {
      int width = picture.Width / 2;
      return new Picture( width, picture.Height, ( x, y ) => picture.At( x + half * width, y ) );
    }

    /// <summary>
    /// Objects behind the display lie left of where the middle eye sees them for the left eye,
    /// right of it for the right eye.
    /// </summary>
    [Fact]
    public void SInMonoCyclesLeftRightBothAndDoesNothingElsewhere()
    {
      using( TrackingTouchless form = Harness.Open() )
      {
        Func<int, bool> lit = rgb => rgb != 0;
        Harness.Press( form, Keys.Z );
        double left = Harness.Draw( form ).MeanX( lit );
        Harness.Press( form, Keys.S );
        double right = Harness.Draw( form ).MeanX( lit );
        Harness.Press( form, Keys.S );
        double both = Harness.Draw( form ).MeanX( lit );
        // The mean columns must be in order with a margin of more than one pixel.
        Assert.True( left + 1 < both && both + 1 < right );
        Harness.Press( form, Keys.S );
        Assert.Equal( left, Harness.Draw( form ).MeanX( lit ) );

        // An S pressed in anaglyph mode must leave the active eye at left, as the mono picture
        // after Z shows.
        Harness.Press( form, Keys.V );
        Harness.Press( form, Keys.S );
        Harness.Press( form, Keys.Z );
        Assert.Equal( left, Harness.Draw( form ).MeanX( lit ) );
      }
    }

    /// <summary>
    /// The left eye sees the yellow pointer left of the display's centre when it is behind the
    /// display, right of it when it is in front.
    /// </summary>
    [Fact]
    public void QAndAMoveThePointerBehindAndBeforeTheDisplay()
    {
      using( TrackingTouchless form = Harness.Open() )
      {
        Func<int, bool> yellow = rgb => rgb == 0xFFFF00;
        Harness.Press( form, Keys.Z );
        double onDisplay = Harness.Draw( form ).MeanX( yellow );
        // One Q puts the pointer behind the display; two presses of A then bring it in front.
        Harness.Press( form, Keys.Q );
        Assert.True( Harness.Draw( form ).MeanX( yellow ) < onDisplay - 2 );
        Harness.Press( form, Keys.A );
        Harness.Press( form, Keys.A );
        Assert.True( Harness.Draw( form ).MeanX( yellow ) > onDisplay + 2 );
      }
    }

    [Fact]
    public void PAndLZoomInQuarterSteps()
    {
      using( TrackingTouchless form = Harness.Open() )
      {
        ToolStripStatusLabel label = Harness.Get<ToolStripStatusLabel>( form, "toolStripStatusZoom" );
        int[] rows = Harness.Draw( form ).LitRows( Harness.View( form ).Width / 2 );
        Harness.Press( form, Keys.P );
        Assert.Equal( "Zoom: 1.25", label.Text );
        int[] zoomed = Harness.Draw( form ).LitRows( Harness.View( form ).Width / 2 );
        // Zoom divides the frustum's half sizes, so the sphere's row span grows by 1.25: 200 rows
        // become 250.
        Assert.InRange( ( zoomed[1] - zoomed[0] ) / (double)( rows[1] - rows[0] ), 1.23, 1.27 );
        Harness.Press( form, Keys.L );
        Assert.Equal( "Zoom: 1", label.Text );
        Assert.Equal( rows, Harness.Draw( form ).LitRows( Harness.View( form ).Width / 2 ) );
      }
    }

    /// <summary>
    /// The front sphere, centred on the display, keeps its size in pixels and stays in the
    /// middle of the view.
    /// </summary>
    [Fact]
    public void ResizeKeepsTheProportions()
    {
      using( TrackingTouchless form = Harness.Open() )
      {
        int[] rows = Harness.Draw( form ).LitRows( Harness.View( form ).Width / 2 );
        form.WindowState = FormWindowState.Normal;
        form.ClientSize = new Size( 500, 600 );
        // Waits until the view has taken its new height.
        Harness.Pump( () => Harness.View( form ).Height > 500 );
        Picture picture = Harness.Draw( form );
        int[] resized = picture.LitRows( picture.Width / 2 );
        Assert.InRange( resized[1] - resized[0], rows[1] - rows[0] - 2, rows[1] - rows[0] + 2 );
        // For a centred object the top and bottom rows add up to about Height - 1: at 600 rows,
        // 200 + 399 = 599.
        Assert.InRange( resized[0] + resized[1], picture.Height - 3, picture.Height + 1 );
      }
    }

    /// <summary>
    /// An eye off the display's axis looks through the display as through a window: the frustum
    /// runs from the eye to the display's edges, not along the eye's own axis.
    /// </summary>
    [Fact]
    public void EyeOffTheAxisGetsAnOffAxisFrustum()
    {
      using( TrackingTouchless form = Harness.Open() )
      {
        // Z then two S presses select Both, so the eye is the observer's position itself.
        Harness.Press( form, Keys.Z );
        Harness.Press( form, Keys.S );
        Harness.Press( form, Keys.S );
        Harness.Engine( form ).Observer.Position = new Vector3d( 100, 50, 300 );
        Harness.Draw( form );
        double[] projection = new double[16];
        GL.GetDouble( GetPName.ProjectionMatrix, projection );

        // The expected matrix assumes the display's centre is at the origin with its normal along
        // +Z, so across = 100, up = 50 and scale = 10 / 300 = 1 / 30.
        double halfWidth = Harness.View( form ).Width * 260.0 / 1035 / 2, halfHeight = Harness.View( form ).Height * 160.0 / 632 / 2;
        Matrix4d expected = Matrix4d.Frustum( ( -halfWidth - 100 ) / 30, ( halfWidth - 100 ) / 30,
          ( -halfHeight - 50 ) / 30, ( halfHeight - 50 ) / 30, 10, 1000 );
        // M31 = (r + l) / (r - l) = -100 / halfWidth and M32 = -50 / halfHeight, the off-axis
        // shifts; M11 = 300 / halfWidth and M22 = 300 / halfHeight, the scales. These are GL's
        // column-major entries 8, 9, 0 and 5.
        Assert.Equal( expected.M31, projection[8], 6 );
        Assert.Equal( expected.M32, projection[9], 6 );
        Assert.Equal( expected.M11, projection[0], 6 );
        Assert.Equal( expected.M22, projection[5], 6 );
      }
    }
  }
}
