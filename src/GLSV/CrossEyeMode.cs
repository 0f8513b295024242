namespace GLSV
{
  /// <summary>
  /// Side by side with the halves swapped, for viewing with crossed eyes.
  /// </summary>
  public class CrossEyeMode : SideBySideMode
  {
    internal override void Draw( GLSV engine )
    {
      DrawHalves( engine, EActiveEye.Right, EActiveEye.Left );
    }
  }
}
