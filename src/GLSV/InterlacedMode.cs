using OpenTK.Graphics.OpenGL;

namespace GLSV
{
  /// <summary>
  /// The left eye on the even rows of the picture, the right eye on the odd rows, counted from the
  /// top. The rows are closed to an eye through the depth buffer, since a stencil buffer may be
  /// missing.
  /// </summary>
  public class InterlacedMode : VisionMode
  {
    internal override void Draw( GLSV engine )
    {
      Clear();
      SetRowsDepth( engine, 1, -1 );
      engine.DrawEye( EActiveEye.Left );
      SetRowsDepth( engine, 1, 1 );
      SetRowsDepth( engine, 0, -1 );
      engine.DrawEye( EActiveEye.Right );
    }

    /// <summary>
    /// Writes only depth on every other row (parity 0: even rows): -1, the near plane, closes them
    /// to what is drawn next; 1, the far plane, opens them again.
    /// </summary>
    private void SetRowsDepth( GLSV engine, int parity, double depth )
    {
      int height = engine.Viewport.Height;
      GL.Viewport( 0, 0, engine.Viewport.Width, height );
      GL.MatrixMode( MatrixMode.Projection );
      GL.LoadIdentity();
      GL.MatrixMode( MatrixMode.Modelview );
      GL.LoadIdentity();
      GL.ColorMask( false, false, false, false );
      GL.DepthFunc( DepthFunction.Always );
      GL.Begin( PrimitiveType.Quads );
      for( int row = parity; row < height; row += 2 )
      {
        double top = 1 - 2.0 * row / height, bottom = 1 - 2.0 * ( row + 1 ) / height;
        GL.Vertex3( -1, bottom, depth );
        GL.Vertex3( 1, bottom, depth );
        GL.Vertex3( 1, top, depth );
        GL.Vertex3( -1, top, depth );
      }
      GL.End();
      GL.DepthFunc( DepthFunction.Less );
      GL.ColorMask( true, true, true, true );
    }
  }
}
