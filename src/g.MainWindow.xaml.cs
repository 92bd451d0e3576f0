using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows;
using System.Windows.Controls;





namespace ProjetoTcc
{
    #pragma warning disable IDE0060, RCS1163, MA0046, IDE0051
    public partial class g : MetroWindow
    {
        // HotKeys - Keyboard Events
        private void MainWindow_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        // Main tab changed
        public async void MainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // If there is at least one file
            if (OPENFILES != 0)
            {
                // Change the selected file
                ChangeSelectedFile((short)(MainTabControl.SelectedIndex + 1));
                // Change grid visibility to selected file
                if ((Operators.CompareString(FILES[MainTabControl.SelectedIndex + 1].FILENAME, "Viga", false) != 0) && (Operators.CompareString(FILES[MainTabControl.SelectedIndex + 1].FILENAME, "Viga-", false) != 0))
                {
                    // Unsaved changes prompt a save as soon as the user switches to another tab.
                    if (FILES[MainTabControl.SelectedIndex + 1].SAVED == SAVETYPE.FALSE)
                    {
                        var result = await DialogManager.ShowMessageAsync(this, "Salvar alterações em " + FILES[MainTabControl.SelectedIndex + 1].FILENAME + "?", "Seu trabalho atual será perdido para sempre, salve-o caso queira manter", MessageDialogStyle.AffirmativeAndNegative);
                        if (result == MessageDialogResult.Affirmative)
                        {
                            MainMenuFileSave_Click(sender, e);
                        }
                    }
                }
            }

            // Control the "add viga" button visibility
            if (MainTabControl.SelectedIndex + 1 == OPENFILES)
            {
                // The add-tab button works only on the last tab, so new files are always appended
                // after the highest open slot.
                MainTabControl.AddItemTabButton.Visibility = Visibility.Visible;
                MainTabControl.AddItemTabButton.IsHitTestVisible = true;
            }
            else
            {
                // The button is only visible and clickable for the last opened file
                MainTabControl.AddItemTabButton.Visibility = Visibility.Hidden;
                MainTabControl.AddItemTabButton.IsHitTestVisible = false;
            }

            // Change the grid and etc visiblity
            if (OPENFILES > 1)
            {
                ChangeGridVisibility(1);
            }
            else
            {
                ChangeGridVisibility(0);
            }
        }

        // Property grid datapoints on focus lost
        private void VigaDataGrid_LostFocus(object sender, RoutedEventArgs e)
        {
            // Se não tem nenhum dado
            if (OPENFILES == 0)
            {
                return;
            }
            else if (Operators.CompareString(VigaDataTxtBox.Text, "=", false) == 0 || !VigaDataTxtBox.Text.StartsWith("=", StringComparison.Ordinal))
            {
                // Tab index n is shown by tab FileN+1 and belongs to FILES[n+1].
                switch (MainTabControl.SelectedIndex + 1)
                {
                    // Chance the name in the FILE and in the GUI
                    // (I want it to dynamically change in the GUI, but it would be dumb to call the GUI change every keypress in the textbox)
                    case 1:
                        File1.Header = VigaDataTxtBox.Text;
                        FILES[MainTabControl.SelectedIndex + 1].FILENAME = (string)File1.Header;
                        break;

                    case 2:
                        File2.Header = VigaDataTxtBox.Text;
                        FILES[MainTabControl.SelectedIndex + 1].FILENAME = (string)File2.Header;
                        break;

                    case 3:
                        File3.Header = VigaDataTxtBox.Text;
                        FILES[MainTabControl.SelectedIndex + 1].FILENAME = (string)File3.Header;
                        break;

                    case 4:
                        File4.Header = VigaDataTxtBox.Text;
                        FILES[MainTabControl.SelectedIndex + 1].FILENAME = (string)File4.Header;
                        break;

                    case 5:
                        File5.Header = VigaDataTxtBox.Text;
                        FILES[MainTabControl.SelectedIndex + 1].FILENAME = (string)File5.Header;
                        break;

                    case 6:
                        File6.Header = VigaDataTxtBox.Text;
                        FILES[MainTabControl.SelectedIndex + 1].FILENAME = (string)File6.Header;
                        break;

                    case 7:
                        File7.Header = VigaDataTxtBox.Text;
                        FILES[MainTabControl.SelectedIndex + 1].FILENAME = (string)File7.Header;
                        break;

                    case 8:
                        File8.Header = VigaDataTxtBox.Text;
                        FILES[MainTabControl.SelectedIndex + 1].FILENAME = (string)File8.Header;
                        break;

                    case 9:
                        File9.Header = VigaDataTxtBox.Text;
                        FILES[MainTabControl.SelectedIndex + 1].FILENAME = (string)File9.Header;
                        break;

                    case 10:
                        File10.Header = VigaDataTxtBox.Text;
                        FILES[MainTabControl.SelectedIndex + 1].FILENAME = (string)File10.Header;
                        break;
                }
            }
        }



