using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace GLSV
{
  /// <summary>
  /// The 3D pointer: a small yellow cross, drawn over the scene as a cursor is: at depth 0, before
  /// all the scene, but not on what a vision mode has closed at depth 0.
  /// </summary>
  internal class Pointer3D : SceneObject
  {
    private const double SIZE_MM = 5;
    internal Vector3d Position;

    internal Pointer3D( Vector3d position )
    {
      this.Position = position;
    }

    internal override void Draw()
    {
      GL.DepthRange( 0, 0 );
      GL.Color3( 1.0, 1.0, 0.0 );
      GL.Begin( PrimitiveType.Lines );
      GL.Vertex3( Position.X - SIZE_MM, Position.Y, Position.Z );
      GL.Vertex3( Position.X + SIZE_MM, Position.Y, Position.Z );
      GL.Vertex3( Position.X, Position.Y - SIZE_MM, Position.Z );
      GL.Vertex3( Position.X, Position.Y + SIZE_MM, Position.Z );
      GL.End();
      GL.DepthRange( 0, 1 );
    }
  }
}
