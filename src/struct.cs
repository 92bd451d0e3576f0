/*
 * Holds the data model of a .viga project as plain structs, plus the MainWindow code that writes a
 * project to disk, keeps the recent-files list and loads a project back. A project is a File value
 * held in the shared FILES array at slot SELECTEDFILE. SaveFunction serializes the whole File to
 * JSON at a path chosen in a dialog. OpenFile reads such JSON into the next free slot, counted by
 * OPENFILES, and shows the matching tab. RecentFile moves a path to the front of RECENTFILES and
 * writes that list to a "recentfiles" file beside the application.
 */
using System.Windows;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.VisualBasic.CompilerServices;

namespace ProjetoTcc
{
    #region Program Structs
    /// <summary>
    /// Newtonsoft serializes this whole struct and reads it back, so its public fields and their
    /// names form the JSON layout of a .viga file; renaming one makes older files load without it.
    /// </summary>
    public struct File
    {
        /// <summary>
        /// Bare name without folder or ".viga", shown as the tab header.
        /// </summary>
        public string FILENAME;
        /// <summary>
        /// Full path of the file on disk; OpenFile's duplicate check compares against it.
        /// </summary>
        public string FILEFOLDER;
        public bool SELECTED;
        public short SELECTEDPILAR;
        public short SELECTEDVAO;
        public bool SAVED;
        public int SCALE;
        public double XSCALE;
        public double YSCALE;
        public Point ORIGIN;
        public int NUMEROAPOIOS;
        public Pilar[] PILARES;
        public Viga[] VIGAS;
        public bool GLOBALHEIGHT;
        public bool GLOBALWIDTH;
        public bool GLOBALPILAR;
        public int TIPOCONCRETO;
        public int TIPOACO;
        public int DIAMETROACO;
        public int CLASSEAGRESSIVIDADE;
        public int TIPOBRITA;
        public Force[] FORCE;
        public short NUMBERFORCES;
        public short SELECTEDFORCE;
        public short SELECTEDVALUE;
        public short NUMBERNODES;
        public Node[] NODES;
        public Member[] MEMBERS;
    }

    public struct Recentfile
    {
        /// <summary>
        /// RecentFile reads and writes indices 0 to 5, so this needs at least six entries; index 0
        /// is the most recent.
        /// </summary>
        public string[] FILEFOLDER;
    }

    public struct Pilar
    {
        public double X;
        public double Y;
        public double Desl;
        public bool Cont;
    }

    public struct Barra
    {
        public Point[] Position;
        public float[] a;
        public float[] b;
        public float[] c;
        public float[] d;
    }

    public struct Viga
    {
        public double Altura;
        public double Largura;
        public double Comprimento;
        public double A1;
        public double A2;
        public double LEf;
        public double DminGeo;
    }

    public struct Force
    {
        public string FORCENAME;
        public float[] VALUE;
        public bool GLOBALFORCE;
        public float GAMA;
        public bool ACTIVE;
        public int TYPE;
    }

    public struct Node
    {
        public float X;
        public bool Rest;
        public float Load;
        public float Momentum;
        public float Reaction;
    }

