namespace GLSV
{
  /// <summary>
  /// Anything drawn in the scene, in world millimetres.
  /// </summary>
  public abstract class SceneObject
  {
    internal abstract void Draw();
  }
}
