/*
 * Draws the selected file's structure on the WPF canvas: the selected load case as arrowed lines,
 * the elevation outline of the VIGAS spans with the PILARES stubs above and below, and a plan row
 * of PILARES with optional axes. Every method turns model lengths into canvas pixels the same way,
 * value / 10 * XSCALE or YSCALE * SCALE + ORIGIN. Horizontal walks start at the left end of
 * VIGAS[0], with ORIGIN.X at the middle of PILARES[1], then alternately add a span's Comprimento
 * and the next PILARES[].X. Spans are indexed 0..NUMEROAPOIOS and PILARES 1..NUMEROAPOIOS. Every
 * shape is made non-hit-testable and handed to AddCanvas.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ProjetoTcc
{
    public partial class MainWindow
    {
        #region Methods

        /// <summary>
        /// Draws one horizontal line per span for FORCE[SELECTEDFORCE], raised above a fixed
        /// baseline in proportion to VALUE[I] / GetMaxForce(), with downward arrows, a kN/m label
        /// and red highlighting for the SELECTEDVALUE span. Example: VALUE 10 and GetMaxForce() 20
        /// give Y = (-30 - 3.5) * SCALE * YSCALE + ORIGIN.Y.
        /// </summary>
        private void DrawForceLineSuperior()
        {
            // Baseline 30 units above the origin; WPF Y grows downward, so negative model Y is
            // drawn above ORIGIN.Y.
            short OFFSET = -30;
            Point Pont = new Point();
            // Left end of span 0: with PILARES[1].X = 20 and VIGAS[0].Comprimento = 300 this is
            // -(10 + 300) / 10 = -31 units, scaled and shifted by ORIGIN.X.
            Pont.X = -(FILES[SELECTEDFILE].PILARES[1].X / 2d + FILES[SELECTEDFILE].VIGAS[0].Comprimento) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            // Load line height for span 0; the 7 units are the rise given by a VALUE equal to
            // GetMaxForce().
            Pont.Y = (OFFSET - FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].VALUE[0] / GetMaxForce() * 7f) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            for (short I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                Line L = new Line();
                // The load line starts A1 to the left of the span's start, and its end (set below)
                // goes A2 past the span's end.
                L.X1 = Pont.X - FILES[SELECTEDFILE].VIGAS[I].A1 / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
                L.Y1 = Pont.Y;
                L.Y2 = Pont.Y;
                // Pont.X moves to the span's right end before X2 is computed from it; the gap to
                // the next span is added only after drawing.
                Pont.X += FILES[SELECTEDFILE].VIGAS[I].Comprimento / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
                // A zero load draws nothing for this span, but the loop still advances Pont to the
                // next span.
                if (FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].VALUE[I] != 0)
                {
                    //draw line
                    L.X2 = Pont.X + FILES[SELECTEDFILE].VIGAS[I].A2 / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;

                    //draw first small vertical line
                    if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0) DrawForceLineVertical((float)L.X1, (float)L.Y1, (float)(OFFSET * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y), I);

                    //draw last small vertical line
                    if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0) DrawForceLineVertical((float)L.X2, (float)L.Y1, (float)(OFFSET * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y), I);

                    //create force text
                    TextBlock TB = new TextBlock();
                    TB.Text = FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].VALUE[I].ToString() + " kN/m";
                    TB.IsHitTestVisible = false;
                    int TB_Y_MULTIPLIER = 22;
                    // Positive loads get their label 22 px above the line; negative loads sit
                    // below the baseline, so the label moves 6 px under the line.
                    if (FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].VALUE[I] < 0) TB_Y_MULTIPLIER = -6;

                    //draw text
                    if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0) AddCanvas(TB, L.X1 - 25 + (L.X2 - L.X1) / 2, L.Y1 - TB_Y_MULTIPLIER);

                    //draw middle small vertical lines
                    float LENGHT = (float)(L.X2 - L.X1);
                    // Interior arrows are spaced near 30 px: the count is rounded and the length
                    // divided by it, so they stay evenly spread. Example: 100 px gives 3.33,
                    // rounded to 3, spacing 33.3, arrows at 33.3 and 66.7.
                    float MIDDLESPACE = LENGHT / 30;
                    MIDDLESPACE = (float)Math.Round(MIDDLESPACE);
                    // Below about 15 px the count rounds to 0, the spacing becomes infinity or NaN
                    // and the loop below does not run, leaving only the end arrows.
                    MIDDLESPACE = LENGHT / MIDDLESPACE;
                    for (float J = MIDDLESPACE; J < LENGHT; J += MIDDLESPACE)
                    {
                        if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0) DrawForceLineVertical((float)(L.X1 + J), (float)L.Y1, (float)(OFFSET * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y), I);
                    }

                    //draw main horizontal line
                    L.StrokeThickness = 1;
                    L.Stroke = new SolidColorBrush(Colors.DarkBlue);
                    if (I == FILES[SELECTEDFILE].SELECTEDVALUE) L.Stroke = new SolidColorBrush(Colors.Red);
                    L.IsHitTestVisible = false;
                    // Added only when both ends are inside the canvas width; Y is not checked
                    // here.
                    if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0 && (L.X1 > 0 && L.X1 < MainCanvas.ActualWidth) && (L.X2 > 0 && L.X2 < MainCanvas.ActualWidth)) AddCanvas(L, 0, 0);
                }
                // Stops at MAXPILAR before PILARES[I + 1] and VALUE[I + 1] are read.
                if (I == MAXPILAR) break;
                Pont.X += FILES[SELECTEDFILE].PILARES[I + 1].X / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
                // Height for the next span's load line, recomputed because each span has its own
                // VALUE.
                Pont.Y = (OFFSET - FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].VALUE[I + 1] / GetMaxForce() * 7f) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            }
        }
        /// <summary>
        /// Draws one arrow from Y1 on the load line to the tip at Y2 on the baseline: a vertical
        /// shaft and two head strokes, each clipped to the canvas on its own and red for the
        /// SELECTEDVALUE span.
        /// </summary>
        private void DrawForceLineVertical(float X, float Y1, float Y2, short I)
        {
            //vertical line 1
            Line L = new Line();
            L.X1 = X;
            L.Y1 = Y1;
            L.X2 = X;
            L.Y2 = Y2;
            L.StrokeThickness = 1;
            L.Stroke = new SolidColorBrush(Colors.DarkBlue);
            if (I == FILES[SELECTEDFILE].SELECTEDVALUE) L.Stroke = new SolidColorBrush(Colors.Red);
            L.IsHitTestVisible = false;
            // Clip test checks X against the width, Y1 against the top and Y2 against the height.
            if ((L.X1 > 0 && L.X1 < MainCanvas.ActualWidth) && (L.Y1 > 0 && L.Y2 < MainCanvas.ActualHeight)) AddCanvas(L, 0, 0);

            //space for small vertical lines
            float SPACE = (Y2 - Y1) / 4;

            //left arrow stroke
            Line L3 = new Line();
            L3.X1 = X - SPACE;
            L3.Y1 = Y2 - SPACE;
            L3.X2 = X;
            L3.Y2 = Y2;
            L3.StrokeThickness = 1;
            L3.Stroke = new SolidColorBrush(Colors.DarkBlue);
            if (I == FILES[SELECTEDFILE].SELECTEDVALUE) L3.Stroke = new SolidColorBrush(Colors.Red);
            L3.IsHitTestVisible = false;
            if ((L3.X1 > 0 && L3.X1 < MainCanvas.ActualWidth) && (L3.Y1 > 0 && L3.Y2 < MainCanvas.ActualHeight)) AddCanvas(L3, 0, 0);

            //right arrow stroke
            Line L4 = new Line();
            L4.X1 = X + SPACE;
            L4.Y1 = Y2 - SPACE;
            L4.X2 = X;
            L4.Y2 = Y2;
            L4.StrokeThickness = 1;
            L4.Stroke = new SolidColorBrush(Colors.DarkBlue);
            if (I == FILES[SELECTEDFILE].SELECTEDVALUE) L4.Stroke = new SolidColorBrush(Colors.Red);
            L4.IsHitTestVisible = false;
            if ((L4.X1 > 0 && L4.X1 < MainCanvas.ActualWidth) && (L4.Y1 > 0 && L4.Y2 < MainCanvas.ActualHeight)) AddCanvas(L4, 0, 0);
        }

        /// <summary>
        /// Draws the elevation outline; every part gets the same offset so edges and stubs meet.
        /// </summary>
        private void DrawStructureVista()
        {
            short OFFSET = 40;
            // At SCALE 1 the outline sits 60 units below the origin instead of 40.
            if (FILES[SELECTEDFILE].SCALE == 1) OFFSET = 60;
            DrawVigaSuperiorVista(OFFSET);
            DrawVigaInferiorVista(OFFSET);
            DrawVigaLineVerticalVista(OFFSET);
            DrawPilarInferiorVistaEsq(OFFSET);
            DrawPilarInferiorVistaDir(OFFSET);
            DrawPilarSuperiorVistaEsq(OFFSET);
            DrawPilarSuperiorVistaDir(OFFSET);
            DrawPilarSuperiorVistaCont(OFFSET);
        }
        /// <summary>
        /// Draws the top edge of each span as a 2 px black line at the constant offset height,
        /// skipping the PILARES gaps between spans.
        /// </summary>
        private void DrawVigaSuperiorVista(int offset)
        {
            //pont que sera modificado conforme o desenho corre, esse eh o ponto inicial, pode ser calculado sempre que for utilizado na proxima linha
            Point Pont = new Point();
            Pont.X = -(FILES[SELECTEDFILE].PILARES[1].X / 2d + FILES[SELECTEDFILE].VIGAS[0].Comprimento) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            Pont.Y = offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;

            for (short I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                //--------------------------viga superior----------------------
                //cria linha perante os dados de pont
                Line l = new Line();
                l.X1 = Pont.X;
                l.Y1 = Pont.Y;
                l.Y2 = Pont.Y;
                //ajusta pont
                Pont.X += FILES[SELECTEDFILE].VIGAS[I].Comprimento / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;

                //ajusta segunda parte da linha perante pont
                l.X2 = Pont.X;

                //deixa linha grossa e adiciona ao desenho
                l.StrokeThickness = 2;
                l.Stroke = new SolidColorBrush(Colors.Black);
                l.IsHitTestVisible = false;
                AddCanvas(l, 0, 0);

                //caso já tenha atingido o último apoio é necessário pular o desenho do pilar e sair do laço
                if (I == MAXPILAR) break;

                //ajusta pont para o próximo pilar/viga e refaz cálculo de Y para novo ponto
                Pont.X += FILES[SELECTEDFILE].PILARES[I + 1].X / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
                Pont.Y = offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            }
        }
        /// <summary>
        /// Draws the bottom edge of each span at offset + Altura / 10. Each span uses its own
        /// Altura, so the bottom line steps between spans of different heights.
        /// </summary>
        private void DrawVigaInferiorVista(int offset)
        {
            //desenhar a viga inferior(a diferença começa em Y do ponto 0,0,0)
            Point Pont = new Point();
            Pont.X = -(FILES[SELECTEDFILE].PILARES[1].X / 2d + FILES[SELECTEDFILE].VIGAS[0].Comprimento) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            Pont.Y = ((offset + FILES[SELECTEDFILE].VIGAS[0].Altura / 10d)) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;

            for (short I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                //--------------------------viga inferior----------------------
                //cria linha perante os dados de pont
                Line l = new Line();
                l.X1 = Pont.X;
                l.Y1 = Pont.Y;
                l.Y2 = Pont.Y;
                //ajusta pont
                Pont.X += FILES[SELECTEDFILE].VIGAS[I].Comprimento / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;

                //ajusta segunda parte da linha perante pont
                l.X2 = Pont.X;

                //deixa linha grossa e adiciona ao desenho
                l.StrokeThickness = 2;
                l.Stroke = new SolidColorBrush(Colors.Black);
                l.IsHitTestVisible = false;
                AddCanvas(l, 0, 0);

                //caso já tenha atingido o último apoio é necessário pular o desenho do pilar e sair do laço
                if (I == MAXPILAR) break;

                //ajusta pont para o próximo pilar/viga e refaz cálculo de Y para novo ponto
                Pont.X += FILES[SELECTEDFILE].PILARES[I + 1].X / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
                // Height for the next span, taken from VIGAS[I + 1].Altura, not the span just
                // drawn.
                Pont.Y = ((offset + FILES[SELECTEDFILE].VIGAS[I + 1].Altura / 10d)) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            }
        }
        /// <summary>
        /// Closes the outline with vertical lines at both outer ends, from the top edge down to
        /// that span's own bottom.
        /// </summary>
        private void DrawVigaLineVerticalVista(int offset)
        {
            //desenha a linha vertical esquerda da viga
            Point Pont = new Point();
            Pont.X = -(FILES[SELECTEDFILE].PILARES[1].X / 2d + FILES[SELECTEDFILE].VIGAS[0].Comprimento) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            Pont.Y = offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;

            //cria linha perante os dados de pont
            Line l0 = new Line();
            l0.X1 = Pont.X;
            l0.Y1 = Pont.Y;
            l0.X2 = Pont.X;
            l0.Y2 = ((offset + FILES[SELECTEDFILE].VIGAS[0].Altura / 10d)) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;

            //deixa linha grossa e adiciona ao desenho
            l0.StrokeThickness = 2;
            l0.Stroke = new SolidColorBrush(Colors.Black);
            l0.IsHitTestVisible = false;
            AddCanvas(l0, 0, 0);

            //desenha a linha vertical direita da viga
            //posicionar o pont na extremidade da viga
            Pont.X = -(FILES[SELECTEDFILE].PILARES[1].X / 2d + FILES[SELECTEDFILE].VIGAS[0].Comprimento) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            // Walks to the right end of the last span. With NUMEROAPOIOS = 2 it adds VIGAS[0],
            // PILARES[1], VIGAS[1], PILARES[2], VIGAS[2]. It breaks on NUMEROAPOIOS, not MAXPILAR.
            for (short I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                Pont.X += FILES[SELECTEDFILE].VIGAS[I].Comprimento / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
                if (I == FILES[SELECTEDFILE].NUMEROAPOIOS) break;
                Pont.X += FILES[SELECTEDFILE].PILARES[I + 1].X / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
            }
            //cria linha perante os dados de pont
            Line l2 = new Line();

            Pont.Y = offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            l2.X1 = Pont.X;
            l2.Y1 = Pont.Y;
            l2.X2 = Pont.X;
            // The right cap uses the last span's Altura.
            l2.Y2 = ((offset + FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].NUMEROAPOIOS].Altura / 10d)) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;

            //deixa linha grossa e adiciona ao desenho
            l2.StrokeThickness = 2;
            l2.Stroke = new SolidColorBrush(Colors.Black);
            l2.IsHitTestVisible = false;
            AddCanvas(l2, 0, 0);
        }
        /// <summary>
        /// Draws the left face of each PILARES entry below the beam, from the bottom of the span on
        /// its left (VIGAS[I - 1]) down to one shared foot line.
        /// </summary>
        private void DrawPilarInferiorVistaEsq(int offset)
        {
            Point Pont = new Point();
            Pont.X = -(FILES[SELECTEDFILE].PILARES[1].X / 2d) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            // Shared foot, 5 units below the deepest height returned by GetMaxHeight(), so all
            // stubs end level.
            float fY = (float)((offset + 5 + GetMaxHeight() / 10f) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y);
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                //--------------------------pilar inferior----------------------
                Pont.Y = (offset + FILES[SELECTEDFILE].VIGAS[I - 1].Altura / 10d) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
                Line l = new Line();
                l.X1 = Pont.X;
                l.Y1 = Pont.Y;
                l.X2 = Pont.X;
                l.Y2 = fY;
                l.StrokeThickness = 2;
                l.Stroke = new SolidColorBrush(Colors.Black);
                l.IsHitTestVisible = false;
                AddCanvas(l, 0, 0);
                Pont.X += (FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I].X) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
            }
        }
        /// <summary>
        /// Draws the right face of each PILARES entry below the beam, from the bottom of the span
        /// on its right (VIGAS[I]) down to the shared foot line.
        /// </summary>
        private void DrawPilarInferiorVistaDir(int offset)
        {
            Point Pont = new Point();
            Pont.X = FILES[SELECTEDFILE].PILARES[1].X / 2d / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            float fY = (float)((offset + 5 + GetMaxHeight() / 10f) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y);
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                //--------------------------pilar inferior----------------------
                Pont.Y = (offset + FILES[SELECTEDFILE].VIGAS[I].Altura / 10d) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
                Line l = new Line();
                l.X1 = Pont.X;
                l.Y1 = Pont.Y;
                l.X2 = Pont.X;
                l.Y2 = fY;
                l.StrokeThickness = 2;
                l.Stroke = new SolidColorBrush(Colors.Black);
                l.IsHitTestVisible = false;
                AddCanvas(l, 0, 0);
                // MAXPILAR ends the loop before PILARES[I + 1] is read.
                if (I == MAXPILAR) break;
                // Right face of gap I + span I + width of gap I + 1 gives the right face of gap I
                // + 1.
                Pont.X += (FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
            }
        }
        /// <summary>
        /// Draws short 5-unit stubs up from the top edge at the left face of each PILARES entry
        /// whose Cont is true.
        /// </summary>
        private void DrawPilarSuperiorVistaEsq(int offset)
        {
            Point Pont = new Point();
            Pont.X = -(FILES[SELECTEDFILE].PILARES[1].X / 2d) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            float fY = (float)((offset - 5) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y);
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                //--------------------------pilar superior----------------------
                Pont.Y = offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
                Line l = new Line();
                l.X1 = Pont.X;
                l.Y1 = Pont.Y;
                l.X2 = Pont.X;
                l.Y2 = fY;
                l.StrokeThickness = 2;
                l.Stroke = new SolidColorBrush(Colors.Black);
                l.IsHitTestVisible = false;
                // Cont true draws these stubs; DrawPilarSuperiorVistaCont covers the false case
                // with a closing line.
                if (FILES[SELECTEDFILE].PILARES[I].Cont) AddCanvas(l, 0, 0);
                Pont.X += (FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I].X) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
            }
        }
        /// <summary>
        /// Same upward stubs as the left-face version, placed on the right face of each PILARES
        /// entry whose Cont is true.
        /// </summary>
        private void DrawPilarSuperiorVistaDir(int offset)
        {
            Point Pont = new Point();
            Pont.X = FILES[SELECTEDFILE].PILARES[1].X / 2d / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            float fY = (float)((offset - 5) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y);
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                //--------------------------pilar superior----------------------
                Pont.Y = offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
                Line l = new Line();
                l.X1 = Pont.X;
                l.Y1 = Pont.Y;
                l.X2 = Pont.X;
                l.Y2 = fY;
                l.StrokeThickness = 2;
                l.Stroke = new SolidColorBrush(Colors.Black);
                l.IsHitTestVisible = false;
                if (FILES[SELECTEDFILE].PILARES[I].Cont) AddCanvas(l, 0, 0);
                // MAXPILAR ends the loop before PILARES[I + 1] is read.
                if (I == MAXPILAR) break;
                Pont.X += (FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
            }
        }
        /// <summary>
        /// Closes the top of each PILARES gap with a horizontal line when Cont is false. Each entry
        /// therefore gets either this cap or the two upward stubs.
        /// </summary>
        private void DrawPilarSuperiorVistaCont(int offset)
        {
            Point Pont = new Point();
            Pont.X = -(FILES[SELECTEDFILE].PILARES[1].X / 2d) / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                //--------------------------topo do pilar----------------------
                Pont.Y = offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
                //cria linha perante os dados de pont
                Line l = new Line();
                l.X1 = Pont.X;
                l.Y1 = Pont.Y;
                //ajusta pont
                Pont.X += FILES[SELECTEDFILE].PILARES[I].X / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;

                //ajusta segunda parte da linha perante pont
                l.X2 = Pont.X;
                l.Y2 = Pont.Y;

                //deixa linha grossa e adiciona ao desenho
                l.StrokeThickness = 2;
                l.Stroke = new SolidColorBrush(Colors.Black);
                l.IsHitTestVisible = false;
                // The line is still built when Cont is true but is only added for false.
                if (!FILES[SELECTEDFILE].PILARES[I].Cont) AddCanvas(l, 0, 0);
                Pont.X += FILES[SELECTEDFILE].VIGAS[I].Comprimento / 10d * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
            }
        }
        /// <summary>
        /// Places each PILARES entry in plan by its centre, drawing its outline, number and
        /// dimensions, then the axes when the menu option is checked.
        /// </summary>
        private void DrawPilarPlanta()
        {
            // PD.X collects centre-to-centre distances already multiplied by XSCALE / 10 but not
            // by SCALE, which is applied when pont is built.
            Point PD = new Point(0, 0);
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                DrawPilarPlantaLines(I, PD);
                Point pont = new Point();
                pont.X = PD.X * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
                // Vertical position is (Y / 2 + Desl) / 10 units, scaled by SCALE * YSCALE.
                pont.Y = (FILES[SELECTEDFILE].PILARES[I].Y + 2d * FILES[SELECTEDFILE].PILARES[I].Desl) / 20d * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
                // The number goes 8 px left and 11 scaled units below pont; the dimensions (next
                // line) go 16 px further down.
                DrawPilarNumber(pont.X - 8, pont.Y + 11 * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE, I);
                DrawPilarDimensions(pont.X - 15, pont.Y + 11 * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + 16, I);
                // Breaks before PILARES[I + 1] is read on the last entry.
                if (I == FILES[SELECTEDFILE].NUMEROAPOIOS) break;
                // Half of gap I + span I + half of gap I + 1 moves from one centre to the next.
                PD.X += (FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d) * FILES[SELECTEDFILE].XSCALE / 10d;
            }
            if (MainMenuDisplayAxe.IsChecked)
            {
                DrawEixoPlantaHor();
                DrawEixoPlantaVert();
                DrawEixoPlantaVertA1();
                DrawEixoPlantaVertA2();
            }
        }
        /// <summary>
        /// Draws a dotted horizontal axis 10 scaled units below the origin, running from 5 units
        /// left of span 0's start to 5 units right of the last span's end.
        /// </summary>
        private void DrawEixoPlantaHor()
        {
            //calculo do ponto X2=comprimento/escala da linha
            float XOut;
            float AXTEND = 100;
            XOut = (float)(FILES[SELECTEDFILE].ORIGIN.X + -FILES[SELECTEDFILE].PILARES[1].X * FILES[SELECTEDFILE].XSCALE / 20d * FILES[SELECTEDFILE].SCALE);
            // Starting at the left face of PILARES[1], adds each gap and the span to its right for
            // entries 1..NUMEROAPOIOS-1; the last pair and the extension are added after the loop.
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS - 1; I++)
            {
                XOut += (float)(FILES[SELECTEDFILE].PILARES[I].X / 10d * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].XSCALE + FILES[SELECTEDFILE].VIGAS[I].Comprimento / 10d * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].XSCALE);
            }
            // With NUMEROAPOIOS = 1 the loop is skipped and XOut becomes (PILARES[1].X / 2 +
            // VIGAS[1].Comprimento + 50) / 10 units: the right end of span 1 plus 5.
            XOut += (float)((FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].NUMEROAPOIOS].X + FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].NUMEROAPOIOS].Comprimento + AXTEND / 2) / 10d * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].XSCALE);
            Point PO = new Point();
            // Dividing by 20 halves each term: (PILARES[1].X / 2 + VIGAS[0].Comprimento + 50) / 10
            // units left of the origin, matching the right-hand extension.
            PO.X = -(FILES[SELECTEDFILE].PILARES[1].X + 2d * FILES[SELECTEDFILE].VIGAS[0].Comprimento + AXTEND) * FILES[SELECTEDFILE].XSCALE / 20d * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            PO.Y = (10 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            Point PD = new Point(XOut, (10 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y);
            DrawAxeDottedHor(PO, PD);
        }
        #endregion
    }
}
