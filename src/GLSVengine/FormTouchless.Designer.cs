namespace GLSVengine
{
    partial class FormTouchless
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonCargaMarca12 = new System.Windows.Forms.Button();
            this.ButtomAccept = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlText;
            this.pictureBox1.Location = new System.Drawing.Point(115, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 300);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // buttonCargaMarca12
            // 
            this.buttonCargaMarca12.Location = new System.Drawing.Point(12, 301);
            this.buttonCargaMarca12.Name = "buttonCargaMarca12";
            this.buttonCargaMarca12.Size = new System.Drawing.Size(75, 23);
            this.buttonCargaMarca12.TabIndex = 1;
            this.buttonCargaMarca12.Text = "Mark 1-2";
            this.buttonCargaMarca12.UseVisualStyleBackColor = true;
            this.buttonCargaMarca12.Click += new System.EventHandler(this.buttonCargaMarca12_Click);
            // 
            // ButtomAccept
            // 
            this.ButtomAccept.Location = new System.Drawing.Point(12, 272);
            this.ButtomAccept.Name = "ButtomAccept";
            this.ButtomAccept.Size = new System.Drawing.Size(75, 23);
            this.ButtomAccept.TabIndex = 2;
            this.ButtomAccept.Text = "Accept";
            this.ButtomAccept.UseVisualStyleBackColor = true;
            this.ButtomAccept.Click += new System.EventHandler(this.ButtomTrack_Click);
            // 
            // FormTouchless
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 336);
            this.Controls.Add(this.ButtomAccept);
            this.Controls.Add(this.buttonCargaMarca12);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FormTouchless";
            this.Text = "TouchlessDemo";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;

        private System.Windows.Forms.Button buttonCargaMarca12;
        private System.Windows.Forms.Button ButtomAccept;

        private TouchlessLib.TouchlessMgr touchlessGestor = null;
        private System.Drawing.Image ultimoFrame = null;

        private System.Drawing.Point centroMarca;
        private float radioMarca = 0.0f;
        private bool seleccionarRadio = false;
        private bool seleccionarCentro = false;

        private bool marca1 = false;
        private bool marca2 = false;
    }
}
