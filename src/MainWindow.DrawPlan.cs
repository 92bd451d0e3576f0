#pragma warning disable 1591

namespace ProjetoTcc {
    
    using System;
    using System.Windows;
    using System.Windows.Media;
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Function DrawEixoPlantaVert
        /// </summary>
        private void DrawEixoPlantaVert()
        {
            //Ponto base de offset das coordenadas inicia em 0
            System.Windows.Point Pontoinicial = new System.Windows.Point(((double)0), ((double)0));

            //Laço for para calcular os eixos em cada apoio
            for (short i = 1; (i <= FILES[SELECTEDFILE].NUMEROAPOIOS); ++i)
            {
                //Declara os dois pontos A e B de cada reta
                System.Windows.Point PA = new System.Windows.Point();
                // Point is a struct, so these locals are fresh copies each pass and setting X and
                // Y has no effect outside this iteration.
                System.Windows.Point PB = new System.Windows.Point();

                //Calcula as coordenadas de PA e PB
                PA.X = (Pontoinicial.X + FILES[SELECTEDFILE].ORIGIN.X);
                // Bottom end of the axis: the pillar's lower face (centre line 10 plus half depth,
                // shifted by Desl) in model units, then scaled. With Y=40, Desl=5 the face sits at
                // 10+(40+10)/20 = 12.5 units.
                PA.Y = ((((FILES[SELECTEDFILE].PILARES[i].Y + (2 * FILES[SELECTEDFILE].PILARES[i].Desl)) / 20) * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) + FILES[SELECTEDFILE].ORIGIN.Y + ((10 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE);
                
                PB.X = (Pontoinicial.X + FILES[SELECTEDFILE].ORIGIN.X);
                // Top end: 20 units above the origin plus the pillar's upper offset, so the axis
                // runs well past the pillar. It must stay above PA.Y, because DrawAxeDottedVet
                // only walks downward from PB to PA.
                PB.Y = (((-20) - ((FILES[SELECTEDFILE].PILARES[i].Y - (2 * FILES[SELECTEDFILE].PILARES[i].Desl)) / 20)) * FILES[SELECTEDFILE].SCALE) *FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;

                //Chamada da sub rotina para desenho da linha pontilhada
                this.DrawAxeDottedVet(PA, PB);
                
                //Qualquer outro apoio que não seja o último, executa os próximos comandos
                if ((i == FILES[SELECTEDFILE].NUMEROAPOIOS))
                {
                    //if the iteration is the last exit  the loop
                    break;
                }
                
                //Incremento do offset da posição inicial
                //O incremento é a Soma das seguintes operações:
                //Metade do pilar atual+ Largura do vão+ Metade do próximo pilar
                Pontoinicial.X = (Pontoinicial.X
                            + (((((FILES[SELECTEDFILE].PILARES[i].X / 2) 
                                + (FILES[SELECTEDFILE].VIGAS[i].Comprimento + (FILES[SELECTEDFILE].PILARES[(i + 1)].X / 2))) 
                                * FILES[SELECTEDFILE].XSCALE) 
                        * FILES[SELECTEDFILE].SCALE) 
                        / 10));
            }
        }
        
        /// <summary>
        /// Function DrawEixoPlantaVertA1
        /// </summary>
        private void DrawEixoPlantaVertA1()
        {
            //Ponto base de offset das coordenadas inicia em 0
            System.Windows.Point Pontoinicial = new System.Windows.Point(((double)0), ((double)0));

            //Modifica a posicão X do offset para centralizar as linhas no pilar
            Pontoinicial.X = ((((FILES[SELECTEDFILE].PILARES[1].X / 2) 
                        * FILES[SELECTEDFILE].XSCALE) 
                        * FILES[SELECTEDFILE].SCALE) 
                        / 10);

            //Laço for para calcular os eixos em cada apoio
            for (short i = 1; (i <= FILES[SELECTEDFILE].NUMEROAPOIOS); ++i)
            {
                //Declara os dois pontos de cada reta
                System.Windows.Point PA = new System.Windows.Point();
                // PILARES is indexed 1..NUMEROAPOIOS here and VIGAS[i] is the span to the right of
                // support i.
                System.Windows.Point PB = new System.Windows.Point();

                //Calcula a posição de PA e PB
                PA.X = (Pontoinicial.X 
                            - (((FILES[SELECTEDFILE].VIGAS[i].A1 
                                * FILES[SELECTEDFILE].XSCALE) 
                            * FILES[SELECTEDFILE].SCALE) 
                            / 10)) + FILES[SELECTEDFILE].ORIGIN.X;
                // The Y range is the same as the main axis: from the pillar's lower face down to
                // 20 units above the origin.
                PA.Y = ((((FILES[SELECTEDFILE].PILARES[i].Y + (2 * FILES[SELECTEDFILE].PILARES[i].Desl)) / 20) * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) + FILES[SELECTEDFILE].ORIGIN.Y + ((10 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE);
                PB.X = (Pontoinicial.X 
                            - (((FILES[SELECTEDFILE].VIGAS[i].A1 
                                * FILES[SELECTEDFILE].XSCALE) 
                            * FILES[SELECTEDFILE].SCALE) 
                            / 10)) + FILES[SELECTEDFILE].ORIGIN.X;
                PB.Y = (((-20) - ((FILES[SELECTEDFILE].PILARES[i].Y - (2 * FILES[SELECTEDFILE].PILARES[i].Desl)) / 20)) * FILES[SELECTEDFILE].SCALE) *FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;

                // This skips the A1 axis at the last support only when there is no right
                // cantilever (VIGAS[NUMEROAPOIOS] has zero length). Both operands of & are always
                // evaluated.
                if (!((i == FILES[SELECTEDFILE].NUMEROAPOIOS 
                            & FILES[SELECTEDFILE].VIGAS[i].Comprimento == 0)))
                {
                    //Chama a sub rotina para desenhar a linha pontilhada
                    this.DrawAxeDottedVet(PA, PB);
                }
                
                //Qualquer outro apoio que não seja o último, executa os próximos comandos
                if ((i == FILES[SELECTEDFILE].NUMEROAPOIOS))
                {
                    //if the iteration is the last exit  the loop
                    break;
                }
                
                //Incremento do offset da posição inicial
                //O incremento é a Soma das seguintes operações:
                //Largura do vão+ Largura do próximo pilar
                Pontoinicial.X = (Pontoinicial.X
                            + (((FILES[SELECTEDFILE].VIGAS[i].Comprimento 
                                + (FILES[SELECTEDFILE].PILARES[(i + 1)].X)) 
                            * FILES[SELECTEDFILE].XSCALE) 
                        * FILES[SELECTEDFILE].SCALE) 
                        / 10);
            }
        }
        
        /// <summary>
        /// Function DrawEixoPlantaVertA2
        /// </summary>
        private void DrawEixoPlantaVertA2()
        {
            //Ponto base de offset das coordenadas inicia em 0
            System.Windows.Point Pontoinicial = new System.Windows.Point(((double)0), ((double)0));

            //Modifica a posicão X do offset para centralizar as linhas no pilar
            Pontoinicial.X = (((((-FILES[SELECTEDFILE].PILARES[1].X) / 2) 
                        * FILES[SELECTEDFILE].XSCALE) 
                        * FILES[SELECTEDFILE].SCALE) 
                        / 10);

            //Laço for para calcular os eixos em cada apoio
            for (short i = 1; (i <= FILES[SELECTEDFILE].NUMEROAPOIOS); ++i)
            {
                //Declara os dois pontos de cada reta
                System.Windows.Point PA = new System.Windows.Point(((double)0), ((double)0));
                // Pontoinicial tracks the left face of pillar i. It starts at minus half of pillar
                // 1, and each step adds the current pillar width plus the span. A2 is measured
                // rightward from that face.
                System.Windows.Point PB = new System.Windows.Point(((double)0), ((double)0));
                
                //Calcula a posição de PA e PB
                PA.X = (Pontoinicial.X 
                            + (((FILES[SELECTEDFILE].VIGAS[(i - 1)].A2 
                                * FILES[SELECTEDFILE].XSCALE) 
                            * FILES[SELECTEDFILE].SCALE) 
                            / 10)) + FILES[SELECTEDFILE].ORIGIN.X;
                
                // The Y span is identical to the other two axis routines, so all three kinds of
                // axis line up vertically.
                PA.Y = ((((FILES[SELECTEDFILE].PILARES[i].Y + (2 * FILES[SELECTEDFILE].PILARES[i].Desl)) / 20) * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) + FILES[SELECTEDFILE].ORIGIN.Y + ((10 * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE);
                
                PB.X = (Pontoinicial.X 
                            + (((FILES[SELECTEDFILE].VIGAS[(i - 1)].A2 
                                * FILES[SELECTEDFILE].XSCALE) 
                            * FILES[SELECTEDFILE].SCALE) 
                            / 10)) + FILES[SELECTEDFILE].ORIGIN.X;
                
                PB.Y = (((-20) - ((FILES[SELECTEDFILE].PILARES[i].Y - (2 * FILES[SELECTEDFILE].PILARES[i].Desl)) / 20)) * FILES[SELECTEDFILE].SCALE) *FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;

                // When i is 1, VIGAS[i-1] is VIGAS[0], the left cantilever. Its A2 axis is skipped
                // when that cantilever has zero length.
                if (!(((i - 1) == 0 
                            & FILES[SELECTEDFILE].VIGAS[0].Comprimento == 0)))
                {
                    //Chama a sub rotina para desenhar a linha pontilhada entre os pontos PA e PB
                    this.DrawAxeDottedVet(PA, PB);
                }
                
                //Qualquer outro apoio que não seja o último, executa os próximos comandos
                if ((i == FILES[SELECTEDFILE].NUMEROAPOIOS))
                {
                    //if the iteration is the last exit  the loop
                    break;
                }
                
                //Incremento do offset da posição inicial
                //O incremento é a Soma das seguintes operações:
                //Largura do vão+ Largura do pilar atual
                Pontoinicial.X = (Pontoinicial.X
                            + (((FILES[SELECTEDFILE].VIGAS[i].Comprimento 
                                + (FILES[SELECTEDFILE].PILARES[i].X)) 
                            * FILES[SELECTEDFILE].XSCALE) 
                        * FILES[SELECTEDFILE].SCALE) 
                        / 10);
            }
        }
        
        /// <summary>
        /// Function DrawAxeDottedHor
        /// </summary>
        /// <param name="PA">Primeiro ponto de extremidade da linha</param>
        /// <param name="PB">Segundo ponto de extremidade da linha</param>
        private void DrawAxeDottedHor(System.Windows.Point PA, System.Windows.Point PB)
        {
            //Para cada X de PA até PB
            for (
            double X = PA.X; (X < PB.X); X = (X 
                        + ((FILES[SELECTEDFILE].SCALE *FILES[SELECTEDFILE].XSCALE) * 5)))
            {
                //Desenha um segmento da linha pontilhada
                var reta = new System.Windows.Shapes.Line();
                // Dashes are 2 scaled units long and repeat every 5, so each gap is 3 units. The
                // last dash can overrun PB.X by up to 2 units.
                reta.X1 = X;
                reta.X2 = (X 
                            + (FILES[SELECTEDFILE].SCALE * (FILES[SELECTEDFILE].XSCALE * 2)));
                reta.Y1 = PA.Y;
                reta.Y2 = PB.Y;
                reta.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
                reta.IsHitTestVisible = false;
                this.AddCanvas(reta, 0, 0);
            }
        }

        /// <summary>
        /// Function DrawAxeDottedVet
        /// </summary>
        /// <param name="PA">Primeiro ponto de extremidade da linha</param>
        /// <param name="PB">Segundo ponto de extremidade da linha</param>
        private void DrawAxeDottedVet(System.Windows.Point PA, System.Windows.Point PB)
        {
            //Para cada Y de PB até PA
            for (
            double Y = PB.Y; (Y < PA.Y); Y = (Y 
                        + ((FILES[SELECTEDFILE].SCALE *FILES[SELECTEDFILE].YSCALE) * 5)))
            {
                //Desenha um segmento da linha pontilhada
                var reta = new System.Windows.Shapes.Line();
                // PA.X and PB.X are expected to be equal, which gives a vertical line. The loop
                // runs from PB.Y down to PA.Y, so nothing is drawn unless PB.Y < PA.Y.
                reta.X1 = PA.X;
                reta.X2 = PB.X;
                reta.Y1 = Y;
                // Each dash is 2*SCALE*YSCALE long with a period of 5*SCALE*YSCALE. A non-positive
                // scale product would stop Y from advancing.
                reta.Y2 = (Y 
                            + (FILES[SELECTEDFILE].SCALE * (FILES[SELECTEDFILE].YSCALE * 2)));
                reta.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
                reta.IsHitTestVisible = false;
                // Every dash is a separate Line element on the canvas, so the element count grows
                // with the axis length divided by the period.
                this.AddCanvas(reta, 0, 0);
            }
        }

        /// <summary>
        /// Function DrawPilarPlantaLines
        /// </summary>
        private void DrawPilarPlantaLines(int Selected, System.Windows.Point Ponto)
        {
            // The four lines form the pillar outline: line1 is the left face, line2 the right
            // face, line3 the lower edge and line4 the upper edge.
            System.Windows.Shapes.Line line1 = new System.Windows.Shapes.Line();
            System.Windows.Shapes.Line line2 = new System.Windows.Shapes.Line();
            System.Windows.Shapes.Line line3 = new System.Windows.Shapes.Line();
            System.Windows.Shapes.Line line4 = new System.Windows.Shapes.Line();
            System.Windows.Media.SolidColorBrush color = new System.Windows.Media.SolidColorBrush(Colors.Black);

            //If the selected pilar is equal to the drawing pilar, change the line color to red
            if ((FILES[SELECTEDFILE].SELECTEDPILAR == Selected))
            {
                //Change the color only if the grid dados viga is visible
                if ((this.GridDadosViga.Visibility == System.Windows.Visibility.Visible))
                {
                    // Red marks the selected pillar only while GridDadosViga is shown. Otherwise
                    // every pillar stays black.
                    color = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                }
            }
            //Calculate the four points of each line
            double P01x = (((Ponto.X 
                            - ((FILES[SELECTEDFILE].PILARES[Selected].X * FILES[SELECTEDFILE].XSCALE) 
                            / 20)) * FILES[SELECTEDFILE].SCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.X);
            // Ponto.X is in unscaled model units (SCALE is applied after it). The half width uses
            // XSCALE, but Ponto.X itself does not.
            double P01y = ((((((10 + ((FILES[SELECTEDFILE].PILARES[Selected].Y + (2 * FILES[SELECTEDFILE].PILARES[Selected].Desl)) / 20)) 
                            * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.Y)));
            double P02x = (((Ponto.X 
                            - ((FILES[SELECTEDFILE].PILARES[Selected].X * FILES[SELECTEDFILE].XSCALE) 
                            / 20)) * FILES[SELECTEDFILE].SCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.X);
            // The faces come from 10 ± (Y ± 2*Desl)/20. With Y=40, Desl=5 the upper face is at 8.5
            // and the lower at 12.5. The depth stays Y/10 and the outline shifts down by Desl/10.
            double P02y = ((((((10 - ((FILES[SELECTEDFILE].PILARES[Selected].Y - (2 * FILES[SELECTEDFILE].PILARES[Selected].Desl)) / 20)) 
                            * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.Y)));
            double P11x = (((Ponto.X 
                            + ((FILES[SELECTEDFILE].PILARES[Selected].X * FILES[SELECTEDFILE].XSCALE) 
                            / 20)) * FILES[SELECTEDFILE].SCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.X);
            double P11y = ((((((10 + ((FILES[SELECTEDFILE].PILARES[Selected].Y + (2 * FILES[SELECTEDFILE].PILARES[Selected].Desl)) / 20)) 
                            * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.Y)));
            double P12x = (((Ponto.X 
                            + ((FILES[SELECTEDFILE].PILARES[Selected].X * FILES[SELECTEDFILE].XSCALE) 
                            / 20)) * FILES[SELECTEDFILE].SCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.X);
            double P12y = ((((((10 - ((FILES[SELECTEDFILE].PILARES[Selected].Y - (2 * FILES[SELECTEDFILE].PILARES[Selected].Desl)) / 20)) 
                            * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.Y)));

            //Apply X1, X2, Y1 and Y2 to each line
            line1.X1 = P01x;
            line1.Y1 = P01y;
            line1.X2 = P01x;
            line1.Y2 = P02y;
            line2.X1 = P11x;
            line2.Y1 = P11y;
            line2.X2 = P11x;
            line2.Y2 = P12y;
            line3.X1 = P01x;
            line3.Y1 = P01y;
            line3.X2 = P11x;
            line3.Y2 = P11y;
            line4.X1 = P02x;
            line4.Y1 = P02y;
            line4.X2 = P12x;
            line4.Y2 = P12y;

            //Set the color of each line to the defined color
            //Set the line width equal to 3
            //Make each line non clickable
            //Add each line to the canvas
            line1.Stroke = color;
            line1.StrokeThickness = 3;
            line1.IsHitTestVisible = false;
            this.AddCanvas(line1, 0, 0);

            line2.Stroke = color;
            line2.StrokeThickness = 3;
            line2.IsHitTestVisible = false;
            this.AddCanvas(line2, 0, 0);

            line3.Stroke = color;
            line3.StrokeThickness = 3;
            line3.IsHitTestVisible = false;
            this.AddCanvas(line3, 0, 0);

            line4.Stroke = color;
            line4.StrokeThickness = 3;
            line4.IsHitTestVisible = false;
            this.AddCanvas(line4, 0, 0);

            //If display hatch is true then call the sub rotine DrawPilarPlantaHatch to draw the hatch in the pilar
            if (this.MainMenuDisplayPlantaHatch.IsChecked)
            {
                // The rectangle's top-left corner is (P01x, P02y). The height P01y-P02y equals
                // Y/10 scaled, which stays positive for a positive Y. A negative width or height
                // would be rejected when set on the Rectangle.
                this.DrawPilarPlantaHatch(P01x, P02y, Selected, (P11x - P01x), (P01y - P02y));
            }
        }

        /// <summary>
        /// Function DrawPilarPlantaHatch
        /// </summary>
        /// <param name="X">X position of the pilar</param>
        /// <param name="Y">Y position of the pilar</param>
        /// <param name="Selected">Id of the drawing pilar</param>
        /// <param name="Width">Width of the pilar</param>
        /// <param name="Height">Height of the pilar</param>
        private void DrawPilarPlantaHatch(double X, double Y, int Selected, double Width, double Height)
        {
            //Creates a rectangle
            System.Windows.Shapes.Rectangle rectangulo = new System.Windows.Shapes.Rectangle();
            rectangulo.Width = Width;
            rectangulo.Height = Height;
            
            //Paint the rectangle with a translucent grey
            rectangulo.Fill = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Color.FromArgb(((byte)(100))
                            , ((byte)(180)), ((byte)(180)), ((byte)(180))));
            //Makes the rectangle non clickable
            rectangulo.IsHitTestVisible = false;
            //Adds the rectangle to the canvas
            this.AddCanvas(rectangulo, X, Y);
        }

        /// <summary>
        /// Function DrawPilarNumber
        /// </summary>
        /// <param name="X">X cordinate</param>
        /// <param name="Y">Y cordinate</param>
        /// <param name="DrawingPilar">Pilar identifier</param>
        private void DrawPilarNumber(double X, double Y, short DrawingPilar)
        {
            //Creates a text box
            System.Windows.Controls.TextBlock name = new System.Windows.Controls.TextBlock();
            //Apply the text
            name.Text = ("P" + System.Convert.ToString(DrawingPilar));
            //Change the font size to 16
            name.FontSize = 16;
            //Set the margin to the parameters send
            name.Margin = new System.Windows.Thickness(X, Y, 0, 0);
            //Make the text block non clickable
            name.IsHitTestVisible = false;
            //Add text block to the canvas
            this.AddCanvas(name, 0, 0);
        }

        /// <summary>
        /// Function DrawPilarDimensions
        /// </summary>
        /// <param name="X">X cordinate</param>
        /// <param name="Y">Y cordinate</param>
        /// <param name="DrawingPilar">Pilar identifier</param>
        private void DrawPilarDimensions(double X, double Y, short DrawingPilar)
        {
            //Creates a text box
            System.Windows.Controls.TextBlock dimensions = new System.Windows.Controls.TextBlock();
            //Apply text formated
            dimensions.Text = (Microsoft.VisualBasic.CompilerServices.Conversions.ToString(FILES[SELECTEDFILE].PILARES[DrawingPilar].X) 
                        + ("x" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(FILES[SELECTEDFILE].PILARES[DrawingPilar].Y)));
            //Set the margin to the parameters send
            dimensions.Margin = new System.Windows.Thickness(X, Y, 0, 0);
            //Make the text block non clickable
            dimensions.IsHitTestVisible = false;
            //Add text block to the canvas
            this.AddCanvas(dimensions, 0, 0);
        }

        /// <summary>
        /// This sub rotine draws the vigas
        /// </summary>
        private void DrawViga()
        {
            //Calls the sub rotine to draw the superior line of vigas
            this.DrawVigaLineSuperior();
            //Calls the sub rotine to draw the inferior line of vigas
            this.DrawVigaLineInferior();
            //Calls the sub rotine to draw the vertical line of vigas + pilares
            this.DrawVigaLineVertical();
        }

        /// <summary>
        /// This sub rotine draws the vertical lines of vigas
        /// </summary>
        private void DrawVigaLineVertical()
        {
            //Declare a Point in class
            Point Pontoverticalesquerda = new Point();
            // The left end cap is drawn only when a left cantilever exists. With no cantilever the
            // beam ends at pillar 1, whose outline already closes it.
            if ((FILES[SELECTEDFILE].VIGAS[0].Comprimento != 0))
            {

                //Calculates the lower vertical line of viga
                Pontoverticalesquerda = new Point();
                // The beam's left end: pillar 1 is centred at the origin, so the end lies half of
                // pillar 1 plus the cantilever length to its left. With X1=20 and V0=100 that is
                // -(10+100)/10 = -11 units.
                Pontoverticalesquerda.X = ((((-((FILES[SELECTEDFILE].PILARES[1].X / 2) 
                            + FILES[SELECTEDFILE].VIGAS[0].Comprimento) 
                            / 10) * FILES[SELECTEDFILE].XSCALE) 
                            * FILES[SELECTEDFILE].SCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.X);
                // The beam edges are 10 ± Largura/20, so the beam is centred on line 10 with a
                // width of Largura/10 units.
                Pontoverticalesquerda.Y = ((((10 - (FILES[SELECTEDFILE].VIGAS[0].Largura / 20)) 
                            * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.Y);

                //Creates a new line
                System.Windows.Shapes.Line Linhache = new System.Windows.Shapes.Line();
                
                //Apply X1, X2, Y1 and Y2 from the Point before
                Linhache.X1 = Pontoverticalesquerda.X;
                Linhache.Y1 = Pontoverticalesquerda.Y;
                Linhache.X2 = Pontoverticalesquerda.X;
                Linhache.Y2 = ((((10 + (FILES[SELECTEDFILE].VIGAS[0].Largura / 20)) 
                            * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.Y);
                
                //Sets the stroke thickness to the default
                Linhache.StrokeThickness = 2;
                
                //Sets the color of the line to black
                Linhache.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                
                //Changes the color of the line to red if the first span is selected
                if ((FILES[SELECTEDFILE].SELECTEDVAO == 0 & this.GridDadosViga.Visibility == System.Windows.Visibility.Visible))
                {
                    Linhache.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                }

                //Makes the line non clickable
                Linhache.IsHitTestVisible = false;
                //Adds the line to canvas
                this.AddCanvas(Linhache, 0, 0);
            }

            //Calculate the X coordinate of the last upper and lower point of the viga
            if ((FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].NUMEROAPOIOS].Comprimento != 0))
            {
                // This recomputes the left end and then walks span by span and pillar by pillar to
                // reach the right end of the last cantilever.
                Pontoverticalesquerda.X = ((((-((FILES[SELECTEDFILE].PILARES[1].X / 2) 
                            + FILES[SELECTEDFILE].VIGAS[0].Comprimento) 
                            / 10) * FILES[SELECTEDFILE].XSCALE) 
                            * FILES[SELECTEDFILE].SCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.X);
                // Each iteration adds span i, then pillar i+1, and the loop breaks after the last
                // span so no pillar beyond NUMEROAPOIOS is added.
                for (
                short i = 0; (i <= FILES[SELECTEDFILE].NUMEROAPOIOS); ++i)
                {
                    Pontoverticalesquerda.X = (Pontoverticalesquerda.X 
                                + (((FILES[SELECTEDFILE].VIGAS[i].Comprimento / 10) 
                                * FILES[SELECTEDFILE].XSCALE) 
                                * FILES[SELECTEDFILE].SCALE));
                    if ((i == FILES[SELECTEDFILE].NUMEROAPOIOS))
                    {
                        //if the iteration is the last exit  the loop
                        break;
                    }
                    Pontoverticalesquerda.X = (Pontoverticalesquerda.X 
                                + (((FILES[SELECTEDFILE].PILARES[(i + 1)].X / 10) 
                                * FILES[SELECTEDFILE].XSCALE) 
                                * FILES[SELECTEDFILE].SCALE));
                }

                //Creates right vertical line
                System.Windows.Shapes.Line Linhachd = new System.Windows.Shapes.Line();
                // The right cap uses the width of the last span, VIGAS[NUMEROAPOIOS], so its
                // height follows that cantilever.
                Pontoverticalesquerda.Y = ((((10 
                            - (FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].NUMEROAPOIOS].Largura / 20)) 
                            * FILES[SELECTEDFILE].SCALE) 
                            * FILES[SELECTEDFILE].YSCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.Y);
                Linhachd.X1 = Pontoverticalesquerda.X;
                Linhachd.Y1 = Pontoverticalesquerda.Y;
                Linhachd.X2 = Pontoverticalesquerda.X;
                Linhachd.Y2 = ((((10 
                            + (FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].NUMEROAPOIOS].Largura / 20)) 
                            * FILES[SELECTEDFILE].SCALE) 
                            * FILES[SELECTEDFILE].YSCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.Y);
                Linhachd.StrokeThickness = 2;
                Linhachd.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                
                //Changes the color of the line to red if the last span is selected
                if ((FILES[SELECTEDFILE].SELECTEDVAO == FILES[SELECTEDFILE].NUMEROAPOIOS
                            & this.GridDadosViga.Visibility == System.Windows.Visibility.Visible))
                {
                    Linhachd.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                }
                Linhachd.IsHitTestVisible = false;

                //Adds the line to canvas
                this.AddCanvas(Linhachd, 0, 0);
            }
        }

        /// <summary>
        /// This sub rotine draws the upper horizontal line of viga
        /// </summary>
        private void DrawVigaLineSuperior()
        {
            //Declare a point
            Point Pontohorizontalsup;
            // The start is the beam's left end (see DrawVigaLineVertical). A zero-length left
            // cantilever gives a zero-length first segment.
            Pontohorizontalsup = new Point();
            //Calculate the X coordinate for the upper point
            Pontohorizontalsup.X = ((((-((FILES[SELECTEDFILE].PILARES[1].X / 2) 
                        + FILES[SELECTEDFILE].VIGAS[0].Comprimento) 
                        / 10) * FILES[SELECTEDFILE].XSCALE) 
                        * FILES[SELECTEDFILE].SCALE) 
                        + FILES[SELECTEDFILE].ORIGIN.X);
            //Calculate the Y coordinate for the upper point
            Pontohorizontalsup.Y = ((((10 - (FILES[SELECTEDFILE].VIGAS[0].Largura / 20)) 
                        * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) + FILES[SELECTEDFILE].ORIGIN.Y);
            //For each pilar in the beam
            for (
            short i = 0; (i <= FILES[SELECTEDFILE].NUMEROAPOIOS); ++i)
            {
                //Create a Line
                System.Windows.Shapes.Line Linhs = new System.Windows.Shapes.Line();
                //Sets the start of the line to the upper point
                Linhs.X1 = Pontohorizontalsup.X;
                // Each segment keeps the Y of its own span, because Y is updated only after the
                // segment is added.
                Linhs.Y1 = Pontohorizontalsup.Y;
                Linhs.Y2 = Pontohorizontalsup.Y;
                //Sets the end of the line calculating the X coordinate of the end point
                Pontohorizontalsup.X = (Pontohorizontalsup.X 
                            + (((FILES[SELECTEDFILE].VIGAS[i].Comprimento / 10) 
                            * FILES[SELECTEDFILE].XSCALE) 
                            * FILES[SELECTEDFILE].SCALE));
                // The segment ends after span i. The following pillar's width is then skipped,
                // leaving a gap where the pillar outline closes the beam.
                Linhs.X2 = Pontohorizontalsup.X;
                Linhs.StrokeThickness = 2;
                Linhs.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                //Changes the color of the line to red if the selected span is the drawing span
                if ((FILES[SELECTEDFILE].SELECTEDVAO == i & this.GridDadosViga.Visibility == System.Windows.Visibility.Visible))
                {
                    Linhs.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                }
                Linhs.IsHitTestVisible = false;
                //Adds the line to canvas
                this.AddCanvas(Linhs, 0, 0);
                if ((i == MAXPILAR))
                {
                    break;
                }
                //Recalculate the X coordinate of the end point of the line
                Pontohorizontalsup.X = (Pontohorizontalsup.X 
                            + (((FILES[SELECTEDFILE].PILARES[(i + 1)].X / 10) 
                            * FILES[SELECTEDFILE].XSCALE) 
                            * FILES[SELECTEDFILE].SCALE));
                //Recalculates the Y coordinate of the end point of the line
                Pontohorizontalsup.Y = ((((10 - (FILES[SELECTEDFILE].VIGAS[(i + 1)].Largura / 20)) 
                            * FILES[SELECTEDFILE].SCALE) 
                            * FILES[SELECTEDFILE].YSCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.Y);
            }
        }

        /// <summary>
        /// This sub rotine draws the inferior horizontal line of viga
        /// </summary>       
        private void DrawVigaLineInferior()
        {
            //Declare a point
            Point Pontohorizontalinf;

            // This mirrors DrawVigaLineSuperior, with the lower edge at 10 + Largura/20.
            Pontohorizontalinf = new Point();
            //Calculate the X coordinate for the lower point
            Pontohorizontalinf.X = ((((-((FILES[SELECTEDFILE].PILARES[1].X / 2) 
                        + FILES[SELECTEDFILE].VIGAS[0].Comprimento) 
                        / 10) * FILES[SELECTEDFILE].XSCALE) 
                        * FILES[SELECTEDFILE].SCALE) 
                        + FILES[SELECTEDFILE].ORIGIN.X);
            //Calculate the Y coordinate for the lower point
            Pontohorizontalinf.Y = ((((10 + (FILES[SELECTEDFILE].VIGAS[0].Largura / 20)) 
                        * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].YSCALE) 
                        + FILES[SELECTEDFILE].ORIGIN.Y);

            //For each pilar in the beam
            for (
            short i = 0; (i <= FILES[SELECTEDFILE].NUMEROAPOIOS); ++i)
            {
                //Create a Line
                System.Windows.Shapes.Line Linhi = new System.Windows.Shapes.Line();
                //Sets the start of the line to the lower point
                Linhi.X1 = Pontohorizontalinf.X;
                Linhi.Y1 = Pontohorizontalinf.Y;
                Linhi.Y2 = Pontohorizontalinf.Y;
                //Sets the end of the line calculating the X coordinate of the end point
                Pontohorizontalinf.X = (Pontohorizontalinf.X 
                            + (((FILES[SELECTEDFILE].VIGAS[i].Comprimento / 10) 
                            * FILES[SELECTEDFILE].XSCALE) 
                            * FILES[SELECTEDFILE].SCALE));
                // The X walk matches the upper edge, so both edges of each span share the same
                // start and end.
                Linhi.X2 = Pontohorizontalinf.X;
                Linhi.StrokeThickness = 2;
                Linhi.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                //Changes the color of the line to red if the selected span is the drawing span
                if ((FILES[SELECTEDFILE].SELECTEDVAO == i & this.GridDadosViga.Visibility == System.Windows.Visibility.Visible))
                {
                    Linhi.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                }
                Linhi.IsHitTestVisible = false;
                //Adds the line to canvas
                this.AddCanvas(Linhi, 0, 0);
                if ((i == MAXPILAR))
                {
                    break;
                }
                //Recalculate the X coordinate of the end point of the line
                Pontohorizontalinf.X = (Pontohorizontalinf.X 
                            + (((FILES[SELECTEDFILE].PILARES[(i + 1)].X / 10) 
                            * FILES[SELECTEDFILE].XSCALE) 
                            * FILES[SELECTEDFILE].SCALE));
                //Recalculates the Y coordinate of the end point of the line
                Pontohorizontalinf.Y = ((((10 + (FILES[SELECTEDFILE].VIGAS[(i + 1)].Largura / 20)) 
                            * FILES[SELECTEDFILE].SCALE) 
                            * FILES[SELECTEDFILE].YSCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.Y);
            }
        }
        
        /// <summary>
        /// This sub rotine draws the grid lines
        /// </summary>
        private void DrawGrid()
        {
            // All grid brushes use alpha 100 over grey, so overlapping grids darken where their
            // lines coincide.
            System.Windows.Media.SolidColorBrush LightColorGrid = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Color.FromArgb(((byte)(100))
                            , ((byte)(210)), ((byte)(210)), ((byte)(210))));
            System.Windows.Media.SolidColorBrush MediumColorGrid = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Color.FromArgb(((byte)(100))
                            , ((byte)(210)), ((byte)(210)), ((byte)(210))));
            System.Windows.Media.SolidColorBrush DarkColorGrid = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Color.FromArgb(((byte)(100))
                            , ((byte)(190)), ((byte)(190)), ((byte)(190))));
            // Above scale 22 the unit grid switches to the darker grey, because the coarse 5-unit
            // grid is no longer drawn.
            if ((FILES[SELECTEDFILE].SCALE > 22))
            {
                MediumColorGrid = new System.Windows.Media.SolidColorBrush(
                        System.Windows.Media.Color.FromArgb(((byte)(100))
                                , ((byte)(190)), ((byte)(190)), ((byte)(190))));
            }
            float XOffset;
            float YOffset;
            float selectGridDivider;
            // Scale thresholds: above 61 a fine grid at 1/5 unit is added, above 7 the unit grid
            // is drawn, and at 22 or below a coarse grid every 5 units is drawn. Between 8 and 22
            // both the unit and the coarse grid appear.
            if ((FILES[SELECTEDFILE].SCALE > 61))
            {
                selectGridDivider = 5f;
                // IEEERemainder returns a value within half a step of zero, which puts one grid
                // line exactly on the origin. With ORIGIN.X=130 and a step of 50, the remainder is
                // -20, so lines fall at -20, 30, 80 and 130. The first line may be off-canvas to
                // the left.
                XOffset = ((float)(System.Math.IEEERemainder(FILES[SELECTEDFILE].ORIGIN.X, ((FILES[SELECTEDFILE].SCALE *FILES[SELECTEDFILE].XSCALE) / selectGridDivider))));
                YOffset = ((float)(System.Math.IEEERemainder(FILES[SELECTEDFILE].ORIGIN.Y, ((FILES[SELECTEDFILE].SCALE *FILES[SELECTEDFILE].YSCALE) / selectGridDivider))));
                this.DrawGridLines(LightColorGrid, XOffset, YOffset, selectGridDivider);
            }
            if ((FILES[SELECTEDFILE].SCALE > 7))
            {
                selectGridDivider = 1f;
                XOffset = ((float)(System.Math.IEEERemainder(FILES[SELECTEDFILE].ORIGIN.X, ((FILES[SELECTEDFILE].SCALE *FILES[SELECTEDFILE].XSCALE) / selectGridDivider))));
                YOffset = ((float)(System.Math.IEEERemainder(FILES[SELECTEDFILE].ORIGIN.Y, ((FILES[SELECTEDFILE].SCALE *FILES[SELECTEDFILE].YSCALE) / selectGridDivider))));
                this.DrawGridLines(MediumColorGrid, XOffset, YOffset, selectGridDivider);
            }
            if ((FILES[SELECTEDFILE].SCALE <= 22))
            {
                // A divider of 0.2 makes the step SCALE*XSCALE/0.2, so one line every 5 units.
                // With SCALE=10 that is every 50 px.
                selectGridDivider = 0.2f;
                XOffset = ((float)(System.Math.IEEERemainder(FILES[SELECTEDFILE].ORIGIN.X, ((FILES[SELECTEDFILE].SCALE*FILES[SELECTEDFILE].XSCALE) / selectGridDivider))));
                YOffset = ((float)(System.Math.IEEERemainder(FILES[SELECTEDFILE].ORIGIN.Y, ((FILES[SELECTEDFILE].SCALE*FILES[SELECTEDFILE].YSCALE) / selectGridDivider))));
                this.DrawGridLines(DarkColorGrid, XOffset, YOffset, selectGridDivider);
            }
        }

        /// <summary>
        /// The sub rotine that draw the lines
        /// </summary>
        /// <param name="Color">Define the color to be used</param>
        /// <param name="X">Where to start in X axis</param>
        /// <param name="Y">Where to start in Y axis</param>
        /// <param name="Divider">how many squares per meter</param>
        private void DrawGridLines(System.Windows.Media.SolidColorBrush Color, float X, float Y, float Divider)
        {
            //Calculate dimensions of the canvas
            float w = ((float)(MainCanvas.ActualWidth));
            float h = ((float)(MainCanvas.ActualHeight));
            // The step must be positive. Zero or a negative value would keep X or Y from ever
            // reaching the canvas edge.
            float gridXRatio = ((float)((FILES[SELECTEDFILE].SCALE *FILES[SELECTEDFILE].XSCALE)/ Divider));
            float gridYRatio = ((float)((FILES[SELECTEDFILE].SCALE *FILES[SELECTEDFILE].YSCALE)/ Divider));

            //While they have pixel for X
            while ((X < w))
            {
                //Create a vertical rectangle
                System.Windows.Shapes.Rectangle quad = new System.Windows.Shapes.Rectangle();
                // The grid lines are 1 px rectangles spanning the full canvas, placed through
                // AddCanvas offsets rather than Line coordinates.
                quad.Width = 1;
                quad.Height = h;
                //Paint it with the defined color
                quad.Fill = Color;
                //Make it non interactable
                quad.IsHitTestVisible = false;
                //Add it to the canvas
                this.AddCanvas(quad, X, 0);
                //Recalculate the position of lines in X axis
                X = X + gridXRatio;
            }
            //While they have pixel for Y
            while ((Y < h))
            {
                //Create a horizontal rectangle
                System.Windows.Shapes.Rectangle quad = new System.Windows.Shapes.Rectangle();
                quad.Width = w;
                quad.Height = 1;
                //Paint it with the defined color
                quad.Fill = Color;
                //Make it non interactable
                quad.IsHitTestVisible = false;
                //Add it to the canvas
                this.AddCanvas(quad, 0, Y);
                //Recalculate the position of lines in Y axis
                Y = Y + gridYRatio;
            }
        }

        /// <summary>
        /// This sub rotine draws the A1 and A2 to the structural lines
        /// A1 and A2 are the distances between the pilares 
        /// of where the program maximum B value should be
        /// </summary>
        private void DrawStructure()
        {
            //Initial offset of the structure lines
            float startOffsetX = 30;

            //Calls the function to Draw the lines (is a solid line) and Arrows (dot centered lines) inside the structural lines
            DrawStructureLine(startOffsetX);


            //Calls the function to draw the points (are points of wich pilares should be drawn) in the structural line
            DrawStructurePoints(startOffsetX);
        }

        /// <summary>
        /// This sub rotine draws the structural line and calls other sub rotine to draw
        /// the structural arrows in the sequence
        /// </summary>
        /// <param name="offset">the inicial Offset of the structure line</param>
        private void DrawStructureLine(float offset)
        {
            //Create a float to store the final X position of the solid line
            float drawingEnd;

            //Initial X position of the solid line
            drawingEnd = ((float)(FILES[SELECTEDFILE].ORIGIN.X + ((-FILES[SELECTEDFILE].PILARES[1].X * FILES[SELECTEDFILE].XSCALE) / 20) * FILES[SELECTEDFILE].SCALE));

            //For every internal pilar increment the final X position of the solid line
            for (short i = 1; (i <= (FILES[SELECTEDFILE].NUMEROAPOIOS - 1)); ++i)
            {
                //adiciona as medidas do pilar e medidas x
                drawingEnd = ((float)(drawingEnd + (((FILES[SELECTEDFILE].PILARES[i].X / 10) * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].XSCALE) + (((FILES[SELECTEDFILE].VIGAS[i].Comprimento / 10) * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].XSCALE)));
            }
            // With no right cantilever the line stops at the centre of the last pillar. Otherwise
            // it runs past the full pillar and the cantilever.
            if ((FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].NUMEROAPOIOS].Comprimento == 0))
            {
                // At this point drawingEnd sits at the left face of the last pillar, because the
                // loop added each internal pillar and its span to the left face of pillar 1.
                drawingEnd = ((float)(drawingEnd + ((((FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].NUMEROAPOIOS].X / 2) + FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].NUMEROAPOIOS].Comprimento) / 10) * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].XSCALE));
            }
            else
            {
                drawingEnd = ((float)(drawingEnd + (((FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].NUMEROAPOIOS].X + FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].NUMEROAPOIOS].Comprimento) / 10) * FILES[SELECTEDFILE].SCALE) * FILES[SELECTEDFILE].XSCALE));
            }

            //Creates the solid line object
            System.Windows.Shapes.Line drawline = new System.Windows.Shapes.Line();
            //Sets its oritation horizontal
            if ((FILES[SELECTEDFILE].VIGAS[0].Comprimento == 0))
            {
                // VIGAS[0] has zero length here, so this evaluates to ORIGIN.X, the centre of
                // pillar 1.
                drawline.X1 = (((((FILES[SELECTEDFILE].VIGAS[0].Comprimento * FILES[SELECTEDFILE].XSCALE) / 10) * FILES[SELECTEDFILE].SCALE) + FILES[SELECTEDFILE].ORIGIN.X));
            }
            else
            {
                // With a left cantilever the line starts at the beam's left end, half of pillar 1
                // plus the cantilever to the left of the origin.
                drawline.X1 = (((((-(FILES[SELECTEDFILE].PILARES[1].X + (2 * FILES[SELECTEDFILE].VIGAS[0].Comprimento)) 
                            * FILES[SELECTEDFILE].XSCALE) / 20) 
                            * FILES[SELECTEDFILE].SCALE) 
                            + FILES[SELECTEDFILE].ORIGIN.X));
            }
            // The structural line sits offset units above the origin. With offset 30, SCALE 10 and
            // YSCALE 1 it is 300 px up.
            drawline.Y1 = (((((-offset * FILES[SELECTEDFILE].SCALE) 
                        * FILES[SELECTEDFILE].YSCALE) 
                        + FILES[SELECTEDFILE].ORIGIN.Y)));
            // The end X is kept as a float, so it is rounded to single precision before being
            // stored as a double.
            drawline.X2 = drawingEnd;
            drawline.Y2 = drawline.Y1;

            //Paint the line with black color
            drawline.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            //Set the thickness of the line to default
            drawline.StrokeThickness = 2;
            //Make the line non clickable
            drawline.IsHitTestVisible = false;
            //Add the structural line to the canvas
            this.AddCanvas(drawline, 0, 0);



            //Calls the function to draw the arrows
            DrawStructureExtraPoints(((float)(drawline.X1)), ((float)(drawline.X2)), offset);
        }
    }
}

#pragma warning restore 1591
