/*
 * Handles window load, canvas panning and wheel zoom, closing open documents, and stepping through
 * the supports and spans of the selected beam document. All handlers share the 1-based FILES
 * array, the OPENFILES count and the SELECTEDFILE index. Most of them change the selected entry
 * and then call UpdateSelectedData, CalcSelfWeightValue, CalcA1A2 or Draw to refresh the view.
 * Closing a document moves every later entry down one slot by copying fields, then hides the
 * highest tab header, since headers stay tied to slot numbers. Handlers gated by CheckTypeOfSender
 * clear their matching NOMORECHANGES flag once they have run.
 */
#pragma warning disable 1591

namespace ProjetoTcc {
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using MahApps.Metro.Controls;
    using MahApps.Metro.Controls.Dialogs;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    
    
    public partial class MainWindow : MetroWindow {

        /// <summary>
        /// Prepares the window on startup. If a path was passed on the command line it opens that
        /// file, and otherwise it starts with no document loaded.
        /// </summary>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts from the same grid state that CloseFile sets once the last document is
            // closed.
            this.ChangeGridVisibility(0);
            // Element 0 of GetCommandLineArgs is the program itself, so a count above 1 means a
            // path was given. Only the first argument after it is used and any further ones are
            // ignored.
            if ((Environment.GetCommandLineArgs().Length > 1))
            {
                string Filename = Environment.GetCommandLineArgs()[1];
                try
                {
                    this.RedimVariables();
                    this.CheckRecentFiles();
                    // GetFullPath resolves a relative argument against the current directory
                    // before it reaches OpenFile.
                    this.OpenFile(System.IO.Path.GetFullPath(Filename));
                    this.Draw(false);
                }
                catch (Exception ex)
                {
                    // A failure in any of the four calls above lands here, so a file that fails
                    // partway is never drawn. The exception is recorded in and then cleared from
                    // the Visual Basic runtime error state, and the user sees only the dialog.
                    ProjectData.SetProjectError(ex);
                    string metroDialogTitle = "Arquivo corrompido ou não localizado";
                    string metroDialogMessage = "Por favor, inicie um arquivo novo";
                    // ShowMessageAsync is not awaited, so the handler returns while the dialog is
                    // still open.
                    DialogManager.ShowMessageAsync(this, metroDialogTitle, metroDialogMessage, MessageDialogStyle.Affirmative, null);
                    ProjectData.ClearProjectError();
                }
            }
            else
            {
                this.RedimVariables();
                this.CheckRecentFiles();
            }
        }

