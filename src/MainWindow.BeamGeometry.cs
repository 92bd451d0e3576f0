/*
 * Handles edits to the zoom slider and to the geometry inputs of the selected file, and recomputes
 * the values derived from that geometry. Each input handler writes its value into the file's
 * PILARES or VIGAS entries, copies it to every entry when a global checkbox is set, then
 * recalculates, refreshes the shown data and redraws. Recalculation is a chain: CalcA1A2 calls
 * CalcLEf, which calls CalcDminGeo, so one call refreshes all three. VIGAS entry i lies between
 * PILARES entries i and i+1, so VIGAS 0 and VIGAS NUMEROAPOIOS are the outer segments past the end
 * PILARES.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ProjetoTcc
{
    public partial class MainWindow
    {
        #region Eventos
        /// <summary>
        /// Zooms about a fixed anchor point, keeping the drawing point under the mouse, or under
        /// the canvas centre, in the same screen position while SCALE changes.
        /// </summary>
        private void GridSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Point m;
            Point n;

            // Picks the highest selected index. If nothing is selected, SELECTEDFILE keeps its
            // earlier value.
            for (short i = 1; i <= OPENFILES; i++)
            {
                if (FILES[i].SELECTED)
                {
                    SELECTEDFILE = i;
                }
            }

            if (MainCanvas.IsMouseOver)
            {
                m = Mouse.GetPosition(MainCanvas);
            }
            else
            {
                m = new Point(MainCanvas.ActualWidth / 2, MainCanvas.ActualHeight / 2);
            }

            // n is the drawing coordinate under m, computed with the old ORIGIN and SCALE. It must
            // be taken before SCALE is overwritten.
            n = new Point((m.X - FILES[SELECTEDFILE].ORIGIN.X) / FILES[SELECTEDFILE].SCALE,
                          (m.Y - FILES[SELECTEDFILE].ORIGIN.Y) / FILES[SELECTEDFILE].SCALE);

            FILES[SELECTEDFILE].SCALE = (int)Math.Round(GridSlider.Value);

            // Slider values 80 to 100 are stretched so the top of the range zooms faster. For
            // example, 81 becomes round(89.1) = 89, 90 becomes 180 and 100 becomes 700. Values
            // below 80 are used as rounded.
            switch (FILES[SELECTEDFILE].SCALE)
            {
                case 80:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 1.0);
                    break;
                case 81:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 1.1);
                    break;
                case 82:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 1.2);
                    break;
                case 83:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 1.3);
                    break;
                case 84:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 1.4);
                    break;
                case 85:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 1.5);
                    break;
                case 86:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 1.6);
                    break;
                case 87:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 1.7);
                    break;
                case 88:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 1.8);
                    break;
                case 89:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 1.9);
                    break;
                case 90:
                    FILES[SELECTEDFILE].SCALE = checked(FILES[SELECTEDFILE].SCALE * 2);
                    break;
                case 91:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 2.5);
                    break;
                case 92:
                    FILES[SELECTEDFILE].SCALE = checked(FILES[SELECTEDFILE].SCALE * 3);
                    break;
                case 93:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 3.5);
                    break;
                case 94:
                    FILES[SELECTEDFILE].SCALE = checked(FILES[SELECTEDFILE].SCALE * 4);
                    break;
                case 95:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 4.5);
                    break;
                case 96:
                    FILES[SELECTEDFILE].SCALE = checked(FILES[SELECTEDFILE].SCALE * 5);
                    break;
                case 97:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 5.5);
                    break;
                case 98:
                    FILES[SELECTEDFILE].SCALE = checked(FILES[SELECTEDFILE].SCALE * 6);
                    break;
                case 99:
                    FILES[SELECTEDFILE].SCALE = (int)Math.Round(FILES[SELECTEDFILE].SCALE * 6.5);
                    break;
                case 100:
                    FILES[SELECTEDFILE].SCALE = checked(FILES[SELECTEDFILE].SCALE * 7);
                    break;
            }

            // Solves ORIGIN so that n maps back onto m under the new SCALE. This is m = ORIGIN + n
            // * SCALE rearranged.
            FILES[SELECTEDFILE].ORIGIN = new Point(m.X - n.X * FILES[SELECTEDFILE].SCALE,
                                                   m.Y - n.Y * FILES[SELECTEDFILE].SCALE);
        }

        /// <summary>
        /// The body runs only when CheckTypeOfSender returns false. Every path out of it resets
        /// NOMORECHANGES[4], including the early return.
        /// </summary>
        private void XPilar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (!CheckTypeOfSender(sender, "Numeric", 4))
            {
                // A null or zero value leaves the model untouched.
                if (XPilar.Value == null || XPilar.Value == 0)
                {
                    NOMORECHANGES[4] = false;
                    return;
                }

                FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].SELECTEDPILAR].X = XPilar.Value.Value;

                if (PilarGlobal.IsChecked == true)
                {
                    for (short i = 1; i <= FILES[SELECTEDFILE].NUMEROAPOIOS; i++)
                    {
                        // With PilarGlobal checked, every entry 1..NUMEROAPOIOS gets the value,
                        // the selected one included.
                        FILES[SELECTEDFILE].PILARES[i].X = XPilar.Value.Value;
                    }
                }

                // X feeds the A1 and A2 terms, so the whole CalcA1A2 chain must run again before
                // the display is refreshed.
                CalcA1A2();
                UpdateSelectedData();
                Draw(false);

                NOMORECHANGES[4] = false;
            }
        }

        /// <summary>
        /// Y is not used by CalcA1A2, so this handler adjusts the VIGAS widths instead of running
        /// the span chain.
        /// </summary>
        private void YPilar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (!CheckTypeOfSender(sender, "Numeric", 5))
            {
                if (YPilar.Value == null || YPilar.Value == 0)
                {
                    NOMORECHANGES[5] = false;
                    return;
                }

                FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].SELECTEDPILAR].Y = YPilar.Value.Value;
                // The selected support's Desl is cleared before the span widths are adjusted.
                FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].SELECTEDPILAR].Desl = 0;

                if (PilarGlobal.IsChecked == true)
                {
                    for (short i = 1; i <= FILES[SELECTEDFILE].NUMEROAPOIOS; i++)
                    {
                        FILES[SELECTEDFILE].PILARES[i].Y = YPilar.Value.Value; FILES[SELECTEDFILE].PILARES[i].Desl = 0;
                    }
                    // This runs only after every entry already holds the new Y and a zero Desl.
                    ChangeYVaoGlobalPilar();
                }

                // Exactly one width update runs: the global one, or the one for the selected
                // PILARES index.
                if (GlobalWidth.IsChecked == true)
                {
                    ChangeYVaoGlobal();
                }
                else
                {
                    ChangeYVao(FILES[SELECTEDFILE].SELECTEDPILAR);
                }

                UpdateSelectedData();
                Draw(false);

                NOMORECHANGES[5] = false;
            }
        }

        /// <summary>
        /// Sets Altura, which CalcA1A2 uses in its 0.3 * Altura cap and CalcSelfWeightValue also
        /// reads.
        /// </summary>
        private void XVao_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (!CheckTypeOfSender(sender, "Numeric", 6))
            {
                if (XVao.Value == null || XVao.Value == 0)
                {
                    NOMORECHANGES[6] = false;
                    return;
                }

                if (GlobalHeight.IsChecked == true)
                {
                    // Unlike the PILARES loops, this starts at 0, so the outer VIGAS entries are
                    // covered as well. The selected entry is then written again below.
                    for (short i = 0; i <= FILES[SELECTEDFILE].NUMEROAPOIOS; i++)
                    {
                        FILES[SELECTEDFILE].VIGAS[i].Altura = XVao.Value.Value;
                    }
                }

                FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].SELECTEDVAO].Altura = XVao.Value.Value;

                CalcA1A2();
                CalcSelfWeightValue();
                UpdateSelectedData();
                Draw(false);

                NOMORECHANGES[6] = false;
            }
        }

        /// <summary>
        /// The width update calls run before Largura of the selected entry is written. Reordering
        /// them changes what those calls see.
        /// </summary>
        private void YVao_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (!CheckTypeOfSender(sender, "Numeric", 7))
            {
                if (YVao.Value == null || YVao.Value == 0)
                {
                    NOMORECHANGES[7] = false;
                    return;
                }

                // Change Largura das outras Vigas se estiver TRUE
                if (GlobalWidth.IsChecked == true)
                {
                    ChangeYVaoGlobal();
                }
                else
                {
                    ChangeYVao(0);
                }

                FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].SELECTEDVAO].Largura = YVao.Value.Value;

                CalcSelfWeightValue();
                UpdateSelectedData();
                Draw(false);

                NOMORECHANGES[7] = false;
            }
        }

        /// <summary>
        /// Zero is accepted here, unlike the other numeric inputs, and only negative values are
        /// ignored. A zero-length outer entry then has its A terms cleared and its DminGeo skipped.
        /// </summary>
        private void CompVao_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (!CheckTypeOfSender(sender, "Numeric", 8))
            {
                if (CompVao.Value == null || CompVao.Value < 0)
                {
                    NOMORECHANGES[8] = false;
                    return;
                }

                FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].SELECTEDVAO].Comprimento = CompVao.Value.Value;

                CalcA1A2();
                CalcSelfWeightValue();
                UpdateSelectedData();
                Draw(false);

                NOMORECHANGES[8] = false;
            }
        }

        /// <summary>
        /// Renames the selected file and refreshes the header before redrawing.
        /// </summary>
        private void VigaTabItemNome_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!CheckTypeOfSender(sender, "TextBox", 9))
            {
                FILES[SELECTEDFILE].FILENAME = VigaTabItemNome.Text;
                RedisplayHeader();
                Draw(false);

                NOMORECHANGES[9] = false;
            }
        }
        #endregion

        #region Funções
        /// <summary>
        /// A1 and A2 are the end extensions of each VIGAS entry. Each is min(half the X of the
        /// adjoining PILARES entry, 0.3 * Altura). For example, X = 0.20 and Altura = 0.50 give
        /// min(0.10, 0.15) = 0.10.
        /// </summary>
        private void CalcA1A2()
        {
            for (short i = 0; i <= FILES[SELECTEDFILE].NUMEROAPOIOS; i++)
            {
                if (i == 0)
                {
                    // VIGAS 0 has no PILARES entry on its left, so only A2 can be non-zero. If the
                    // entry has zero length, A2 is zeroed as well.
                    FILES[SELECTEDFILE].VIGAS[i].A1 = 0;
                    FILES[SELECTEDFILE].VIGAS[i].A2 = Math.Min(FILES[SELECTEDFILE].PILARES[i + 1].X * 0.5, FILES[SELECTEDFILE].VIGAS[i].Altura * 0.3);
                    if (FILES[SELECTEDFILE].VIGAS[i].Comprimento == 0) FILES[SELECTEDFILE].VIGAS[i].A2 = 0;
                    continue;
                }

                if (i == FILES[SELECTEDFILE].NUMEROAPOIOS)
                {
                    // This mirrors VIGAS 0: the last entry has no right PILARES entry, so A2 is 0,
                    // and A1 is dropped when Comprimento is zero.
                    FILES[SELECTEDFILE].VIGAS[i].A1 = Math.Min(FILES[SELECTEDFILE].PILARES[i].X * 0.5, FILES[SELECTEDFILE].VIGAS[i].Altura * 0.3);
                    FILES[SELECTEDFILE].VIGAS[i].A2 = 0;
                    if (FILES[SELECTEDFILE].VIGAS[i].Comprimento == 0) FILES[SELECTEDFILE].VIGAS[i].A1 = 0;
                    continue;
                }

                FILES[SELECTEDFILE].VIGAS[i].A1 = Math.Min(FILES[SELECTEDFILE].PILARES[i].X * 0.5, FILES[SELECTEDFILE].VIGAS[i].Altura * 0.3);
                FILES[SELECTEDFILE].VIGAS[i].A2 = Math.Min(FILES[SELECTEDFILE].PILARES[i + 1].X * 0.5, FILES[SELECTEDFILE].VIGAS[i].Altura * 0.3);
            }

            CalcLEf();
        }

        private void CalcLEf()
        {
            for (short i = 0; i <= FILES[SELECTEDFILE].NUMEROAPOIOS; i++)
            {
                // LEf = A1 + Comprimento + A2. For example, 0.10 + 4.00 + 0.10 = 4.20.
                FILES[SELECTEDFILE].VIGAS[i].LEf = FILES[SELECTEDFILE].VIGAS[i].A1 +
                                                   FILES[SELECTEDFILE].VIGAS[i].Comprimento +
                                                   FILES[SELECTEDFILE].VIGAS[i].A2;
            }

            CalcDminGeo();
        }

        /// <summary>
        /// Computes DminGeo = round(LEf / (PSI2 * PSI3), 2), leaving PSI2 and PSI3 as shared fields
        /// that keep their last values afterwards.
        /// </summary>
        private void CalcDminGeo()
        {
            PSI3 = 17;

            // Covers a single span between two PILARES entries with both outer lengths zero, which
            // uses PSI2 = 1. For example, LEf 4.20 / 17 = 0.247, giving 0.25. DminGeo of VIGAS 0
            // and 2 is left unchanged.
            if (FILES[SELECTEDFILE].NUMEROAPOIOS == 2 & FILES[SELECTEDFILE].VIGAS[0].Comprimento == 0 & FILES[SELECTEDFILE].VIGAS[2].Comprimento == 0)
            {
                PSI2 = 1;
                FILES[SELECTEDFILE].VIGAS[1].DminGeo = Math.Round(FILES[SELECTEDFILE].VIGAS[1].LEf / (PSI2 * PSI3), 2);
                return;
            }

            for (short i = 0; i <= FILES[SELECTEDFILE].NUMEROAPOIOS; i++)
            {
                // Outer entries divide by 0.5 * 17 = 8.5, and inner ones by about 1.2 * 17 = 20.4.
                // For example, an inner LEf of 4.20 gives 0.21.
                if (i == 0)
                {
                    PSI2 = 0.5f;
                }
                else if (i == FILES[SELECTEDFILE].NUMEROAPOIOS)
                {
                    PSI2 = 0.5f;
                }
                else
                {
                    PSI2 = 1.2f;
                }

                // Zero-length entries are skipped and keep any earlier DminGeo.
                if (FILES[SELECTEDFILE].VIGAS[i].Comprimento > 0)
                {
                    FILES[SELECTEDFILE].VIGAS[i].DminGeo = Math.Round(FILES[SELECTEDFILE].VIGAS[i].LEf / (PSI2 * PSI3), 2);
                }
            }
        }
        #endregion
    }
}
