/*
 * Handlers for the File and Help menus: creating, opening, saving, closing and exporting beam
 * files, plus exit, about and a debug summary. Open files live in the 1-based FILES array, with
 * OPENFILES as the count and SELECTEDFILE as the one being edited. Each slot N is shown by tab
 * FileN. Saving serializes the selected file's object to JSON at the path held in FILEFOLDER,
 * records it with AddToRecentFiles, then refreshes the panels and the drawing. Export picks a
 * default file name from the saved path or the beam name and passes the chosen path to the DXF,
 * bitmap or PDF writer.
 */
using MahApps.Metro.Controls.Dialogs;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ProjetoTcc
{
    #pragma warning disable RCS1163, IDE0060

    public partial class MainWindow
    {


        // Startup. Create a new "file"
        public async void MainMenuFileNew_Click(object sender, RoutedEventArgs e)
        {
            // At MAXFILES no new slot is taken; the user only sees a message.
            if (OPENFILES == MAXFILES) // Se um algum número máximo de arquivos é aberto, não faz nada
            {
                await DialogManager.ShowMessageAsync(this, "Número máximo de arquivos abertos simultâneamente alcançado", "Por favor, salve um de seus trabalhos e feche-o para poder criar um novo", MessageDialogStyle.Affirmative);
            }
            else // Caso contrário cria um novo
            {
                // Update file number
                OPENFILES = checked(OPENFILES + 1);
                // Criar novo arquivo "viga-x" com o primeiro x livre
                string filename = "";
                checked
                {
                    // Tries Viga-1, Viga-2 and so on, and keeps the first name no open file uses.
                    // For example, with Viga-1 and Viga-2 open, candidates 1 and 2 are found taken
                    // and the result is Viga-3.
                    for (short filescount = 1; filescount <= MAXFILES; filescount++)
                    {
                        filename = "Viga-" + Conversions.ToString(filescount);
                        for (short index = (short)OPENFILES; index >= 1; index--)
                        {
                            // CompareString with false is a binary comparison, so "viga-1" does
                            // not match "Viga-1".
                            if (Operators.CompareString(filename, FILES[index].FILENAME, false) == 0)
                            {
                                filename = "Found";
                                break;
                            }
                        }

                        // The candidate survives only when the inner loop found no match; "Found"
                        // marks a name that is taken, and the search moves on.
                        if (Operators.CompareString(filename, "Viga-" + Conversions.ToString(filescount), false) == 0)
                        {
                            break;
                        }
                    }
                }

                // The new beam always takes the last slot, OPENFILES, and gets its name only after
                // CreateNewFile has set it up.
                CreateNewFile(checked((short)OPENFILES));
                // Add it to the list
                FILES[OPENFILES].FILENAME = filename;
                // Another file is being displayed
                switch (OPENFILES)
                {
                    // The case number is the slot number, so tab FileN becomes visible and shows
                    // FILES[N].
                    case 1:
                        File1.Visibility = Visibility.Visible;
                        File1.Header = FILES[OPENFILES].FILENAME;
                        break;

                    case 2:
                        File2.Visibility = Visibility.Visible;
                        File2.Header = FILES[OPENFILES].FILENAME;
                        break;

                    case 3:
                        File3.Visibility = Visibility.Visible;
                        File3.Header = FILES[OPENFILES].FILENAME;
                        break;

                    case 4:
                        File4.Visibility = Visibility.Visible;
                        File4.Header = FILES[OPENFILES].FILENAME;
                        break;

                    case 5:
                        File5.Visibility = Visibility.Visible;
                        File5.Header = FILES[OPENFILES].FILENAME;
                        break;

                    case 6:
                        File6.Visibility = Visibility.Visible;
                        File6.Header = FILES[OPENFILES].FILENAME;
                        break;

                    case 7:
                        File7.Visibility = Visibility.Visible;
                        File7.Header = FILES[OPENFILES].FILENAME;
                        break;

                    case 8:
                        File8.Visibility = Visibility.Visible;
                        File8.Header = FILES[OPENFILES].FILENAME;
                        break;

                    case 9:
                        File9.Visibility = Visibility.Visible;
                        File9.Header = FILES[OPENFILES].FILENAME;
                        break;

                    case 10:
                        File10.Visibility = Visibility.Visible;
                        File10.Header = FILES[OPENFILES].FILENAME;
                        break;
                }

                // CREATINGFILE is raised only for this ChangeSelectedFile call, which makes the
                // new slot the selected one.
                CREATINGFILE = true;
                ChangeSelectedFile(checked((short)OPENFILES));

                CREATINGFILE = false;
                // Will need first time execution (Grid and visible by code)
                if (OPENFILES == 0)
                {
                    ChangeGridVisibility(0);
                }
                else
                {
                    ChangeGridVisibility(1);
                }
            }
        }


        // Open a file through system interface
        public async void MainMenuFileOpen_Click(object sender, RoutedEventArgs e)
        {
            if (OPENFILES == MAXFILES) // Se um algum número máximo de arquivos é aberto, não faz nada
            {
                await DialogManager.ShowMessageAsync(this, "Número máximo de arquivos abertos simultâneamente alcançado", "Por favor, salve um de seus trabalhos e feche-o para poder criar um novo", MessageDialogStyle.Affirmative);
            }
            else
            {
                // The filter and DefaultExt limit the choice to .viga files, and CheckFileExists
                // makes the dialog refuse paths that do not exist.
                var OpenDialog = new Microsoft.Win32.OpenFileDialog
                {
                    Title = "Open File",
                    DefaultExt = ".viga",
                    Filter = "Viga Files (*.viga)|*.viga",
                    CheckFileExists = true,
                    CheckPathExists = true,
                    ReadOnlyChecked = true,
                    ShowReadOnly = false,
                    Multiselect = false
                };

                // Show open file dialog box
                OpenDialog.ShowDialog();
                // Checages e funções de opern
                if (Operators.CompareString(OpenDialog.FileName, "", false) != 0)
                {
                    // A cancelled dialog leaves FileName empty, so OpenFile runs only when a file
                    // was picked.
                    OpenFile(OpenDialog.FileName);
                }
            }
        }

        // Save current file
        public async void MainMenuFileSave_Click(object sender, RoutedEventArgs e)
        {
            if (OPENFILES != 0)
            {
                // FILEFOLDER holds the full .viga path once saved. A dialog is needed when there
                // is no path yet, or when the path's last part differs from FILENAME + ".viga".
                // For example, "C:\obras\Viga-1.viga" after the tab was renamed to "Ponte" gives
                // "Viga-1.viga", which differs from "Ponte.viga", so the dialog opens.
                if (Operators.CompareString(FILES[SELECTEDFILE].FILEFOLDER, "", false) == 0 || (Operators.CompareString(FILES[SELECTEDFILE].FILEFOLDER.Substring(FILES[SELECTEDFILE].FILEFOLDER.LastIndexOf("\\")).Replace("\\", ""), FILES[SELECTEDFILE].FILENAME + ".viga", false) != 0))
                {
                    var savefile = new Microsoft.Win32.SaveFileDialog();

                    savefile.Title = "Open File";
                    savefile.DefaultExt = ".viga";
                    savefile.Filter = "Viga Files (*.viga)|*.viga";
                    // Presetting FileName to the beam name is what lets the check below spot a
                    // cancel: a confirmed choice becomes a full path, so it no longer equals the
                    // bare name.
                    savefile.FileName = FILES[SELECTEDFILE].FILENAME;
                    savefile.InitialDirectory = LASTSAVEDDIRECTORY;

                    // Show save file dialog box
                    savefile.ShowDialog();

                    // if the user did not select a file, don't proceed
                    if (Operators.CompareString(savefile.FileName, FILES[SELECTEDFILE].FILENAME, false) != 0)
                    {
                        // Coloca o arquivo na memória e atualiza seu nome
                        FILES[SELECTEDFILE].FILEFOLDER = savefile.FileName;

                        // Corrige-se o nome do arquivo
                        string NewFileName = savefile.FileName.Substring(savefile.FileName.LastIndexOf("\\"));
                        // Turns the chosen path into the beam name. For example,
                        // "C:\obras\Ponte.viga" becomes "\Ponte.viga", then "Ponte.viga", then
                        // "Ponte". RedisplayHeader then shows the new name on the tab.
                        NewFileName = NewFileName.Replace(@"\", "");
                        NewFileName = NewFileName.Replace(".viga", "");
                        FILES[SELECTEDFILE].FILENAME = NewFileName;
                        RedisplayHeader();
                    }
                    else
                    {
                        // The dialog was cancelled, so nothing is written and the stored path
                        // stays as it was.
                        return;
                    }
                }


                // Salva-se o conteúdo do arquivo
                string SAVEPATH = FILES[SELECTEDFILE].FILEFOLDER;
                // The whole selected file object is serialized, so every field JSON.NET can reach
                // ends up in the .viga file.
                string JsonItself = JsonConvert.SerializeObject(FILES[SELECTEDFILE]);
                // StreamWriter on a path creates the file or overwrites what is there.
                using (var outputFile = new StreamWriter(SAVEPATH))
                {
                    await outputFile.WriteAsync(JsonItself);
                }

                // Only after a write does the path go into the recent list; the panels and drawing
                // are then refreshed from the saved data.
                AddToRecentFiles(SAVEPATH); // Adiciona aos recentes
                UpdateSelectedData();
                Draw(false);
            }
        }

        // Save current file in another file
        public async void MainMenuFileSaveAs_Click(object sender, RoutedEventArgs e)
        {
            if (OPENFILES != 0)
            {
                // Unlike Save, this always asks for a location, even when the beam already has a
                // path.
                var savefile = new Microsoft.Win32.SaveFileDialog();

                savefile.Title = "Open File";
                savefile.DefaultExt = ".viga";
                savefile.Filter = "Viga Files (*.viga)|*.viga";
                savefile.FileName = FILES[SELECTEDFILE].FILENAME;
                savefile.InitialDirectory = LASTSAVEDDIRECTORY;

                // Show save file dialog box
                savefile.ShowDialog();

                // if the user did not select a file, don't proceed
                if (Operators.CompareString(savefile.FileName, FILES[SELECTEDFILE].FILENAME, false) != 0)
                {
                    // Coloca o arquivo na memória e atualiza seu nome
                    FILES[SELECTEDFILE].FILEFOLDER = savefile.FileName;

                    // Corrige-se o nome do arquivo
                    string NewFileName = savefile.FileName.Substring(savefile.FileName.LastIndexOf("\\"));
                    NewFileName = NewFileName.Replace(@"\", "");
                    NewFileName = NewFileName.Replace(".viga", "");
                    FILES[SELECTEDFILE].FILENAME = NewFileName;
                    // Uses the same path-to-name steps as Save, so the tab takes the name of the
                    // new file.
                    RedisplayHeader();

                    // Salva-se o conteúdo do arquivo
                    string SAVEPATH = FILES[SELECTEDFILE].FILEFOLDER;
                    // Writes to the new path; the old file on disk is left untouched.
                    string JsonItself = JsonConvert.SerializeObject(FILES[SELECTEDFILE]);
                    using (var outputFile = new StreamWriter(SAVEPATH))
                    {
                        await outputFile.WriteAsync(JsonItself);
                    }

                    AddToRecentFiles(SAVEPATH); // Adiciona aos recentes
                    UpdateSelectedData();
                    Draw(false);
                }
            }
        }

        // Close the file
        public async void MainMenuFileClose_Click(object sender, RoutedEventArgs e)
        {
            if (OPENFILES != 0)
            {
                // Affirmative runs the normal Save flow, including its dialog when the beam has no
                // matching path.
                var result = await DialogManager.ShowMessageAsync(this, "Salvar alterações em " + FILES[SELECTEDFILE].FILENAME + "?", "Seu trabalho atual será perdido para sempre, salve-o caso queira manter", MessageDialogStyle.AffirmativeAndNegative);
                if (result == MessageDialogResult.Affirmative)
                {
                    MainMenuFileSave_Click(sender, e);
                }

                // The file closes after any answer, so declining the prompt discards unsaved work.
                CloseFile();
            }
        }

        // Export as rasterized image to clipboard
        public void MainMenuFileExportClipBoard_Click(object sender, RoutedEventArgs e)
        {
            if (OPENFILES != 0)
            {
                // Each export handler does nothing while no file is open, because the export reads
                // FILES[SELECTEDFILE].
                MainMenuExport_SelectSave(ExportType.CLIPBOARD);
            }
        }

        // Export as DXF
        public void MainMenuFileExportDXF_Click(object sender, RoutedEventArgs e)
        {
            if (OPENFILES != 0)
            {
                MainMenuExport_SelectSave(ExportType.DXF);
            }
        }

        // Export as PNG picture
        public void MainMenuFileExportPNG_Click(object sender, RoutedEventArgs e)
        {
            if (OPENFILES != 0)
            {
                MainMenuExport_SelectSave(ExportType.PNG);
            }
        }

        // Export as PDF
        public void MainMenuFileExportPDF_Click(object sender, RoutedEventArgs e)
        {
            if (OPENFILES != 0)
            {
                MainMenuExport_SelectSave(ExportType.PDF);
            }
        }

        // o Exit for the program
        public async void MainMenuFileExit_Click(object sender, RoutedEventArgs e)
        {
            var result = await DialogManager.ShowMessageAsync(this, "Deseja realmente sair?", "Todo o seu trabalho não salvo será perdido para sempre!", MessageDialogStyle.AffirmativeAndNegative);
            if (result == MessageDialogResult.Affirmative)
            {
                // Environment.Exit ends the process at once with code 0, with no per-file save
                // prompt.
                Environment.Exit(0);
            }
        }

        // Options
        #region "Options"


        #region "Display"

        #endregion

        #endregion

        #region "Help"

        // About
        public void MainMenuHelp_About_Click(object sender, RoutedEventArgs e)
        {
            #pragma warning disable RCS1019
            // Show opens the About window without blocking the main window.
            new About().Show();
        }

        // Debug messagebox
        public void MainMenuHelp_Debug_Click(object sender, RoutedEventArgs e)
        {
            // NUMBERFORCES is the last load's index, so the self weight, load 0, is not counted.
            MessageBox.Show(" Carregamentos totais = " + FILES[SELECTEDFILE].NUMBERFORCES.ToString() +
                "\n Atualmente em carga = " + FILES[SELECTEDFILE].SELECTEDFORCE.ToString() +
                "\n Uso total da memória = " + GC.GetTotalMemory(false).ToString() + " bytes");
        }




        #region "Load and Save"

        // Export to file
        private async void MainMenuExport_SelectSave(ExportType Type)
        {
            // These defaults already describe PNG, so the PNG case only has to set the folder.
            string DefaultFolder = "";
            string Extension = "Image";
            string Extension2 = ".png";

            switch (Type)
            {
                // The clipboard copy needs no file, so it returns before any dialog is built.
                case ExportType.CLIPBOARD:
                    // Copy the draw canvas to the clip board
                    ExportBitmap(MainCanvas, 1);
                    return;

                case ExportType.DXF:
                    // For a saved beam this is the full .viga path; its name and folder are split
                    // apart below.
                    DefaultFolder = FILES[SELECTEDFILE].FILEFOLDER;
                    Extension = "DXF";
                    Extension2 = ".dxf";
                    break;

                case ExportType.PNG:
                    DefaultFolder = FILES[SELECTEDFILE].FILEFOLDER;
                    break;

                case ExportType.PDF:
                    DefaultFolder = FILES[SELECTEDFILE].FILEFOLDER;
                    Extension = "PDF";
                    Extension2 = ".pdf";
                    break;
            }

            var save = new Microsoft.Win32.SaveFileDialog();


            // An empty DefaultFolder means the beam was never saved.
            if (Operators.CompareString(DefaultFolder, "", false) == 0)
            {
                DefaultFolder = "\\" + FILES[SELECTEDFILE].FILENAME;
                if (Operators.CompareString(LASTSAVEDDIRECTORY, "", false) != 0)
                {
                    DefaultFolder = LASTSAVEDDIRECTORY;
                }

                // An unsaved beam has no path, so its name stands in for one: "\Viga-1" suggests
                // "Viga-1" with the export extension.
                string FileNameStep1 = DefaultFolder.Substring(DefaultFolder.LastIndexOf(@"\"));
                string FileNameStep2 = FileNameStep1.Replace(@"\", "");
                FileNameStep2 = FileNameStep2.Replace(".viga", "");
                FileNameStep2 = FileNameStep2 + Extension2;
                DefaultFolder = DefaultFolder.Replace(FileNameStep1, "");
                save.FileName = FileNameStep2; // Default file name
            }
            else
            {
                // Splits the saved path into a folder and a default name. For example,
                // "C:\obras\Viga-1.viga" with DXF gives the name "Viga-1.dxf" and the initial
                // folder "C:\obras".
                string FileNameStep1 = DefaultFolder.Substring(DefaultFolder.LastIndexOf(@"\"));
                string FileNameStep2 = FileNameStep1.Replace(@"\", "");
                FileNameStep2 = FileNameStep2.Replace(".viga", "");
                FileNameStep2 = FileNameStep2 + Extension2;
                DefaultFolder = DefaultFolder.Replace(FileNameStep1, "");
                save.FileName = FileNameStep2; // Default file name
            }

            save.DefaultExt = Extension2;
            // For DXF this builds "DXF Files (.dxf) |*.dxf".
            save.Filter = Extension + " Files (" + Extension2 + ") |*" + Extension2 + "";
            save.InitialDirectory = DefaultFolder;
            // Checages e funções de opern
            if (save.ShowDialog() == true)
            {
                // ShowDialog returns true only when the user confirmed a path. Clipboard never
                // gets here. DXF writes from the file data, while PNG and PDF render the canvas;
                // mode 2 of ExportBitmap writes to the path, and mode 1 copies to the clipboard.
                switch (Type)
                {
                    case ExportType.DXF:
                        DrawInDxf(FILES[SELECTEDFILE], save.FileName);
                        break;

                    case ExportType.PNG:
                        ExportBitmap(MainCanvas, 2, save.FileName);
                        break;

                    case ExportType.PDF:
                        ExportPdf(MainCanvas, save.FileName);
                        break;
                }
            }
        }

        #endregion

        // Open a file through program browser
        public async void MainMenuFileOpenRecent_Click(object sender, RoutedEventArgs e)
        {
            // Runs the same steps as Open: it shows the file dialog and takes no path from the
            // clicked recent item.
            if (OPENFILES == MAXFILES) // Se um algum número máximo de arquivos é aberto, não faz nada
            {
                await DialogManager.ShowMessageAsync(this, "Número máximo de arquivos abertos simultâneamente alcançado", "Por favor, salve um de seus trabalhos e feche-o para poder criar um novo", MessageDialogStyle.Affirmative);
            }
            else
            {
                var OpenDialog = new Microsoft.Win32.OpenFileDialog
                {
                    Title = "Open File",
                    DefaultExt = ".viga",
                    Filter = "Viga Files (*.viga)|*.viga",
                    CheckFileExists = true,
                    CheckPathExists = true,
                    ReadOnlyChecked = true,
                    ShowReadOnly = false,
                    Multiselect = false
                };

                // Open file dialog box
                OpenDialog.ShowDialog();
                // Checages e funções de opern
                if (Operators.CompareString(OpenDialog.FileName, "", false) != 0)
                {
                    OpenFile(OpenDialog.FileName);
                }
            }
        }
    }
    #endregion
}