        /// <summary>
        /// Pans the selected document by moving its ORIGIN while the left or middle mouse button is
        /// held down. It redraws on every move whenever a document is open.
        /// </summary>
        private void MainCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // With no document open, nothing is read from FILES.
            if ((this.OPENFILES != 0))
            {
                // If several entries are flagged SELECTED, the last one wins. If none is flagged,
                // SELECTEDFILE keeps its previous value.
                for (short i = 1; (i <= this.OPENFILES); i = checked((short)(i + 1)))
                {
                    if (this.FILES[i].SELECTED)
                    {
                        this.SELECTEDFILE = i;
                    }
                }
                // The non-short-circuit `|` tests both buttons, and either one starts a drag.
                if (((Mouse.MiddleButton == MouseButtonState.Pressed) | (Mouse.LeftButton == MouseButtonState.Pressed)))
                {
                    // On the first move of a press, the cursor point and the origin are stored
                    // once. Each later move is measured from this snapshot rather than from the
                    // previous move.
                    if (!this.CLICKED)
                    {
                        this.MOUSEPOINTERCLICK = Mouse.GetPosition(this.MainCanvas);
                        this.TEMPORIGIN = this.FILES[this.SELECTEDFILE].ORIGIN;
                    }
                    this.MOUSEPOINTER = Mouse.GetPosition(this.MainCanvas);
                    this.CLICKED = true;
                    // The new origin is the stored origin plus the cursor's travel since the
                    // press. For example, with origin (100,50), click (200,200) and cursor
                    // (230,190), the origin becomes (130,40).
                    this.FILES[this.SELECTEDFILE].ORIGIN.X = (this.TEMPORIGIN.X - (this.MOUSEPOINTERCLICK.X - this.MOUSEPOINTER.X));
                    this.FILES[this.SELECTEDFILE].ORIGIN.Y = (this.TEMPORIGIN.Y - (this.MOUSEPOINTERCLICK.Y - this.MOUSEPOINTER.Y));
                }
                else
                {
                    // Once the buttons are released, the next press takes a fresh snapshot.
                    this.CLICKED = false;
                }
                this.Draw(true);
            }
        }

        /// <summary>
        /// Zooms by stepping GridSlider.Value up or down. The slider value is the only thing
        /// changed here; SCALE is only read.
        /// </summary>
        private void MainCanvas_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if ((this.OPENFILES != 0))
            {
                for (short i = 1; (i <= this.OPENFILES); i = checked((short)(i + 1)))
                {
                    if (this.FILES[i].SELECTED)
                    {
                        this.SELECTEDFILE = i;
                    }
                }
                // OLDSCALE keeps the scale from before this step. The checked cast throws
                // OverflowException if SCALE lies outside the short range.
                this.OLDSCALE = checked((short)this.FILES[this.SELECTEDFILE].SCALE);
                // Scrolling up adds 1 below 15 and 2 from 15 up to 97. For example, 14 goes to 15,
                // 15 goes to 17, and 97 goes to 99.
                if ((e.Delta > 0))
                {
                    if ((this.GridSlider.Value < 15))
                    {
                        this.GridSlider.Value += 1;
                    }
                    else if ((this.GridSlider.Value < 98))
                    {
                        this.GridSlider.Value += 2;
                    }
                    else
                    {
                        // Both tests run in the same call, so 98 becomes 99 and then 100. A value
                        // of 99 becomes 100, and 100 stays where it is.
                        if ((this.GridSlider.Value == 98))
                        {
                            this.GridSlider.Value = 99;
                        }
                        if ((this.GridSlider.Value == 99))
                        {
                            this.GridSlider.Value = 100;
                        }
                    }
                }
                else if ((this.GridSlider.Value > 15))
                {
                    // Scrolling down subtracts 2 above 15 and 1 from 15 down to 2, so the value
                    // never goes below 1. For example, 17 goes to 15 and then to 14.
                    this.GridSlider.Value -= 2;
                }
                else if ((this.GridSlider.Value > 1))
                {
                    this.GridSlider.Value -= 1;
                }
                this.Draw(true);
            }
        }

        /// <summary>
        /// Closes the selected document. Each later entry moves down one slot, the last slot is
        /// passed to CreateNewFile, the highest tab header is hidden, and the selection and count
        /// are adjusted.
        /// </summary>
        private void CloseFile()
        {
            if ((this.OPENFILES != 0))
            {
                // The closed entry is always the one that is currently selected.
                short closingFile = this.SELECTEDFILE;
                // For example, closing entry 2 of 4 copies entry 3 into 2 and entry 4 into 3.
                // Closing the last entry copies nothing.
                for (short i = checked((short)(closingFile + 1)); (i <= this.OPENFILES); i = checked((short)(i + 1)))
                {
                    this.FILES[checked((i - 1))].FILENAME = this.FILES[i].FILENAME;
                    this.FILES[checked((i - 1))].FILEFOLDER = this.FILES[i].FILEFOLDER;
                    this.FILES[checked((i - 1))].SELECTEDPILAR = this.FILES[i].SELECTEDPILAR;
                    this.FILES[checked((i - 1))].SELECTEDVAO = this.FILES[i].SELECTEDVAO;
                    this.FILES[checked((i - 1))].SAVED = this.FILES[i].SAVED;
                    this.FILES[checked((i - 1))].SCALE = this.FILES[i].SCALE;
                    this.FILES[checked((i - 1))].XSCALE = this.FILES[i].XSCALE;
                    this.FILES[checked((i - 1))].YSCALE = this.FILES[i].YSCALE;
                    this.FILES[checked((i - 1))].ORIGIN.X = this.FILES[i].ORIGIN.X;
                    this.FILES[checked((i - 1))].ORIGIN.Y = this.FILES[i].ORIGIN.Y;
                    this.FILES[checked((i - 1))].NUMEROAPOIOS = this.FILES[i].NUMEROAPOIOS;
                    // The support, span and force loops all include their upper bound, running
                    // from 0 through MAXPILAR, MAXVIGA and MAXFORCE.
                    short j = 0;
                    do
                    {
                        this.FILES[checked((i - 1))].PILARES[j].Desl = this.FILES[i].PILARES[j].Desl;
                        this.FILES[checked((i - 1))].PILARES[j].X = this.FILES[i].PILARES[j].X;
                        this.FILES[checked((i - 1))].PILARES[j].Y = this.FILES[i].PILARES[j].Y;
                        this.FILES[checked((i - 1))].PILARES[j].Cont = this.FILES[i].PILARES[j].Cont;
                        j = checked((short)(j + 1));
                    }
                    while ((j <= MAXPILAR));
                    this.FILES[checked((i - 1))].SELECTED = this.FILES[i].SELECTED;
                    short k = 0;
                    do
                    {
                        this.FILES[checked((i - 1))].VIGAS[k].Altura = this.FILES[i].VIGAS[k].Altura;
                        this.FILES[checked((i - 1))].VIGAS[k].Largura = this.FILES[i].VIGAS[k].Largura;
                        this.FILES[checked((i - 1))].VIGAS[k].Comprimento = this.FILES[i].VIGAS[k].Comprimento;
                        k = checked((short)(k + 1));
                    }
                    while ((k <= MAXVIGA));
                    this.FILES[checked((i - 1))].GLOBALHEIGHT = this.FILES[i].GLOBALHEIGHT;
                    this.FILES[checked((i - 1))].GLOBALWIDTH = this.FILES[i].GLOBALWIDTH;
                    this.FILES[checked((i - 1))].GLOBALPILAR = this.FILES[i].GLOBALPILAR;
                    this.FILES[checked((i - 1))].TIPOCONCRETO = this.FILES[i].TIPOCONCRETO;
                    this.FILES[checked((i - 1))].TIPOACO = this.FILES[i].TIPOACO;
                    this.FILES[checked((i - 1))].DIAMETROACO = this.FILES[i].DIAMETROACO;
                    this.FILES[checked((i - 1))].CLASSEAGRESSIVIDADE = this.FILES[i].CLASSEAGRESSIVIDADE;
                    this.FILES[checked((i - 1))].TIPOBRITA = this.FILES[i].TIPOBRITA;
                    short l = 0;
                    do
                    {
                        this.FILES[checked((i - 1))].FORCE[l].ACTIVE = this.FILES[i].FORCE[l].ACTIVE;
                        this.FILES[checked((i - 1))].FORCE[l].FORCENAME = this.FILES[i].FORCE[l].FORCENAME;
                        this.FILES[checked((i - 1))].FORCE[l].GAMA = this.FILES[i].FORCE[l].GAMA;
                        this.FILES[checked((i - 1))].FORCE[l].GLOBALFORCE = this.FILES[i].FORCE[l].GLOBALFORCE;
                        this.FILES[checked((i - 1))].FORCE[l].TYPE = this.FILES[i].FORCE[l].TYPE;
                        short m = 0;
                        do
                        {
                            // Each force's VALUE is copied over the same index range as VIGAS, 0
                            // through MAXVIGA.
                            this.FILES[checked((i - 1))].FORCE[l].VALUE[m] = this.FILES[i].FORCE[l].VALUE[m];
                            m = checked((short)(m + 1));
                        }
                        while ((m <= MAXVIGA));
                        l = checked((short)(l + 1));
                    }
                    while ((l <= MAXFORCE));
                    // NODES and MEMBERS are then assigned directly from the next entry; each
                    // file keeps its own FORCE, copied element by element above.
                    this.FILES[checked((i - 1))].NUMBERFORCES = this.FILES[i].NUMBERFORCES;
                    this.FILES[checked((i - 1))].SELECTEDFORCE = this.FILES[i].SELECTEDFORCE;
                    this.FILES[checked((i - 1))].SELECTEDVALUE = this.FILES[i].SELECTEDVALUE;
                    this.FILES[checked((i - 1))].NODES = this.FILES[i].NODES;
                    this.FILES[checked((i - 1))].MEMBERS = this.FILES[i].MEMBERS;
                }
                // After the shift, slot OPENFILES still holds the old last entry's data. It is
                // passed to CreateNewFile before OPENFILES is reduced.
                this.CreateNewFile(checked((short)this.OPENFILES));
                // The highest visible header is hidden, not the closed one, because the entries
                // have moved down under the headers. This uses the count from before the
                // decrement, and a count outside 1 to 10 hides nothing.
                switch (this.OPENFILES)
                {
                    case 1:
                        this.File1.Visibility = Visibility.Hidden;
                        break;
                    case 2:
                        this.File2.Visibility = Visibility.Hidden;
                        break;
                    case 3:
                        this.File3.Visibility = Visibility.Hidden;
                        break;
                    case 4:
                        this.File4.Visibility = Visibility.Hidden;
                        break;
                    case 5:
                        this.File5.Visibility = Visibility.Hidden;
                        break;
                    case 6:
                        this.File6.Visibility = Visibility.Hidden;
                        break;
                    case 7:
                        this.File7.Visibility = Visibility.Hidden;
                        break;
                    case 8:
                        this.File8.Visibility = Visibility.Hidden;
                        break;
                    case 9:
                        this.File9.Visibility = Visibility.Hidden;
                        break;
                    case 10:
                        this.File10.Visibility = Visibility.Hidden;
                        break;
                }
                // Here closingFile equals SELECTEDFILE, so this test always passes and the next
                // one never does. The selection moves to the previous entry; for example, closing
                // entry 3 selects entry 2.
                if ((closingFile == this.SELECTEDFILE))
                {
                    this.SELECTEDFILE = checked((short)(this.SELECTEDFILE - 1));
                }
                if ((closingFile < this.SELECTEDFILE))
                {
                    this.SELECTEDFILE = checked((short)(this.SELECTEDFILE - 1));
                }
                // Closing entry 1 gives 0, which is clamped back to 1. That slot now holds what
                // was entry 2.
                if ((this.SELECTEDFILE == 0))
                {
                    this.SELECTEDFILE = 1;
                }
                // The count is reduced only after CreateNewFile and the header switch, since both
                // of those need the old count.
                this.OPENFILES = checked((this.OPENFILES - 1));
                this.ChangeSelectedFile(this.SELECTEDFILE);
                this.RedisplayHeader();
                // With no documents left, the grid goes back to the startup state instead of
                // showing the data of a selected entry.
                if ((this.OPENFILES == 0))
                {
                    this.ChangeGridVisibility(0);
                }
                else
                {
                    this.UpdateSelectedData();
                }
            }
        }

        /// <summary>
        /// Shows GridSlider only while the debug menu item is checked. The wheel handler changes
        /// the slider's value even while it is hidden.
        /// </summary>
        private void MainMenuHelpDebug_Click(object sender, RoutedEventArgs e)
        {
            if (this.MainMenuHelpDebug.IsChecked)
            {
                this.GridSlider.Visibility = Visibility.Visible;
            }
            else
            {
                this.GridSlider.Visibility = Visibility.Hidden;
            }
            this.Draw(false);
        }

        /// <summary>
        /// Closes the tab the user clicked, which need not be the selected one. The tab is found
        /// among File1 to File10, then the same shift-down as the menu close runs.
        /// </summary>
        private void MainTabClose_Click(object sender, BaseMetroTabControl.TabItemClosingEventArgs e)
        {
            // SELECTEDFILE is reset to OLDSELECTEDFILE before the comparisons further down use it.
            this.SELECTEDFILE = this.OLDSELECTEDFILE;
            short closingFile = default(short);
            // The closing tab is matched by reference against the ten header fields.
            object closingTabItem = e.ClosingTabItem;
            if (closingTabItem == this.File1)
            {
                closingFile = 1;
            }
            else if (closingTabItem == this.File2)
            {
                closingFile = 2;
            }
            else if (closingTabItem == this.File3)
            {
                closingFile = 3;
            }
            else if (closingTabItem == this.File4)
            {
                closingFile = 4;
            }
            else if (closingTabItem == this.File5)
            {
                closingFile = 5;
            }
            else if (closingTabItem == this.File6)
            {
                closingFile = 6;
            }
            else if (closingTabItem == this.File7)
            {
                closingFile = 7;
            }
            else if (closingTabItem == this.File8)
            {
                closingFile = 8;
            }
            else if (closingTabItem == this.File9)
            {
                closingFile = 9;
            }
            else if (closingTabItem == this.File10)
            {
                closingFile = 10;
            }
            // If no header matched, closingFile stays 0 and the shift starts from entry 1.
            for (short i = checked((short)(closingFile + 1)); (i <= this.OPENFILES); i = checked((short)(i + 1)))
            {
                this.FILES[checked((i - 1))].FILENAME = this.FILES[i].FILENAME;
                this.FILES[checked((i - 1))].FILEFOLDER = this.FILES[i].FILEFOLDER;
                this.FILES[checked((i - 1))].SELECTEDPILAR = this.FILES[i].SELECTEDPILAR;
                this.FILES[checked((i - 1))].SELECTEDVAO = this.FILES[i].SELECTEDVAO;
                this.FILES[checked((i - 1))].SAVED = this.FILES[i].SAVED;
                this.FILES[checked((i - 1))].SCALE = this.FILES[i].SCALE;
                this.FILES[checked((i - 1))].XSCALE = this.FILES[i].XSCALE;
                this.FILES[checked((i - 1))].YSCALE = this.FILES[i].YSCALE;
                this.FILES[checked((i - 1))].ORIGIN.X = this.FILES[i].ORIGIN.X;
                this.FILES[checked((i - 1))].ORIGIN.Y = this.FILES[i].ORIGIN.Y;
                this.FILES[checked((i - 1))].NUMEROAPOIOS = this.FILES[i].NUMEROAPOIOS;
                short j = 0;
                do
                {
                    this.FILES[checked((i - 1))].PILARES[j].Desl = this.FILES[i].PILARES[j].Desl;
                    this.FILES[checked((i - 1))].PILARES[j].X = this.FILES[i].PILARES[j].X;
                    this.FILES[checked((i - 1))].PILARES[j].Y = this.FILES[i].PILARES[j].Y;
                    this.FILES[checked((i - 1))].PILARES[j].Cont = this.FILES[i].PILARES[j].Cont;
                    j = checked((short)(j + 1));
                }
                while ((j <= MAXPILAR));
                this.FILES[checked((i - 1))].SELECTED = this.FILES[i].SELECTED;
                short k = 0;
                do
                {
                    this.FILES[checked((i - 1))].VIGAS[k].Altura = this.FILES[i].VIGAS[k].Altura;
                    this.FILES[checked((i - 1))].VIGAS[k].Largura = this.FILES[i].VIGAS[k].Largura;
                    this.FILES[checked((i - 1))].VIGAS[k].Comprimento = this.FILES[i].VIGAS[k].Comprimento;
                    k = checked((short)(k + 1));
                }
                while ((k <= MAXVIGA));
                this.FILES[checked((i - 1))].GLOBALHEIGHT = this.FILES[i].GLOBALHEIGHT;
                this.FILES[checked((i - 1))].GLOBALWIDTH = this.FILES[i].GLOBALWIDTH;
                this.FILES[checked((i - 1))].GLOBALPILAR = this.FILES[i].GLOBALPILAR;
                this.FILES[checked((i - 1))].TIPOCONCRETO = this.FILES[i].TIPOCONCRETO;
                this.FILES[checked((i - 1))].TIPOACO = this.FILES[i].TIPOACO;
                this.FILES[checked((i - 1))].DIAMETROACO = this.FILES[i].DIAMETROACO;
                this.FILES[checked((i - 1))].CLASSEAGRESSIVIDADE = this.FILES[i].CLASSEAGRESSIVIDADE;
                this.FILES[checked((i - 1))].TIPOBRITA = this.FILES[i].TIPOBRITA;
                short l = 0;
                do
                {
                    this.FILES[checked((i - 1))].FORCE[l].ACTIVE = this.FILES[i].FORCE[l].ACTIVE;
                    this.FILES[checked((i - 1))].FORCE[l].FORCENAME = this.FILES[i].FORCE[l].FORCENAME;
                    this.FILES[checked((i - 1))].FORCE[l].GAMA = this.FILES[i].FORCE[l].GAMA;
                    this.FILES[checked((i - 1))].FORCE[l].GLOBALFORCE = this.FILES[i].FORCE[l].GLOBALFORCE;
                    this.FILES[checked((i - 1))].FORCE[l].TYPE = this.FILES[i].FORCE[l].TYPE;
                    short m = 0;
                    do
                    {
                        this.FILES[checked((i - 1))].FORCE[l].VALUE[m] = this.FILES[i].FORCE[l].VALUE[m];
                        m = checked((short)(m + 1));
                    }
                    while ((m <= MAXVIGA));
                    l = checked((short)(l + 1));
                }
                while ((l <= MAXFORCE));
                this.FILES[checked((i - 1))].NUMBERFORCES = this.FILES[i].NUMBERFORCES;
                this.FILES[checked((i - 1))].SELECTEDFORCE = this.FILES[i].SELECTEDFORCE;
                this.FILES[checked((i - 1))].SELECTEDVALUE = this.FILES[i].SELECTEDVALUE;
                this.FILES[checked((i - 1))].NODES = this.FILES[i].NODES;
                this.FILES[checked((i - 1))].MEMBERS = this.FILES[i].MEMBERS;
            }
            // As in CloseFile, the header at the old count is the one hidden.
            switch (this.OPENFILES)
            {
                case 1:
                    this.File1.Visibility = Visibility.Hidden;
                    break;
                case 2:
                    this.File2.Visibility = Visibility.Hidden;
                    break;
                case 3:
                    this.File3.Visibility = Visibility.Hidden;
                    break;
                case 4:
                    this.File4.Visibility = Visibility.Hidden;
                    break;
                case 5:
                    this.File5.Visibility = Visibility.Hidden;
                    break;
                case 6:
                    this.File6.Visibility = Visibility.Hidden;
                    break;
                case 7:
                    this.File7.Visibility = Visibility.Hidden;
                    break;
                case 8:
                    this.File8.Visibility = Visibility.Hidden;
                    break;
                case 9:
                    this.File9.Visibility = Visibility.Hidden;
                    break;
                case 10:
                    this.File10.Visibility = Visibility.Hidden;
                    break;
            }
            // If the closed entry is the selected one, the selection moves back by one. If it lies
            // below the selection, the selection moves down with its entry, and if it lies above,
            // nothing changes. For example, with 4 open and entry 3 selected, closing entry 1
            // selects entry 2, which holds the same document.
            if ((closingFile == this.SELECTEDFILE))
            {
                this.SELECTEDFILE = checked((short)(this.SELECTEDFILE - 1));
            }
            if ((closingFile < this.SELECTEDFILE))
            {
                this.SELECTEDFILE = checked((short)(this.SELECTEDFILE - 1));
            }
            // Closing the selected first entry gives 0, which is clamped back to 1.
            if ((this.SELECTEDFILE == 0))
            {
                this.SELECTEDFILE = 1;
            }
            // The count is reduced after the header switch, which needs the old count.
            this.OPENFILES = checked((this.OPENFILES - 1));
            // The selected document's derived values are recomputed before ChangeSelectedFile and
            // RedisplayHeader run.
            this.CalcSelfWeightValue();
            this.CalcA1A2();
            this.ChangeSelectedFile(this.SELECTEDFILE);
            this.RedisplayHeader();
            // Cancel stops the tab control from removing the tab item, so all ten headers stay in
            // place. Only their visibility changes.
            e.Cancel = true;
            if ((this.OPENFILES == 0))
            {
                this.ChangeGridVisibility(0);
            }
            else
            {
                this.UpdateSelectedData();
            }
        }

        /// <summary>
        /// Switches the active document when the tab selection changes. It does nothing while
        /// CheckTypeOfSender returns true for flag 1.
        /// </summary>
        private void MainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!this.CheckTypeOfSender(sender, "TabControl", 1))
            {
                // SelectedIndex is zero-based while FILES is 1-based. A SelectedIndex of -1 would
                // give 0.
                this.ChangeSelectedFile(checked((short)(this.MainTabControl.SelectedIndex + 1)));
                // The flag is cleared only after the switch has run.
                this.NOMORECHANGES[1] = false;
            }
        }

        /// <summary>
        /// Adds a support at the end of the selected beam, unless it already has MAXPILAR supports.
        /// </summary>
        private void ApoioPosterior_Click(object sender, RoutedEventArgs e)
        {
            if ((this.FILES[this.SELECTEDFILE].NUMEROAPOIOS != MAXPILAR))
            {
                float altura;
                // GetValueOrDefault treats an unset checkbox as unchecked. In that case the size
                // falls back to 20 instead of span 1's value.
                if (this.GlobalHeight.IsChecked.GetValueOrDefault())
                {
                    altura = ((float)(this.FILES[this.SELECTEDFILE].VIGAS[1].Altura));
                }
                else
                {
                    altura = 20;
                }
                float largura;
                if (this.GlobalWidth.IsChecked.GetValueOrDefault())
                {
                    largura = ((float)(this.FILES[this.SELECTEDFILE].VIGAS[1].Largura));
                }
                else
                {
                    largura = 20;
                }
                short apoio = checked((short)this.FILES[this.SELECTEDFILE].NUMEROAPOIOS);
                // NUMEROAPOIOS is increased first, so apoio becomes the index of the new support.
                this.FILES[this.SELECTEDFILE].NUMEROAPOIOS = checked((apoio + 1));
                apoio = checked((short)this.FILES[this.SELECTEDFILE].NUMEROAPOIOS);
                // With PilarGlobal checked, the new support copies every field of support 1.
                // Otherwise it gets 20 by 20, no displacement, and Cont false.
                if (this.PilarGlobal.IsChecked.GetValueOrDefault())
                {
                    this.FILES[this.SELECTEDFILE].PILARES[apoio].X = this.FILES[this.SELECTEDFILE].PILARES[1].X;
                    this.FILES[this.SELECTEDFILE].PILARES[apoio].Y = this.FILES[this.SELECTEDFILE].PILARES[1].Y;
                    this.FILES[this.SELECTEDFILE].PILARES[apoio].Desl = this.FILES[this.SELECTEDFILE].PILARES[1].Desl;
                    this.FILES[this.SELECTEDFILE].PILARES[apoio].Cont = this.FILES[this.SELECTEDFILE].PILARES[1].Cont;
                }
                else
                {
                    this.FILES[this.SELECTEDFILE].PILARES[apoio].X = 20;
                    this.FILES[this.SELECTEDFILE].PILARES[apoio].Y = 20;
                    this.FILES[this.SELECTEDFILE].PILARES[apoio].Desl = 0;
                    this.FILES[this.SELECTEDFILE].PILARES[apoio].Cont = false;
                }
                // The span ending at the new support gets length 200. Span apoio after it is given
                // length 0, so the slot past the last support carries sizes but no length.
                this.FILES[this.SELECTEDFILE].VIGAS[checked((apoio - 1))].Altura = altura;
                this.FILES[this.SELECTEDFILE].VIGAS[checked((apoio - 1))].Largura = largura;
                // For example, going from 3 to 4 supports gives VIGAS[3] length 200 and VIGAS[4]
                // length 0. VIGAS[3] was the trailing slot, and its sizes are overwritten as well.
                this.FILES[this.SELECTEDFILE].VIGAS[checked((apoio - 1))].Comprimento = 200;
                this.FILES[this.SELECTEDFILE].VIGAS[apoio].Altura = altura;
                this.FILES[this.SELECTEDFILE].VIGAS[apoio].Largura = largura;
                this.FILES[this.SELECTEDFILE].VIGAS[apoio].Comprimento = 0;
                // The support counter on screen is refreshed from the stored count.
                this.VigaTabItemNumApoio.Text = Conversions.ToString(this.FILES[this.SELECTEDFILE].NUMEROAPOIOS);
                this.CalcSelfWeightValue();
                this.UpdateSelectedData();
                this.CalcA1A2();
                this.Draw(false);
            }
        }

        /// <summary>
        /// Removes the last support of the selected beam, keeping at least 2 supports.
        /// </summary>
        private void ApoioAnterior_Click(object sender, RoutedEventArgs e)
        {
            if ((this.FILES[this.SELECTEDFILE].NUMEROAPOIOS != 2))
            {
                float altura;
                if (this.GlobalHeight.IsChecked.GetValueOrDefault())
                {
                    altura = ((float)(this.FILES[this.SELECTEDFILE].VIGAS[1].Altura));
                }
                else
                {
                    altura = 20;
                }
                float largura;
                if (this.GlobalWidth.IsChecked.GetValueOrDefault())
                {
                    largura = ((float)(this.FILES[this.SELECTEDFILE].VIGAS[1].Largura));
                }
                else
                {
                    largura = 20;
                }
                short apoio = checked((short)this.FILES[this.SELECTEDFILE].NUMEROAPOIOS);
                // The removed support's PILARES entry is left as it was. Only the count hides it.
                this.FILES[this.SELECTEDFILE].NUMEROAPOIOS = checked((apoio - 1));
                apoio = checked((short)this.FILES[this.SELECTEDFILE].NUMEROAPOIOS);
                // After the decrement, span apoio is past the last support and is reset to the
                // trailing form: length 0 with the current sizes.
                this.FILES[this.SELECTEDFILE].VIGAS[apoio].Altura = altura;
                this.FILES[this.SELECTEDFILE].VIGAS[apoio].Largura = largura;
                this.FILES[this.SELECTEDFILE].VIGAS[apoio].Comprimento = 0;
                this.VigaTabItemNumApoio.Text = Conversions.ToString(this.FILES[this.SELECTEDFILE].NUMEROAPOIOS);
                // Selections past the new end are pulled back by one. For example, going from 4 to
                // 3 supports with support 4 and span 4 selected leaves support 3 and span 3
                // selected.
                if ((apoio < this.FILES[this.SELECTEDFILE].SELECTEDPILAR))
                {
                    this.FILES[this.SELECTEDFILE].SELECTEDPILAR = checked((short)(this.FILES[this.SELECTEDFILE].SELECTEDPILAR - 1));
                }
                if ((apoio < this.FILES[this.SELECTEDFILE].SELECTEDVAO))
                {
                    this.FILES[this.SELECTEDFILE].SELECTEDVAO = checked((short)(this.FILES[this.SELECTEDFILE].SELECTEDVAO - 1));
                }
                this.CalcA1A2();
                this.CalcSelfWeightValue();
                // SELECTEDVALUE is limited to NUMEROAPOIOS minus 1. For example, with 3 supports,
                // a value of 3 becomes 2.
                if ((this.FILES[this.SELECTEDFILE].SELECTEDVALUE >= this.FILES[this.SELECTEDFILE].NUMEROAPOIOS))
                {
                    this.FILES[this.SELECTEDFILE].SELECTEDVALUE = checked((short)(this.FILES[this.SELECTEDFILE].NUMEROAPOIOS - 1));
                }
                this.UpdateSelectedData();
                this.Draw(false);
            }
        }

        /// <summary>
        /// Selects the previous support. Supports are numbered from 1, so the selection stops at 1.
        /// </summary>
        private void PilarAnterior_Click(object sender, RoutedEventArgs e)
        {
            if ((this.FILES[this.SELECTEDFILE].SELECTEDPILAR != 1))
            {
                this.FILES[this.SELECTEDFILE].SELECTEDPILAR = checked((short)(this.FILES[this.SELECTEDFILE].SELECTEDPILAR - 1));
                this.VigaTabItemNumPilar.Text = Conversions.ToString(this.FILES[this.SELECTEDFILE].SELECTEDPILAR);
                this.UpdateSelectedData();
                this.Draw(false);
            }
        }

        private void PilarPosterior_Click(object sender, RoutedEventArgs e)
        {
            // Forward stepping stops at whichever comes first: the last support or MAXPILAR.
            if (!((this.FILES[this.SELECTEDFILE].SELECTEDPILAR == MAXPILAR) | (this.FILES[this.SELECTEDFILE].SELECTEDPILAR == this.FILES[this.SELECTEDFILE].NUMEROAPOIOS)))
            {
                this.FILES[this.SELECTEDFILE].SELECTEDPILAR = checked((short)(this.FILES[this.SELECTEDFILE].SELECTEDPILAR + 1));
                this.VigaTabItemNumPilar.Text = Conversions.ToString(this.FILES[this.SELECTEDFILE].SELECTEDPILAR);
                this.UpdateSelectedData();
                this.Draw(false);
            }
        }

        /// <summary>
        /// Selects the previous span. Spans are numbered from 0, so the selection stops at 0.
        /// </summary>
        private void VaoAnterior_Click(object sender, RoutedEventArgs e)
        {
            if ((this.FILES[this.SELECTEDFILE].SELECTEDVAO != 0))
            {
                this.FILES[this.SELECTEDFILE].SELECTEDVAO = checked((short)(this.FILES[this.SELECTEDFILE].SELECTEDVAO - 1));
                this.VigaTabItemNumVao.Text = Conversions.ToString(this.FILES[this.SELECTEDFILE].SELECTEDVAO);
                this.UpdateSelectedData();
                this.Draw(false);
            }
        }

        private void VaoPosterior_Click(object sender, RoutedEventArgs e)
        {
            // Span indices run up to NUMEROAPOIOS, so the trailing length-0 slot can also be
            // selected.
            if ((this.FILES[this.SELECTEDFILE].SELECTEDVAO != this.FILES[this.SELECTEDFILE].NUMEROAPOIOS))
            {
                this.FILES[this.SELECTEDFILE].SELECTEDVAO = checked((short)(this.FILES[this.SELECTEDFILE].SELECTEDVAO + 1));
                this.VigaTabItemNumVao.Text = Conversions.ToString(this.FILES[this.SELECTEDFILE].SELECTEDVAO);
                this.UpdateSelectedData();
                this.Draw(false);
            }
        }

        /// <summary>
        /// Stores a new horizontal grid scale for the selected document and redraws. It does
        /// nothing while CheckTypeOfSender returns true for flag 2.
        /// </summary>
        private void GridScaleX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Nullable<double>> e)
        {
            if (!CheckTypeOfSender(sender, "Numeric", 2))
            {
                // A null or non-positive value leaves XSCALE unchanged and skips the redraw. Flag
                // 2 is cleared in both branches.
                if (!this.GridScaleX.Value.HasValue || this.GridScaleX.Value <= 0)
                {
                    this.NOMORECHANGES[2] = false;
                }
                else
                {
                    this.FILES[this.SELECTEDFILE].XSCALE = this.GridScaleX.Value.Value;
                    this.Draw(false);
                    this.NOMORECHANGES[2] = false;
                }
            }
        }

        /// <summary>
        /// Same as the horizontal handler, but for YSCALE and flag 3: a null or non-positive value
        /// is ignored, and the flag is cleared either way.
        /// </summary>
        private void GridScaleY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Nullable<double>> e)
        {
            if (!CheckTypeOfSender(sender, "Numeric", 3))
            {
                if (!this.GridScaleY.Value.HasValue || this.GridScaleY.Value <= 0)
                {
                    this.NOMORECHANGES[3] = false;
                }
                else
                {
                    this.FILES[this.SELECTEDFILE].YSCALE = this.GridScaleY.Value.Value;
                    this.Draw(false);
                    this.NOMORECHANGES[3] = false;
                }
            }
        }
    }
}
