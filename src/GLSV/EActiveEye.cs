/*
 * Picks the eye drawn from; Both draws from the eyes' midpoint.
 */
namespace GLSV
{
  public enum EActiveEye
  {
    Left,
    Right,
    Both
  }
}
