/*
 * Draws a row of rectangles to the right of the span and pillar lengths of FILES[SELECTEDFILE],
 * one for each entry of IMPORTANTSECTIONS whose MOMENTUM value is non-zero, and optionally fills
 * each with the shapes of DrawEstribo and the bar helpers. DrawSections sums span and pillar
 * lengths to find where the row starts, draws each rectangle's four edges, and then, according to
 * the display menu checkboxes, hands the rectangle's top-left or bottom-left corner to
 * DrawEstribo, DrawBars, DrawWArea, DrawBarsPortaEstribo and DrawBarsPele. Every length is divided
 * by 10 and multiplied by XSCALE or YSCALE, SCALE and a local scale factor, so the row and its
 * contents share one conversion. All shapes are created with hit testing off and passed to
 * AddCanvas.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using MahApps.Metro.Controls;

namespace ProjetoTcc
{
    public partial class MainWindow : MetroWindow
    {
        /// <summary>
        /// Point1ST holds the top-left corner of the next rectangle; its Y never changes and its X
        /// only moves right, by a rectangle's width plus a fixed gap. MOMENTUM, IMPORTANTSECTIONS,
        /// BARRASECTION and BARRAPELESECTION are indexed for every i from 1 to MAXSECTION, so they
        /// must hold that many entries before this runs.
        /// </summary>
        private void DrawSections()
        {
            // Multiplies every rectangle dimension and is passed on as mainScale; at 1 the
            // rectangles use the same length-to-canvas factor as the span walk below.
            int auxScale = 1;
            // Vertical offset of the row below ORIGIN before scaling, raised to 60 when SCALE is
            // 1: with YSCALE 1, SCALE 1 puts the row top at ORIGIN.Y + 60, while SCALE 2 keeps 40
            // and gives ORIGIN.Y + 80.
            short auxInitialHigh = 40;

            if (FILES[SELECTEDFILE].SCALE == 1)
            {
                auxInitialHigh = 60;
            }
            // The start X is negative by half of PILARES[1].X plus the VIGAS[0] length, so the
            // first pass of the loop below cancels the VIGAS[0] term.
            Point Point1ST = new Point();
            Point1ST.X = -(FILES[SELECTEDFILE].PILARES[1].X / 2.0 + FILES[SELECTEDFILE].VIGAS[0].Comprimento) / 10.0 * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE + FILES[SELECTEDFILE].ORIGIN.X;
            Point1ST.Y = auxInitialHigh * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;

            // Adds each span length VIGAS[i] and then the pillar after it, PILARES[i + 1]. With
            // NUMEROAPOIOS 1 and MAXPILAR above 1, X ends at ORIGIN.X + (PILARES[1].X / 2 +
            // VIGAS[1].Comprimento + PILARES[2].X) / 10 * XSCALE * SCALE.
            for (short i = 0; i <= FILES[SELECTEDFILE].NUMEROAPOIOS; i++)
            {
                Point1ST.X += FILES[SELECTEDFILE].VIGAS[i].Comprimento / 10.0 * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
                // Leaving the loop here, before the pillar add, keeps the highest pillar index
                // read at MAXPILAR.
                if (i == MAXPILAR)
                {
                    break;
                }
                Point1ST.X += FILES[SELECTEDFILE].PILARES[i + 1].X / 10.0 * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
            }
            // Gap of 4 units, scaled the same way, between the last pillar and the first
            // rectangle; the same gap follows every section at the end of the next loop.
            Point1ST.X += 4 * auxScale * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;


            // Indices start at 1, so IMPORTANTSECTIONS[0], BARRASECTION[0] and BARRAPELESECTION[0]
            // are never read.
            for (short i = 1; i <= MAXSECTION; i++)
            {
                // Math.Round rounds midpoints to even by default, so a position of 2.5 reads
                // MOMENTUM[2] and 3.5 reads MOMENTUM[4]. A section with exactly zero moment draws
                // nothing and takes no width, but still adds the gap.
                if (MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[i])] != 0)
                {
                    // Top edge. Every rectangle takes its width and height from VIGAS[1], whatever
                    // the value of i.
                    Line Line0 = new Line();

                    Line0.X1 = Point1ST.X;
                    Line0.Y1 = Point1ST.Y;
                    Line0.X2 = Point1ST.X + FILES[SELECTEDFILE].VIGAS[1].Largura / 10.0 * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * auxScale;
                    Line0.Y2 = Point1ST.Y;
                    Line0.StrokeThickness = 2;
                    // With hit testing off the outline never receives mouse input, so clicks fall
                    // through to whatever lies beneath it on the canvas.
                    Line0.IsHitTestVisible = false;

                    Line0.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                    AddCanvas(Line0, 0, 0);
                    // Bottom edge, one scaled VIGAS[1].Altura below the top edge.
                    Line Line2 = new Line();

                    Line2.X1 = Point1ST.X;
                    Line2.Y1 = Point1ST.Y + FILES[SELECTEDFILE].VIGAS[1].Altura / 10.0 * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * auxScale;
                    Line2.X2 = Point1ST.X + FILES[SELECTEDFILE].VIGAS[1].Largura / 10.0 * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * auxScale;
                    Line2.Y2 = Point1ST.Y + FILES[SELECTEDFILE].VIGAS[1].Altura / 10.0 * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * auxScale;
                    Line2.StrokeThickness = 2;
                    Line2.IsHitTestVisible = false;

                    Line2.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                    AddCanvas(Line2, 0, 0);
                    // Left edge, joining the top and bottom edges at Point1ST.X.
                    Line Line3 = new Line();

                    Line3.X1 = Point1ST.X;
                    Line3.Y1 = Point1ST.Y;
                    Line3.X2 = Point1ST.X;
                    Line3.Y2 = Point1ST.Y + FILES[SELECTEDFILE].VIGAS[1].Altura / 10.0 * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * auxScale;
                    Line3.StrokeThickness = 2;
                    Line3.IsHitTestVisible = false;

                    Line3.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                    AddCanvas(Line3, 0, 0);
                    // Right edge, one scaled VIGAS[1].Largura right of the left edge.
                    Line LineRight = new Line();

                    LineRight.X1 = Point1ST.X + FILES[SELECTEDFILE].VIGAS[1].Largura / 10.0 * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * auxScale;
                    LineRight.Y1 = Point1ST.Y;
                    LineRight.X2 = Point1ST.X + FILES[SELECTEDFILE].VIGAS[1].Largura / 10.0 * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * auxScale;
                    LineRight.Y2 = Point1ST.Y + FILES[SELECTEDFILE].VIGAS[1].Altura / 10.0 * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * auxScale;
                    LineRight.StrokeThickness = 2;
                    LineRight.IsHitTestVisible = false;

                    LineRight.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                    AddCanvas(LineRight, 0, 0);

                    // DrawEstribo gets the top-left corner, while the bar helpers below get the
                    // bottom-left corner (top plus scaled Altura).
                    if (MainMenuDisplaySecaoBarEstribo.IsChecked)
                    {
                        DrawEstribo((float)Point1ST.X, (float)Point1ST.Y, auxScale);
                    }

                    // j starts at 1, so Position[0] is never passed on, and a Position of length 0
                    // or 1 draws nothing. The checkboxes are read on each pass, not once per
                    // section.
                    for (short j = 1; j <= BARRASECTION[i].Position.Length - 1; j++)
                    {
                        if (MainMenuDisplaySecaoBar.IsChecked)
                        {
                            // Section index i and entry j go to DrawBars along with the
                            // bottom-left corner and the scale factor.
                            DrawBars(i, j, (float)Point1ST.X, (float)(Point1ST.Y + FILES[SELECTEDFILE].VIGAS[1].Altura / 10.0 * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * auxScale), auxScale);
                        }
                        if (MainMenuDisplaySecaoBarArea.IsChecked)
                        {
                            // DrawWArea gets the same index pair and bottom-left corner as
                            // DrawBars, so both are drawn against the same origin.
                            DrawWArea(i, j, (float)Point1ST.X, (float)(Point1ST.Y + FILES[SELECTEDFILE].VIGAS[1].Altura / 10.0 * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * auxScale), auxScale);
                        }
                    }


                    // Entries 1 and 2 of DrawBarsPortaEstribo are drawn under the same checkbox as
                    // DrawBars, whatever the length of BARRASECTION[i].Position.
                    if (MainMenuDisplaySecaoBar.IsChecked)
                    {
                        DrawBarsPortaEstribo(i, 1, (float)Point1ST.X, (float)(Point1ST.Y + FILES[SELECTEDFILE].VIGAS[1].Altura / 10.0 * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * auxScale), auxScale);
                        DrawBarsPortaEstribo(i, 2, (float)Point1ST.X, (float)(Point1ST.Y + FILES[SELECTEDFILE].VIGAS[1].Altura / 10.0 * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * auxScale), auxScale);
                    }

                    // Same 1-based walk as above, over BARRAPELESECTION[i].Position, with its own
                    // checkbox.
                    for (short j = 1; j <= BARRAPELESECTION[i].Position.Length - 1; j++)
                    {

                        if (MainMenuDisplaySecaoBarPele.IsChecked)
                        {
                            DrawBarsPele(i, j, (float)Point1ST.X, (float)(Point1ST.Y + FILES[SELECTEDFILE].VIGAS[1].Altura / 10.0 * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * auxScale), auxScale);
                        }
                    }


                    // Width advance, only for a drawn section.
                    Point1ST.X += FILES[SELECTEDFILE].VIGAS[1].Largura / 10.0 * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * auxScale;
                }

                // Runs for every i, drawn or not, so each zero-moment section adds an extra gap:
                // if only section 2 is skipped, sections 1 and 3 end up 8 scaled units apart.
                Point1ST.X += 4 * auxScale * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE;
            }
        }

        /// <summary>
        /// Draws a double outline with rounded corners inside the rectangle whose top-left corner
        /// is (X, Y). The outer outline sits cobrimento in from each edge and the inner one sits
        /// DiametrodoEstribo further in. Each outline is four straight lines and four Bezier
        /// corners, each added as a separate shape. Offsets are in the units of VIGAS[1].Largura
        /// and Altura and converted with XSCALE or YSCALE, SCALE, mainScale and a division by 10.
        /// </summary>
        private void DrawEstribo(float X, float Y, float mainScale)
        {
            int Classe = FILES[SELECTEDFILE].CLASSEAGRESSIVIDADE;
            float DiametrodoAco = FILES[SELECTEDFILE].DIAMETROACO;
            // A zero DIAMETROACO is replaced by 125 before the division below, so it becomes 1.25.
            if (DiametrodoAco == 0)
            {
                DiametrodoAco = 125;
            }
            // Two decimal places are shifted out, e.g. 125 becomes 1.25.
            DiametrodoAco /= 100;
            // Any Classe other than 1 to 4 leaves cobrimento at 0, so only the check below can
            // raise it.
            double cobrimento = 0;
            // Classe 1 to 4 map to cobrimento 2.5, 3, 4 and 5.
            if (Classe == 1)
            {
                cobrimento = 2.5;

            }
            if (Classe == 2)
            {
                cobrimento = 3;
            }
            if (Classe == 3)
            {
                cobrimento = 4;
            }
            if (Classe == 4)
            {
                cobrimento = 5;
            }

            // Raises cobrimento to DiametrodoAco - 0.63 when that is larger. With the default 1.25
            // the floor is 0.62, below every class value. With DIAMETROACO 400 and Classe 2 it
            // gives 4.0 - 0.63 = 3.37, which replaces 3.
            if (cobrimento < DiametrodoAco - 0.63)
            {
                cobrimento = DiametrodoAco - 0.63;
            }

            // Gap between the outer and inner outlines.
            float DiametrodoEstribo = DIAMETROESTRIBO / 100;
            // Outer left line at x = cobrimento. Each straight line stops cobrimento +
            // DiametrodoEstribo + DiametrodoAco / 2 short of the rectangle's edges to leave room
            // for a corner curve. With 2.5, 0.5 and 1.25 it runs from y 3.625 to Altura - 3.625.
            Point mLine = new Point();
            Point eLine = new Point();
            // Converting an offset: 2.5 with XSCALE 1, SCALE 2 and mainScale 1 becomes 2.5 * 1 * 2
            // * 1 / 10 = 0.5 on the canvas.
            mLine.X = X + cobrimento * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLine.Y = Y + (cobrimento + DiametrodoEstribo + DiametrodoAco / 2) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine.X = X + cobrimento * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - (cobrimento + DiametrodoEstribo + DiametrodoAco / 2)) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            Line Line0 = new Line();
            Line0.X1 = mLine.X;
            Line0.X2 = eLine.X;
            Line0.Y1 = mLine.Y;
            Line0.Y2 = eLine.Y;
            Line0.StrokeThickness = 1;
            Line0.IsHitTestVisible = false;
            Line0.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(Line0, 0, 0);
            // Inner left line, DiametrodoEstribo right of the outer one, with the same vertical
            // extent.
            Point mLine2 = new Point();
            Point eLine2 = new Point();
            mLine2.X = X + (cobrimento + DiametrodoEstribo) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLine2.Y = Y + (cobrimento + DiametrodoEstribo + DiametrodoAco / 2) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine2.X = X + (cobrimento + DiametrodoEstribo) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine2.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - (cobrimento + DiametrodoEstribo + DiametrodoAco / 2)) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            Line Line2 = new Line();
            Line2.X1 = mLine2.X;
            Line2.X2 = eLine2.X;
            Line2.Y1 = mLine2.Y;
            Line2.Y2 = eLine2.Y;
            Line2.StrokeThickness = 1;
            Line2.IsHitTestVisible = false;
            Line2.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(Line2, 0, 0);
            // Inner right line, cobrimento + DiametrodoEstribo in from the right edge.
            Point mLineB = new Point();
            Point eLineB = new Point();
            mLineB.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - (cobrimento + DiametrodoEstribo)) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLineB.Y = Y + (cobrimento + DiametrodoEstribo + DiametrodoAco / 2) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLineB.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - (cobrimento + DiametrodoEstribo)) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLineB.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - (cobrimento + DiametrodoEstribo + DiametrodoAco / 2)) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            Line LineB = new Line();
            LineB.X1 = mLineB.X;
            LineB.X2 = eLineB.X;
            LineB.Y1 = mLineB.Y;
            LineB.Y2 = eLineB.Y;
            LineB.StrokeThickness = 1;
            LineB.IsHitTestVisible = false;
            LineB.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(LineB, 0, 0);
            // Outer right line, cobrimento in from the right edge.
            Point mLineB2 = new Point();
            Point eLineB2 = new Point();
            mLineB2.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - cobrimento) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLineB2.Y = Y + (cobrimento + DiametrodoEstribo + DiametrodoAco / 2) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLineB2.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - cobrimento) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLineB2.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - (cobrimento + DiametrodoEstribo + DiametrodoAco / 2)) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            Line LineB2 = new Line();
            LineB2.X1 = mLineB2.X;
            LineB2.X2 = eLineB2.X;
            LineB2.Y1 = mLineB2.Y;
            LineB2.Y2 = eLineB2.Y;
            LineB2.StrokeThickness = 1;
            LineB2.IsHitTestVisible = false;
            LineB2.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(LineB2, 0, 0);
            // Outer top line at y = cobrimento, shortened at both ends by the same corner
            // allowance as the vertical lines.
            Point mLine3 = new Point();
            Point eLine3 = new Point();
            mLine3.X = X + (cobrimento + DiametrodoEstribo + DiametrodoAco / 2) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLine3.Y = Y + (cobrimento) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine3.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - (cobrimento + DiametrodoEstribo + DiametrodoAco / 2)) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine3.Y = Y + (cobrimento) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            Line Line3 = new Line();
            Line3.X1 = mLine3.X;
            Line3.X2 = eLine3.X;
            Line3.Y1 = mLine3.Y;
            Line3.Y2 = eLine3.Y;
            Line3.StrokeThickness = 1;
            Line3.IsHitTestVisible = false;
            Line3.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(Line3, 0, 0);
            // Inner top line, DiametrodoEstribo below the outer one.
            Point mLine3A = new Point();
            Point eLine3A = new Point();
            mLine3A.X = X + (cobrimento + DiametrodoEstribo + DiametrodoAco / 2) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLine3A.Y = Y + (cobrimento + DiametrodoEstribo) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine3A.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - (cobrimento + DiametrodoEstribo + DiametrodoAco / 2)) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine3A.Y = Y + (cobrimento + DiametrodoEstribo) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            Line Line3A = new Line();
            Line3A.X1 = mLine3A.X;
            Line3A.X2 = eLine3A.X;
            Line3A.Y1 = mLine3A.Y;
            Line3A.Y2 = eLine3A.Y;
            Line3A.StrokeThickness = 1;
            Line3A.IsHitTestVisible = false;
            Line3A.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(Line3A, 0, 0);
            // Inner bottom line, cobrimento + DiametrodoEstribo above the bottom edge.
            Point mLine4 = new Point();
            Point eLine4 = new Point();
            mLine4.X = X + (cobrimento + DiametrodoEstribo + DiametrodoAco / 2) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLine4.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - (cobrimento + DiametrodoEstribo)) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine4.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - (cobrimento + DiametrodoEstribo + DiametrodoAco / 2)) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine4.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - (cobrimento + DiametrodoEstribo)) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            Line Line4 = new Line();
            Line4.X1 = mLine4.X;
            Line4.X2 = eLine4.X;
            Line4.Y1 = mLine4.Y;
            Line4.Y2 = eLine4.Y;
            Line4.StrokeThickness = 1;
            Line4.IsHitTestVisible = false;
            Line4.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(Line4, 0, 0);
            // Outer bottom line, cobrimento above the bottom edge.
            Point mLine5 = new Point();
            Point eLine5 = new Point();
            mLine5.X = X + (cobrimento + DiametrodoEstribo + DiametrodoAco / 2) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLine5.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - (cobrimento)) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine5.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - (cobrimento + DiametrodoEstribo + DiametrodoAco / 2)) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine5.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - cobrimento) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            Line Line5 = new Line();
            Line5.X1 = mLine5.X;
            Line5.X2 = eLine5.X;
            Line5.Y1 = mLine5.Y;
            Line5.Y2 = eLine5.Y;
            Line5.StrokeThickness = 1;
            Line5.IsHitTestVisible = false;
            Line5.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(Line5, 0, 0);
            // The + DiametrodoAco / 2 and - DiametrodoAco / 2 cancel, so both coordinates are
            // cobrimento + DiametrodoEstribo: the inner top-left corner.
            Point mLineC = new Point();
            mLineC.X = X + (cobrimento + DiametrodoEstribo + DiametrodoAco / 2 - DiametrodoAco / 2) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLineC.Y = Y + (cobrimento + DiametrodoEstribo + DiametrodoAco / 2 - DiametrodoAco / 2) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;

            // A WPF BezierSegment takes two control points and an end point. Here the first
            // control point equals the figure's start and the second is the corner, so the curve
            // bends toward the corner while joining the top of the inner left line to the left end
            // of the inner top line. The seven corners below repeat this pattern.
            BezierSegment CurveSegment1 = new BezierSegment(mLine2, mLineC, mLine3A, true);

            // Create a subpath from the segment and add it to the path
            PathFigure figure1 = new PathFigure();
            figure1.Segments.Add(CurveSegment1);
            figure1.StartPoint = mLine2;

            // Create a path to contain the geometry.
            PathGeometry path1Geometry = new PathGeometry();
            path1Geometry.Figures.Add(figure1);

            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
            path.Data = path1Geometry;
            path.StrokeThickness = 1;
            path.IsHitTestVisible = false;
            path.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(path, 0, 0);
            // Corner point (cobrimento, cobrimento), used to join the top of the outer left line
            // to the left end of the outer top line.
            Point mLine1 = new Point();
            mLine1.X = X + cobrimento * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLine1.Y = Y + cobrimento * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;

            BezierSegment CurveSegment = new BezierSegment(mLine, mLine1, mLine3, true);

            // Create a subpath from the segment and add it to the path
            PathFigure figure2 = new PathFigure();
            figure2.Segments.Add(CurveSegment);
            figure2.StartPoint = mLine;

            // Create a path to contain the geometry.
            PathGeometry path2Geometry = new PathGeometry();
            path2Geometry.Figures.Add(figure2);

            System.Windows.Shapes.Path path2 = new System.Windows.Shapes.Path();
            path2.Data = path2Geometry;
            path2.StrokeThickness = 1;
            path2.IsHitTestVisible = false;
            path2.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(path2, 0, 0);
            // Inner top-right corner, joining the right end of the inner top line to the top of
            // the inner right line.
            Point mLine6 = new Point();
            mLine6.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - (cobrimento + DiametrodoEstribo)) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLine6.Y = Y + (cobrimento + DiametrodoEstribo) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;

            BezierSegment CurveSegment2 = new BezierSegment(eLine3A, mLine6, mLineB, true);

            // Create a subpath from the segment and add it to the path
            PathFigure figure3 = new PathFigure();
            figure3.Segments.Add(CurveSegment2);
            figure3.StartPoint = eLine3A;

            // Create a path to contain the geometry.
            PathGeometry path3Geometry = new PathGeometry();
            path3Geometry.Figures.Add(figure3);

            System.Windows.Shapes.Path path3 = new System.Windows.Shapes.Path();
            path3.Data = path3Geometry;
            path3.StrokeThickness = 1;
            path3.IsHitTestVisible = false;
            path3.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(path3, 0, 0);
            // Outer top-right corner, joining the right end of the outer top line to the top of
            // the outer right line.
            Point mLineD = new Point();
            mLineD.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - cobrimento) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLineD.Y = Y + cobrimento * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;

            BezierSegment CurveSegment3 = new BezierSegment(eLine3, mLineD, mLineB2, true);

            // Create a subpath from the segment and add it to the path
            PathFigure figure4 = new PathFigure();
            figure4.Segments.Add(CurveSegment3);
            figure4.StartPoint = eLine3;

            // Create a path to contain the geometry.
            PathGeometry path4Geometry = new PathGeometry();
            path4Geometry.Figures.Add(figure4);

            System.Windows.Shapes.Path path4 = new System.Windows.Shapes.Path();
            path4.Data = path4Geometry;
            path4.StrokeThickness = 1;
            path4.IsHitTestVisible = false;
            path4.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(path4, 0, 0);
            // Inner bottom-left corner, joining the bottom of the inner left line to the left end
            // of the inner bottom line.
            Point mLine7 = new Point();
            mLine7.X = X + (cobrimento + DiametrodoEstribo) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLine7.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - (cobrimento + DiametrodoEstribo)) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;


            BezierSegment CurveSegment5 = new BezierSegment(eLine2, mLine7, mLine4, true);

            // Create a subpath from the segment and add it to the path
            PathFigure figure5 = new PathFigure();
            figure5.Segments.Add(CurveSegment5);
            figure5.StartPoint = eLine2;

            // Create a path to contain the geometry.
            PathGeometry path5Geometry = new PathGeometry();
            path5Geometry.Figures.Add(figure5);

            System.Windows.Shapes.Path path5 = new System.Windows.Shapes.Path();
            path5.Data = path5Geometry;
            path5.StrokeThickness = 1;
            path5.IsHitTestVisible = false;
            path5.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(path5, 0, 0);
            // Outer bottom-left corner, joining the bottom of the outer left line to the left end
            // of the outer bottom line.
            Point mLine8 = new Point();
            mLine8.X = X + cobrimento * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            mLine8.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - cobrimento) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;

            BezierSegment CurveSegment7 = new BezierSegment(eLine, mLine8, mLine5, true);

            // Create a subpath from the segment and add it to the path
            PathFigure figure7 = new PathFigure();
            figure7.Segments.Add(CurveSegment7);
            figure7.StartPoint = eLine;

            // Create a path to contain the geometry.
            PathGeometry path7Geometry = new PathGeometry();
            path7Geometry.Figures.Add(figure7);

            System.Windows.Shapes.Path path7 = new System.Windows.Shapes.Path();
            path7.Data = path7Geometry;
            path7.StrokeThickness = 1;
            path7.IsHitTestVisible = false;
            path7.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(path7, 0, 0);
            // Inner bottom-right corner, joining the bottom of the inner right line to the right
            // end of the inner bottom line; this closes the inner outline.
            Point eLine7 = new Point();
            eLine7.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - (cobrimento + DiametrodoEstribo)) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine7.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - (cobrimento + DiametrodoEstribo)) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;

            BezierSegment CurveSegment6 = new BezierSegment(eLineB, eLine7, eLine4, true);

            // Create a subpath from the segment and add it to the path
            PathFigure figure6 = new PathFigure();
            figure6.Segments.Add(CurveSegment6);
            figure6.StartPoint = eLineB;

            // Create a path to contain the geometry.
            PathGeometry path6Geometry = new PathGeometry();
            path6Geometry.Figures.Add(figure6);

            System.Windows.Shapes.Path path6 = new System.Windows.Shapes.Path();
            path6.Data = path6Geometry;
            path6.StrokeThickness = 1;
            path6.IsHitTestVisible = false;
            path6.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(path6, 0, 0);
            // Outer bottom-right corner, joining the bottom of the outer right line to the right
            // end of the outer bottom line; this closes the outer outline.
            Point eLine6 = new Point();
            eLine6.X = X + (FILES[SELECTEDFILE].VIGAS[1].Largura - cobrimento) * FILES[SELECTEDFILE].XSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;
            eLine6.Y = Y + (FILES[SELECTEDFILE].VIGAS[1].Altura - cobrimento) * FILES[SELECTEDFILE].YSCALE * FILES[SELECTEDFILE].SCALE * mainScale / 10;

            BezierSegment CurveSegment8 = new BezierSegment(eLineB2, eLine6, eLine5, true);

            // Create a subpath from the segment and add it to the path
            PathFigure figure8 = new PathFigure();
            figure8.Segments.Add(CurveSegment8);
            figure8.StartPoint = eLineB2;

            // Create a path to contain the geometry.
            PathGeometry path8Geometry = new PathGeometry();
            path8Geometry.Figures.Add(figure8);

            System.Windows.Shapes.Path path8 = new System.Windows.Shapes.Path();
            path8.Data = path8Geometry;
            path8.StrokeThickness = 1;
            path8.IsHitTestVisible = false;
            path8.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            AddCanvas(path8, 0, 0);
        }

    }
}
