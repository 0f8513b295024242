/*
 * Lets the user define two tracking markers on live webcam frames held by a shared TouchlessMgr.
 * Pressing the Mark button arms selection. A mouse press fixes the circle center, dragging sizes
 * the radius, and releasing converts the circle to frame pixels and registers it with AddMarker.
 * Paint fetches a new camera image only while no selection is in progress, so the user draws on a
 * frozen frame. The seleccionarCentro and seleccionarRadio flags carry this state between the
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GLSV;

namespace GLSVengine
{
    public partial class FormTouchless : Form
    {
        public FormTouchless(TouchlessLib.TouchlessMgr t)
        {
            this.InitializeComponent();

            this.touchlessGestor = t;
            // Eliminamos los marcadores previos
            int dimensionMarcadores = touchlessGestor.MarkerCount;
            // Removal runs from the last index down, so each RemoveMarker leaves the indices still
            // to visit in place.
            for (int i = (dimensionMarcadores - 1); i >= 0; i--)
                touchlessGestor.RemoveMarker(i);

        }

        private void buttonCargaMarca12_Click(object sender, EventArgs e)
        {
            // With two markers present, the second is dropped and marca2 is cleared. marca1 stays
            // true, so the next circle is added again as Marca2.
            if (this.touchlessGestor.MarkerCount == 2)
            {
                this.touchlessGestor.RemoveMarker(1);
                this.marca2 = false;
            }

            this.radioMarca = 0.0f;
            this.seleccionarCentro = true;
            this.seleccionarRadio = false;
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.seleccionarCentro == true)
            {
                this.centroMarca.X = e.X;
                this.centroMarca.Y = e.Y;

                this.seleccionarCentro = false;
                this.seleccionarRadio = true;
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.seleccionarRadio == true)
            {
                int vx = (e.X - this.centroMarca.X);
                int vy = (e.Y - this.centroMarca.Y);
                this.radioMarca = (float)Math.Sqrt((vx * vx) + (vy * vy));

                Point centroMarca_Frame = new Point();
                // Picture box coordinates are scaled to frame pixels. For a 640x480 frame in the
                // 400x300 box, center (200,150) becomes (320,240), and a 50 px radius becomes 80.
                centroMarca_Frame.X = (this.centroMarca.X * ultimoFrame.Width / this.pictureBox1.Width);
                centroMarca_Frame.Y = (this.centroMarca.Y * ultimoFrame.Height / this.pictureBox1.Height);

                float radioMarca_Frame = (this.radioMarca * ultimoFrame.Height / this.pictureBox1.Height);

                // The first circle becomes Marca1; every later one is added as Marca2.
                if (!marca1)
                {
                    this.touchlessGestor.AddMarker("Marca1", (Bitmap)ultimoFrame, centroMarca_Frame, radioMarca_Frame);
                    this.marca1 = true;
                }
                else
                {
                    this.touchlessGestor.AddMarker("Marca2", (Bitmap)ultimoFrame, centroMarca_Frame, radioMarca_Frame);
                    this.marca2 = true;
                }

                this.seleccionarCentro = false;
                this.seleccionarRadio = false;
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.seleccionarRadio == true)
            {
                int vx = (e.X - this.centroMarca.X);
                int vy = (e.Y - this.centroMarca.Y);
                this.radioMarca = (float)Math.Sqrt((vx * vx) + (vy * vy));
            }

        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // While selecting, the current frame is kept and only the preview circle is drawn.
            // Otherwise a new image is taken, and the previous one is disposed only after it has
            // been replaced.
            if (this.seleccionarRadio == true || this.seleccionarCentro == true)
            {
                System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Brushes.Red, 1);
                e.Graphics.DrawEllipse(myPen, this.centroMarca.X - this.radioMarca, this.centroMarca.Y - this.radioMarca, 2 * this.radioMarca, 2 * this.radioMarca);
                myPen.Dispose();
            }
            else
            {
                System.Drawing.Image frameAnterior = this.ultimoFrame;
                this.ultimoFrame = touchlessGestor.CurrentCamera.GetCurrentImage();
                if (frameAnterior != null)
                    frameAnterior.Dispose();
            }
            this.pictureBox1.Image = ultimoFrame;
        }

        private void ButtomTrack_Click(object sender, EventArgs e)
        {
            // Accept closes the form only after the second marker has been added.
            if (this.marca2)
            {
                this.Close();
            }
        }
    }
}
