using System;
using System.Collections.Generic;

namespace GLSV
{
  /// <summary>
  /// A node of the scene holding its objects.
  /// </summary>
  public class SceneNode
  {
    private List<SceneObject> _models = new List<SceneObject>();

    public int count()
    {
      return _models.Count;
    }

    public SceneObject model( int i )
    {
      return _models[i];
    }

    internal void Add( SceneObject model )
    {
      _models.Add( model );
    }
  }
}
