using OpenTK.Graphics.OpenGL;

namespace GLSV
{
  /// <summary>
  /// Both eyes in one picture for red-cyan glasses: the left eye through red, the right eye through
  /// green and blue.
  /// </summary>
  public class AnaglyphMode : VisionMode
  {
    internal override void Draw( GLSV engine )
    {
      Clear();
      GL.ColorMask( true, false, false, true );
      engine.DrawEye( EActiveEye.Left );
      GL.Clear( ClearBufferMask.DepthBufferBit );
      GL.ColorMask( false, true, true, true );
      engine.DrawEye( EActiveEye.Right );
      GL.ColorMask( true, true, true, true );
    }
  }
}
