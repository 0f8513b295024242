using OpenTK.Graphics.OpenGL;

namespace GLSV
{
  /// <summary>
  /// Quad-buffered stereo: the left eye to the left back buffer, the right eye to the right one.
  /// A GL without stereo buffers shows only the left picture.
  /// </summary>
  public class QuadStereoMode : VisionMode
  {
    internal override void Draw( GLSV engine )
    {
      GL.DrawBuffer( DrawBufferMode.BackLeft );
      Clear();
      engine.DrawEye( EActiveEye.Left );
      if( GL.GetBoolean( GetPName.Stereo ) )
      {
        GL.DrawBuffer( DrawBufferMode.BackRight );
        Clear();
        engine.DrawEye( EActiveEye.Right );
      }
      GL.DrawBuffer( DrawBufferMode.Back );
    }
  }
}
