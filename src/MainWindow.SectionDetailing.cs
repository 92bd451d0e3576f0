/*
 * Designs the reinforcement of beam cross-sections and redraws the main canvas. Draw clears the
 * canvas and draws the layers selected in the menu. Unless skip is set, it also reruns the
 * structural analysis and then DetailBeamSection. For each important section, DetailBeamSection
 * sizes the steel area, turns it into a bar count, lays the bars out, and repeats until the count
 * settles. Checkabcd_Function then gives every bar its a, b, c and d limits from neighbouring
 * bars. BarraPortaEstribo_Function and AsPele_Function place the top and side bars. All results go
 * into shared per-section arrays whose bar lists are 1-based, leaving slot 0 empty.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using Newtonsoft.Json;
using Microsoft.VisualBasic;

namespace ProjetoTcc
{
    /// <summary>
    /// Lógica interna para MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Sets the a, b, c and d limits of each bar in section Section. Each limit is the midpoint
        /// to the nearest bar to the left, right, below or above, found by stepping ah or av at a
        /// time; the results are then clamped to the section and to 7.5 bar diameters. Limits with
        /// no neighbour found keep the values abcd_Function gave them. Size is the bar count, and
        /// Position must hold at least Size + 1 points.
        /// </summary>
        void Checkabcd_Function(float Section, float Size, float NumMaxEspaco, float bw, float BarDiameter, float ah, float av, float ClasseAgressividade, float h)
        {
            // A zero diameter falls back to 125, which becomes 1.25 after the division below.
            if (BarDiameter == 0)
            {
                BarDiameter = 125f;
            }
            BarDiameter = BarDiameter / 100; // Porque está em cm
            // Cover by aggressiveness class: 1 gives 2.5, 2 gives 3, 3 gives 4 and 4 gives 5; any
            // other class leaves 0 before the check below.
            double Bar_d0 = 0;
            if (ClasseAgressividade == 1)
            {
                Bar_d0 = 2.5;
            }
            if (ClasseAgressividade == 2)
            {
                Bar_d0 = 3;
            }
            if (ClasseAgressividade == 3)
            {
                Bar_d0 = 4;
            }
            if (ClasseAgressividade == 4)
            {
                Bar_d0 = 5;
            }
            // The cover is raised to BarDiameter - 0.63 when that is larger; for an input of 320,
            // 3.2 - 0.63 = 2.57 replaces class 1's 2.5.
            if (Bar_d0 < BarDiameter - 0.63)
            {
                Bar_d0 = BarDiameter - 0.63;
            }
            double estribo_c = Math.Round(Bar_d0 + 0.63 + 1.04 * BarDiameter / 2, 2);
            // Num1 caps the horizontal search at one layer's worth of spacings. Num2 caps the
            // vertical search: with Size 6 and NumMaxEspaco 4, 6/4 + 1 = 2.5, which Math.Round
            // takes to the even value 2.
            double Num1 = NumMaxEspaco;
            double Num2 = Size / NumMaxEspaco;
            Num2 = Math.Round((Size / NumMaxEspaco) + 1);

            var Temp_b = 0.0; // ABSCISSA
            var Temp_c = 0.0; // ORDENATE

            Temp_c = estribo_c;

            // ah is rounded to two decimals so that stepped positions line up with the rounded bar
            // coordinates compared below.
            ah = (float)(Math.Round(ah, 2));

            // Bars are indexed from 1 to Size, matching the allocation in DetailBeamSection, where
            // slot 0 is left empty.
            for (short i = 1, loopTo = (short)(Math.Round(Size)); i <= loopTo; i++)
            {
                // Tenta caso não passe em barra, encontrar para o pra'a direita
                bool Found1 = false;
                Temp_b = BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X;
                for (short j = 1, loopTo1 = (short)Math.Round(Num1); j <= loopTo1 && !Found1; j++)
                {
                    // Steps right one spacing at a time, e.g. X 4.26 with ah 2.5 tries 6.76, then
                    // 9.26, until a bar is found or Num1 steps have been tried.
                    Temp_b = (double)(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X + j * Math.Round(ah, 2));
                    Temp_b = Math.Round(Temp_b, 2);
                    for (short k = 1, loopTo2 = (short)Math.Round(Size); k <= loopTo2; k++)
                    {
                        // A neighbour must sit at the candidate X, share bar i's Y (the same
                        // layer) and not be bar i itself; everything is compared at two decimals
                        // so float drift does not hide a match.
                        if (Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].X, 2) == Temp_b & Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y, 2) == Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].Y, 2) & Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].X, 2) != Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X, 2))
                        {
                            Found1 = true;
                            break;
                        }
                    }
                }
                // Once a match is found, the j loop stops, so Temp_b still holds the neighbour's
                // X.
                if (Found1)
                {
                    // b becomes the midpoint between the bar and its right neighbour, e.g. 4.26
                    // and 6.76 give 5.51.
                    BARRASECTION[(int)Math.Round(Section)].b[(int)i] = (float)(Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X, 2) + (Temp_b - Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X, 2)) / 2D);
                }
            }

            for (short i = 1, loopTo3 = (short)Math.Round(Size); i <= loopTo3; i++)
            {
                // Tenta caso não passe em barra, encontrar para a esquerda
                bool Found2 = false;
                Temp_b = BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X;
                for (short j = 1, loopTo4 = (short)Math.Round(Num1); j <= loopTo4 && !Found2; j++)
                {
                    // Same search mirrored to the left; the midpoint found goes into a.
                    Temp_b = BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X - j * ah;
                    Temp_b = Math.Round(Temp_b, 2);
                    for (short k = 1, loopTo5 = (short)Math.Round(Size); k <= loopTo5; k++)
                    {
                        if (Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].X, 2) == Temp_b & Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y, 2) == Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].Y, 2) & Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].X, 2) != Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X, 2))
                        {
                            Found2 = true;
                            break;
                        }
                    }
                }
                if (Found2)
                {
                    BARRASECTION[(int)Math.Round(Section)].a[(int)i] = (float)(Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X, 2) - (Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X, 2) - Temp_b) / 2D);
                }
            }

            // Searches downward by av steps for a bar in the same column (same X, different Y);
            // the midpoint goes into d.
            for (short i = 1, loopTo6 = (short)Math.Round(Size); i <= loopTo6; i++)
            {
                bool Found3 = false;
                Temp_c = BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y;
                for (short j = 1, loopTo7 = (short)Math.Round(Num2); j <= loopTo7 && !Found3; j++)
                {
                    Temp_c = BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y - j * Math.Round(av, 2);
                    Temp_c = Math.Round(Temp_c, 2);
                    for (short k = 1, loopTo8 = (short)Math.Round(Size); k <= loopTo8; k++)
                    {
                        if (Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].Y, 2) == Temp_c & Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X, 2) == Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].X, 2) & Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].Y, 2) != Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y, 2))
                        {
                            Found3 = true;
                            break;
                        }
                    }
                }
                if (Found3)
                {
                    BARRASECTION[(int)Math.Round(Section)].d[(int)i] = (float)(Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y, 2) - (Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y, 2) - Temp_c) / 2D);
                }
            }

            for (short i = 1, loopTo9 = (short)Math.Round(Size); i <= loopTo9; i++)
            {
                bool Found4 = false;
                Temp_c = BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y;
                // The upward search matches any bar on the candidate Y, whatever its X, so a bar
                // in the layer above counts even when offset sideways.
                for (short j = 1, loopTo10 = (short)Math.Round(Num2); j <= loopTo10 && !Found4; j++)
                {
                    Temp_c = BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y + j * Math.Round(av, 2);
                    Temp_c = Math.Round(Temp_c, 2);
                    for (short k = 1, loopTo11 = (short)Math.Round(Size); k <= loopTo11; k++)
                    {
                        if (Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].Y, 2) == Temp_c & Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)k].Y, 2) != Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y, 2)) // Not am i, but need threat above in next loop
                        {
                            Found4 = true;
                            break;
                        }
                    }
                }
                if (Found4)
                {
                    // c becomes the midpoint between the bar and the layer found above it.
                    BARRASECTION[(int)Math.Round(Section)].c[(int)i] = (float)(Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y, 2) + (Temp_c - Math.Round(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y, 2)) / 2D);
                }
            }


            // Sanity Check Se r existir
            for (int i = 1, loopTo12 = (int)Math.Round(Size); i <= loopTo12; i++) // Random Bar
            {
                // a and d may not fall below 0 and b may not pass the width bw. a and b are also
                // kept within 7.5 bar diameters of the bar, e.g. 9.375 for a diameter of 1.25.
                if (BARRASECTION[(int)Math.Round(Section)].a[(int)i] < 0)
                {
                    BARRASECTION[(int)Math.Round(Section)].a[(int)i] = 0;
                }
                if (BARRASECTION[(int)Math.Round(Section)].b[(int)i] > bw)
                {
                    BARRASECTION[(int)Math.Round(Section)].b[(int)i] = bw;
                }

                if (BARRASECTION[(int)Math.Round(Section)].b[(int)i] > BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X + 7.5 * BarDiameter)
                {
                    BARRASECTION[(int)Math.Round(Section)].b[(int)i] = (float)(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X + 7.5 * BarDiameter);
                }
                if (BARRASECTION[(int)Math.Round(Section)].a[(int)i] < BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X - 7.5 * BarDiameter)
                {
                    BARRASECTION[(int)Math.Round(Section)].a[(int)i] = (float)(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X - 7.5 * BarDiameter);
                }
                if (BARRASECTION[(int)Math.Round(Section)].d[(int)i] < 0)
                {
                    BARRASECTION[(int)Math.Round(Section)].d[(int)i] = 0;
                }
            }
            // For each bar, finds the smallest horizontal distance to any bar higher up. Temp
            // starts at 100, so a bar with nothing above it is treated as 100 away.
            for (short i = 1, loopTo13 = (short)Math.Round(Size); i <= loopTo13; i++) // Sanity c     
            {
                var Temp = 100.0;
                for (short j = 1, loopTo14 = (short)Math.Round(Size); j <= loopTo14; j++)
                {
                    if (BARRASECTION[(int)Math.Round(Section)].Position[(int)j].Y > BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y)
                    {
                        Temp = Math.Min(Math.Abs(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].X - BARRASECTION[(int)Math.Round(Section)].Position[(int)j].X), Temp);
                    }
                }
                // When the nearest higher bar, less half a spacing, is at least 7.5 diameters off,
                // c is set to 7.5 diameters above the bar. With diameter 1.25 and ah 2, a bar 4
                // away gives 4 - 1 = 3 < 9.375, so c is kept.
                if (Temp - ah / 2 >= 7.5 * BarDiameter)
                {
                    BARRASECTION[(int)Math.Round(Section)].c[(int)i] = (float)(BARRASECTION[(int)Math.Round(Section)].Position[(int)i].Y + 7.5 * BarDiameter);
                }
            }
            for (int i = 1, loopTo15 = (int)Math.Round(Size); i <= loopTo15; i++) // Sanity c e d
            {
                // When both c and d lie above the height h, both are cleared to 0. When only c
                // does, it is clipped to h. A d exactly equal to h matches neither case.
                if (BARRASECTION[(int)Math.Round(Section)].c[(int)i] > h & BARRASECTION[(int)Math.Round(Section)].d[(int)i] > h)
                {
                    BARRASECTION[(int)Math.Round(Section)].c[(int)i] = 0;
                    BARRASECTION[(int)Math.Round(Section)].d[(int)i] = 0;
                }
                if (BARRASECTION[(int)Math.Round(Section)].c[(int)i] > h & BARRASECTION[(int)Math.Round(Section)].d[(int)i] < h)
                {
                    BARRASECTION[(int)Math.Round(Section)].c[(int)i] = h;
                }
            }
        }

        /// <summary>
        /// Returns the mean Y of the bars in slots 1 to Length - 1, the Y of the bar group's
        /// centroid.
        /// </summary>
        private float Ycg_Function(Barra Bar)
        {
            // Slot 0 is not a bar, so it is left out of both the sum and the count.
            float N = Bar.Position.Length - 1;
            float Ytotal = 0;
            for (short i = 1, loopTo = (short)Math.Round(N); i <= loopTo; i++)
            {
                Ytotal = (float)(Ytotal + Bar.Position[(int)i].Y);
            }
            return Ytotal / N;
        }

        /// <summary>
        /// Places the two top bars of section Section. Each sits inset from its side face by cover
        /// + stirrup diameter + half a bar diameter, and the same inset down from the top at h.
        /// </summary>
        private void BarraPortaEstribo_Function(float h, float bw, float BarDiameter, float ClasseAgressividade, float Section)
        {
            if (BarDiameter == 0)
            {
                BarDiameter = 125f;
            }
            BarDiameter = BarDiameter / 100;
            double Bar_d0 = 0;
            if (ClasseAgressividade == 1)
            {
                Bar_d0 = 2.5;
            }
            if (ClasseAgressividade == 2)
            {
                Bar_d0 = 3;
            }
            if (ClasseAgressividade == 3)
            {
                Bar_d0 = 4;
            }
            if (ClasseAgressividade == 4)
            {
                Bar_d0 = 5;
            }
            // The cover rule matches Checkabcd_Function: a class value, raised to BarDiameter -
            // 0.63 when that is larger.
            if (Bar_d0 < BarDiameter - 0.63)
            {
                Bar_d0 = BarDiameter - 0.63;
            }
            float DiametroDoEstribo = DIAMETROESTRIBO;
            DiametroDoEstribo = DiametroDoEstribo / 100;
            // If DIAMETROESTRIBO were 63, class 2 and an input of 125 would give an inset of 3 +
            // 0.63 + 0.625 = 4.255. With bw 20 and h 50, that puts the bars at X 4.255 and 15.745,
            // both at Y 45.745. Position needs at least three slots, which DetailBeamSection
            // allocates before the call.
            BARRASECTIONPORTAESTRIBO[(int)Math.Round(Section)].Position[1].X = (double)(Bar_d0 + DiametroDoEstribo + BarDiameter / 2);
            BARRASECTIONPORTAESTRIBO[(int)Math.Round(Section)].Position[1].Y = h - (Bar_d0 + DiametroDoEstribo + BarDiameter / 2);
            BARRASECTIONPORTAESTRIBO[(int)Math.Round(Section)].Position[2].X = (double)(bw - (Bar_d0 + DiametroDoEstribo + BarDiameter / 2));
            BARRASECTIONPORTAESTRIBO[(int)Math.Round(Section)].Position[2].Y = h - (Bar_d0 + DiametroDoEstribo + BarDiameter / 2);
        }
        /// <summary>
        /// Runs the bending design of every section from 0 to MAXSECTION. Each result is written
        /// into the per-section arrays and bar layouts that DrawSections later reads.
        /// </summary>
        private void DetailBeamSection()
        {
            // Set again whenever any section's steel area exceeds the maximum.
            REACHEDMAXAS = false;
            for (short section = 0; section != MAXSECTION + 1; section++)
            {
                // Each visited section's results are zeroed first, so a skipped section shows no
                // design.
                DMINSECTIONS[(int)section] = 0;
                KMDSECTIONS[(int)section] = 0;
                KXSECTIONS[(int)section] = 0;
                KZSECTIONS[(int)section] = 0;
                ASSECTION[(int)section] = 0;
                DREALSECTIONS[(int)section] = 0;
                WSECTION[(int)section] = 0;
                if (IMPORTANTSECTIONS[(int)section] != 0) // this way we can skip negative and zero momentum, and momentum out of range (by default when initializing IMPORTANTSECTIONS it's 0)
                {
                    float Diametro_de_aco = FILES[(int)SELECTEDFILE].DIAMETROACO;
                    float Tipo_De_Brita = FILES[(int)SELECTEDFILE].TIPOBRITA;
                    float Classe_de_AGressividade = FILES[(int)SELECTEDFILE].CLASSEAGRESSIVIDADE;
                    float Largura = (float)FILES[(int)SELECTEDFILE].VIGAS[1].Largura;
                    float Altura = (float)FILES[(int)SELECTEDFILE].VIGAS[1].Altura;
                    // IMPORTANTSECTIONS holds an index into MOMENTUM, and only the moment's
                    // magnitude is used.
                    float Momento = (float)Math.Abs(MOMENTUM[(int)Math.Round(IMPORTANTSECTIONS[(int)section])]);
                    float fck = FILES[(int)SELECTEDFILE].TIPOCONCRETO; // FCK
                    float fyk = FILES[(int)SELECTEDFILE].TIPOACO; // fyk

                    // The first pass works with the minimum depth dmin: it gets KMD from dmin,
                    // then KX, KZ and finally As.
                    DMINSECTIONS[(int)section] = Dmin_Function(Momento, Largura, fck);
                    KMDSECTIONS[(int)section] = KMD_Function(Momento, Largura, DMINSECTIONS[(int)section], fck);
                    KXSECTIONS[(int)section] = KX_Function(fck, KMDSECTIONS[(int)section]);
                    KZSECTIONS[(int)section] = KZ_Function(fck, KXSECTIONS[(int)section]);
                    ASSECTION[(int)section] = As_Function(Momento, KZSECTIONS[(int)section], DMINSECTIONS[(int)section], fyk);
                    // The steel area never drops below the minimum AsMin; going above AsMax only
                    // raises the flag and does not limit As.
                    var AsMin = AsMin_Function(Ro_Function(fck, fyk), Largura, Altura);
                    if (AsMin > ASSECTION[(int)section])
                    {
                        ASSECTION[(int)section] = AsMin;
                    }
                    if (ASSECTION[(int)section] > AsMax_Function(Largura, Altura))
                    {
                        REACHEDMAXAS = true;
                    }
                    // A zero area ends the whole section loop, so the sections after this one keep
                    // the values they held before this call.
                    if (ASSECTION[(int)section] == 0)
                    {
                        break;
                    }

                    var NumBar = NumBarras_Function(Diametro_de_aco, ASSECTION[(int)section]);
                    // A section always gets at least two bars.
                    if (NumBar == 1)
                    {
                        NumBar = 2;
                    }
                    // Three slots are needed because BarraPortaEstribo_Function writes slots 1 and
                    // 2.
                    BARRASECTIONPORTAESTRIBO[(int)section].Position = new System.Windows.Point[3]; // Caso contrario a memória aloca toda vez na função que desenha e faz imagem inútil gigantesca que leva um tempo alto para erasea
                    BarraPortaEstribo_Function(Altura, Largura, Diametro_de_aco, Classe_de_AGressividade, section);
                    var Ah = Ah_Function(Diametro_de_aco, Tipo_De_Brita);
                    var Av = Av_Function(Diametro_de_aco, Tipo_De_Brita);
                    Av = (float)(Math.Round(Av, 2));
                    var Adisponivel = Adisponivel_Function(Classe_de_AGressividade, Largura, Diametro_de_aco);
                    var NumMaxEspaco = NumMaxEspaco_Function(Adisponivel, Ah);
                    // NumMaxEspaco is the number of bars in one layer, never more than the total.
                    // With more than one bar, the spacing Ah is widened to spread them over the
                    // available width, e.g. 12 over 4 bars gives 12 / 3 = 4.
                    if (NumMaxEspaco > NumBar)
                    {
                        NumMaxEspaco = NumBar;
                    }
                    // With one bar a layer there is no spacing to spread, and Ah keeps
                    // Ah_Function's value.
                    if (NumMaxEspaco > 1)
                    {
                        Ah = Adisponivel / (NumMaxEspaco - 1);
                    }

                    if (NumMaxEspaco <= 0)
                    {
                        // When no bar fits the width, the section gets none and the next one is designed.
                        BARRASECTION[(int)section].Position = new System.Windows.Point[1];
                        BARRAPELESECTION[(int)section].Position = new System.Windows.Point[1];
                        continue;
                    }

                    // Arrays hold NumBar + 1 entries because bars are 1-based.
                    BARRASECTION[(int)section].Position = new System.Windows.Point[(int)Math.Round(NumBar) + 1];
                    BARRASECTION[(int)section].a = new float[(int)Math.Round(NumBar) + 1];
                    BARRASECTION[(int)section].b = new float[(int)Math.Round(NumBar) + 1];
                    BARRASECTION[(int)section].c = new float[(int)Math.Round(NumBar) + 1];
                    BARRASECTION[(int)section].d = new float[(int)Math.Round(NumBar) + 1];

                    // Every bar is placed and given its first a, b, c and d here.
                    // Checkabcd_Function runs afterwards because it needs all the positions.
                    for (short i = 1, loopTo = (short)Math.Round(NumBar); i <= loopTo; i++)
                    {
                        BARRASECTION[(int)section].Position[(int)i] = BarPosition_Function(i, Ah, Av, Classe_de_AGressividade, Diametro_de_aco, (int)Math.Round(NumMaxEspaco), NumBar, Largura);
                        abcd_Function(section, i, Diametro_de_aco, Largura);
                    }
                    INVERTBAR = false;
                    Checkabcd_Function(section, NumBar, NumMaxEspaco, Largura, Diametro_de_aco, Ah, Av, Classe_de_AGressividade, Altura);

                    for (short i = 1, loopTo1 = (short)Math.Round(NumBar); i <= loopTo1; i++)
                    {
                        // WSECTION keeps the largest crack-width value over all bars, starting
                        // from the 0 set above.
                        WSECTION[(int)section] = Math.Max(wFissuracao_Function(Diametro_de_aco, fyk, fck, section, i, NumBar, Largura, Altura, DMINSECTIONS[(int)section], Momento), WSECTION[(int)section]);
                    }
                    
                    // The real depth is the height minus the bars' mean Y. On this first pass it
                    // is never allowed below dmin.
                    var Ycg = Ycg_Function(BARRASECTION[(int)section]);
                    DREALSECTIONS[(int)section] = (float)(Altura - Ycg);
                    
                    if(DREALSECTIONS[(int)section] < DMINSECTIONS[(int)section])
                    {
                        DREALSECTIONS[(int)section] = DMINSECTIONS[(int)section];
                    }
                    // TempNumBar starts at 0, so the loop runs at least once whenever NumBar is
                    // not 0.
                    float TempNumBar = 0;
                    // Redesigns with the real depth until the bar count it produces equals the
                    // count used in the pass before. For example, 4 bars from dmin may give 5 with
                    // the real depth; another pass then runs with 5 and stops if it again yields
                    // 5.
                    while (NumBar != TempNumBar)
                    {
                        TempNumBar = 0;

                        WSECTION[(int)section] = 0;

                        // Same chain as the first pass, but with the real depth in place of dmin.
                        KMDSECTIONS[(int)section] = KMD_Function(Momento, Largura, DREALSECTIONS[(int)section], fck);
                        KXSECTIONS[(int)section] = KX_Function(fck, KMDSECTIONS[(int)section]);
                        KZSECTIONS[(int)section] = KZ_Function(fck, KXSECTIONS[(int)section]);
                        ASSECTION[(int)section] = As_Function(Momento, KZSECTIONS[(int)section], DREALSECTIONS[(int)section], fyk);
                        var AsMin2 = AsMin_Function(Ro_Function(fck, fyk), Largura, Altura);
                        if (AsMin2 > ASSECTION[(int)section])
                        {
                            ASSECTION[(int)section] = AsMin2;
                        }
                        if (ASSECTION[(int)section] > AsMax_Function(Largura, Altura))
                        {
                            REACHEDMAXAS = true;
                        }

                        TempNumBar = NumBarras_Function(Diametro_de_aco, ASSECTION[(int)section]);
                        if (TempNumBar == 1)
                        {
                            TempNumBar = 2;
                        }
                        Ah = Ah_Function(Diametro_de_aco, Tipo_De_Brita);
                        Av = Av_Function(Diametro_de_aco, Tipo_De_Brita);
                        Av = (float)(Math.Round(Av, 2));
                        Adisponivel = Adisponivel_Function(Classe_de_AGressividade, Largura, Diametro_de_aco);
                        NumMaxEspaco = NumMaxEspaco_Function(Adisponivel, Ah);
                        if (NumMaxEspaco > TempNumBar)
                        {
                            NumMaxEspaco = TempNumBar;
                        }
                        if (NumMaxEspaco > 1)
                        {
                            Ah = Adisponivel / (NumMaxEspaco - 1);
                        }

                        // Here a zero layer count leaves the method entirely rather than only
                        // skipping the section, so the sections after it are not designed.
                        if (NumMaxEspaco == 0)
                        {
                            return;
                        }

                        // The layout is rebuilt from scratch with the new count.
                        BARRASECTION[(int)section].Position = new System.Windows.Point[(int)Math.Round(TempNumBar) + 1];
                        BARRASECTION[(int)section].a = new float[(int)Math.Round(TempNumBar) + 1];
                        BARRASECTION[(int)section].b = new float[(int)Math.Round(TempNumBar) + 1];
                        BARRASECTION[(int)section].c = new float[(int)Math.Round(TempNumBar) + 1];
                        BARRASECTION[(int)section].d = new float[(int)Math.Round(TempNumBar) + 1];
                        for (short i = 1, loopTo2 = (short)Math.Round(TempNumBar); i <= loopTo2; i++)
                        {
                            BARRASECTION[(int)section].Position[(int)i] = BarPosition_Function(i, Ah, Av, Classe_de_AGressividade, Diametro_de_aco, (int)Math.Round(NumMaxEspaco), NumBar, Largura);
                            abcd_Function(section, i, Diametro_de_aco, Largura);
                        }
                        INVERTBAR = false;
                        Checkabcd_Function(section, TempNumBar, NumMaxEspaco, Largura, Diametro_de_aco, Ah, Av, Classe_de_AGressividade, Altura);

                        for (short i = 1, loopTo3 = (short)Math.Round(TempNumBar); i <= loopTo3; i++)
                        {
                            WSECTION[(int)section] = Math.Max(wFissuracao_Function(Diametro_de_aco, fyk, fck, section, i, NumBar, Largura, Altura, DREALSECTIONS[(int)section], Momento), WSECTION[(int)section]);
                        }

                        // The new layout's real depth feeds the next pass.
                        Ycg = Ycg_Function(BARRASECTION[(int)section]);
                        DREALSECTIONS[(int)section] = (float)(Altura - Ycg);
                        // On a changed count, NumBar takes the new value and TempNumBar is set
                        // back to 0, so the while condition holds again. Equal counts end the
                        // loop.
                        if (TempNumBar != NumBar)
                        {
                            var TempNumBar2 = TempNumBar;
                            TempNumBar = 0;
                            NumBar = TempNumBar2;
                        }
                    }

                    // Only beams taller than 60 get side bars. The Y passed is that of the last
                    // bar in the array.
                    if (FILES[(int)SELECTEDFILE].VIGAS[1].Altura > 60D)
                    {
                        AsPele_Function(Largura, Altura, KXSECTIONS[(int)section], DREALSECTIONS[(int)section], (float)BARRASECTION[(int)section].Position[BARRASECTION[(int)section].Position.Length - 1].Y, (int)section, (int)Math.Round(Classe_de_AGressividade), Diametro_de_aco);
                    }
                    else
                    {
                        BARRAPELESECTION[(int)section].Position = new System.Windows.Point[1]; // Caso contrario a memória aloca toda vez na função que desenha e faz imagem inútil gigantesca que leva um tempo alto para erasea
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Places the side (skin) bars of a section in mirrored pairs on the left and right faces.
        /// They run upward from height Y in equal steps and stop short of the neutral axis and the
        /// top cover.
        /// </summary>
        private void AsPele_Function(float bw, float h, float KX, float D, float Y, int section, int ClasseAgressividade, float BarDiameter)
        {
            
            double ri;
            // ri is 0.001 × bw × h, the side steel area that is divided below into bars the size
            // of the stirrup.
            ri = 0.001 * bw * h; //cm

            // Area da barra de referência
            var AreaBarra = Math.PI * Math.Pow(DIAMETROESTRIBO / 100, 2) / 4; // Diametro presente nos holofotes, logo em cm, convertido para m, mas area está em m^2 em cm^2
            // The bar count is rounded up, except when it overshoots a whole number by less than 1
            // % of it. For example, 4.03 gives 4 because 0.03 < 0.04, 4.3 gives 5, and 4.7 rounds
            // to 5.
            float NumBarras1 = (float)(ri / AreaBarra); // Armazena o número inicial de Barras
            float NumBarrasArredondado = (float)(Math.Round(NumBarras1));
            if (NumBarras1 - NumBarrasArredondado < 0.01 * NumBarrasArredondado & NumBarrasArredondado < NumBarras1)
            {
                NumBarras1 = NumBarrasArredondado;
            }
            else if (NumBarrasArredondado < NumBarras1)
            {
                NumBarras1 = NumBarrasArredondado + 1;
            }
            else
            {
                NumBarras1 = NumBarrasArredondado;
            }

            // The cover rule is the same as in the other placement routines.
            double close = 0;
            if (ClasseAgressividade == 1)
            {
                close = 2.5;
            }
            if (ClasseAgressividade == 2)
            {
                close = 3;
            }
            if (ClasseAgressividade == 3)
            {
                close = 4;
            }
            if (ClasseAgressividade == 4)
            {
                close = 5;
            }

            if (BarDiameter == 0)
            {
                BarDiameter = 125f;
            }
            BarDiameter = BarDiameter / 100; // Porque está em cm


            if (close < BarDiameter - 0.63)
            {
                close = BarDiameter - 0.63;
            }


            // The usable height runs from Y up to the neutral axis at depth D × KX from the top.
            // It is then capped so that the bars stay below the top cover, stirrup and main bar.
            var d13 = h - D * KX - Y; // altura em relação ao y_inicial que calcula a distância interna da seção
            if (d13 > h - (Y + Math.Round(close + DIAMETROESTRIBO / 100 + 1.04 * BarDiameter, 2)))
            {
                d13 = (float)(h - (Y + Math.Round(close + DIAMETROESTRIBO / 100 + 1.04 * BarDiameter, 2))); // Para A viga não invadir o cobrimento horizontal padrão
            }
            // The spacing is the height divided by the bars per face, then brought down to a whole
            // or half number: 7.6 becomes 7.5 and 7.3 becomes 7. It never ends up above the raw
            // value.
            var Ysb = d13 / NumBarras1; // O Y que será repetido para as duas barras de uma camada sendo NumBarras o numero inicial
            var Ysb1 = (float)(Math.Round(Ysb));
            if (Ysb1 > Ysb)
            {
                Ysb = Ysb1 - (float)0.5;
            }
            else
            {
                Ysb = Ysb1;
            }
            // Slots 1 to N hold the left face and slots N + 1 to 2N the right face; slot 0 is left
            // empty.
            BARRAPELESECTION[section].Position = new System.Windows.Point[(int)Math.Round(NumBarras1 * 2) + 1];
            // The side bars are inset by cover + stirrup + 0.52 stirrup diameters, rounded to two
            // decimals.
            var close1 = (double)(Math.Round(close + DIAMETROESTRIBO / 100 + 1.04 * (DIAMETROESTRIBO / 100) / 2, 2)); // DIAMETRO DO HOLOFOTE ESTA EM CM
            for (short i = 1, loopTo = (short)Math.Round(NumBarras1); i <= loopTo; i++)
            {
                BARRAPELESECTION[section].Position[(int)i].X = close1;
                // With N 3, Y 4 and spacing 7.5, the left bars sit at 11.5, 19 and 26.5.
                BARRAPELESECTION[section].Position[(int)i].Y = (double)(Y + i * Ysb);
            }

            var IndexAPartirDeOndeDireitaAEsquerda = (short)Math.Round(NumBarras1 + 1);
            for (short i = IndexAPartirDeOndeDireitaAEsquerda, loopTo1 = (short)Math.Round(NumBarras1 * 2); i <= loopTo1; i++)
            {
                BARRAPELESECTION[section].Position[(int)i].X = bw - close1;
                // Subtracting N gives each right bar the same height as its left partner.
                BARRAPELESECTION[section].Position[(int)i].Y = (double)(Y + (i - NumBarras1) * Ysb);
            }
        }

        /// <summary>
        /// Redraws the canvas once the window has loaded and at least one file is open. With skip
        /// set, the node, stiffness, moment and section-design routines are not run, so the layers
        /// are drawn from whatever those shared arrays already hold.
        /// </summary>
        private void Draw(bool skip = false)
        {
            if (IsLoaded)
            {
                // Clears up to 10000 canvas children before redrawing. RemoveRange trims the count
                // to the children there are, so a canvas with fewer is cleared all the same.
                MainCanvas.Children.RemoveRange(0, 10000); // Faz com que o drawing seja deletado.
                if (OPENFILES != 0)
                {
                    // Runs an empty action synchronously on the dispatcher at Send priority before
                    // drawing starts.
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Send, new Action(() =>
                    {
                    }));

                    // The start time is paired with DRAWEND below to measure the redraw.
                    DRAWSTART = DateAndTime.Now;
                    DRAWINDEX = 0; // Every time It's drawn, reset index

                    // Layers are drawn in a fixed order, so later ones are painted over earlier
                    // ones.
                    if (MainMenuDisplayGrid.IsChecked)
                    {
                        DrawGrid();
                    }

                    if (MainMenuDisplayPlantaPilar.IsChecked)
                    {
                        DrawPilarPlanta();
                    }

                    if (MainMenuDisplayVista.IsChecked)
                    {
                        DrawStructureVista();
                    }

                    if (MainMenuDisplayPlantaViga.IsChecked)
                    {
                        DrawViga();
                    }


                    if (MainMenuDisplayStructureItself.IsChecked)
                    {
                        DrawStructure();
                    }

                    if (GridCarregamento.Visibility == Visibility.Visible & MainMenuDisplayStructureForces.IsChecked)
                    {
                        DrawForces();
                    }

                    if ((GridDadosViga.Visibility == Visibility.Visible | GridMaterial.Visibility == Visibility.Visible) & MainMenuDisplayStructureForces.IsChecked)
                    {
                        DrawTotalForces();
                    }

                    // Nodes, forces and the stiffness matrix are built before nodes and members
                    // are drawn.
                    if (!skip)
                    {
                        CreateNode();
                        TransformForcestoNodes();
                        CalcMatrizRig();
                    }

                    if (MainMenuDisplayMomento.IsChecked)
                    {
                        DrawNodes();
                    }

                    if (MainMenuDisplayMomento.IsChecked)
                    {
                        DrawMembers();
                    }

                    // Moments are calculated before they are drawn. DetailBeamSection, which reads
                    // MOMENTUM, runs after this.
                    if (!skip)
                    {
                        CalcMomentum();
                    }

                    if (MainMenuDisplayMomento.IsChecked)
                    {
                        DrawMomentum();
                    }

                    // Section design and drawing run only when both the global height and the
                    // global width flags are set for the selected file.
                    if (FILES[(int)SELECTEDFILE].GLOBALHEIGHT & FILES[(int)SELECTEDFILE].GLOBALWIDTH)
                    {
                        if (!skip)
                        {
                            DetailBeamSection();
                        }

                        if (MainMenuDisplaySecaoItself.IsChecked)
                        {
                            DrawSections();
                        }
                    }

                    DrawFileData();
                    DrawErrors();
                    DRAWEND = DateAndTime.Now;
                    // The elapsed drawing time is shown only in debug mode.
                    TimeSpan TimeElapsed = DRAWEND.Subtract(DRAWSTART);
                    if (MainMenuHelpDebug.IsChecked)
                    {
                        DrawDebug(TimeElapsed);
                    }
                }
            }
        }
    }
}