        // The pilar numeric things value changed
        private void EdPilar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // FIRSTLOADED suppresses these handlers while the controls are being filled
            // programmatically.
            if ((OPENFILES != 0) && (!FIRSTLOADED))
            {
                if (PilarCont.IsOn)
                {
                    PilarChange(1, (short)PILAR1, (short)XPilar.Value, (short)Conversions.ToInteger(YPilar.Value));
                }
                else if (PilarGlobal.IsOn)
                {
                    // Passing -1 instead of a pillar index applies the change to all pillars.
                    PilarChange(1, -1, (short)XPilar.Value, (short)Conversions.ToInteger(YPilar.Value));
                }
                else
                {
                    PilarChange(1, (short)PILAR1, (short)XPilar.Value, (short)Conversions.ToInteger(YPilar.Value));
                }

                Draw(false);
            }
        }

        // The vao numeric things value changed
        private void VaoVigaAE_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if ((OPENFILES != 0) && (!FIRSTLOADED))
            {
                VaoChange(1, (short)VAO, (int)Math.Round(XVao.Value.GetValueOrDefault()), (int)Math.Round(YVao.Value.GetValueOrDefault()), (int)Math.Round(CompVao.Value.GetValueOrDefault()));
                Draw(false);
            }
        }

        // The load numeric things value changed
        private void LoadAE_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if ((OPENFILES != 0) && (!FIRSTLOADED))
            {
                if (GlobalLoad.IsOn)
                {
                    // A type of -1 applies the load to all types.
                    LoadChange((short)VAOCARGA, 0, 0, 0, -1, -1, "", (int)Math.Round(CargaVao.Value.GetValueOrDefault()), (int)Math.Round(GamaVao.Value.GetValueOrDefault()));
                }
                else
                {
                    LoadChange((short)VAOCARGA, 0, 0, 0, (int)VAOCARGATYPE, (int)VAOCARGATYPE, "", (int)Math.Round(CargaVao.Value.GetValueOrDefault()), (int)Math.Round(GamaVao.Value.GetValueOrDefault()));
                }

                Draw(false);
            }
        }


        // Dropped text is written into the textbox
        private void AddNewElement(object sender, System.Windows.DragEventArgs e)
        {
            ((TextBox)sender).Text = (string)e.Data.GetData(DataFormats.StringFormat, true);
        }

        // Active the new element to appear
        private void MAddNewElementIn(object sender, System.Windows.DragEventArgs e)
        {
            ((TextBox)sender).Text = (string)e.Data.GetData(DataFormats.StringFormat, true);
            ((TextBox)sender).BorderBrush = System.Windows.Media.Brushes.LightBlue;
            ((TextBox)sender).BorderThickness = new Thickness(2);
        }

        // Mouse leaved the dragzone
        private void AddNewElement_Out(object sender, System.Windows.DragEventArgs e)
        {
            var textbox = (TextBox)sender;
            // Undo it
            ((TextBox)sender).BorderBrush = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFABADB3");
            ((TextBox)sender).BorderThickness = new Thickness(1);
        }


        // Previous Beam Concrete
        private void ConcAnterior_Click(object sender, RoutedEventArgs e)
        {
            // Steps back one entry with wrap-around. Adding Count-1 keeps the value non-negative.
            // With 7 entries, index 0 becomes 6.
            CONCRETESELECTEDVIGA = checked((short)unchecked(NewConcrete.Count - 1 + checked(CONCRETESELECTEDVIGA - 1)) % NewConcrete.Count);
            // The labels are recomputed from the file's strength value, which is updated only two
            // lines below, so they show the previous value.
            StrengthNext();
            StrengthBefore();
            TipoCon.Text = NewConcrete[CONCRETESELECTEDVIGA].Tipo;
            FILES[SELECTEDFILE].VIGACONCRETESTRENGTH = NewConcrete[CONCRETESELECTEDVIGA].fck;
            FILES[SELECTEDFILE].VIGACONCRETESTYPE = (short)CONCRETESELECTEDVIGA;
            Draw(false);
            UpdateCalc();
        }

        // Next Beam Concrete
        private void ConPosterior_Click(object sender, RoutedEventArgs e)
        {
            // Steps forward with wrap-around, so the last entry goes back to 0.
            CONCRETESELECTEDVIGA = checked((short)checked(CONCRETESELECTEDVIGA + 1) % NewConcrete.Count);
            StrengthNext();
            StrengthBefore();
            TipoCon.Text = NewConcrete[CONCRETESELECTEDVIGA].Tipo;
            FILES[SELECTEDFILE].VIGACONCRETESTRENGTH = NewConcrete[CONCRETESELECTEDVIGA].fck;
            FILES[SELECTEDFILE].VIGACONCRETESTYPE = (short)CONCRETESELECTEDVIGA;
            Draw(false);
            UpdateCalc();
        }

        // Previous Beam Concrete Steel
        private void AcoAnterior_Click(object sender, RoutedEventArgs e)
        {
            checked
            {
                // Same backward wrap-around as for concrete: (Length-1+i)%Length.
                STEELTYPESELECTEDVIGA = unchecked(Circular.Length - 1 + unchecked(STEELTYPESELECTEDVIGA - 1)) % Circular.Length;
                TipoAco.Text = Circular[STEELTYPESELECTEDVIGA];
                FILES[SELECTEDFILE].VIGAACOTYPE = (short)STEELTYPESELECTEDVIGA;
                Draw(false);
                UpdateCalc();
            }
        }

        // Next Beam Concrete Steel
        private void AcoPosterior_Click(object sender, RoutedEventArgs e)
        {
            checked
            {
                STEELTYPESELECTEDVIGA = (STEELTYPESELECTEDVIGA + 1) % Circular.Length;
                TipoAco.Text = Circular[STEELTYPESELECTEDVIGA];
                FILES[SELECTEDFILE].VIGAACOTYPE = (short)STEELTYPESELECTEDVIGA;
                Draw(false);
                UpdateCalc();
            }
        }

        // Previous Beam Concrete Steel Diameter
        private void AcoDiaAnterior_Click(object sender, RoutedEventArgs e)
        {
            checked
            {
                // Backward wrap-around over the bar diameter list.
                DIAMETROSELECTEDVIGA = unchecked(NewBitola.Count - 1 + unchecked(DIAMETROSELECTEDVIGA - 1)) % NewBitola.Count;
                DiaAco.Text = NewBitola[DIAMETROSELECTEDVIGA] + " mm";
                FILES[SELECTEDFILE].VIGACONCRETESDIAMETER = (short)DIAMETROSELECTEDVIGA;
                Draw(false);
                UpdateCalc();
            }
        }

        // Next Beam Concrete Steel Diameter
        private void AcoDiaPosterior_Click(object sender, RoutedEventArgs e)
        {
            checked
            {
                DIAMETROSELECTEDVIGA = (DIAMETROSELECTEDVIGA + 1) % NewBitola.Count;
                DiaAco.Text = NewBitola[DIAMETROSELECTEDVIGA] + " mm";
                FILES[SELECTEDFILE].VIGACONCRETESDIAMETER = (short)DIAMETROSELECTEDVIGA;
                Draw(false);
                UpdateCalc();
            }
        }

        // Previous Beam Concrete Agress Class
        private void ClasseAgrAnterior_Click(object sender, RoutedEventArgs e)
        {
            checked
            {
                // Backward wrap-around over the exposure classes.
                AGRESSSELECTEDVIGA = unchecked(ClassesAgress.Count - 1 + unchecked(AGRESSSELECTEDVIGA - 1)) % ClassesAgress.Count;
                ClassAgr.Text = ClassesAgress[AGRESSSELECTEDVIGA];
                FILES[SELECTEDFILE].VIGAAGRESSIONCLASS = (short)AGRESSSELECTEDVIGA;
                Draw(false);
                UpdateCalc();
            }
        }

        // Next Beam Concrete Agress Class
        private void ClasseAgrPosterior_Click(object sender, RoutedEventArgs e)
        {
            checked
            {
                AGRESSSELECTEDVIGA = (AGRESSSELECTEDVIGA + 1) % ClassesAgress.Count;
                ClassAgr.Text = ClassesAgress[AGRESSSELECTEDVIGA];
                FILES[SELECTEDFILE].VIGAAGRESSIONCLASS = (short)AGRESSSELECTEDVIGA;
                Draw(false);
                UpdateCalc();
            }
        }

        // Previous Beam Concrete Agress Size
        private void BritaAnterior_Click(object sender, RoutedEventArgs e)
        {
            checked
            {
                // Backward wrap-around over the aggregate sizes.
                BRITASELECTEDVIGA = unchecked(Brxx6.Length - 1 + unchecked(BRITASELECTEDVIGA - 1)) % Brxx6.Length;
                Brita.Text = Brxx6[BRITASELECTEDVIGA];
                FILES[SELECTEDFILE].VIGABRITASIZETYPE = (short)BRITASELECTEDVIGA;
                Draw(false);
                UpdateCalc();
            }
        }

        // Next Beam Concrete Agress Size
        private void BritaPosterior_Click(object sender, RoutedEventArgs e)
        {
            checked
            {
                BRITASELECTEDVIGA = (BRITASELECTEDVIGA + 1) % Brxx6.Length;
                Brita.Text = Brxx6[BRITASELECTEDVIGA];
                FILES[SELECTEDFILE].VIGABRITASIZETYPE = (short)BRITASELECTEDVIGA;
                Draw(false);
                UpdateCalc();
            }
        }



        // Grid X Scale
        private void GridScaleX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (OPENFILES != 0)
            {
                FILES[SELECTEDFILE].GLOBALXZOOM = (float)GridScaleX.Value;
                Draw(false);
            }
        }

        // Grid Y Scale
        private void GridScaleY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (OPENFILES != 0)
            {
                FILES[SELECTEDFILE].GLOBALYZOOM = (float)GridScaleY.Value;
                Draw(false);
            }
        }

        // Grid Zoom
        private void GridSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (OPENFILES != 0)
            {
                FILES[SELECTEDFILE].GLOBALZOOM = (float)GridSlider.Value;
                Draw(false);
            }
        }



        private void StrengthNext()
        {
            checked
            {
                // Only the strength values 15 to 45 in steps of 5 update the label. Any other
                // value leaves the previous text in place.
                switch (FILES[SELECTEDFILE].VIGACONCRETESTRENGTH)
                {
                    case 15:
                        AguardaFck.Content = "Cαs";
                        break;

                    case 20:
                        AguardaFck.Content = "BαD";
                        break;

                    case 25:
                        AguardaFck.Content = "CαD";
                        break;

                    case 30:
                        AguardaFck.Content = "BαA";
                        break;

                    case 35:
                        AguardaFck.Content = "CαA";
                        break;

                    case 40:
                        AguardaFck.Content = "BαP";
                        break;

                    case 45:
                        AguardaFck.Content = "CαP";
                        break;
                }
            }
        }

        private void StrengthBefore()
        {
            checked
            {
                // Same set of values as StrengthNext. Other values leave the label unchanged.
                switch (FILES[SELECTEDFILE].VIGACONCRETESTRENGTH)
                {
                    case 15:
                        RetardaFck.Content = "Δs";
                        break;

                    case 20:
                        RetardaFck.Content = "CαS";
                        break;

                    case 25:
                        RetardaFck.Content = "BαD";
                        break;

                    case 30:
                        RetardaFck.Content = "CαD";
                        break;

                    case 35:
                        RetardaFck.Content = "BαA";
                        break;

                    case 40:
                        RetardaFck.Content = "CαA";
                        break;

                    case 45:
                        RetardaFck.Content = "BαP";
                        break;
                }
            }
        }
    }
}
