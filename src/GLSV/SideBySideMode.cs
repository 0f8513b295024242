namespace GLSV
{
  /// <summary>
  /// The left eye's picture in the left half of the view, the right eye's in the right half.
  /// </summary>
  public class SideBySideMode : VisionMode
  {
    internal override void Draw( GLSV engine )
    {
      DrawHalves( engine, EActiveEye.Left, EActiveEye.Right );
    }

    internal void DrawHalves( GLSV engine, EActiveEye leftHalf, EActiveEye rightHalf )
    {
      int half = engine.Viewport.Width / 2;
      Clear();
      engine.DrawEye( leftHalf, 0, 0, half, engine.Viewport.Height );
      engine.DrawEye( rightHalf, half, 0, half, engine.Viewport.Height );
    }
  }
}
