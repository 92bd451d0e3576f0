using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MahApps.Metro.Controls;

namespace ProjetoTcc
{
    public partial class MainWindow : MetroWindow
    {

        /// <summary>
        /// Plain get and set over the _MainMenu backing field, with no checks or change
        /// notification.
        /// </summary>
        internal virtual Menu MainMenu
        {
            get { return _MainMenu; }
            set { _MainMenu = value; }
        }

        #region Main Menu Events

        /// <summary>
        /// Handles edits to the pillar offset box. It clamps the value to a symmetric range [-max,
        /// max] set by the pillar's Y size and the widest beam it touches, stores it in Desl, then
        /// recomputes the spans and redraws.
        /// </summary>
        private void DesPilar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            // CheckTypeOfSender returns false only after it has set NOMORECHANGES[10] to true.
            // Every path inside this block must therefore reset slot 10, or later edits to this
            // box are ignored.
            if (!CheckTypeOfSender(sender, "Numeric", 10))
            {

                // An empty box leaves the stored offset as it was and only releases the slot.
                if (!DesPilar.Value.HasValue)
                {
                    NOMORECHANGES[10] = false;
                    return;
                }

                // d starts at 1, so the width used in the clamp is never below 1, even if every
                // beam checked is narrower.
                double d = 1;
                // Checks the two beams at indices SELECTEDPILAR-1 and SELECTEDPILAR and keeps the
                // larger Largura in d.
                for (int I = FILES[SELECTEDFILE].SELECTEDPILAR - 1; I <= FILES[SELECTEDFILE].SELECTEDPILAR; I++)
                {
                    if (FILES[SELECTEDFILE].VIGAS[I].Largura > d)
                    {
                        d = FILES[SELECTEDFILE].VIGAS[I].Largura;
                    }
                }
                // The global switch is read from the control here, not from GLOBALPILAR. When it
                // is on, the same offset goes to every pillar, so the widest beam across indices
                // 0..NUMEROAPOIOS is used instead.
                if (PilarGlobal.IsChecked.GetValueOrDefault())
                {
                    for (int I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
                    {
                        if (FILES[SELECTEDFILE].VIGAS[I].Largura > d)
                        {
                            d = FILES[SELECTEDFILE].VIGAS[I].Largura;
                        }
                    }
                }

                // Example: Y = 40 and d = 20 give max = (40 - 20) / 2 = 10, so the offset may run
                // from -10 to 10. An entry of 15 is cut back to 10.
                double max = (FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].SELECTEDPILAR].Y - d) / 2;
                // When the pillar is narrower than the beam, the formula would give a negative
                // max. Forcing max to 0 pins the offset at 0.
                if (FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].SELECTEDPILAR].Y < d)
                {
                    max = 0;
                }
                double min = -max;

                // Setting DesPilar.Value here raises ValueChanged again. The nested call is
                // dropped by CheckTypeOfSender, either by its focus test or because slot 10 is
                // still set.
                if (DesPilar.Value > max)
                {
                    DesPilar.Value = max;
                }
                if (DesPilar.Value < min)
                {
                    DesPilar.Value = min;
                }
                // The model gets the clamped value, never the raw entry.
                FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].SELECTEDPILAR].Desl = DesPilar.Value.Value;

                // Pillars are indexed from 1 to NUMEROAPOIOS, while beams run from 0.
                if (PilarGlobal.IsChecked.GetValueOrDefault())
                {
                    for (int I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
                    {
                        FILES[SELECTEDFILE].PILARES[I].Desl = DesPilar.Value.Value;
                    }
                    // Copies the clamped offset to every pillar, then recomputes the spans for the
                    // global case before the selected pillar's own update below.
                    ChangeYVaoGlobal();
                }
                ChangeYVao(FILES[SELECTEDFILE].SELECTEDPILAR);

                // The panel is refreshed from the model first, then the canvas is redrawn.
                UpdateSelectedData();
                Draw(false);
                NOMORECHANGES[10] = false;
            }
        }

        /// <summary>
        /// Only triggers a redraw. No menu state is stored in this handler.
        /// </summary>
        private void MainMenuDisplayAxe_Click(object sender, RoutedEventArgs e)
        {
            Draw(false);
        }

        /// <summary>
        /// Does nothing until the window is loaded. Unchecking the gray item makes the two
        /// background items behave as a pair. Unchecking raises Unchecked, not Checked, so the two
        /// handlers do not call each other in a loop.
        /// </summary>
        private void MainMenuDisplayCorFundoBranca_Checked(object sender, RoutedEventArgs e)
        {
            if (IsLoaded)
            {
                MainMenuDisplayCorFundoCinza.IsChecked = false;
                MainCanvas.Background = Brushes.White;
            }
        }

        /// <summary>
        /// Mirror of the white handler: clears the white item and sets a light gray canvas.
        /// </summary>
        private void MainMenuDisplayCorFundoCinza_Checked(object sender, RoutedEventArgs e)
        {
            if (IsLoaded)
            {
                MainMenuDisplayCorFundoBranca.IsChecked = false;
                MainCanvas.Background = Brushes.LightGray;
            }
        }

        /// <summary>
        /// Only triggers a redraw. No menu state is stored in this handler.
        /// </summary>
        private void MainMenuDisplayMomento_Click(object sender, RoutedEventArgs e)
        {
            Draw(false);
        }

        /// <summary>
        /// Only triggers a redraw. No menu state is stored in this handler.
        /// </summary>
        private void MainMenuDisplayVista_Click(object sender, RoutedEventArgs e)
        {
            Draw(false);
        }
        #endregion

        #region Global Events

        /// <summary>
        /// Runs ChangeYVaoGlobal before setting GLOBALWIDTH. It also clears SKIPCHANGE, which
        /// LoadComboBox_SelectionChanged sets to true. Unlike most handlers here, this one has no
        /// CheckTypeOfSender guard.
        /// </summary>
        private void GlobalWidth_Checked(object sender, RoutedEventArgs e)
        {
            ChangeYVaoGlobal();
            FILES[SELECTEDFILE].GLOBALWIDTH = true;
            SKIPCHANGE = false;

            Draw(false);
        }

        /// <summary>
        /// Copies the current XVao entry into Altura of every beam 0..NUMEROAPOIOS. It then calls
        /// CalcA1A2 and CalcSelfWeightValue before redrawing, so anything that depends on the new
        /// heights is updated first.
        /// </summary>
        private void GlobalHeight_Checked(object sender, RoutedEventArgs e)
        {
            for (int I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                FILES[SELECTEDFILE].VIGAS[I].Altura = XVao.Value.Value;
            }
            FILES[SELECTEDFILE].GLOBALHEIGHT = true;
            CalcA1A2();
            CalcSelfWeightValue();
            Draw(false);
        }

        /// <summary>
        /// Only clears the flag. Widths already copied to the beams stay as they are.
        /// </summary>
        private void GlobalWidth_Unchecked(object sender, RoutedEventArgs e)
        {
            FILES[SELECTEDFILE].GLOBALWIDTH = false;
        }

        /// <summary>
        /// Only clears the flag. Heights already copied to the beams stay as they are.
        /// </summary>
        private void GlobalHeight_Unchecked(object sender, RoutedEventArgs e)
        {
            FILES[SELECTEDFILE].GLOBALHEIGHT = false;
        }
        #endregion

        #region Vao Events
        /// <summary>
        /// SELECTEDVALUE is a span index from 0 to NUMEROAPOIOS. Stepping back stops at 0, and also
        /// stops at 1 when span 0 has zero length. Example: VIGAS[0].Comprimento = 0 and
        /// SELECTEDVALUE = 1 means the click does nothing.
        /// </summary>
        private void VaoCargaAnterior_Click(object sender, RoutedEventArgs e)
        {
            if (FILES[SELECTEDFILE].SELECTEDVALUE != 0 && !(FILES[SELECTEDFILE].SELECTEDVALUE == 1 && FILES[SELECTEDFILE].VIGAS[0].Comprimento == 0))
            {
                FILES[SELECTEDFILE].SELECTEDVALUE -= 1;
                VigaTabItemCargaNumVao.Text = FILES[SELECTEDFILE].SELECTEDVALUE.ToString();
                UpdateSelectedData();
                Draw(false);
            }
        }

        /// <summary>
        /// Mirror of the previous handler. It stops at NUMEROAPOIOS, and also stops one earlier
        /// when the last span has zero length.
        /// </summary>
        private void VaoCargaPosterior_Click(object sender, RoutedEventArgs e)
        {
            if (FILES[SELECTEDFILE].SELECTEDVALUE != FILES[SELECTEDFILE].NUMEROAPOIOS && !(FILES[SELECTEDFILE].SELECTEDVALUE == FILES[SELECTEDFILE].NUMEROAPOIOS - 1 && FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].NUMEROAPOIOS].Comprimento == 0))
            {
                FILES[SELECTEDFILE].SELECTEDVALUE += 1;
                VigaTabItemCargaNumVao.Text = FILES[SELECTEDFILE].SELECTEDVALUE.ToString();
                UpdateSelectedData();
                Draw(false);
            }
        }
        #endregion

        #region Load Events
        /// <summary>
        /// Adds a force at the next slot and selects it, doing nothing once MAXFORCE is reached.
        /// The span selection is reset to 1.
        /// </summary>
        private void LoadAdd_Click(object sender, RoutedEventArgs e)
        {
            if (FILES[SELECTEDFILE].NUMBERFORCES == MAXFORCE)
            {
                return;
            }

            FILES[SELECTEDFILE].NUMBERFORCES += 1;
            FILES[SELECTEDFILE].SELECTEDFORCE = FILES[SELECTEDFILE].NUMBERFORCES;
            FILES[SELECTEDFILE].SELECTEDVALUE = 1;

            // NUMEROFORCA only counts up; LoadDelete never lowers it. New names keep numbering on
            // after deletions, so names can skip numbers.
            NUMEROFORCA += 1;
            // Wipes the slot before filling it, so values left by an earlier deletion cannot carry
            // into the new force.
            ClearForces(FILES[SELECTEDFILE].SELECTEDFORCE);
            FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].FORCENAME = "Força " + NUMEROFORCA.ToString();
            FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].ACTIVE = true;
            FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].TYPE = 1;
            // A new force starts active, with TYPE 1 and a GAMA factor of 1.4.
            FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].GAMA = 1.4f;

            // The combo lists forces 0..NUMBERFORCES in order, so the new item's index matches its
            // force index. The combo's selection is not moved here.
            ComboBoxItem Newforce = new ComboBoxItem();
            Newforce.Content = FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].FORCENAME;
            LoadComboBox.Items.Add(Newforce);

            UpdateSelectedData();
            Draw(false);

        }

        /// <summary>
        /// Treats the combo index as the force index. Its slot is NOMORECHANGES[11].
        /// </summary>
        private void LoadComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!CheckTypeOfSender(sender, "ComboBox", 11))
            {
                // While RearrangeForceBoxUp rebuilds the list, SKIPCHANGE2 makes this handler
                // ignore the selection events that the rebuild fires.
                if (SKIPCHANGE2)
                {
                    NOMORECHANGES[11] = false;
                    return;
                }

                // The cast to short assumes SelectedIndex fits. A value of -1, meaning nothing
                // selected, would be stored as it is.
                FILES[SELECTEDFILE].SELECTEDFORCE = (short)LoadComboBox.SelectedIndex;
                // SKIPCHANGE is set here and cleared in GlobalWidth_Checked.
                SKIPCHANGE = true;
                UpdateSelectedData();
                Draw(false);
                NOMORECHANGES[11] = false;
            }
        }
        /// <summary>
        /// Removes the selected force by shifting every later force down one slot, then clearing
        /// the last slot. Force 0 can never be removed, because NUMBERFORCES == 0 returns early.
        /// Example: NUMBERFORCES = 3 and SELECTEDFORCE = 1 copy 2 into 1 and 3 into 2, clear 3, and
        /// leave NUMBERFORCES = 2.
        /// </summary>
        private void LoadDelete_Click(object sender, RoutedEventArgs e)
        {
            if (FILES[SELECTEDFILE].NUMBERFORCES == 0)
            {
                return;
            }

            // Fields are copied one by one. VALUE is copied only for spans 0..NUMEROAPOIOS.
            for (int I = FILES[SELECTEDFILE].SELECTEDFORCE + 1; I <= FILES[SELECTEDFILE].NUMBERFORCES; I++)
            {
                for (int J = 0; J <= FILES[SELECTEDFILE].NUMEROAPOIOS; J++)
                {
                    FILES[SELECTEDFILE].FORCE[I - 1].VALUE[J] = FILES[SELECTEDFILE].FORCE[I].VALUE[J];
                }
                FILES[SELECTEDFILE].FORCE[I - 1].FORCENAME = FILES[SELECTEDFILE].FORCE[I].FORCENAME;
                FILES[SELECTEDFILE].FORCE[I - 1].GAMA = FILES[SELECTEDFILE].FORCE[I].GAMA;
                FILES[SELECTEDFILE].FORCE[I - 1].GLOBALFORCE = FILES[SELECTEDFILE].FORCE[I].GLOBALFORCE;
                FILES[SELECTEDFILE].FORCE[I - 1].TYPE = FILES[SELECTEDFILE].FORCE[I].TYPE;
                FILES[SELECTEDFILE].FORCE[I - 1].ACTIVE = FILES[SELECTEDFILE].FORCE[I].ACTIVE;
            }

            // After the shift, the old last slot holds a duplicate of the force before it, so it
            // is cleared before the count drops.
            ClearForces(FILES[SELECTEDFILE].NUMBERFORCES);
            FILES[SELECTEDFILE].NUMBERFORCES -= 1;
            FILES[SELECTEDFILE].SELECTEDFORCE = 0;

            // S is 0 at this point, so Rearrange sets SelectedIndex to -1 and the combo box is left
            // with nothing selected.
            RearrangeForceBox(true);

            UpdateSelectedData();
            Draw(false);

        }

        private void ClearForces(short I)
        {
            FILES[SELECTEDFILE].FORCE[I].ACTIVE = false;
            FILES[SELECTEDFILE].FORCE[I].TYPE = 0;
            FILES[SELECTEDFILE].FORCE[I].FORCENAME = "";
            FILES[SELECTEDFILE].FORCE[I].GAMA = 0f;
            FILES[SELECTEDFILE].FORCE[I].GLOBALFORCE = false;
            for (int J = 0; J <= MAXPILAR; J++)
            {
                FILES[SELECTEDFILE].FORCE[I].VALUE[J] = 0f;
            }

        }
        /// <summary>
        /// Rebuilds the combo items from the force names 0..NUMBERFORCES, then restores the
        /// selection from the stored SELECTEDFORCE.
        /// </summary>
        private void RearrangeForceBox(bool Rearrange)
        {

            // S is read before Clear. Clearing removes the selected item and raises
            // SelectionChanged, and that handler can write the new index back into SELECTEDFORCE
            // if the combo has focus.
            short S = FILES[SELECTEDFILE].SELECTEDFORCE;
            LoadComboBox.Items.Clear();
            for (int I = 0; I <= FILES[SELECTEDFILE].NUMBERFORCES; I++)
            {
                LoadComboBox.Items.Add(FILES[SELECTEDFILE].FORCE[I].FORCENAME);
            }
            if (Rearrange)
            {
                // With Rearrange true the index is one below the stored selection. With false the
                // stored selection is kept as it is.
                LoadComboBox.SelectedIndex = S - 1;
            }
            else
            {
                LoadComboBox.SelectedIndex = S;
            }

        }
        /// <summary>
        /// Same rebuild as RearrangeForceBox, with the selection equal to SELECTEDFORCE with no
        /// offset. A call made while a rebuild is already running does nothing.
        /// </summary>
        private void RearrangeForceBoxUp()
        {
            if (!SKIPCHANGE2)
            {
                SKIPCHANGE2 = true;
                LoadComboBox.Items.Clear();
                for (int I = 0; I <= FILES[SELECTEDFILE].NUMBERFORCES; I++)
                {
                    LoadComboBox.Items.Add(FILES[SELECTEDFILE].FORCE[I].FORCENAME);
                }
                LoadComboBox.SelectedIndex = FILES[SELECTEDFILE].SELECTEDFORCE;
                // The flag is released only after SelectedIndex is set. Selection events from both
                // the Clear and the reselect are then ignored by the combo handler.
                SKIPCHANGE2 = false;
            }

        }
        /// <summary>
        /// Renames the selected force and rebuilds the combo on every keystroke, keeping the
        /// selection at SELECTEDFORCE. There is no redraw.
        /// </summary>
        private void LoadName_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!CheckTypeOfSender(sender, "TextBox", 13))
            {
                FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].FORCENAME = LoadName.Text;
                RearrangeForceBox(false);
                UpdateSelectedData();
                NOMORECHANGES[13] = false;
            }
        }

        /// <summary>
        /// Edits the load value of the selected force. A global force gets the value in every slot
        /// through GlobalLoadChange; otherwise only the entry for the selected span changes.
        /// </summary>
        private void CargaVao_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (!CheckTypeOfSender(sender, "Numeric", 14))
            {
                if (!CargaVao.Value.HasValue)
                {
                    NOMORECHANGES[14] = false;
                    return;
                }

                if (FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].GLOBALFORCE)
                {
                    GlobalLoadChange();
                }
                else
                {
                    FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].VALUE[FILES[SELECTEDFILE].SELECTEDVALUE] = (float)CargaVao.Value.Value;
                }

                Draw(false);
                NOMORECHANGES[14] = false;
            }
        }
        /// <summary>
        /// Stores the load factor of the selected force exactly as typed. No range is applied in
        /// this handler.
        /// </summary>
        private void GamaVao_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double?> e)
        {
            if (!CheckTypeOfSender(sender, "Numeric", 19))
            {
                if (!GamaVao.Value.HasValue)
                {
                    NOMORECHANGES[19] = false;
                    return;
                }
                FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].GAMA = (float)GamaVao.Value.Value;

                Draw(false);
                NOMORECHANGES[19] = false;

            }
        }

        /// <summary>
        /// Marks the selected force global and spreads the current CargaVao value over all its
        /// slots. Slot 20 is used here and slot 21 for Unchecked, so the two events guard each
        /// other separately.
        /// </summary>
        private void GlobalLoad_Checked(object sender, RoutedEventArgs e)
        {
            if (!CheckTypeOfSender(sender, "ToggleSwitch", 20))
            {
                FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].GLOBALFORCE = true;
                GlobalLoadChange();

                Draw(false);
                NOMORECHANGES[20] = false;
            }
        }

        /// <summary>
        /// Clears the global mark, then trims the values that GlobalLoadChange had spread beyond
        /// the real spans.
        /// </summary>
        private void GlobalLoad_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!CheckTypeOfSender(sender, "ToggleSwitch", 21))
            {
                FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].GLOBALFORCE = false;
                GlobalLoadReChange();

                Draw(false);
                NOMORECHANGES[21] = false;
            }
        }

        /// <summary>
        /// Writes the current CargaVao value into every slot 0..MAXVIGA, including slots past
        /// NUMEROAPOIOS that no span uses.
        /// </summary>
        private void GlobalLoadChange()
        {
            for (int I = 0; I <= MAXVIGA; I++)
            {
                FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].VALUE[I] = (float)CargaVao.Value.Value;
            }
        }
        /// <summary>
        /// Example: NUMEROAPOIOS = 3, VIGAS[0].Comprimento = 0 and VIGAS[3].Comprimento = 4. Slots
        /// 4..MAXVIGA and slot 0 are zeroed, and spans 1 to 3 keep the global value.
        /// </summary>
        private void GlobalLoadReChange()
        {
            for (int I = FILES[SELECTEDFILE].NUMEROAPOIOS + 1; I <= MAXVIGA; I++)
            {
                FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].VALUE[I] = 0f;
            }
            if (FILES[SELECTEDFILE].VIGAS[0].Comprimento == 0)
            {
                FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].VALUE[0] = 0f;
            }
            if (FILES[SELECTEDFILE].VIGAS[FILES[SELECTEDFILE].NUMEROAPOIOS].Comprimento == 0)
            {
                FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].VALUE[FILES[SELECTEDFILE].NUMEROAPOIOS] = 0f;
            }
        }
        /// <summary>
        /// TYPE takes only the values 1 and 2 through these two buttons. Only the panel is
        /// refreshed, with no redraw.
        /// </summary>
        private void VaoCargaTypeAnterior_Click(object sender, RoutedEventArgs e)
        {
            FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].TYPE = 1;
            UpdateSelectedData();
        }

        private void VaoCargaTypePosterior_Click(object sender, RoutedEventArgs e)
        {
            // Sets TYPE to 2 and refreshes the panel; there is no redraw.
            FILES[SELECTEDFILE].FORCE[FILES[SELECTEDFILE].SELECTEDFORCE].TYPE = 2;
            UpdateSelectedData();
        }

        #endregion

        #region Propriedades Events

        /// <summary>
        /// TIPOACO has two settings: this button sets 25 and the other sets 50.
        /// </summary>
        private void AcoAnterior_Click(object sender, RoutedEventArgs e)
        {
            FILES[SELECTEDFILE].TIPOACO = 25;
            UpdateSelectedData();
            Draw(false);
        }

        private void AcoPosterior_Click(object sender, RoutedEventArgs e)
        {
            FILES[SELECTEDFILE].TIPOACO = 50;
            UpdateSelectedData();
            Draw(false);
        }

        /// <summary>
        /// Steps the class down by one, then refreshes the panel and redraws.
        /// </summary>
        private void ClasseAgrAnterior_Click(object sender, RoutedEventArgs e)
        {
            FILES[SELECTEDFILE].CLASSEAGRESSIVIDADE = FILES[SELECTEDFILE].CLASSEAGRESSIVIDADE - 1;
            UpdateSelectedData();
            Draw(false);
        }

        /// <summary>
        /// Steps the class up by one, then refreshes the panel and redraws.
        /// </summary>
        private void ClasseAgrPosterior_Click(object sender, RoutedEventArgs e)
        {
            FILES[SELECTEDFILE].CLASSEAGRESSIVIDADE = FILES[SELECTEDFILE].CLASSEAGRESSIVIDADE + 1;
            UpdateSelectedData();
            Draw(false);
        }

        /// <summary>
        /// Steps TIPOBRITA down by one, then refreshes and redraws.
        /// </summary>
        private void BritaAnterior_Click(object sender, RoutedEventArgs e)
        {
            FILES[SELECTEDFILE].TIPOBRITA = FILES[SELECTEDFILE].TIPOBRITA - 1;
            UpdateSelectedData();
            Draw(false);
        }

        /// <summary>
        /// Steps TIPOBRITA up by one, then refreshes and redraws.
        /// </summary>
        private void BritaPosterior_Click(object sender, RoutedEventArgs e)
        {
            FILES[SELECTEDFILE].TIPOBRITA = FILES[SELECTEDFILE].TIPOBRITA + 1;
            UpdateSelectedData();
            Draw(false);
        }

        /// <summary>
        /// Moves DIAMETROACO to the next entry of the fixed ladder 0, 63, 80, 100, 125, 160, 200,
        /// 225, 250, 320, 400. Example: 125 becomes 160. At 400, or at any value not on the ladder,
        /// it stays unchanged.
        /// </summary>
        private void AcoDiaPosterior_Click(object sender, RoutedEventArgs e)
        {
            switch (FILES[SELECTEDFILE].DIAMETROACO)
            {
                case 0:
                    FILES[SELECTEDFILE].DIAMETROACO = 63;
                    break;
                case 63:
                    FILES[SELECTEDFILE].DIAMETROACO = 80;
                    break;
                case 80:
                    FILES[SELECTEDFILE].DIAMETROACO = 100;
                    break;
                case 100:
                    FILES[SELECTEDFILE].DIAMETROACO = 125;
                    break;
                case 125:
                    FILES[SELECTEDFILE].DIAMETROACO = 160;
                    break;
                case 160:
                    FILES[SELECTEDFILE].DIAMETROACO = 200;
                    break;
                case 200:
                    FILES[SELECTEDFILE].DIAMETROACO = 225;
                    break;
                case 225:
                    FILES[SELECTEDFILE].DIAMETROACO = 250;
                    break;
                case 250:
                    FILES[SELECTEDFILE].DIAMETROACO = 320;
                    break;
                case 320:
                    FILES[SELECTEDFILE].DIAMETROACO = 400;
                    break;
            }
            UpdateSelectedData();
            Draw(false);
        }

        /// <summary>
        /// Reverse of the ladder above. Example: 80 becomes 63. At 0, or at a value not on the
        /// ladder, it stays unchanged.
        /// </summary>
        private void AcoDiaAnterior_Click(object sender, RoutedEventArgs e)
        {
            switch (FILES[SELECTEDFILE].DIAMETROACO)
            {
                case 63:
                    FILES[SELECTEDFILE].DIAMETROACO = 0;
                    break;
                case 80:
                    FILES[SELECTEDFILE].DIAMETROACO = 63;
                    break;
                case 100:
                    FILES[SELECTEDFILE].DIAMETROACO = 80;
                    break;
                case 125:
                    FILES[SELECTEDFILE].DIAMETROACO = 100;
                    break;
                case 160:
                    FILES[SELECTEDFILE].DIAMETROACO = 125;
                    break;
                case 200:
                    FILES[SELECTEDFILE].DIAMETROACO = 160;
                    break;
                case 225:
                    FILES[SELECTEDFILE].DIAMETROACO = 200;
                    break;
                case 250:
                    FILES[SELECTEDFILE].DIAMETROACO = 225;
                    break;
                case 320:
                    FILES[SELECTEDFILE].DIAMETROACO = 250;
                    break;
                case 400:
                    FILES[SELECTEDFILE].DIAMETROACO = 320;
                    break;
            }
            UpdateSelectedData();
            Draw(false);
        }

        /// <summary>
        /// Steps down by 10 above 50 and by 5 at 50 or below, stopping at 10. Example: 60 goes to
        /// 50, then 50 goes to 45.
        /// </summary>
        private void ConcAnterior_Click(object sender, RoutedEventArgs e)
        {
            if (FILES[SELECTEDFILE].TIPOCONCRETO != 10)
            {
                if (FILES[SELECTEDFILE].TIPOCONCRETO > 50)
                {
                    FILES[SELECTEDFILE].TIPOCONCRETO -= 10;
                }
                else
                {
                    FILES[SELECTEDFILE].TIPOCONCRETO -= 5;
                }
                UpdateSelectedData();
                Draw(false);
            }
        }

        /// <summary>
        /// Steps up by 5 below 50 and by 10 from 50, stopping at 90. Example: 45 goes to 50, then
        /// 50 goes to 60. The split points in the two handlers make each step undo the other.
        /// </summary>
        private void ConPosterior_Click(object sender, RoutedEventArgs e)
        {
            if (FILES[SELECTEDFILE].TIPOCONCRETO != 90)
            {
                if (FILES[SELECTEDFILE].TIPOCONCRETO >= 50)
                {
                    FILES[SELECTEDFILE].TIPOCONCRETO += 10;
                }
                else
                {
                    FILES[SELECTEDFILE].TIPOCONCRETO += 5;
                }
                UpdateSelectedData();
                Draw(false);
            }
        }

        /// <summary>
        /// Opens a modal dialog, so the main window waits until it is closed.
        /// </summary>
        private void BritaHelp_Click(object sender, RoutedEventArgs e)
        {
            BritaData F = new BritaData();
            F.ShowDialog();
        }

        /// <summary>
        /// Opens a modal dialog, so the main window waits until it is closed.
        /// </summary>
        private void AgressHelp_Click(object sender, RoutedEventArgs e)
        {
            ClasseAgressividadeData F = new ClasseAgressividadeData();
            F.ShowDialog();
        }
        #endregion

        #region Pilar Events

        /// <summary>
        /// Uses the stored GLOBALPILAR flag, not the switch. When it is set, all pillars
        /// 1..NUMEROAPOIOS are changed; otherwise only the selected pillar is.
        /// </summary>
        private void PilarCont_Checked(object sender, RoutedEventArgs e)
        {
            if (!CheckTypeOfSender(sender, "ToggleSwitch", 15))
            {
                if (FILES[SELECTEDFILE].GLOBALPILAR)
                {
                    for (int I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
                    {
                        FILES[SELECTEDFILE].PILARES[I].Cont = true;
                    }
                }
                else
                {
                    FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].SELECTEDPILAR].Cont = true;
                }

                Draw(false);
                NOMORECHANGES[15] = false;
            }
        }

        /// <summary>
        /// Same as the Checked handler but clears Cont, using its own slot 16.
        /// </summary>
        private void PilarCont_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!CheckTypeOfSender(sender, "ToggleSwitch", 16))
            {
                if (FILES[SELECTEDFILE].GLOBALPILAR)
                {
                    for (int I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
                    {
                        FILES[SELECTEDFILE].PILARES[I].Cont = false;
                    }
                }
                else
                {
                    FILES[SELECTEDFILE].PILARES[FILES[SELECTEDFILE].SELECTEDPILAR].Cont = false;
                }

                Draw(false);
                NOMORECHANGES[16] = false;
            }
        }

        private bool CheckTypeOfSender(object sender, string Type, int I)
        {
            if (!IsLoaded)
            {
                return true;
            }

            // Type must name the sender's real control class, because the explicit cast throws
            // InvalidCastException otherwise. An unknown Type string skips the focus test.
            switch (Type)
            {

                case "Numeric":
                    {
                        NumericUpDown X = (NumericUpDown)sender;
                        if (!(X.IsMouseCaptureWithin || X.IsKeyboardFocusWithin))
                        {
                            return true;
                        }
                        break;
                    }

                case "TextBox":
                    {
                        TextBox X = (TextBox)sender;
                        if (!(X.IsMouseCaptureWithin || X.IsKeyboardFocusWithin))
                        {
                            return true;
                        }
                        break;
                    }

                case "ComboBox":
                    {
                        ComboBox X = (ComboBox)sender;
                        if (!(X.IsMouseCaptureWithin || X.IsKeyboardFocusWithin))
                        {
                            return true;
                        }
                        break;
                    }

                // Tab controls and toggle switches use IsMouseOver instead of
                // IsMouseCaptureWithin.
                case "TabControl":
                    {
                        MetroAnimatedTabControl X = (MetroAnimatedTabControl)sender;
                        if (!(X.IsMouseOver || X.IsKeyboardFocusWithin))
                        {
                            return true;
                        }
                        break;
                    }

                case "ToggleSwitch":
                    {
                        ToggleSwitch X = (ToggleSwitch)sender;
                        if (!(X.IsMouseOver || X.IsKeyboardFocusWithin))
                        {
                            return true;
                        }
                        break;
                    }
            }

            //Prevent multiple events at once
            if (NOMORECHANGES[I])
            {
                return true;
            }
            else
            {
                NOMORECHANGES[I] = true;
            }
            return false;
        }

        /// <summary>
        /// Copies the panel's current X, Y, offset and continuity to every pillar 1..NUMEROAPOIOS.
        /// It then sets GLOBALPILAR and recomputes the spans. The offset is copied without the
        /// width clamp that DesPilar_ValueChanged applies.
        /// </summary>
        private void PilarGlobal_Checked(object sender, RoutedEventArgs e)
        {
            if (!CheckTypeOfSender(sender, "ToggleSwitch", 17))
            {
                for (int I = 1; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
                {
                    FILES[SELECTEDFILE].PILARES[I].X = XPilar.Value.Value;
                    FILES[SELECTEDFILE].PILARES[I].Y = YPilar.Value.Value;
                    FILES[SELECTEDFILE].PILARES[I].Desl = DesPilar.Value.Value;
                    FILES[SELECTEDFILE].PILARES[I].Cont = PilarCont.IsChecked.Value;
                }
                FILES[SELECTEDFILE].GLOBALPILAR = true;
                ChangeYVaoGlobal();

                Draw(false);
                NOMORECHANGES[17] = false;
            }
        }
        /// <summary>
        /// Only clears the flag. The values already copied to each pillar stay.
        /// </summary>
        private void PilarGlobal_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!CheckTypeOfSender(sender, "ToggleSwitch", 18))
            {
                FILES[SELECTEDFILE].GLOBALPILAR = false;

                Draw(false);
                NOMORECHANGES[18] = false;
            }
        }
        #endregion

        #region Menu Events
        /// <summary>
        /// Opens a modal dialog, so the main window waits until it is closed.
        /// </summary>
        private void MainMenuHelpAbout_Click(object sender, RoutedEventArgs e)
        {
            About F = new About();
            F.ShowDialog();
        }
        #endregion

    }
}
