namespace GLSV
{
  /// <summary>
  /// One full picture from the observer's active eye: left, right, or both (the midpoint).
  /// </summary>
  public class MonoMode : VisionMode
  {
    internal override void Draw( GLSV engine )
    {
      Clear();
      engine.DrawEye( engine.Observer.ActiveEye );
    }
  }
}
