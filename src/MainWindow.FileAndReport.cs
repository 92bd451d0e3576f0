using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ProjetoTcc {
    public partial class MainWindow : global::MahApps.Metro.Controls.MetroWindow {
        /// <summary>
        /// Draws a dot at every support centre and at each non-zero a1/a2 point, walking the
        /// supports left to right. Point.X holds the running model position and is converted to
        /// canvas pixels through SCALE, XSCALE and ORIGIN.
        /// </summary>
        private void DrawStructurePoints(float offset) {
            System.Windows.Point Point = new System.Windows.Point(0.0, 0.0);
            checked {
                for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++) {
                    System.Windows.Point P = new System.Windows.Point();
                    P.X = Point.X * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].XSCALE + FILES[SELECTEDFILE].ORIGIN.X;
                    // Canvas Y grows downward, so a positive offset is negated to draw above
                    // ORIGIN.Y.
                    P.Y = -offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
                    global::System.Windows.Shapes.Ellipse Elip = new System.Windows.Shapes.Ellipse();
                    Elip.Width = 4.0;
                    Elip.Height = 4.0;
                    Elip.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                    Elip.IsHitTestVisible = false;
                    // The dot is 4 px wide, so shifting by 2 centres it on the point.
                    AddCanvas(Elip, P.X - 2.0, P.Y - 2.0);
                    //Draw Two Restriction
                    if (MainMenuDisplayStructureRestric.IsChecked == true) {
                        DrawTwoRestriction(P, 0, 0);
                    }
				
                    if (FILES[SELECTEDFILE].VIGAS[I - 1].A2 != 0.0) {
                        System.Windows.Point A2 = new System.Windows.Point();
                        A2.X = (Point.X - (FILES[SELECTEDFILE].PILARES[I].X / 2.0 - FILES[SELECTEDFILE].VIGAS[I - 1].A2) / 10.0) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].XSCALE + FILES[SELECTEDFILE].ORIGIN.X;
                        A2.Y = -offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
                        global::System.Windows.Shapes.Ellipse Elip2 = new System.Windows.Shapes.Ellipse();
                        Elip2.Width = 4.0;
                        Elip2.Height = 4.0;
                        Elip2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                        Elip2.IsHitTestVisible = false;
                        AddCanvas(Elip2, A2.X - 2.0, A2.Y - 2.0);
                    }
				
                    if (FILES[SELECTEDFILE].VIGAS[I].A1 != 0.0) {
                        System.Windows.Point A1 = new System.Windows.Point();
                        // The a1 of the span starting at this support is mirrored to the right of
                        // the support centre.
                        A1.X = (Point.X + (FILES[SELECTEDFILE].PILARES[I].X / 2.0 - FILES[SELECTEDFILE].VIGAS[I].A1) / 10.0) * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].XSCALE + FILES[SELECTEDFILE].ORIGIN.X;
                        A1.Y = -offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
                        global::System.Windows.Shapes.Ellipse Elip1 = new System.Windows.Shapes.Ellipse();
                        Elip1.Width = 4.0;
                        Elip1.Height = 4.0;
                        Elip1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                        Elip1.IsHitTestVisible = false;
                        AddCanvas(Elip1, A1.X - 2.0, A1.Y - 2.0);
                    }
				
                    // Leave before advancing, because the advance reads PILARES[I + 1], which has
                    // no meaning past the last support.
                    if (I == FILES[SELECTEDFILE].NUMEROAPOIOS) { break; }
                    // Move from this support's centre to the next one: half this column, plus the
                    // span, plus half the next column, divided by 10 into model units. With
                    // columns of 20 and a span of 200 that is (10 + 200 + 10) / 10 = 22 units, or
                    // 110 px at SCALE 5 and XSCALE 1.
                    Point.X = Point.X + (FILES[SELECTEDFILE].PILARES[I].X / 2.0 + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X / 2.0) / 10.0;
                }
            }
        }
        /// <summary>
        /// Initial and Final are taken as canvas X pixels as they are, with no SCALE or ORIGIN
        /// applied. Only the height is converted from offset.
        /// </summary>
        private void DrawStructureExtraPoints(float Initial, float Final, float offset) {
            System.Windows.Point P = new System.Windows.Point();
            P.X = Initial;
            P.Y = -offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            var Elip = new global::System.Windows.Shapes.Ellipse();
            Elip.Width = 4.0;
            Elip.Height = 4.0;
            Elip.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
		    Elip.IsHitTestVisible = false;
            AddCanvas(Elip, P.X - 2, P.Y - 2);

            System.Windows.Point PP = new System.Windows.Point();
            PP.X = Final;
            PP.Y = -offset * FILES[SELECTEDFILE].SCALE * FILES[SELECTEDFILE].YSCALE + FILES[SELECTEDFILE].ORIGIN.Y;
            var Elip2 = new global::System.Windows.Shapes.Ellipse();
            Elip2.Width = 4.0;
            Elip2.Height = 4.0;
            Elip2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
		    Elip2.IsHitTestVisible = false;
            AddCanvas(Elip2, PP.X - 2, PP.Y - 2);
        }


        //Draw Restriction
        private void DrawTwoRestriction(System.Windows.Point Center, int Angle = 0, int I = 0) {
            checked {
                System.Windows.Media.Color C = new System.Windows.Media.Color();
                C = System.Windows.Media.Colors.Black;
                var Line1 = new global::System.Windows.Shapes.Rectangle();
                Line1.Width = 1.0;
                Line1.Height = 18.0;
                Line1.Stroke = new System.Windows.Media.SolidColorBrush(C);
                Line1.IsHitTestVisible = false;
                // The two 18 px legs are turned +30 and -30 degrees about their top end, so they
                // open into a triangle under Center. Angle turns both legs by the same amount.
                System.Windows.Media.RotateTransform RT1 = new System.Windows.Media.RotateTransform(30 + Angle);
                RT1.CenterX = 0.5;
                RT1.CenterY = 0.5;
                Line1.RenderTransform = RT1;
                AddCanvas(Line1, Center.X, Center.Y);
                var Line2 = new global::System.Windows.Shapes.Rectangle();
                Line2.Width = 1.0;
                Line2.Height = 18.0;
                Line2.Stroke = new System.Windows.Media.SolidColorBrush(C);
                Line2.IsHitTestVisible = false;
                System.Windows.Media.RotateTransform RT2 = new System.Windows.Media.RotateTransform(-(30 + 0 - Angle));
                RT2.CenterX = 0.5;
                RT2.CenterY = 0.5;
                Line2.RenderTransform = RT2;
                AddCanvas(Line2, Center.X, Center.Y);
                var Line3 = new global::System.Windows.Shapes.Rectangle();
                Line3.Width = 33.0;
                Line3.Height = 1.0;
                Line3.Stroke = new System.Windows.Media.SolidColorBrush(C);
                Line3.IsHitTestVisible = false;
                System.Windows.Media.RotateTransform RT3 = new System.Windows.Media.RotateTransform(0 + Angle);
                RT3.CenterX = 17.0;
                RT3.CenterY = -19.0;
                Line3.RenderTransform = RT3;
                // The 33 px base starts 16 px left of Center, which centres it under the apex, and
                // sits 15 px lower.
                AddCanvas(Line3, Center.X - 16, Center.Y + 15);
                double Func = 0;
                for (short A = 1; A <= 5; A++) {
                    if (A == 1) { Func = -6; }
                    if (A == 2) { Func = -3; }
                    if (A == 3) { Func = 0; }
                    if (A == 4) { Func = 3; }
                    if (A == 5) { Func = 6; }
                    var Line4 = new global::System.Windows.Shapes.Rectangle();
                    Line4.Width = 1.0;
                    Line4.Height = 6.0;
                    Line4.Stroke = new System.Windows.Media.SolidColorBrush(C);
                    Line4.IsHitTestVisible = false;
                    System.Windows.Media.RotateTransform RT4 = new System.Windows.Media.RotateTransform(30 + 0 + Angle);
                    RT4.CenterX = -Func * 2;
                    RT4.CenterY = 0 + 1 + Func * 1.1;
                    Line4.RenderTransform = RT4;
                    // All five strokes turn about one shared point. Each stroke's left edge is
                    // Center.X + Func*2 + 1 and its pivot is -Func*2 further on, which lands on
                    // Center.X + 1. Its top is Center.Y - Func*1.1 + 15 and its pivot is 1 +
                    // Func*1.1 lower, which lands on Center.Y + 16. The Sin/Cos terms move the
                    // group with Angle; at Angle 0 they add 0 and 15.
                    AddCanvas(Line4, Center.X + Func * 2 + 1 - 18 * System.Math.Sin((Angle) * System.Math.PI / 180), Center.Y - Func * 1.1 + 15 * System.Math.Cos((Angle) * System.Math.PI / 180));
                }
            }
        }

        private void DrawDebug(System.TimeSpan Elapsed_time) {
            checked {
                var LabelLinha = new global::System.Windows.Controls.TextBlock();
                string Strings;
                Strings = "SCALE " + Conversions.ToString(FILES[SELECTEDFILE].SCALE) + Constants.vbCr;
                Strings = Strings + "XSCALE " + Conversions.ToString(FILES[SELECTEDFILE].XSCALE) + " / YSCALE " + Conversions.ToString(FILES[SELECTEDFILE].YSCALE) + Constants.vbCr;
                Strings = Strings + "ORIGIN (" + Conversions.ToString(FILES[SELECTEDFILE].ORIGIN.X) + "/" + Conversions.ToString(FILES[SELECTEDFILE].ORIGIN.Y) + ")" + Constants.vbCr;
                Strings = Strings + "MOUSEPOS (" + Conversions.ToString(global::System.Windows.Input.Mouse.GetPosition(MainCanvas).X) + "/" + Conversions.ToString(global::System.Windows.Input.Mouse.GetPosition(MainCanvas).Y) + ")" + Constants.vbCr;
                Strings = Strings + "DRAWINDEX " + Conversions.ToString(DRAWINDEX) + Constants.vbCr;
                Strings = Strings + "OPENFILES " + Conversions.ToString(OPENFILES) + Constants.vbCr;
                Strings = Strings + "SELECTED FILE " + Conversions.ToString(SELECTEDFILE) + Constants.vbCr;
                Strings = Strings + "ELAPSED TIME " + Elapsed_time.TotalMilliseconds.ToString("0 ms") + Constants.vbCr;
                // TotalMilliseconds of 0 gives an infinite FPS rather than an exception, since
                // checked does not apply to double division.
                Strings = Strings + "FPS " + (1000d / Elapsed_time.TotalMilliseconds).ToString("0") + Constants.vbCr;
                LabelLinha.Text = Strings;
                LabelLinha.FontFamily = new System.Windows.Media.FontFamily("Segoe UI");
                LabelLinha.IsHitTestVisible = false;
                AddCanvas(LabelLinha, 0, 0);
            }
        }

        private void DrawFileData() {
            checked {
                string Text = "";
                Text = Text + "Nome da viga: " + FILES[SELECTEDFILE].FILENAME + Constants.vbCr;
                Text = Text + "Número de apoios: " + Conversions.ToString(FILES[SELECTEDFILE].NUMEROAPOIOS) + Constants.vbCr;
                Text = Text + Constants.vbCr;
                for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++) {
                    Text = Text + "P" + Conversions.ToString(I) + " (" + Conversions.ToString(FILES[SELECTEDFILE].PILARES[I].X) + "/" + Conversions.ToString(FILES[SELECTEDFILE].PILARES[I].Y) + ") - desl " + Conversions.ToString(FILES[SELECTEDFILE].PILARES[I].Desl) + (FILES[SELECTEDFILE].PILARES[I].Cont == true ? 
                        " cont" :
                        "") + Constants.vbCr;
                }
                Text = Text + Constants.vbCr;
                for (short I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++) {
                    // Only spans with a length are listed, so zero-length end spans such as a new
                    // file's VIGAS[0] and VIGAS[2] are skipped.
                    if (FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0.0) {
                        Text = Text + "Vão " + Conversions.ToString(I) + Constants.vbCr;
                        Text = Text + "Alt: " + Conversions.ToString(FILES[SELECTEDFILE].VIGAS[I].Altura) + " / Larg: " + Conversions.ToString(FILES[SELECTEDFILE].VIGAS[I].Largura) + " / Comp: " + Conversions.ToString(FILES[SELECTEDFILE].VIGAS[I].Comprimento) + Constants.vbCr;
                        Text = Text + "a1: " + Conversions.ToString(FILES[SELECTEDFILE].VIGAS[I].A1) + " / a2: " + Conversions.ToString(FILES[SELECTEDFILE].VIGAS[I].A2) + " / Lef : " + Conversions.ToString(FILES[SELECTEDFILE].VIGAS[I].LEf) + Constants.vbCr;
                        Text = Text + "dmin: " + Conversions.ToString(FILES[SELECTEDFILE].VIGAS[I].DminGeo) + Constants.vbCr;
                    }
                }
                float DiamArmad;
                if (FILES[SELECTEDFILE].DIAMETROACO == 0) {
                    DiamArmad = 125f;
                }
                else { DiamArmad = FILES[SELECTEDFILE].DIAMETROACO; }
                // DIAMETROACO is stored in hundredths, and 0 falls back to 125. So the default
                // diameter is 1.25, in the unit the area line reports as cm².
                DiamArmad /= 100f;
                Text = Text + Constants.vbCr;
                for (short I = 0; I <= MAXSECTION; I++) {
                    // Sections are listed only when height and width are both global and the
                    // section position is non-zero.
                    if ((FILES[SELECTEDFILE].GLOBALHEIGHT) && (FILES[SELECTEDFILE].GLOBALWIDTH) && IMPORTANTSECTIONS[I] != 0.0f) {
                        Text = Text + "Seção " + Conversions.ToString(I) + ":" + Constants.vbCr;
                        // IMPORTANTSECTIONS holds positions in cm, so /100 gives metres, and the
                        // rounded value indexes MOMENTUM directly. The moment is negated for
                        // display.
                        Text = Text + "X: " + Conversions.ToString(IMPORTANTSECTIONS[I] / 100f) + " m / M: " + Conversions.ToString(System.Math.Round(-MOMENTUM[(int)System.Math.Round((double)IMPORTANTSECTIONS[I])], 2)) + " kN.m" + Constants.vbCr;
                        Text = Text + "DReal: " + Conversions.ToString(System.Math.Round((double)DREALSECTIONS[I], 2)) + " cm / DMin : " + Conversions.ToString(System.Math.Round((double)DMINSECTIONS[I], 2)) + " cm" + Constants.vbCr;
                        Text = Text + "w fissuração: " + Conversions.ToString(System.Math.Round((double)WSECTION[I], 2)) + Constants.vbCr;
                        // Position slot 0 is not a bar, so the count is Length - 1.
                        Text = Text + "Nº de Barras: " + Conversions.ToString(BARRASECTION[I].Position.Length - 1) + Constants.vbCr;
                        // Steel area is the bar area times the bar count. With 3 bars of 1.25:
                        // π·1.25²/4·3 ≈ 3.68 cm².
                        Text = Text + "Área de aço: " + Conversions.ToString(System.Math.Round(System.Math.PI * System.Math.Pow(DiamArmad, 2d) / 4d * (BARRASECTION[I].Position.Length - 1), 2)) + " cm²" + Constants.vbCr;
                        Text = Text + Constants.vbCr;
                    }
                }
                Text = Text + "--------------------------------- ";
                VigaDataTxtBox.TextAlignment = global::System.Windows.TextAlignment.Center;
                VigaDataTxtBox.Text = Text;
            }
        }
    
	
        private void DrawErrors() {
            checked {
                // answ starts null. Concatenation treats null as empty, and with no errors the
                // label shows nothing.
                string answ = default(string);
                float Wlim = 0.0f;
                // Any class other than 1 to 4 leaves Wlim at 0, so every positive crack width is
                // then reported.
                if (FILES[SELECTEDFILE].CLASSEAGRESSIVIDADE == 1) { Wlim = 0.4f; }
                if (FILES[SELECTEDFILE].CLASSEAGRESSIVIDADE == 2) { Wlim = 0.3f; }
                if (FILES[SELECTEDFILE].CLASSEAGRESSIVIDADE == 3) { Wlim = 0.3f; }
                if (FILES[SELECTEDFILE].CLASSEAGRESSIVIDADE == 4) { Wlim = 0.2f; }
                for (short I = 0; I <= MAXSECTION; I++) {
                    if ((FILES[SELECTEDFILE].GLOBALHEIGHT) && (FILES[SELECTEDFILE].GLOBALWIDTH) && (IMPORTANTSECTIONS[I] != 0.0f)) {
                        if (DREALSECTIONS[I] < DMINSECTIONS[I]) {
                            answ = answ + "Seção " + Conversions.ToString(I) + ": ";
                            answ = answ + "Dreal menor que DMin " + Constants.vbCr;
                        }
                        if (WSECTION[I] > Wlim) {
                            answ = answ + "Seção " + Conversions.ToString(I) + ": ";
                            answ = answ + "Wfissuração maior que " + Conversions.ToString(Wlim) + Constants.vbCr;
                        }
                        // The skin-steel spacing test uses the height of VIGAS[1] for every
                        // section. It needs at least two bars, because slot 0 is not a bar, and
                        // compares the vertical gap between bars 1 and 2 with 0.63.
                        if (FILES[SELECTEDFILE].VIGAS[1].Altura > 60d && BARRAPELESECTION[I].Position.Length > 2 && System.Math.Abs((double)(BARRAPELESECTION[I].Position[1].Y - BARRAPELESECTION[I].Position[2].Y)) < 0.63d) {
                            answ = answ + "Seção " + Conversions.ToString(I) + ": ";
                            answ = answ + "Não há espaço suficiente para a armadura de pele " + Constants.vbCr;
                        }
                    }
                }
                var LabelLinha = new global::System.Windows.Controls.TextBlock();
                LabelLinha.Text = answ;
                LabelLinha.Foreground = System.Windows.Media.Brushes.Red;
                AddCanvas(LabelLinha, 0, 0);
            }
        }
	
        private void AddCanvas(global::System.Windows.UIElement Element, double Left, double Top) {
            checked {
                global::System.Windows.Controls.Canvas.SetLeft(Element, Left);
                global::System.Windows.Controls.Canvas.SetTop(Element, Top);
                MainCanvas.Children.Add(Element);
                // DRAWINDEX counts every element added and is shown by DrawDebug. Under checked,
                // an overflow throws.
                DRAWINDEX++;
            }
        }
	    private void RedisplayHeader() {
            checked {
                File1.Header = FILES[1].FILENAME;
                File2.Header = FILES[2].FILENAME;
                File3.Header = FILES[3].FILENAME;
                File4.Header = FILES[4].FILENAME;
                File5.Header = FILES[5].FILENAME;
                File6.Header = FILES[6].FILENAME;
                File7.Header = FILES[7].FILENAME;
                File8.Header = FILES[8].FILENAME;
                File9.Header = FILES[9].FILENAME;
                File10.Header = FILES[10].FILENAME;
                // Headers are assigned first and then blanked for hidden tabs, so a hidden tab
                // never shows a stale name.
                if (File1.Visibility == global::System.Windows.Visibility.Hidden) { File1.Header = ""; }
                if (File2.Visibility == global::System.Windows.Visibility.Hidden) { File2.Header = ""; }
                if (File3.Visibility == global::System.Windows.Visibility.Hidden) { File3.Header = ""; }
                if (File4.Visibility == global::System.Windows.Visibility.Hidden) { File4.Header = ""; }
                if (File5.Visibility == global::System.Windows.Visibility.Hidden) { File5.Header = ""; }
                if (File6.Visibility == global::System.Windows.Visibility.Hidden) { File6.Header = ""; }
                if (File7.Visibility == global::System.Windows.Visibility.Hidden) { File7.Header = ""; }
                if (File8.Visibility == global::System.Windows.Visibility.Hidden) { File8.Header = ""; }
                if (File9.Visibility == global::System.Windows.Visibility.Hidden) { File9.Header = ""; }
                if (File10.Visibility == global::System.Windows.Visibility.Hidden) { File10.Header = ""; }
            }
        }


        //Refresh all Variables
        private void RedimVariables() {
            short FileIndex = 0;
            do {
                checked {
                    // Arrays are sized MAX + 1 so that indices 1..MAX can be used one-based. Slot
                    // 0 of each file is allocated too, and any existing data is replaced.
                    FILES[FileIndex].PILARES = new Pilar[MAXPILAR + 1];
                    FILES[FileIndex].VIGAS = new Viga[MAXVIGA + 1];
                    FILES[FileIndex].FORCE = new Force[MAXFORCE + 1];
                    for (short W = 0; W <= MAXFORCE; W++) {
                        FILES[FileIndex].FORCE[W].VALUE = new float[MAXVIGA + 1];
                    }
                    // NODES and MEMBERS have fixed sizes. The loop bound 68 must stay equal to
                    // MEMBERS.Length - 1 so every member gets a 5×5 stiffness matrix.
                    FILES[FileIndex].NODES = new Node[63];
                    FILES[FileIndex].MEMBERS = new Member[69];
                    for (short w = 0; w <= 68; w++) {
                        FILES[FileIndex].MEMBERS[w].MatrizRig = new double[5, 5];
                    }
                }
                ++FileIndex;
            } while (FileIndex <= MAXFILES);
            checked {
                RECENTFILES.FILEFOLDER = new string[6];
            }
        }
	
        private void CreateNewFile(short I) {
            checked {
                // Writes go through the array slot, so FILES[I] itself is changed. It needs the
                // arrays from RedimVariables to exist already.
                ref File NewFile = ref FILES[I];
                NewFile.FILENAME = "ZeroFile";
                NewFile.SELECTED = false;
                NewFile.SAVED = false;
                NewFile.SCALE = 5;
                NewFile.XSCALE = 1;
                NewFile.YSCALE = 1;
                // The origin X is 100·SCALE = 500 px. Y is 67% of the canvas height, which WPF
                // reports as 0 before the first layout pass.
                NewFile.ORIGIN = new System.Windows.Point(100 * NewFile.SCALE, 0.67 * MainCanvas.ActualHeight);
                NewFile.NUMEROAPOIOS = 2;
                NewFile.SELECTEDPILAR = 1;
                NewFile.SELECTEDVAO = 1;
                NewFile.FILEFOLDER = "";
                NewFile.PILARES[1].X = 20;
                NewFile.PILARES[1].Y = 20;
                NewFile.PILARES[1].Desl = 0;
                NewFile.PILARES[1].Cont = false;
                NewFile.PILARES[2].X = 20;
                NewFile.PILARES[2].Y = 20;
                NewFile.PILARES[2].Desl = 0;
                NewFile.PILARES[2].Cont = false;
                NewFile.VIGAS[0].Altura = 20;
                NewFile.VIGAS[0].Largura = 20;
                // A new file has two supports and one 200-long span. The spans before and after
                // are zero-length.
                NewFile.VIGAS[0].Comprimento = 0;	
                NewFile.VIGAS[1].Altura = 20;
                NewFile.VIGAS[1].Largura = 20;
                NewFile.VIGAS[1].Comprimento = 200;
                NewFile.VIGAS[2].Altura = 20;
                NewFile.VIGAS[2].Largura = 20;
                NewFile.VIGAS[2].Comprimento = 0;
                NewFile.GLOBALHEIGHT = false;
                NewFile.GLOBALWIDTH = false;
                NewFile.GLOBALPILAR = false;
                NewFile.NUMBERFORCES = 0;
                NewFile.SELECTEDFORCE = 0;
                NewFile.FORCE[0].FORCENAME = "Peso Próprio";
                NewFile.SELECTEDVALUE = 1;
                NewFile.FORCE[0].ACTIVE = true;
                NewFile.FORCE[0].TYPE = 1;
                NewFile.FORCE[0].GAMA = 1.4f;
                NewFile.TIPOCONCRETO = 20;
                NewFile.TIPOACO = 50;
                NewFile.DIAMETROACO = 0;
                NewFile.TIPOBRITA = 2;
                NewFile.CLASSEAGRESSIVIDADE = 2;
                // CalcA1A2, CalcSelfWeightValue and UpdateSelectedData work on SELECTEDFILE. The
                // new file is selected for these calls, then the previous choice is put back.
                short ActiveFile = SELECTEDFILE;
                SELECTEDFILE = I;
                CalcA1A2();
                CalcSelfWeightValue();
                UpdateSelectedData();
                SELECTEDFILE = ActiveFile;
            }
        }
	
        private void CalcSelfWeightValue() {
            checked {
                for (short I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++) {
                    // Weight per length is density times height times width, with cm turned into
                    // m. A 20×20 section gives 0.2·0.2 = 0.04 × DENSIDADECONCRETO.
                    FILES[SELECTEDFILE].FORCE[0].VALUE[I] = (float)(DENSIDADECONCRETO * (FILES[SELECTEDFILE].VIGAS[I].Altura / 100d) * (FILES[SELECTEDFILE].VIGAS[I].Largura / 100d));
                    // Zero-length spans carry no self weight.
                    if (FILES[SELECTEDFILE].VIGAS[I].Comprimento == 0d) {
                        FILES[SELECTEDFILE].FORCE[0].VALUE[I] = 0.0f;
                    }
                }
            }
        }
	
        private void ChangeSelectedFile(short A) {
		    checked {
                SELECTEDFILE = A;
                OLDSELECTEDFILE = A;
                // Exactly one file is flagged SELECTED. All are cleared first, then the chosen one
                // is set.
                for (short I = 1; I <= MAXFILES; I++) {
                    FILES[I].SELECTED = false;
                }
                FILES[SELECTEDFILE].SELECTED = true;
                // Only values 1 to 10 select a tab. Any other value leaves the tab selection as it
                // was.
                switch (SELECTEDFILE) {
                    case 1:
                        {
                            File1.IsSelected = true;
                            break;
                        }

                    case 2:
                        {
                            File2.IsSelected = true;
                            break;
                        }

                    case 3:
                        {
                            File3.IsSelected = true;
                            break;
                        }

                    case 4:
                        {
                            File4.IsSelected = true;
                            break;
                        }

                    case 5:
                        {
                            File5.IsSelected = true;
                            break;
                        }

                    case 6:
                        {
                            File6.IsSelected = true;
                            break;
                        }

                    case 7:
                        {
                            File7.IsSelected = true;
                            break;
                        }

                    case 8:
                        {
                            File8.IsSelected = true;
                            break;
                        }

                    case 9:
                        {
                            File9.IsSelected = true;
                            break;
                        }

                    case 10:
                        {
                            File10.IsSelected = true;
                            break;
                        }
                }
                // The slider is set from the new file's SCALE before the data is refreshed and
                // redrawn.
                GridSlider.Value = CalcGridValueForScale();
                UpdateSelectedData();
                Draw(false);
            }
        }
	    private double CalcGridValueForScale() {
            checked {
                double temp;
                // Above 80 the slider positions 81 to 100 stand for uneven scales from 89 to 700.
                // This table turns a scale back into its position by exact match only. Any other
                // scale is used directly as the slider value.
                switch (FILES[SELECTEDFILE].SCALE) {
                    case 89:
                        {
                            temp = 81;
                            break;
                        }

                    case 98:
                        {
                            temp = 82;
                            break;
                        }

                    case 108:
                        {
                            temp = 83;
                            break;
                        }

                    case 118:
                        {
                            temp = 84;
                            break;
                        }

                    case 128:
                        {
                            temp = 85;
                            break;
                        }

                    case 138:
                        {
                            temp = 86;
                            break;
                        }

                    case 148:
                        {
                            temp = 87;
                            break;
                        }

                    case 158:
                        {
                            temp = 88;
                            break;
                        }

                    case 169:
                        {
                            temp = 89;
                            break;
                        }

                    case 180:
                        {
                            temp = 90;
                            break;
                        }

                    case 228:
                        {
                            temp = 91;
                            break;
                        }

                    case 276:
                        {
                            temp = 92;
                            break;
                        }

                    case 326:
                        {
                            temp = 93;
                            break;
                        }

                    case 376:
                        {
                            temp = 94;
                            break;
                        }

                    case 428:
                        {
                            temp = 95;
                            break;
                        }

                    case 480:
                        {
                            temp = 96;
                            break;
                        }

                    case 534:
                        {
                            temp = 97;
                            break;
                        }

                    case 588:
                        {
                            temp = 98;
                            break;
                        }

                    case 644:
                        {
                            temp = 99;
                            break;
                        }

                    case 700:
                        {
                            temp = 100;
                            break;
                        }

                    default:
                        {
                            temp = FILES[SELECTEDFILE].SCALE;
                            break;
                        }
                }
                return temp;
            }
        }
	    private void ChangeYVaoGlobal() {
            float MinWidth = 1000;
            checked {
                for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++) {
                    // The usable column width is Y minus twice the absolute offset: Y 20 with Desl
                    // 3 gives 14. 1000 is the ceiling used when there are no supports.
                    MinWidth = (float)System.Math.Min(FILES[SELECTEDFILE].PILARES[I].Y - 2d * System.Math.Abs(FILES[SELECTEDFILE].PILARES[I].Desl), MinWidth);
                }
                // The slider is clamped to the narrowest column. Otherwise its value becomes the
                // width.
                if (YVao.Value > MinWidth) {
                    YVao.Value = MinWidth;
                }
                else { MinWidth = (float)YVao.Value; }
                // Every span from 0 to NUMEROAPOIOS, including the end spans, takes the same
                // width.
                for (short I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++) {
                    FILES[SELECTEDFILE].VIGAS[I].Largura = MinWidth;
                }
            }
        }
	    private void ChangeYVaoGlobalPilar() {
            float MinWidth = 1000;
            checked {
                for (short I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++) {
                    MinWidth = (float)System.Math.Min(FILES[SELECTEDFILE].PILARES[I].Y - 2d * System.Math.Abs(FILES[SELECTEDFILE].PILARES[I].Desl), MinWidth);
                }
                if (YVao.Value > MinWidth) {
                    YVao.Value = MinWidth;
                }
                else { MinWidth = (float)YVao.Value; }
                // Unlike the global case, only spans wider than the limit are narrowed, and
                // narrower ones keep their width.
                for (short I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++) {
                    if (FILES[SELECTEDFILE].VIGAS[I].Largura > MinWidth) {
                        FILES[SELECTEDFILE].VIGAS[I].Largura = MinWidth;
                    }
                }
            }
        }
	
    }
}
