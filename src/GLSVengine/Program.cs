using System;
using System.Windows.Forms;

namespace GLSVengine
{
  /// <summary>
  /// Application entry point; runs its own render loop instead of Application.Run so the GL view
  /// repaints as fast as possible.
  /// </summary>
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault( false );

      TrackingTouchless formTouchless = new TrackingTouchless();
      formTouchless.Show();

      System.DateTime frameStart = System.DateTime.Now;

      // Each pass forces a repaint, pumps pending messages, and reports the elapsed frame time;
      // the loop ends when the form is disposed.
      while( !formTouchless.IsDisposed )
      {
        formTouchless.Refresh();
        Application.DoEvents();

        //
        // Acá se calcula el tiempo en segundos transcurrido desde el ciclo
        // anterior y se lo envía al recurso que maneja los fps demostrados.
        System.TimeSpan spf = (System.DateTime.Now - frameStart);
        frameStart = System.DateTime.Now;
        formTouchless.SetSecondsPerFrame( spf );
      }
    }
  }
}
