/*
 * Opens the program's form and runs its refresh-and-events loop for about 1.2 seconds, so the FPS
 * label gets a value. It then checks that one drawn picture holds pure red and pure cyan pixels,
 * and that ten calls of Dibuja change it.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace GLSVengine.Tests
{
  public class StartTests
  {
    [Fact]
    public void StartDrawsTurningSpheresInRedCyanAndCountsFrames()
    {
      using( TrackingTouchless form = Harness.Open() )
      {
        // Program.Main's loop, for a little over one tick of the FPS timer.
        DateTime frameStart = DateTime.Now;
        for( DateTime end = DateTime.Now.AddMilliseconds( 1200 ); DateTime.Now < end; )
        {
          form.Refresh();
          Application.DoEvents();
          form.SetSecondsPerFrame( DateTime.Now - frameStart );
          frameStart = DateTime.Now;
        }
        Assert.Matches( @"^FPS: \d", Harness.Get<ToolStripStatusLabel>( form, "toolStripStatusFPS" ).Text );

        Picture picture = Harness.Draw( form );
        // MeanX divides by a zero count when no pixel matches, giving NaN, and NaN > 0 is false,
        // so this fails unless some pixel is exactly red.
        Assert.True( picture.MeanX( rgb => rgb == 0xFF0000 ) > 0 );
        Assert.True( picture.MeanX( rgb => rgb == 0x00FFFF ) > 0 );
        for( int frame = 0; frame < 10; frame++ )
          form.Dibuja();
        // More than 1% of the first picture's lit pixels must have changed after ten frames.
        Assert.True( Harness.Draw( form ).Mismatch( picture ) > 0.01 );
      }
    }
  }
}
