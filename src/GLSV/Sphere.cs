/*
 * Draws a sphere as a grid of quads, STACKS latitude bands by SLICES longitude slices, shaded in a
 * checkerboard of full colour and 0.6 of it. Draw moves and turns the model matrix, sends every
 * quad between one Begin and End, then restores the matrix. Vertex maps each grid corner onto the
 * surface.
 */
using System;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace GLSV
{
  /// <summary>
  /// A sphere made of latitude and longitude facets, alternately in its colour and darker, like a
  /// ball's panels, so that its turn shows.
  /// </summary>
  public class Sphere : SceneObject
  {
    private const int STACKS = 12, SLICES = 16;
    private Vector3d _position;
    private double _radius;
    private Color _color;

    //
    public Sphere( string name, Vector3d position, double radius, Color color, int n )
    {
      _position = position;
      _radius = radius;
      _color = color;
    }

    /// <summary>
    /// Degrees about X, Y and Z.
    /// </summary>
    public Vector3d EulerRotation { get; set; }

    internal override void Draw()
    {
      GL.PushMatrix();
      GL.Translate( _position );
      GL.Rotate( EulerRotation.X, 1, 0, 0 );
      GL.Rotate( EulerRotation.Y, 0, 1, 0 );
      GL.Rotate( EulerRotation.Z, 0, 0, 1 );
      GL.Begin( PrimitiveType.Quads );
      for( int stack = 0; stack < STACKS; stack++ )
        for( int slice = 0; slice < SLICES; slice++ )
        {
          // SLICES is even, so the last slice and slice 0 still differ in shade where the ring
          // closes.
          double shade = ( ( stack + slice ) % 2 == 0 ) ? 1.0 : 0.6;
          // Colour channels run 0 to 255, and GL wants 0 to 1. For example, red 200 at shade 0.6
          // gives 0.47.
          GL.Color3( _color.R * shade / 255, _color.G * shade / 255, _color.B * shade / 255 );
          Vertex( stack, slice );
          Vertex( stack + 1, slice );
          Vertex( stack + 1, slice + 1 );
          Vertex( stack, slice + 1 );
        }
      GL.End();
      // Popping keeps this sphere's translation and turns out of the next object drawn.
      GL.PopMatrix();
    }

    private void Vertex( int stack, int slice )
    {
      // Stack 0 is the bottom pole (-π/2) and stack 12 the top one. Slice 16 gives 2π, the same
      // point as slice 0.
      double latitude = Math.PI * stack / STACKS - Math.PI / 2;
      double longitude = 2 * Math.PI * slice / SLICES;
      GL.Vertex3( _radius * Math.Cos( latitude ) * Math.Cos( longitude ), _radius * Math.Sin( latitude ),
        _radius * Math.Cos( latitude ) * Math.Sin( longitude ) );
    }
  }
}
