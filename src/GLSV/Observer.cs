using System;
using OpenTK;

namespace GLSV
{
  /// <summary>
  /// The viewer: Position is the midpoint between the eyes, which sit half the interaxial distance
  /// either side of it along the eye axis.
  /// </summary>
  public class Observer
  {
    public Vector3d _horizontal;
    internal double Interaxial, Near, Far;

    public Vector3d Position { get; set; }
    public EStereoFilter EyeGlasses { get; set; }
    public EActiveEye ActiveEye { get; set; }

    public Vector3d Horizontal
    {
      get { return _horizontal; }
    }

    internal Vector3d Eye( EActiveEye eye )
    {
      Vector3d half = Vector3d.Normalize( _horizontal ) * ( Interaxial / 2 );
      if( eye == EActiveEye.Left )
        return Position - half;
      if( eye == EActiveEye.Right )
        return Position + half;
      return Position;
    }
  }
}
