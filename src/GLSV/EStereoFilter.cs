namespace GLSV
{
  /// <summary>
  /// The observer's glasses: RedCyan, red before the left eye and cyan before the right.
  /// </summary>
  public enum EStereoFilter
  {
    RedCyan
  }
}
