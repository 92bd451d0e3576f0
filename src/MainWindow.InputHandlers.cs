/*
 * Event handlers for the window's input: the text box that renames the selected file,
 * drag-and-drop onto text boxes, and the two scale inputs that rescale the drawing. Handlers that
 * touch file data do nothing while OPENFILES is 0. File slots in FILES are 1-based, so tab index i
 * maps to tab File(i + 1) and to FILES[i + 1]. The drag handlers copy the dropped string into the
 * target text box: entering the box adds a light-blue 2-unit border, and leaving it restores the
 * 1-unit grey border. A scale change is written into the selected file and followed by
 * Draw(false), so the canvas takes the new value at once.
 */
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows;
using System.Windows.Controls;





namespace ProjetoTcc
{
    #pragma warning disable IDE0060, RCS1163, MA0046, IDE0051
    public partial class MainWindow : MetroWindow
    {
        // HotKeys - Keyboard Events
        private void MainWindow_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        // Property grid datapoints on focus lost
        private void VigaDataGrid_LostFocus(object sender, RoutedEventArgs e)
        {
            // Se não tem nenhum dado
            if (OPENFILES == 0)
            {
                // With no file open there is no tab header or FILES entry to rename, so the typed
                // text is dropped.
                return;
            }
            else if (Operators.CompareString(VigaDataTxtBox.Text, "=", false) == 0 || !VigaDataTxtBox.Text.StartsWith("=", StringComparison.Ordinal))
            {
                // This runs when the text is exactly "=" or does not start with "="; any longer
                // text that starts with "=" leaves the name unchanged. Tab index 0 is case 1, so
                // the case number is both the File tab's number and the FILES slot. For example,
                // with the third tab (index 2) selected, File3 and FILES[3] are renamed.
                switch (MainTabControl.SelectedIndex + 1)
                {
                    // Chance the name in the FILE and in the GUI
                    // (I want it to dynamically change in the GUI, but it would be dumb to call the GUI change every keypress in the textbox)
                    case 1:
                        File1.Header = VigaDataTxtBox.Text;
                        // The stored name is read back from the header, so it matches what the tab
                        // shows. Saving later compares this name with the saved path to decide
                        // whether to ask for a new location.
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




        // Grid X Scale
        private void GridScaleX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (OPENFILES != 0)
            {
                // The scale is stored on the selected file's data, not only in the control, and
                // Draw(false) repaints using it.
                FILES[SELECTEDFILE].XSCALE = (float)GridScaleX.Value;
                Draw(false);
            }
        }

        // Grid Y Scale
        private void GridScaleY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (OPENFILES != 0)
            {
                // Same flow as the X scale, for the vertical axis.
                FILES[SELECTEDFILE].YSCALE = (float)GridScaleY.Value;
                Draw(false);
            }
        }


    }
}
