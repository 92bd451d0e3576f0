/*
 * Draws analysis results of the selected file onto the main canvas: bars and areas in a
 * cross-section, the bending moment curve, node dots, member lines and distributed loads. Each
 * shape is built as a WPF Ellipse, Rectangle, Line or TextBlock and passed to AddCanvas with a
 * left and top position. Lengths become pixels as value / 10 * XSCALE (or YSCALE) * SCALE of
 * FILES[SELECTEDFILE], and the section methods also multiply by MainScale. The section methods
 * read the sign of MOMENTUM at IMPORTANTSECTIONS[Section] to choose whether bar heights run up
 * from Y or down from the top of VIGAS[1].Altura. DrawMomentum, DrawNodes and DrawMembers share
 * one start point at level Y0 = -100, so the curve, dots and lines align along the beam.
 */
using System;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.VisualBasic.CompilerServices;
using WPF = System.Windows.Controls;

namespace ProjetoTcc
{
    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow
    {
        #region Functions

        /// <summary>
        /// Draws one bar of the BARRASECTIONPORTAESTRIBO layout as an unfilled circle centred on
        /// its stored position relative to the reference point (X, Y); BarNumber is rounded to an
        /// index, so 2.5 and 1.5 both pick bar 2 under Math.Round's round-half-to-even rule.
        /// </summary>
        private void DrawBarsPortaEstribo(int Section, float BarNumber, float X, float Y, float MainScale)
        {
            Ellipse Ellipse = new Ellipse();
            // A stored diameter of 0 falls back to 125; the value is then divided by 100 and by
            // 10, so 125 becomes 0.125 model units, e.g. 0.125 * XSCALE 40 * SCALE 1 * MainScale 2
            // = 10 px.
            float Diametro = FILES[SELECTEDFILE].DIAMETROACO;
            if (Diametro == 0)
            {
                Diametro = 125;
            }
            Diametro = Diametro / 100;
            float Width = (float)(((Diametro / 10) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE * MainScale);
            float Height = (float)(((Diametro / 10) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE * MainScale);
            Ellipse.Width = Width;
            Ellipse.Height = Height;
            Ellipse.Stroke = new SolidColorBrush(Colors.Black);
            Ellipse.IsHitTestVisible = false;
            // With a negative moment the bar's Y is measured upward from Y; otherwise it is
            // measured downward from Y minus the scaled VIGAS[1].Altura, mirroring the layout.
            // Subtracting half the width and height turns the centre into the ellipse's top-left
            // corner.
            if (MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[Section])] < 0)
            {
                AddCanvas(Ellipse, (X - (Width / 2)) + (((BARRASECTIONPORTAESTRIBO[Section].Position[(int)Math.Round(BarNumber)].X / 10d) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale, (Y - (Height / 2)) - (((BARRASECTIONPORTAESTRIBO[Section].Position[(int)Math.Round(BarNumber)].Y / 10d) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale);
            }
            else
            {
                // E.g. with Altura 500 and bar Y 40 the centre lies (500 - 40) / 10 = 46 scaled
                // units above Y, where the negative branch would put it 4 units above.
                AddCanvas(Ellipse, (X - (Width / 2)) + (((BARRASECTIONPORTAESTRIBO[Section].Position[(int)Math.Round(BarNumber)].X / 10d) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale, (Y - (Height / 2)) - ((FILES[SELECTEDFILE].VIGAS[1].Altura / 10d) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE * MainScale + (BARRASECTIONPORTAESTRIBO[Section].Position[(int)Math.Round(BarNumber)].Y / 10d * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE * MainScale);
            }
        }

        /// <summary>
        /// Same placement as DrawBars but reads BARRAPELESECTION and sizes the circle from this
        /// window's DIAMETROESTRIBO, which has no zero fallback, so a zero value gives a zero-size
        /// ellipse.
        /// </summary>
        private void DrawBarsPele(int Section, float BarNumber, float X, float Y, float MainScale)
        {
            Ellipse Ellipse = new Ellipse();
            float Diametro = this.DIAMETROESTRIBO / 100;
            float Width = (float)(((Diametro / 10) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE * MainScale);
            float Height = (float)(((Diametro / 10) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE * MainScale);
            Ellipse.Width = Width;
            Ellipse.Height = Height;
            Ellipse.Stroke = new SolidColorBrush(Colors.Black);
            Ellipse.IsHitTestVisible = false;
            if (MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[Section])] < 0)
            {
                AddCanvas(Ellipse, (X - (Width / 2)) + (((BARRAPELESECTION[Section].Position[(int)Math.Round(BarNumber)].X / 10d) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale, (Y - (Height / 2)) - (((BARRAPELESECTION[Section].Position[(int)Math.Round(BarNumber)].Y / 10d) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale);
            }
            else
            {
                AddCanvas(Ellipse, (X - (Width / 2)) + (((BARRAPELESECTION[Section].Position[(int)Math.Round(BarNumber)].X / 10d) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale, (Y - (Height / 2)) - ((FILES[SELECTEDFILE].VIGAS[1].Altura / 10d) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE * MainScale + (BARRAPELESECTION[Section].Position[(int)Math.Round(BarNumber)].Y / 10d * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE * MainScale);
            }
        }

        /// <summary>
        /// Identical to DrawBarsPortaEstribo, including the 125 fallback, except that bar positions
        /// come from BARRASECTION.
        /// </summary>
        private void DrawBars(int Section, float BarNumber, float X, float Y, float MainScale)
        {
            Ellipse Ellipse = new Ellipse();
            float Diametro = FILES[SELECTEDFILE].DIAMETROACO;
            if (Diametro == 0)
            {
                Diametro = 125;
            }
            Diametro = Diametro / 100;
            float Width = (float)(((Diametro / 10) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE * MainScale);
            float Height = (float)(((Diametro / 10) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE * MainScale);
            Ellipse.Width = Width;
            Ellipse.Height = Height;
            Ellipse.Stroke = new SolidColorBrush(Colors.Black);
            Ellipse.IsHitTestVisible = false;
            if (MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[Section])] < 0)
            {
                AddCanvas(Ellipse, (X - (Width / 2)) + (((BARRASECTION[Section].Position[(int)Math.Round(BarNumber)].X / 10d) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale, (Y - (Height / 2)) - (((BARRASECTION[Section].Position[(int)Math.Round(BarNumber)].Y / 10d) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale);
            }
            else
            {
                AddCanvas(Ellipse, (X - (Width / 2)) + (((BARRASECTION[Section].Position[(int)Math.Round(BarNumber)].X / 10d) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale, (Y - (Height / 2)) - ((FILES[SELECTEDFILE].VIGAS[1].Altura / 10d) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE * MainScale + (BARRASECTION[Section].Position[(int)Math.Round(BarNumber)].Y / 10d * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE * MainScale);
            }
        }

        /// <summary>
        /// Draws the rectangle spanning a..b across and d..c up for one BARRASECTION entry; b must
        /// not be below a nor c below d, since WPF rejects a negative Width or Height.
        /// </summary>
        private void DrawWArea(int Section, float BarNumber, float X, float Y, float MainScale)
        {
            Rectangle Area = new Rectangle();
            double Width = ((((BARRASECTION[Section].b[(int)Math.Round(BarNumber)] - BARRASECTION[Section].a[(int)Math.Round(BarNumber)]) / 10f) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale;
            double Height = ((((BARRASECTION[Section].c[(int)Math.Round(BarNumber)] - BARRASECTION[Section].d[(int)Math.Round(BarNumber)]) / 10f) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale;
            Area.Width = Width;
            Area.Height = Height;
            Area.Stroke = new SolidColorBrush(Colors.Black);
            Area.IsHitTestVisible = false;
            // For a negative moment the bottom edge sits d above Y, so the top is Y - height - d;
            // otherwise the top edge sits d below the beam's top, at Y + d - Altura, all in scaled
            // units.
            if (MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[Section])] < 0)
            {
                AddCanvas(Area, X + ((BARRASECTION[Section].a[(int)Math.Round(BarNumber)] / 10f * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale, (Y - Area.Height) - ((BARRASECTION[Section].d[(int)Math.Round(BarNumber)] / 10f * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale);
            }
            else
            {
                AddCanvas(Area, X + ((BARRASECTION[Section].a[(int)Math.Round(BarNumber)] / 10f * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale, ((Y + (((BARRASECTION[Section].d[(int)Math.Round(BarNumber)] / 10f) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale) - (((FILES[SELECTEDFILE].VIGAS[1].Altura / 10d) * FILES[SELECTEDFILE].YSCALE) * FILES[SELECTEDFILE].SCALE) * MainScale));
            }
        }

        /// <summary>
        /// Plots MOMENTUM as a polyline in windows of Delta samples, each sample one tenth of a
        /// model unit wide, scaled so the largest absolute moment at the important sections reaches
        /// Scale * SCALE * YSCALE pixels from the baseline.
        /// </summary>
        private void DrawMomentum()
        {
            short I;
            short Y0 = -100;
            System.Windows.Point StartPoint = new System.Windows.Point();
            // When VIGAS[0] has length, the curve starts left of ORIGIN.X by half of PILARES[1].X
            // plus that length, the same start DrawNodes and DrawMembers use.
            if (FILES[SELECTEDFILE].VIGAS[0].Comprimento > 0)
            {
                StartPoint.X = (-1 * ((FILES[SELECTEDFILE].PILARES[1].X / 2d) + FILES[SELECTEDFILE].VIGAS[0].Comprimento) / 10d * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            }
            else
            {
                StartPoint.X = FILES[SELECTEDFILE].ORIGIN.X;
            }
            // Y0 = -100 places the baseline 100 * SCALE * YSCALE pixels above ORIGIN.Y, since
            // canvas Y grows downward.
            StartPoint.Y = (Y0 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            const int Delta = 25;
            float Scale;
            float MomentumMax = 0;
            int N;
            int Cont;
            I = 1;
            // Only sections 1..MAXSECTION set the maximum, so other samples larger in size plot
            // beyond Scale.
            while (I <= MAXSECTION)
            {
                if (Math.Abs(MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[I])]) > MomentumMax)
                {
                    MomentumMax = (float)Math.Abs(MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[I])]);
                }
                I = (short)(I + 1);
            }
            // A zero maximum skips the whole curve, which also keeps MomentumMax out of every
            // divisor below.
            if (MomentumMax != 0)
            {
                Scale = 40;
                if (FILES[SELECTEDFILE].SCALE == 1)
                {
                    Scale = 30;
                }
                short J = (short)(MOMENTUM.Length - 1);
                I = Delta;
                while (I <= J)
                {
                    bool Found = false;
                    short I1 = 1;
                    do
                    {
                        // If a nonzero important section lies in [I - Delta, I), the window is
                        // split there so the curve passes exactly through it; only the lowest such
                        // I1 is used. E.g. window 25..50 with a section at 37: the first segment
                        // covers 12 samples, the second 25 - 12 = 13, so X still advances 25
                        // samples in all.
                        if ((I - Delta) <= IMPORTANTSECTIONS[I1] & I > IMPORTANTSECTIONS[I1] & IMPORTANTSECTIONS[I1] != 0)
                        {
                            Line Line = new Line();
                            Line.X1 = StartPoint.X;
                            // Subtracting from the baseline draws positive moments upward.
                            Line.Y1 = StartPoint.Y - (MOMENTUM[I - Delta] / MomentumMax * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE * Scale);
                            StartPoint.X = StartPoint.X + (((FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE) * (IMPORTANTSECTIONS[I1] - (I - Delta))) / 10d);
                            Line.X2 = StartPoint.X;
                            Line.Y2 = StartPoint.Y - (MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[I1])] / MomentumMax * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE * Scale);
                            Line.StrokeThickness = 1;
                            Line.IsHitTestVisible = false;
                            Line.Stroke = new SolidColorBrush(Colors.DarkBlue);
                            AddCanvas(Line, 0, 0);
                            Line Line1 = new Line();
                            Line1.X1 = StartPoint.X;
                            Line1.Y1 = StartPoint.Y - MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[I1])] / MomentumMax * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE * Scale;
                            StartPoint.X += (((FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE) * (Delta - (IMPORTANTSECTIONS[I1] - (I - Delta)))) / 10d);
                            Line1.X2 = StartPoint.X;
                            Line1.Y2 = StartPoint.Y - (MOMENTUM[I] / MomentumMax * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE * Scale);
                            Line1.StrokeThickness = 1;
                            Line1.IsHitTestVisible = false;
                            Line1.Stroke = new SolidColorBrush(Colors.DarkBlue);
                            AddCanvas(Line1, 0, 0);
                            WPF.TextBlock DisplayTb = new WPF.TextBlock();
                            // The label shows the negated moment rounded to two decimals; C lifts
                            // it a further 16 px when the stored moment is positive.
                            DisplayTb.Text = Conversions.ToString(Math.Round(-MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[I1])], 2)) + " kN.m";
                            DisplayTb.IsHitTestVisible = false;
                            DisplayTb.FontSize = 9;
                            int C = 0;
                            if (MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[I1])] > 0)
                            {
                                C = 16;
                            }
                            AddCanvas(DisplayTb, StartPoint.X - 23, Line.Y2 - C);
                            Found = true;
                            break;
                        }
                        I1 = (short)(I1 + 1);
                    } while (I1 <= MAXSECTION);
                    // Without a section in the window a single straight segment joins samples I -
                    // Delta and I.
                    if (!Found)
                    {
                        Line LinhaCorte = new Line();
                        LinhaCorte.X1 = StartPoint.X;
                        LinhaCorte.Y1 = StartPoint.Y - (MOMENTUM[I - Delta] / MomentumMax * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE * Scale);
                        StartPoint.X = StartPoint.X + ((FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE) * Delta / 10d);
                        // The segment is skipped when adding another Delta-sample step would leave
                        // the rounded X unchanged, i.e. for very small scales, and also when its
                        // end falls outside 0..MainCanvas.ActualWidth; StartPoint advances either
                        // way.
                        if (!(Math.Round(StartPoint.X) == Math.Round(StartPoint.X + ((FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE) * Delta / 10d))))
                        {
                            LinhaCorte.X2 = StartPoint.X;
                            LinhaCorte.Y2 = StartPoint.Y - (MOMENTUM[I] / MomentumMax * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE * Scale);
                            LinhaCorte.StrokeThickness = 1;
                            LinhaCorte.IsHitTestVisible = false;
                            LinhaCorte.Stroke = new SolidColorBrush(Colors.DarkBlue);
                            if (StartPoint.X >= 0 && StartPoint.X <= MainCanvas.ActualWidth)
                            {
                                AddCanvas(LinhaCorte, 0, 0);
                            }
                        }
                    }
                    I = (short)(I + Delta);
                }
                // Cont ends as the remainder of (MOMENTUM.Length - 1) / Delta, the samples after
                // the last full window; e.g. length 1011 gives 1010 / 25 = 40.4, so Cont =
                // round(0.4 * 25) = 10 and the tail runs from index 1000 to 1010. With no
                // remainder the tail has zero length.
                Cont = Math.DivRem(MOMENTUM.Length - 1, Delta, out N);
                Cont = (int)Math.Round((((double)(MOMENTUM.Length - 1) / Delta) - Cont) * Delta);
                Line LinhaCorte1 = new Line();
                LinhaCorte1.X1 = StartPoint.X;
                LinhaCorte1.Y1 = StartPoint.Y - (MOMENTUM[(MOMENTUM.Length - 1) - Cont] / MomentumMax * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE * Scale);
                StartPoint.X = StartPoint.X + ((FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE) * Cont / 10d);
                LinhaCorte1.X2 = StartPoint.X;
                LinhaCorte1.Y2 = StartPoint.Y - (MOMENTUM[MOMENTUM.Length - 1] / MomentumMax * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE * Scale);
                LinhaCorte1.StrokeThickness = 1;
                LinhaCorte1.IsHitTestVisible = false;
                LinhaCorte1.Stroke = new SolidColorBrush(Colors.DarkBlue);
                AddCanvas(LinhaCorte1, 0, 0);
            }
        }

        /// <summary>
        /// Places a 4 px black dot for nodes 1 to NUMBERNODES - 1 on the moment baseline; each X is
        /// NODES[I].X measured from the shared start point, not accumulated, and StartPoint never
        /// moves.
        /// </summary>
        private void DrawNodes()
        {
            short Y0 = -100;
            System.Windows.Point StartPoint = new System.Windows.Point();
            if (FILES[SELECTEDFILE].VIGAS[0].Comprimento > 0)
            {
                StartPoint.X = (-1 * ((FILES[SELECTEDFILE].PILARES[1].X / 2d) + FILES[SELECTEDFILE].VIGAS[0].Comprimento) / 10d * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            }
            else
            {
                StartPoint.X = FILES[SELECTEDFILE].ORIGIN.X;
            }
            StartPoint.Y = (Y0 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            short I;
            short J = (short)(FILES[SELECTEDFILE].NUMBERNODES - 1);
            I = 1;
            while (I <= J)
            {
                System.Windows.Point EndPoint = new System.Windows.Point();
                EndPoint.X = StartPoint.X + ((((FILES[SELECTEDFILE].NODES[I].X / 10f) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE));
                EndPoint.Y = StartPoint.Y;
                Ellipse NodeDot = new Ellipse();
                WPF.TextBlock TB;
                NodeDot.Width = 4;
                NodeDot.Height = 4;
                NodeDot.Fill = new SolidColorBrush(Colors.Black);
                NodeDot.IsHitTestVisible = false;
                // Offsetting by 2 centres the 4 px dot on the node position.
                AddCanvas(NodeDot, EndPoint.X - 2, EndPoint.Y - 2);
                if (I != FILES[SELECTEDFILE].NUMBERNODES)
                {
                    // Entry 2 * I - 1 of VECTORACTIONSTOTAL is read per node, e.g. node 3 reads
                    // index 5; a nonzero value is written to that node's Reaction, so this method
                    // changes FILES data as well as drawing.
                    if (VECTORACTIONSTOTAL[2 * I - 1] != 0)
                    {
                        FILES[SELECTEDFILE].NODES[I].Reaction = (float)VECTORACTIONSTOTAL[2 * I - 1];
                        TB = new WPF.TextBlock();
                        TB.Text = Conversions.ToString(Math.Round(VECTORACTIONSTOTAL[2 * I - 1], 3)) + " kN";
                        TB.IsHitTestVisible = false;
                    }
                }
                else
                {
                    break;
                }
                I = (short)(I + 1);
            }
        }

        /// <summary>
        /// Draws members 1 to NUMBERNODES end to end as black horizontal lines on the shared
        /// baseline, so MEMBERS needs indices up to NUMBERNODES.
        /// </summary>
        private void DrawMembers()
        {
            short Y0 = -100;
            System.Windows.Point StartPoint = new System.Windows.Point();
            if (FILES[SELECTEDFILE].VIGAS[0].Comprimento > 0)
            {
                StartPoint.X = (-1 * ((FILES[SELECTEDFILE].PILARES[1].X / 2d) + FILES[SELECTEDFILE].VIGAS[0].Comprimento) / 10d * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            }
            else
            {
                StartPoint.X = FILES[SELECTEDFILE].ORIGIN.X;
            }
            StartPoint.Y = (Y0 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            short I;
            I = 1;
            while (I <= FILES[SELECTEDFILE].NUMBERNODES)
            {
                System.Windows.Point BeginPoint = new System.Windows.Point();
                System.Windows.Point EndPoint = new System.Windows.Point();
                BeginPoint.X = StartPoint.X;
                BeginPoint.Y = StartPoint.Y;
                EndPoint.X = StartPoint.X + (((FILES[SELECTEDFILE].MEMBERS[I].L / 10f) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE);
                EndPoint.Y = StartPoint.Y;
                Line BLine = new Line();
                BLine.X1 = BeginPoint.X;
                BLine.Y1 = BeginPoint.Y;
                BLine.X2 = EndPoint.X;
                BLine.Y2 = EndPoint.Y;
                BLine.StrokeThickness = 1;
                BLine.Stroke = new SolidColorBrush(Colors.Black);
                BLine.IsHitTestVisible = false;
                AddCanvas(BLine, 0, 0);
                // Unlike DrawNodes, the start advances by each member's length L, so the next
                // member begins where this one ends.
                StartPoint.X = StartPoint.X + (((FILES[SELECTEDFILE].MEMBERS[I].L / 10f) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE);
                I = (short)(I + 1);
            }
        }

        /// <summary>
        /// Draws the load on each span VIGAS[0..NUMEROAPOIOS] as a dark blue line with vertical
        /// arrows and a kN/m label, raised above the level Y0 = -30 by up to 7 units in proportion
        /// to Forces.VALUE[I] / GetMaxForceTotal(Forces); a value equal to that total puts the line
        /// at -37 units.
        /// </summary>
        private void DrawTotalForces()
        {
            Force Forces = CalcMaxForce();
            short Y0 = -30;
            System.Windows.Point StartPoint = new System.Windows.Point();
            // Unlike the other diagrams, this offset is applied even when VIGAS[0] has zero
            // length.
            StartPoint.X = (-1 * ((FILES[SELECTEDFILE].PILARES[1].X / 2d) + FILES[SELECTEDFILE].VIGAS[0].Comprimento) / 10d * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            StartPoint.Y = (Y0 - (Forces.VALUE[0] / GetMaxForceTotal(Forces)) * 7f) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            short I;
            short J = (short)FILES[SELECTEDFILE].NUMEROAPOIOS;
            I = 0;
            while (I <= J)
            {
                Line ALine = new Line();
                // The load line extends A1 before the span start and, below, A2 past its end.
                ALine.X1 = StartPoint.X - (((FILES[SELECTEDFILE].VIGAS[I].A1 / 10d) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE);
                ALine.Y1 = StartPoint.Y;
                ALine.Y2 = StartPoint.Y;
                StartPoint.X = StartPoint.X + (((FILES[SELECTEDFILE].VIGAS[I].Comprimento / 10d) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE);
                // A zero load draws nothing for the span, but StartPoint still advances by its
                // length.
                if (Forces.VALUE[I] != 0)
                {
                    ALine.X2 = StartPoint.X + (((FILES[SELECTEDFILE].VIGAS[I].A2 / 10d) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE);
                    if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0)
                    {
                        // Arrows at both ends run from the load line to the Y0 level; every
                        // drawing step for the span is also gated on a positive Comprimento.
                        DrawForceLineVertical((float)ALine.X1, (float)ALine.Y1, (float)((Y0 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y), 200);
                    }
                    if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0)
                    {
                        DrawForceLineVertical((float)ALine.X2, (float)ALine.Y1, (float)((Y0 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y), 200);
                    }
                    WPF.TextBlock DisplayTb = new WPF.TextBlock();
                    DisplayTb.Text = Conversions.ToString(Forces.VALUE[I]) + " kN/m";
                    DisplayTb.IsHitTestVisible = false;
                    // The label sits 22 px above the line for positive loads and 6 px below for
                    // negative ones, shifted 25 px left of the midpoint to roughly centre the
                    // text.
                    int DisplayCont = 22;
                    if (Forces.VALUE[I] < 0)
                    {
                        DisplayCont = -6;
                    }
                    if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0)
                    {
                        AddCanvas(DisplayTb, (ALine.X1 - 25 + (ALine.X2 - ALine.X1) / 2), ALine.Y1 - DisplayCont);
                    }
                    float Dist = (float)(ALine.X2 - ALine.X1);
                    // Arrow spacing is the length divided by the nearest whole count of 30 px
                    // gaps, e.g. 100 px gives round(3.33) = 3 gaps of 33.3 px, with arrows at 33.3
                    // and 66.7. Below 15 px the count rounds to 0, the spacing becomes infinite
                    // and no inner arrows are drawn; a length of 0 gives NaN with the same result.
                    float SectionsNum = Dist / 30;
                    SectionsNum = (float)Math.Round(SectionsNum);
                    SectionsNum = Dist / SectionsNum;
                    float SectionCont = SectionsNum;
                    while (SectionCont < Dist)
                    {
                        if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0)
                        {
                            DrawForceLineVertical((float)(ALine.X1 + SectionCont), (float)ALine.Y1, (float)((Y0 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y), 200);
                        }
                        SectionCont = SectionCont + SectionsNum;
                    }
                    ALine.StrokeThickness = 1;
                    ALine.Stroke = new SolidColorBrush(Colors.DarkBlue);
                    ALine.IsHitTestVisible = false;
                    if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0)
                    {
                        AddCanvas(ALine, 0, 0);
                    }
                }
                // The loop stops at MAXPILAR before reading PILARES[I + 1] and VALUE[I + 1];
                // otherwise it runs through NUMEROAPOIOS.
                if (I == MAXPILAR)
                {
                    break;
                }
                // Steps over the gap PILARES[I + 1].X before the next span and recomputes the
                // height for that span's load.
                StartPoint.X = StartPoint.X + ((((FILES[SELECTEDFILE].PILARES[I + 1].X / 10d) * FILES[SELECTEDFILE].XSCALE) * FILES[SELECTEDFILE].SCALE));
                StartPoint.Y = (Y0 - (Forces.VALUE[I + 1] / GetMaxForceTotal(Forces)) * 7f) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
                I = (short)(I + 1);
            }
        }

        /// <summary>
        /// All force drawing is delegated to DrawForceLineSuperior.
        /// </summary>
        private void DrawForces()
        {
            DrawForceLineSuperior();
        }

        #endregion
    }
}
