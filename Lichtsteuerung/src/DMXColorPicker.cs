/*
 * A user control that lets the user pick an RGB colour from a drawn hue/saturation wheel and sends
 * it as three DMX values. pbFarben_Paint fills the picture box with the wheel, using trackBar4 as
 * brightness. A press on the wheel (pbFarben_MouseDown) and dragging while the button is held
 * (pbFarben_MouseMove, gated by the mouseDown flag that MouseUp clears) turn the pointer position
 * back into hue and saturation through the same HsvToRgb routine. Each picked colour is shown in
 * pFarbe, sent through instanz.dmx to the instance's element or to each active element under its
 * master, and stored in instanzwerte.wert, wert2 and wert3.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace Lichtsteuerung
{
	public partial class DMXColorPicker : MovableUserControl, IUserControl
	{

		/// <summary>
		/// Height of the control as laid out by the designer, captured in the constructor before
		/// doScale is called.
		/// </summary>
		private float absolutHeight;
		/// <summary>
		/// Set by MouseDown and cleared by MouseUp on the wheel; MouseMove only converts and sends
		/// colours while it is true.
		/// </summary>
		private bool mouseDown = false;
		/// <summary>
		/// Last colour picked on the wheel; the same value is painted into pFarbe.
		/// </summary>
		public Color farbe;


		/// <summary>
		/// This constructor does not call InitializeComponent, so the child controls of this class
		/// are not created on an instance built this way.
		/// </summary>
		public DMXColorPicker()
			: base()
		{
		}
        /// <summary>
        /// gui selects between two layouts: true hides the variable checkbox and stores the
        /// element, false adds a Variable control that the checkbox can switch to.
        /// </summary>
        public DMXColorPicker(Instanzwerte pinstanzwerte, DMXInstanz pinstanz, string plabel, bool gui, 
                                        DMXObject pelement, MainForm mainform)
		{
			InitializeComponent();

			instanz = pinstanz;
			instanzwerte = pinstanzwerte;
			label.Text = plabel;
            if (gui)
            {
                cbVar.Visible = false;
                element = pelement;
            }
			else
			{
				var = new Variable(instanz, instanzwerte, mainform);
				this.Controls.Add(var);
				var.Top = 20;

                cbVar.Checked = instanzwerte.wertboolvar;
                // Assigning Checked raises CheckedChanged only when the value changes, so the
                // handler is called directly to apply the visibility when the saved flag is false
                // as well.
                this.cbVar_CheckedChanged(null,null);
            }

			absolutHeight = this.Height;
			doScale();

            // The GUI layout is the movable one, and copy passes this flag back in as gui.
            movable = gui;
		}


        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            this.InvokePaint(this, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            colorDialog1.ShowDialog();
        }
        
        /// <summary>
        /// Converts hue in degrees plus saturation and value in 0..1 into 0..255 RGB components
        /// with the six-sector HSV formula. Hue is first wrapped into 0..360, so callers may pass
        /// negative or larger angles. V of zero or less gives black, and S of zero or less gives a
        /// grey at level V. Example: H=53.13, S=1, V=1 falls in sector 0 with f≈0.886, giving
        /// R=255, G=225, B=0.
        /// </summary>
        private void HsvToRgb(double h,double S,double V,out int r, out int g, out int b)
        {
            double H=h;
            while (H < 0) { H += 360; };
            while (H >= 360) { H -= 360; };
            double R, G, B;
            if (V <= 0)
            { R = G = B = 0; }
            else if (S <= 0)
            {
                R = G = B = V;
            }else
            {
                // hf is the position across the six 60-degree sectors, i the sector and f the
                // fraction through it; pv, qv and tv are the fixed, falling and rising component
                // levels for that sector.
                double hf=H/60.0;
                int i=(int)Math.Floor(hf);
                double f=hf-i;
                double pv=V*(1-S);
                double qv=V*(1-S*f);
                double tv=V*(1-S*(1-f));
                switch(i)
                {

                    // 0-60 Rot-Gelb
                    case 0:
                        R=V;
                        G=tv;
                        B=pv;
                        break;

                    // 60-120 Gelb-Grün
                    case 1:
                        R=qv;
                        G=V;
                        B=pv;
                        break;

                    // 120-180 Grün-Cyan
                    case 2:
                        R=pv;
                        G=V;
                        B=tv;
                        break;

                    // 180-240 Cyan-Blau
                    case 3:
                        R=pv;
                        G=qv;
                        B=V;
                        break;

                    // 240-300 Blau-Magenta
                    case 4:
                        R=tv;
                        G=pv;
                        B=V;
                        break;

                    // 300-360 Magenta-Rot
                    case 5:
                        R=V;
                        G=pv;
                        B=qv;
                        break;

                    case 6:
                        R=V;
                        G=tv;
                        B=pv;
                        break;
                    case -1:
                        R=V;
                        G=pv;
                        B=qv;
                        break;

                    // should never happen
                    default:
                        R=G=B=V;
                        break;
                }
            }
            // Components are truncated, not rounded, then clamped to 0..255, so V or S slightly
            // outside 0..1 still yields a valid byte.
            r=Clamp((int)(R*255.0));
            g=Clamp((int)(G*255.0));
            b=Clamp((int)(B*255.0));
        }
        private  int Clamp(int i)
        {
            if(i<0) return 0;
            if(i>255) return 255;
            return i;
        }

        /// <summary>
        /// Wired to trackBar4 in the designer; redrawing the wheel applies the new brightness,
        /// since Paint reads trackBar4.Value.
        /// </summary>
        private void trackBar2_ValueChanged(object sender, EventArgs e)
        {
            pbFarben.Invalidate();
            
        }

        /// <summary>
        /// Draws the wheel by walking only the lower-right quarter of offsets from the centre,
        /// where both loops start at Width/2, and mirroring each point into all four quadrants.
        /// Asin gives 0..90 degrees there, which becomes hue angle (upper right), 180-angle (upper
        /// left), 360-angle (lower right) and 180+angle (lower left). Saturation is distance over
        /// radius, capped at 1, and value is trackBar4.Value/25. Width is used for both axes, so
        /// the drawing relies on the square box set in the designer.
        /// </summary>
        private void pbFarben_Paint(object sender, PaintEventArgs e)
        {
            int r;
            int g;
            int b;
            Color c = Color.Black;
            Graphics grafik = e.Graphics;

            double dist;
            double angle=0;
            for (double y = pbFarben.Width / 2; y < pbFarben.Width; y++)
            {
                for (double x = pbFarben.Width / 2; x < pbFarben.Width; x++)
                {
                    // With Width 100 the centre is 50; at x=80, y=90 the offsets 30 and 40 give
                    // dist 50 and sinus 0.8, so angle ≈53.13 degrees at full saturation.
                    dist = Math.Sqrt((x - pbFarben.Width / 2) * (x - pbFarben.Width / 2) + (y - pbFarben.Width / 2) * (y - pbFarben.Width / 2));
                    if (dist != 0)
                    {
                        double sinus = (y - pbFarben.Width / 2) / dist;
                        angle = Math.Asin(sinus);
                        angle = angle * 180 / Math.PI;
                    }
                    else
                    {
                        angle = 0;
                    }
                    // Points beyond the radius are drawn at full saturation, so the corners of the
                    // square are filled rather than left blank.
                    if (dist / (pbFarben.Width / 2) > 1)
                    {
                        dist = (pbFarben.Width / 2);
                    }
                    HsvToRgb(angle, dist / (pbFarben.Width / 2), trackBar4.Value / 25.0, out r, out g, out b);
                    c = Color.FromArgb(r, g, b);
                    // Width - y flips the row into the upper half; each 5x5 square overlaps its
                    // neighbours, so the one-pixel steps leave no gaps.
                    using (SolidBrush pinsel = new SolidBrush(c)) grafik.FillRectangle(pinsel, Convert.ToInt16(x), Convert.ToInt16(pbFarben.Width - y), 5, 5);

                    HsvToRgb(180 - angle, dist / (pbFarben.Width / 2), trackBar4.Value / 25.0, out r, out g, out b);
                    c = Color.FromArgb(r, g, b);
                    using (SolidBrush pinsel = new SolidBrush(c)) grafik.FillRectangle(pinsel, Convert.ToInt16(pbFarben.Width - x), Convert.ToInt16(pbFarben.Width - y), 5, 5);

                    HsvToRgb(360 - angle, dist / (pbFarben.Width / 2), trackBar4.Value / 25.0, out r, out g, out b);
                    c = Color.FromArgb(r, g, b);
                    using (SolidBrush pinsel = new SolidBrush(c)) grafik.FillRectangle(pinsel, Convert.ToInt16(x), Convert.ToInt16(y), 5, 5);

                    HsvToRgb(180 + angle, dist / (pbFarben.Width / 2), trackBar4.Value / 25.0, out r, out g, out b);
                    c = Color.FromArgb(r, g, b);
                    using (SolidBrush pinsel = new SolidBrush(c)) grafik.FillRectangle(pinsel, Convert.ToInt16(pbFarben.Width - x), Convert.ToInt16(y), 5, 5);
                }
            }
            

        }

        /// <summary>
        /// Switches between picking from the wheel and binding to a variable; var only exists in
        /// the non-GUI layout, where the checkbox is visible.
        /// </summary>
        private void cbVar_CheckedChanged(object sender, EventArgs e)
        {
            var.Visible = cbVar.Checked;
            pbFarben.Visible = !cbVar.Checked;
            trackBar4.Visible = !cbVar.Checked;
        }

        public void setVarVisible(bool visible)
        {
            cbVar.Visible = visible;
        }

        /// <summary>
        /// Only the Variable's list is refreshed; the wheel has no per-instance selection to
        /// reload.
        /// </summary>
        public void setWerte()
        {

            if (var != null)
            {
                var.updateVarList();
            }
        }
        /// <summary>
        /// Turns the click position into a colour with the same geometry as the painting, but over
        /// the whole box: above the centre the Asin angle is negative and HsvToRgb wraps the
        /// resulting hue. Example: a click at (80,10) gives angle ≈-53.13, hue 413.13 wrapped to
        /// 53.13, the colour drawn there by pbFarben_Paint.
        /// </summary>
        private void pbFarben_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            int r;
            int g;
            int b;
            double dist;
            double angle = 0;
            dist = Math.Sqrt((e.X - pbFarben.Width / 2) * (e.X - pbFarben.Width / 2) + (e.Y - pbFarben.Width / 2) * (e.Y - pbFarben.Width / 2));
            if (dist != 0)
            {
                double sinus = (e.Y - pbFarben.Width / 2) / dist;
                angle = Math.Asin(sinus);
                angle = angle * 180 / Math.PI;
            }
            else
            {
                angle = 0;
            }
            if (dist / (pbFarben.Width / 2) > 1)
            {
                dist = (pbFarben.Width / 2);
            }
            // Right of centre uses the right-side hue formula, otherwise the left-side one; points
            // on the vertical centre line take the left formula.
            if (e.X > pbFarben.Width / 2)
            {
                HsvToRgb(360 - angle, dist / (pbFarben.Width / 2), trackBar4.Value / 25.0, out r, out g, out b);
            }
            else
            {
                HsvToRgb(180 + angle, dist / (pbFarben.Width / 2), trackBar4.Value / 25.0, out r, out g, out b);
            }

            farbe = Color.FromArgb(r, g, b);
            pFarbe.BackColor = farbe;
            pFarbe.Invalidate();
            // Without an instance the colour is only shown in pFarbe.
            if (instanz != null)
            {
                List<DMXBefehl> list = new List<DMXBefehl>();

                if (instanz.element != null)
                {
                    // Red, green and blue go to the element's channels named 1-1, 2-1 and 3-1.
                    list.Add(new DMXBefehl(new int[1] { instanz.element.getKanal("1-1") }, r, Type.Befehlsart.normal));
                    list.Add(new DMXBefehl(new int[1] { instanz.element.getKanal("2-1") }, g, Type.Befehlsart.normal));
                    list.Add(new DMXBefehl(new int[1] { instanz.element.getKanal("3-1") }, b, Type.Befehlsart.normal));
                }
                else if (instanz.master != null)
                {
                    // aktiveKanaele is indexed in parallel with master.kanaele, so i has to
                    // advance for every element, active or not. An empty list (a control placed
                    // at start, built before the master's channels were filled in) means all.
                    int i = 0;
                    foreach (DMXElement de in instanz.master.kanaele)
                    {
                        if (instanz.aktiveKanaele.Count == 0 || instanz.aktiveKanaele[i].wert)
                        {
                            list.Add(new DMXBefehl(new int[1] { de.getKanal("1-1") }, r, Type.Befehlsart.normal));
                            list.Add(new DMXBefehl(new int[1] { de.getKanal("2-1") }, g, Type.Befehlsart.normal));
                            list.Add(new DMXBefehl(new int[1] { de.getKanal("3-1") }, b, Type.Befehlsart.normal));
                        }
                        i++;
                    }
                }
                instanz.dmx.SendData(list);

                // r, g and b come out of HsvToRgb clamped to 0..255, so these byte conversions
                // stay in range.
                instanzwerte.wert = Convert.ToByte(r);
                instanzwerte.wert2 = Convert.ToByte(g);
                instanzwerte.wert3 = Convert.ToByte(b);
            }
            
            
        }


        /// <summary>
        /// The copy keeps this control's label, layout flag, element and main form, paired with the
        /// given values and instance.
        /// </summary>
        public IUserControl copy(Instanzwerte iw, DMXInstanz instanz)
        {
            return new DMXColorPicker(iw, instanz, label.Text, movable, element, main);
        }

        private void pbFarben_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag, so later MouseMove events leave the colour unchanged.
            mouseDown = false;
        }

        /// <summary>
        /// Repeats the MouseDown conversion while dragging, sending to the same channels.
        /// </summary>
        private void pbFarben_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                int r;
                int g;
                int b;
                double dist;
                double angle = 0;
                dist = Math.Sqrt((e.X - pbFarben.Width / 2) * (e.X - pbFarben.Width / 2) + (e.Y - pbFarben.Width / 2) * (e.Y - pbFarben.Width / 2));
                if (dist != 0)
                {
                    double sinus = (e.Y - pbFarben.Width / 2) / dist;
                    angle = Math.Asin(sinus);
                    angle = angle * 180 / Math.PI;
                }
                else
                {
                    angle = 0;
                }
                if (dist / (pbFarben.Width / 2) > 1)
                {
                    dist = (pbFarben.Width / 2);
                }
                if (e.X > pbFarben.Width / 2)
                {
                    HsvToRgb(360 - angle, dist / (pbFarben.Width / 2), trackBar4.Value / 25.0, out r, out g, out b);
                }
                else
                {
                    HsvToRgb(180 + angle, dist / (pbFarben.Width / 2), trackBar4.Value / 25.0, out r, out g, out b);
                }

                farbe = Color.FromArgb(r, g, b);
                pFarbe.BackColor = farbe;
                pFarbe.Invalidate();
                // Without an instance nothing is sent or stored, though the preview above has
                // already been updated.
                if (instanz == null) return;
                List<DMXBefehl> list = new List<DMXBefehl>();
                if (instanz.element != null)
                {
                    list.Add(new DMXBefehl(new int[1] { instanz.element.getKanal("1-1") }, r, Type.Befehlsart.normal));
                    list.Add(new DMXBefehl(new int[1] { instanz.element.getKanal("2-1") }, g, Type.Befehlsart.normal));
                    list.Add(new DMXBefehl(new int[1] { instanz.element.getKanal("3-1") }, b, Type.Befehlsart.normal));
                }
                else if (instanz.master != null)
                {
                    int i = 0;
                    foreach (DMXElement de in instanz.master.kanaele)
                    {
                        if (instanz.aktiveKanaele.Count == 0 || instanz.aktiveKanaele[i].wert)
                        {
                            list.Add(new DMXBefehl(new int[1] { de.getKanal("1-1") }, r, Type.Befehlsart.normal));
                            list.Add(new DMXBefehl(new int[1] { de.getKanal("2-1") }, g, Type.Befehlsart.normal));
                            list.Add(new DMXBefehl(new int[1] { de.getKanal("3-1") }, b, Type.Befehlsart.normal));
                        }
                        i++;
                    }
                }

                instanzwerte.wert = Convert.ToByte(r);
                instanzwerte.wert2 = Convert.ToByte(g);
                instanzwerte.wert3 = Convert.ToByte(b);

                instanz.dmx.SendData(list);
            }
        }



	}
}