    public struct Member
    {
        public short Inicial;
        public short Final;
        public float q;
        public double E;
        public double I;
        public float L;
        public double[,] MatrizRig;
    }
    #endregion

    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow
    {
        #region struct
        public async void SaveFunction()
        {
            System.IO.StreamWriter sw;
            string FilePath;
            string json;
            // With no project open there is nothing at FILES[SELECTEDFILE] to save.
            if (OPENFILES == 0)
            {
                return;
            }
            var saveDialog = new Microsoft.Win32.SaveFileDialog();
            // Set various saveFileDialog properties here
            saveDialog.Title = "Open File";
            saveDialog.DefaultExt = ".viga";
            saveDialog.Filter = "Viga Files (*.viga)|*.viga";
            saveDialog.FileName = FILES[SELECTEDFILE].FILENAME;
            saveDialog.ShowDialog();
            // The dialog result is never read; saving stops only when FileName still equals the
            // preset bare FILENAME, so picking a full path always continues.
            if (Operators.CompareString(saveDialog.FileName, FILES[SELECTEDFILE].FILENAME, false) == 0)
            {
                return;
            }
            // FILEFOLDER holds the full path from the dialog and is what the duplicate check in
            // OpenFile compares against.
            FILES[SELECTEDFILE].FILEFOLDER = saveDialog.FileName;
            FilePath = FILES[SELECTEDFILE].FILEFOLDER;
            string FileName;
            // For "C:\obras\ponte.viga" this takes "\ponte.viga" from the last backslash, then the
            // two Replace calls leave "ponte".
            FileName = FilePath.Substring(FilePath.LastIndexOf("\\"));
            FileName = FileName.Replace("\\", "");
            FileName = FileName.Replace(".viga", "");
            FILES[SELECTEDFILE].FILENAME = FileName;
            RedisplayHeader();
            // Serializing after FILEFOLDER and FILENAME are updated stores the new path and name
            // inside the saved JSON.
            json = Newtonsoft.Json.JsonConvert.SerializeObject(FILES[SELECTEDFILE]);
            // StreamWriter creates the file or overwrites an existing one at this path.
            sw = new System.IO.StreamWriter(FilePath);

            using (sw)
            {
                await sw.WriteAsync(json);
            }
            AddToRecentFiles(FilePath);

            UpdateSelectedData();

            Draw(false);
        }

        public async void RecentFile(string f)
        {
            System.IO.StreamWriter sw;
            string path;

            string json;
            // Removes f if it is already listed by shifting later entries one place left, reading
            // index j + 1 up to 5. Scanning continues at the next index, which now holds what
            // followed f.
            for (short i = 0; i <= 4; i++)
            {
                if (Operators.CompareString(RECENTFILES.FILEFOLDER[i], f, false) == 0)
                {
                    for (short j = i; j <= 4; j++)
                    {
                        RECENTFILES.FILEFOLDER[j] = RECENTFILES.FILEFOLDER[j + 1];
                    }
                }
            }
            // Shifts every entry one place right, from index 5 down, to free index 0; whatever was
            // at index 5 is dropped. From [a,b,d,e,x,x] this gives [a,a,b,d,e,x], and putting f in
            // front gives [f,a,b,d,e,x].
            for (short i = 0; i <= 4; i++)
            {
                RECENTFILES.FILEFOLDER[5 - i] = RECENTFILES.FILEFOLDER[4 - i];
            }
            RECENTFILES.FILEFOLDER[0] = f;
            json = Newtonsoft.Json.JsonConvert.SerializeObject(RECENTFILES);
            // The list is written beside the application, not into the user's project folder.
            path = My.MyWpfExtension.Application.Info.DirectoryPath + "\\recentfiles";
            sw = new System.IO.StreamWriter(path);

            using (sw)
            {
                await sw.WriteAsync(json);
            }

            CheckRecentFiles();
        }

        private async void OpenFile(string path)
        {
            if (OPENFILES == MAXFILES)
            {
                string titulo = "Número máximo de arquivos abertos simultâneamente alcançado";
                string texto = "Por favor, salve um de seus trabalhos e feche-o para poder criar um novo";
                await this.ShowMessageAsync(titulo, texto);
                return;
            }
            // FILES is used from index 1 to OPENFILES here, so slot 0 is never checked; a path
            // already open just returns without a message.
            for (short Z = 1; Z <= OPENFILES; Z++)
            {
                if (Operators.CompareString(FILES[Z].FILEFOLDER, path, false) == 0)
                {
                    return;
                }
            }

            string json;
            try
            {
                using (var reader = new System.IO.StreamReader(path))
                {
                    json = reader.ReadToEnd();
                }
                // If reading or parsing throws, OPENFILES has not been raised yet, so no slot is
                // taken.
                File loaded = Newtonsoft.Json.JsonConvert.DeserializeObject<File>(json);
                OPENFILES = OPENFILES + 1;
                // The new project takes the slot just past the previous count, which becomes the
                // new OPENFILES.
                FILES[OPENFILES] = loaded;
                // The stored path is replaced with the path actually opened, so a file that was
                // moved or copied is still found by the duplicate check.
                FILES[OPENFILES].FILEFOLDER = path;
                // Each slot number maps to one fixed tab, File1 to File10; a count beyond 10 shows
                // no tab.
                switch (OPENFILES)
                {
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

                    default:
                        break;
                }
                // Selecting the new slot makes it the target of later saves and drawing.
                ChangeSelectedFile((short)OPENFILES);
                ChangeGridVisibility(1);
                AddToRecentFiles(path);
            }
            catch (System.Exception)
            {
                // Any exception from reading, parsing or the later UI steps ends here with the
                // same message.
                string titulo = "Arquivo corrompido ou não localizado";
                string texto = "Por favor, inicie um arquivo novo";
                this.ShowMessageAsync(titulo, texto);
            }
        }
        #endregion
    }
}
