using System;

namespace GLSV
{
  /// <summary>
  /// Turns the program's input into changes of the engine.
  /// </summary>
  public class EventsManager
  {
    private const double PARALAX_STEP_MM = 10;
    private GLSV _engine;

    internal EventsManager( GLSV engine )
    {
      _engine = engine;
    }

    /// <summary>
    /// Moves the 3D pointer along the display's normal: positive steps behind the display (more
    /// parallax), negative ones towards the observer.
    /// </summary>
    public void KeyParalaxEvent( int steps )
    {
      _engine.Pointer3D.Position -= _engine.DisplayNormal * ( steps * PARALAX_STEP_MM );
    }
  }
}
