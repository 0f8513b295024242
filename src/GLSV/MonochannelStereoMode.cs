namespace GLSV
{
  /// <summary>
  /// Frame-sequential stereo on a single buffer: one eye a frame, left and right in turn.
  /// </summary>
  public class MonochannelStereoMode : VisionMode
  {
    private EActiveEye _nextEye = EActiveEye.Left;

    internal override void Draw( GLSV engine )
    {
      Clear();
      engine.DrawEye( _nextEye );
      _nextEye = ( _nextEye == EActiveEye.Left ) ? EActiveEye.Right : EActiveEye.Left;
    }
  }
}
