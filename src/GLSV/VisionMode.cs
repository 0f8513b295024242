using OpenTK.Graphics.OpenGL;

namespace GLSV
{
  /// <summary>
  /// How the eyes' pictures reach the screen.
  /// </summary>
  public abstract class VisionMode
  {
    internal abstract void Draw( GLSV engine );

    protected static void Clear()
    {
      GL.Clear( ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit );
    }
  }
}
