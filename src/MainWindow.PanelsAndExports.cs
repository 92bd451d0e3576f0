/*
 * Keeps the side panels in step with the selected model and writes that model out in other forms.
 * All code here reads the model through FILES[SELECTEDFILE], so SELECTEDFILE and that file's
 * selection indices (SELECTEDPILAR, SELECTEDVAO, SELECTEDFORCE, SELECTEDVALUE) must be in range
 * before any method runs. ChangeYVao caps span widths against the columns beside them, and
 * UpdateSelectedData copies the model into the controls. ChangeGridVisibility switches the input
 * panels, and the recent-files pair keeps a six-slot list saved as indented JSON beside the
 * executable. The exports share CanvasBitmap: it feeds the clipboard, PNG and PDF, and DrawInDxf
 * writes the elevation straight from the model.
 */
namespace ProjetoTcc
{
    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Caps a span width (Largura) so it never exceeds a neighbouring column's Y minus twice
        /// the absolute value of that column's Desl. With Pilar 0 it clamps the YVao control for
        /// the selected span; otherwise it clamps the stored widths of spans Pilar - 1 and Pilar,
        /// the two spans on either side of column Pilar. Span v lies between columns v and v + 1,
        /// so end spans 0 and NUMEROAPOIOS have one bounding column (1 and NUMEROAPOIOS) and inner
        /// spans have two.
        /// </summary>
        private void ChangeYVao(short Pilar = 0)
        {
            // Set before any value is changed; this method does not clear it again.
            SKIPCHANGE = true;
            if ((Pilar == 0))
            {
                // The selected span picks the columns to test: span 0 only column 1, the last span
                // only column NUMEROAPOIOS, any other span v both columns v and v + 1.
                short vao = FILES[(int)SELECTEDFILE].SELECTEDVAO;
                if ((vao == 0))
                {
                    // Example: a column with Y 30 and Desl -5 gives a limit of 30 - 2 * 5 = 20, so
                    // a width of 25 shown in YVao drops to 20 and a width of 18 is left alone.
                    double limite = FILES[(int)SELECTEDFILE].PILARES[1].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[1].Desl);
                    if ((YVao.Value > limite))
                    {
                        YVao.Value = limite;
                    }
                }
                else if ((vao == FILES[(int)SELECTEDFILE].NUMEROAPOIOS))
                {
                    double limite = FILES[(int)SELECTEDFILE].PILARES[FILES[(int)SELECTEDFILE].NUMEROAPOIOS].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[FILES[(int)SELECTEDFILE].NUMEROAPOIOS].Desl);
                    if ((YVao.Value > limite))
                    {
                        YVao.Value = limite;
                    }
                }
                else
                {
                    // Inner span: first checked against the column on its left.
                    double limite = FILES[(int)SELECTEDFILE].PILARES[vao].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[vao].Desl);
                    if ((YVao.Value > limite))
                    {
                        YVao.Value = limite;
                    }

                    // Second check against the column on its right, so after both the width is at
                    // most the smaller of the two limits.
                    limite = FILES[(int)SELECTEDFILE].PILARES[vao + 1].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[vao + 1].Desl);
                    if ((YVao.Value > limite))
                    {
                        YVao.Value = limite;
                    }
                }
            }
            else
            {
                // anterior is the span to the left of column Pilar; this block clamps it, and the
                // following block clamps span Pilar, the span to its right, using the same end and
                // inner rules.
                int anterior = Pilar - 1;
                if ((anterior == 0))
                {
                    double limite = FILES[(int)SELECTEDFILE].PILARES[1].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[1].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura = limite;
                    }
                }
                else if ((anterior == FILES[(int)SELECTEDFILE].NUMEROAPOIOS))
                {
                    double limite = FILES[(int)SELECTEDFILE].PILARES[FILES[(int)SELECTEDFILE].NUMEROAPOIOS].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[FILES[(int)SELECTEDFILE].NUMEROAPOIOS].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura = limite;
                    }
                }
                else
                {
                    // Inner span anterior is bounded by columns anterior and Pilar, which is
                    // anterior + 1.
                    double limite = FILES[(int)SELECTEDFILE].PILARES[anterior].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[anterior].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura = limite;
                    }

                    limite = FILES[(int)SELECTEDFILE].PILARES[Pilar].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[Pilar].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura = limite;
                    }
                }

                // Same clamp for span Pilar, tested against its own bounding columns.
                if ((Pilar == 0))
                {
                    double limite = FILES[(int)SELECTEDFILE].PILARES[1].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[1].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura = limite;
                    }
                }
                else if ((Pilar == FILES[(int)SELECTEDFILE].NUMEROAPOIOS))
                {
                    double limite = FILES[(int)SELECTEDFILE].PILARES[FILES[(int)SELECTEDFILE].NUMEROAPOIOS].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[FILES[(int)SELECTEDFILE].NUMEROAPOIOS].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura = limite;
                    }
                }
                else
                {
                    double limite = FILES[(int)SELECTEDFILE].PILARES[Pilar].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[Pilar].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura = limite;
                    }

                    // Span Pilar's right column is Pilar + 1, so PILARES must reach that index
                    // whenever Pilar is an inner span.
                    limite = FILES[(int)SELECTEDFILE].PILARES[Pilar + 1].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[Pilar + 1].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura = limite;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the largest Altura over spans 0 to NUMEROAPOIOS inclusive, so VIGAS needs
        /// NUMEROAPOIOS + 1 entries. The running maximum starts at 0, so if every height is 0 or
        /// negative the result is 0. Each height is narrowed to float on return.
        /// </summary>
        private float GetMaxHeight()
        {
            float max = 0;
            short I;
            for (I = 0; (I <= FILES[(int)SELECTEDFILE].NUMEROAPOIOS); (I)++)
            {
                if ((FILES[(int)SELECTEDFILE].VIGAS[(int)I].Altura > max))
                {
                    max = (float)FILES[(int)SELECTEDFILE].VIGAS[(int)I].Altura;
                }
            }

            return max;
        }

        /// <summary>
        /// Copies the selected file's settings, and the column, span, load and load value picked by
        /// its selection indices, into the panel controls, then enables or hides the step and
        /// action buttons to match. Nothing happens until the window is loaded. It ends with
        /// RearrangeForceBoxUp.
        /// </summary>
        private void UpdateSelectedData()
        {
            if (IsLoaded)
            {
                GridScaleX.Value = FILES[(int)SELECTEDFILE].XSCALE;
                GridScaleY.Value = FILES[(int)SELECTEDFILE].YSCALE;
                VigaTabItemNome.Text = FILES[(int)SELECTEDFILE].FILENAME;
                VigaTabItemNumApoio.Text = FILES[(int)SELECTEDFILE].NUMEROAPOIOS.ToString();
                VigaTabItemNumPilar.Text = FILES[(int)SELECTEDFILE].SELECTEDPILAR.ToString();
                // The column fields show PILARES at SELECTEDPILAR: X, Y, Desl and the Cont flag.
                XPilar.Value = FILES[(int)SELECTEDFILE].PILARES[(int)FILES[(int)SELECTEDFILE].SELECTEDPILAR].X;
                YPilar.Value = FILES[(int)SELECTEDFILE].PILARES[(int)FILES[(int)SELECTEDFILE].SELECTEDPILAR].Y;
                DesPilar.Value = FILES[(int)SELECTEDFILE].PILARES[(int)FILES[(int)SELECTEDFILE].SELECTEDPILAR].Desl;
                PilarCont.IsChecked = FILES[(int)SELECTEDFILE].PILARES[(int)FILES[(int)SELECTEDFILE].SELECTEDPILAR].Cont;
                PilarGlobal.IsChecked = FILES[(int)SELECTEDFILE].GLOBALPILAR;
                VigaTabItemNumVao.Text = FILES[(int)SELECTEDFILE].SELECTEDVAO.ToString();
                // XVao shows the span's Altura and YVao its Largura, the width that ChangeYVao
                // clamps.
                XVao.Value = FILES[(int)SELECTEDFILE].VIGAS[(int)FILES[(int)SELECTEDFILE].SELECTEDVAO].Altura;
                YVao.Value = FILES[(int)SELECTEDFILE].VIGAS[(int)FILES[(int)SELECTEDFILE].SELECTEDVAO].Largura;
                CompVao.Value = FILES[(int)SELECTEDFILE].VIGAS[(int)FILES[(int)SELECTEDFILE].SELECTEDVAO].Comprimento;
                GlobalHeight.IsChecked = FILES[(int)SELECTEDFILE].GLOBALHEIGHT;
                GlobalWidth.IsChecked = FILES[(int)SELECTEDFILE].GLOBALWIDTH;
                LoadComboBox.SelectedIndex = FILES[(int)SELECTEDFILE].SELECTEDFORCE;
                LoadName.Text = FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].FORCENAME;
                VigaTabItemCargaNumVao.Text = FILES[(int)SELECTEDFILE].SELECTEDVALUE.ToString();
                // VALUE holds one entry per span of the selected load, indexed by SELECTEDVALUE.
                CargaVao.Value = (double)FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].VALUE[(int)FILES[(int)SELECTEDFILE].SELECTEDVALUE];
                GamaVao.Value = (double)FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].GAMA;
                GlobalLoad.IsChecked = FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].GLOBALFORCE;
                // TYPE 1 and TYPE 2 each set the label and show only the arrow leading to the
                // other type, so the arrows toggle between the two. Any other TYPE leaves the
                // label and arrows as they were.
                if ((FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].TYPE == 1))
                {
                    VigaTabItemCargaTypeNumVao.Text = "permanente";
                    VaoCargaTypeAnterior.Visibility = System.Windows.Visibility.Collapsed;
                    VaoCargaTypePosterior.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].TYPE == 2))
                {
                    VigaTabItemCargaTypeNumVao.Text = "acidental";
                    VaoCargaTypeAnterior.Visibility = System.Windows.Visibility.Visible;
                    VaoCargaTypePosterior.Visibility = System.Windows.Visibility.Collapsed;
                }

                // Load 0 can't be deleted, made global or have its value edited; each of these
                // three checks keys on SELECTEDFORCE being 0.
                if ((FILES[(int)SELECTEDFILE].SELECTEDFORCE == 0))
                {
                    LoadDelete.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    LoadDelete.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].SELECTEDFORCE == 0))
                {
                    GlobalLoad.IsEnabled = false;
                }
                else
                {
                    GlobalLoad.IsEnabled = true;
                }

                if ((FILES[(int)SELECTEDFILE].SELECTEDFORCE == 0))
                {
                    CargaVao.IsEnabled = false;
                }
                else
                {
                    CargaVao.IsEnabled = true;
                }

                // TIPOCONCRETO holds the class number: 25 shows as "C25" and feeds the modulus
                // below.
                TipoCon.Text = "C" + FILES[(int)SELECTEDFILE].TIPOCONCRETO.ToString();
                // E = 4760 * sqrt(TIPOCONCRETO) * 1000, stored as a float; for 25 this gives 4760
                // * 5 * 1000 = 23 800 000.
                E = (float)(4760 * System.Math.Sqrt(FILES[(int)SELECTEDFILE].TIPOCONCRETO) * 1000);
                TipoAco.Text = "CA-" + FILES[(int)SELECTEDFILE].TIPOACO.ToString();
                // A diameter of 0 stands for automatic choice and shows "Autom.".
                if ((FILES[(int)SELECTEDFILE].DIAMETROACO == 0))
                {
                    DiaAco.Text = "Autom.";
                }
                else
                {
                    // DIAMETROACO is held in tenths of a millimetre: 125 shows as "12.5 mm".
                    // ToString uses the current culture, so the decimal mark follows the user's
                    // locale.
                    DiaAco.Text = (FILES[(int)SELECTEDFILE].DIAMETROACO / 10d).ToString() + " mm";
                }

                // Classes 1 to 4 show as Roman numerals; any other value leaves the previous text
                // in place.
                if ((FILES[(int)SELECTEDFILE].CLASSEAGRESSIVIDADE == 1))
                {
                    ClassAgr.Text = "I";
                }
                else if ((FILES[(int)SELECTEDFILE].CLASSEAGRESSIVIDADE == 2))
                {
                    ClassAgr.Text = "II";
                }
                else if ((FILES[(int)SELECTEDFILE].CLASSEAGRESSIVIDADE == 3))
                {
                    ClassAgr.Text = "III";
                }
                else if ((FILES[(int)SELECTEDFILE].CLASSEAGRESSIVIDADE == 4))
                {
                    ClassAgr.Text = "IV";
                }

                Brita.Text = "Brita " + FILES[(int)SELECTEDFILE].TIPOBRITA.ToString();
                // Each step arrow hides at the end of its range. Steel runs 25 to 50, concrete 10
                // to 90, diameter 0 to 400, class 1 to 4 and aggregate 0 to 3. A value outside
                // these ranges keeps both arrows visible.
                if ((FILES[(int)SELECTEDFILE].TIPOACO == 25))
                {
                    AcoAnterior.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    AcoAnterior.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].TIPOCONCRETO == 10))
                {
                    ConcAnterior.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    ConcAnterior.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].TIPOCONCRETO == 90))
                {
                    ConPosterior.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    ConPosterior.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].TIPOACO == 50))
                {
                    AcoPosterior.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    AcoPosterior.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].DIAMETROACO == 0))
                {
                    AcoDiaAnterior.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    AcoDiaAnterior.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].DIAMETROACO == 400))
                {
                    AcoDiaPosterior.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    AcoDiaPosterior.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].CLASSEAGRESSIVIDADE == 1))
                {
                    ClasseAgrAnterior.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    ClasseAgrAnterior.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].CLASSEAGRESSIVIDADE == 4))
                {
                    ClasseAgrPosterior.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    ClasseAgrPosterior.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].TIPOBRITA == 0))
                {
                    BritaAnterior.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    BritaAnterior.Visibility = System.Windows.Visibility.Visible;
                }

                if ((FILES[(int)SELECTEDFILE].TIPOBRITA == 3))
                {
                    BritaPosterior.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    BritaPosterior.Visibility = System.Windows.Visibility.Visible;
                }

                // Runs last, after every control above has its new value.
                RearrangeForceBoxUp();
            }
        }

        private void ChangeGridVisibility(short I)
        {
            VigaDataGrid.Visibility = System.Windows.Visibility.Hidden;
            GridDadosViga.Visibility = System.Windows.Visibility.Hidden;
            GridCarregamento.Visibility = System.Windows.Visibility.Hidden;
            GridMaterial.Visibility = System.Windows.Visibility.Hidden;
            switch (I)
            {
                case 1:
                    {
                        GridDadosViga.Visibility = System.Windows.Visibility.Visible;
                        VigaDataGrid.Visibility = System.Windows.Visibility.Visible;
                        break;
                    }

                case 2:
                    {
                        GridCarregamento.Visibility = System.Windows.Visibility.Visible;
                        VigaDataGrid.Visibility = System.Windows.Visibility.Visible;
                        break;
                    }

                case 3:
                    {
                        GridMaterial.Visibility = System.Windows.Visibility.Visible;
                        VigaDataGrid.Visibility = System.Windows.Visibility.Visible;
                        break;
                    }
            }

            Draw(false);
        }

        /// <summary>
        /// Puts FileName at the top of the six-slot recent list. It then rewrites the list file and
        /// rebuilds the menu from it.
        /// </summary>
        private void AddToRecentFiles(string FileName)
        {
            string recentFilesPath = ProjetoTcc.My.MyWpfExtension.Application.Info.DirectoryPath + "\\recentfiles";
            // IndexOf gives -1 for a path not yet listed. Example: a path found at slot 3 moves
            // slots 2, 1 and 0 down to 3, 2 and 1, then takes slot 0; slots 4 and 5 stay as they
            // were.
            int i = System.Array.IndexOf(RECENTFILES.FILEFOLDER, FileName);
            // Moves slots 0 to 4 down one place, working from the end, so slot 5's old entry is
            // dropped and slot 0 is free for the new path. A path already listed starts the
            // shift at its own slot, so it moves to the top once.
            for (i = (i < 0) ? 5 : i; (i >= 1); (i)--)
            {
                RECENTFILES.FILEFOLDER[(int)i] = RECENTFILES.FILEFOLDER[(int)(i - 1)];
            }

            RECENTFILES.FILEFOLDER[0] = FileName;
            // All six menu items are hidden here; CheckRecentFiles shows again only the slots that
            // hold a path.
            MainMenuFileRecent5.Visibility = System.Windows.Visibility.Hidden;
            MainMenuFileRecent4.Visibility = System.Windows.Visibility.Hidden;
            MainMenuFileRecent3.Visibility = System.Windows.Visibility.Hidden;
            MainMenuFileRecent2.Visibility = System.Windows.Visibility.Hidden;
            MainMenuFileRecent1.Visibility = System.Windows.Visibility.Hidden;
            MainMenuFileRecent0.Visibility = System.Windows.Visibility.Hidden;
            Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
            settings.Formatting = Newtonsoft.Json.Formatting.Indented;
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(RECENTFILES, settings);
            // Creates the file, or cuts an existing one to zero length, before the writer opens
            // it.
            System.IO.File.Create(recentFilesPath).Close();
            System.IO.StreamWriter archive = new System.IO.StreamWriter(recentFilesPath);
            archive.Write(json);
            archive.Flush();
            archive.Close();
            // Rebuilds the menu by reading back the file just written, so it shows what was saved.
            CheckRecentFiles();
        }

        /// <summary>
        /// Loads the recent list from the file next to the executable and shows one menu item per
        /// non-empty slot, labelled with the file name only. If the file can't be read, it returns
        /// and leaves RECENTFILES and the menu unchanged.
        /// </summary>
        private void CheckRecentFiles()
        {
            string json;
            string recentFilesPath = ProjetoTcc.My.MyWpfExtension.Application.Info.DirectoryPath + "\\recentfiles";
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(recentFilesPath))
                {
                    json = sr.ReadToEnd();
                }
            }
            catch (System.Exception)
            {
                return;
            }

            // Replaces the whole RECENTFILES object. The loop below reads six FILEFOLDER entries,
            // so the saved list must hold all six.
            RECENTFILES = Newtonsoft.Json.JsonConvert.DeserializeObject<Recentfile>(json);
            short I;
            for (I = 0; (I <= 5); (I)++)
            {
                if (!string.IsNullOrEmpty(RECENTFILES.FILEFOLDER[(int)I]))
                {
                    // The label keeps the text from the last backslash on, and the Replace drops
                    // that backslash: "obras\viga1" becomes "\viga1" and then "viga1".
                    string label = RECENTFILES.FILEFOLDER[(int)I].Substring(RECENTFILES.FILEFOLDER[(int)I].LastIndexOf("\\"));
                    label = label.Replace("\\", "");
                    switch (I)
                    {
                        case 0:
                            {
                                MainMenuFileRecent0.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent0.Header = label;
                                break;
                            }

                        case 1:
                            {
                                MainMenuFileRecent1.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent1.Header = label;
                                break;
                            }

                        case 2:
                            {
                                MainMenuFileRecent2.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent2.Header = label;
                                break;
                            }

                        case 3:
                            {
                                MainMenuFileRecent3.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent3.Header = label;
                                break;
                            }

                        case 4:
                            {
                                MainMenuFileRecent4.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent4.Header = label;
                                break;
                            }

                        case 5:
                            {
                                MainMenuFileRecent5.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent5.Header = label;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Each recent item opens the path held in its slot. That slot was last set by
        /// AddToRecentFiles or loaded by CheckRecentFiles.
        /// </summary>
        private void MainMenuFileRecent0_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OpenFile(RECENTFILES.FILEFOLDER[0]);
        }

        private void MainMenuFileRecent1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OpenFile(RECENTFILES.FILEFOLDER[1]);
        }

        private void MainMenuFileRecent2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OpenFile(RECENTFILES.FILEFOLDER[2]);
        }

        private void MainMenuFileRecent3_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OpenFile(RECENTFILES.FILEFOLDER[3]);
        }

        private void MainMenuFileRecent4_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OpenFile(RECENTFILES.FILEFOLDER[4]);
        }

        private void MainMenuFileRecent5_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OpenFile(RECENTFILES.FILEFOLDER[5]);
        }

        /// <summary>
        /// These four buttons step between the panels in the order 1, 2, 3 used by
        /// ChangeGridVisibility.
        /// </summary>
        private void LoadBefore_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ChangeGridVisibility(1);
        }

        private void LoadNext_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ChangeGridVisibility(3);
        }

        private void MaterialBefore_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ChangeGridVisibility(2);
        }

        private void StructureNext_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ChangeGridVisibility(2);
        }

        /// <summary>
        /// Copies the canvas to the clipboard as a picture (Type 1); Type 2 also saves it as PNG at
        /// FileName.
        /// </summary>
        private void ExportBitmap(System.Windows.Controls.Canvas Canvas, int Type, string FileName = "")
        {
            // The same cropped render that ExportPdf uses.
            System.Drawing.Bitmap target_bitmap = CanvasBitmap(Canvas);
            System.IntPtr hbitmap = target_bitmap.GetHbitmap();
            // The clipboard receives a WPF bitmap made from the GDI handle.
            System.Windows.Clipboard.SetImage(System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hbitmap, System.IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions()));
            // The GDI bitmap is the caller's to free once the copy is made.
            DeleteObject(hbitmap);
            if ((Type == 2))
            {
                // Written only for Type 2, after the clipboard copy has been made.
                target_bitmap.Save(FileName);
                // Passes the saved file to Process.Start to open it.
                System.Diagnostics.Process.Start(FileName);
            }
        }

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(System.IntPtr hObject);

        /// <summary>
        /// The canvas rendered as a bitmap of its own size.
        /// </summary>
        private System.Drawing.Bitmap CanvasBitmap(System.Windows.Controls.Canvas Canvas)
        {
            // The render target is 4 pixels larger each way, and a rectangle of the canvas's own
            // size is cut from (4, 4). Example: an 800 x 600 canvas renders at 804 x 604 and is
            // cropped to 800 x 600 from (4, 4).
            System.Windows.Point TheSize = new System.Windows.Point();
            TheSize.X = Canvas.ActualWidth;
            TheSize.Y = Canvas.ActualHeight;
            System.Windows.Media.Imaging.RenderTargetBitmap render_bmp = new System.Windows.Media.Imaging.RenderTargetBitmap(((int)(System.Math.Round((TheSize.X + 4)))), ((int)(System.Math.Round((TheSize.Y + 4)))), 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
            render_bmp.Render(Canvas);
            System.Drawing.RectangleF source_rectangle = new System.Drawing.RectangleF(4, 4, ((float)(TheSize.X)), ((float)(TheSize.Y)));
            // The WPF render is encoded as BMP into memory so System.Drawing can load it as a
            // Bitmap.
            System.IO.MemoryStream outStream = new System.IO.MemoryStream();
            System.Windows.Media.Imaging.BmpBitmapEncoder enc = new System.Windows.Media.Imaging.BmpBitmapEncoder();
            enc.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(render_bmp));
            enc.Save(outStream);
            System.Drawing.Bitmap bmpbitmap = new System.Drawing.Bitmap(outStream);
            // Clone crops to the rectangle, keeping the rendered pixel format.
            System.Drawing.Bitmap target_bitmap = new System.Drawing.Bitmap(bmpbitmap.Clone(source_rectangle, bmpbitmap.PixelFormat));
            return target_bitmap;
        }

        /// <summary>
        /// What File > Exportar writes.
        /// </summary>
        private enum ExportType
        {
            /// <summary>
            /// Declared order gives CLIPBOARD 0, DXF 1, PNG 2 and PDF 3.
            /// </summary>
            CLIPBOARD,
            DXF,
            PNG,
            PDF
        }

        /// <summary>
        /// Writes the canvas, rendered as ExportBitmap renders it, as a one-page PDF of the same
        /// size.
        /// </summary>
        private void ExportPdf(System.Windows.Controls.Canvas Canvas, string FileName)
        {
            // Same render and crop as the clipboard and PNG exports.
            System.Drawing.Bitmap bitmap = CanvasBitmap(Canvas);
            using (System.IO.MemoryStream png = new System.IO.MemoryStream())
            using (PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument())
            {
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                // Rewound so XImage.FromStream reads the PNG from its start instead of from where
                // Save left off.
                png.Position = 0;
                PdfSharp.Pdf.PdfPage page = document.AddPage();
                // At 96 dpi one pixel is 0.75 point.
                page.Width = PdfSharp.Drawing.XUnit.FromPoint(bitmap.Width * 0.75);
                page.Height = PdfSharp.Drawing.XUnit.FromPoint(bitmap.Height * 0.75);
                using (PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page))
                using (PdfSharp.Drawing.XImage image = PdfSharp.Drawing.XImage.FromStream(png))
                {
                    // The image is stretched to fill the whole page, so each pixel maps to 0.75
                    // point.
                    gfx.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
                }
                // Saved while the document is still open, inside the using block.
                document.Save(FileName);
            }
        }

        /// <summary>
        /// Writes the elevation that DrawStructureVista draws as LINE entities of an ASCII DXF, in
        /// the model's centimetres: the beam top at Y 0, column 1's centre at X 0, Y upward.
        /// </summary>
        private void DrawInDxf(File Viga, string FileName)
        {
            System.Text.StringBuilder dxf = new System.Text.StringBuilder();
            // Writes one LINE entity on layer "0": group codes 10/20 hold the start point and
            // 11/21 the end. Invariant culture keeps the decimal mark a dot whatever the user's
            // locale.
            System.Action<double, double, double, double> line = (x1, y1, x2, y2) =>
            {
                dxf.AppendLine("0").AppendLine("LINE").AppendLine("8").AppendLine("0");
                dxf.AppendLine("10").AppendLine(x1.ToString(System.Globalization.CultureInfo.InvariantCulture));
                dxf.AppendLine("20").AppendLine(y1.ToString(System.Globalization.CultureInfo.InvariantCulture));
                dxf.AppendLine("11").AppendLine(x2.ToString(System.Globalization.CultureInfo.InvariantCulture));
                dxf.AppendLine("21").AppendLine(y2.ToString(System.Globalization.CultureInfo.InvariantCulture));
            };
            // Only an ENTITIES section is written, with no header or tables.
            dxf.AppendLine("0").AppendLine("SECTION").AppendLine("2").AppendLine("ENTITIES");
            // As on the canvas, the columns end 50 cm (5 drawing units) below the deepest span,
            // and a continuous column goes on 50 cm above the beam.
            double baseY = -50;
            // Example: span heights of 40 and 60 give min(-50, -90, -110) = -110, so every column
            // face reaches y = -110.
            for (short I = 0; I <= Viga.NUMEROAPOIOS; I++)
            {
                baseY = System.Math.Min(baseY, -(Viga.VIGAS[I].Altura + 50));
            }
            // Starts X at the left end of span 0, placed so that column 1's centre lands at 0.
            // Example: column width 20 and span 0 length 300 start X at -310; after span 0 X is
            // -10 and the column runs from -10 to 10.
            double X = -(Viga.PILARES[1].X / 2d + Viga.VIGAS[0].Comprimento);
            // Left end of the beam, closing span 0.
            line(X, 0, X, -Viga.VIGAS[0].Altura);
            for (short I = 0; I <= Viga.NUMEROAPOIOS; I++)
            {
                // Top and bottom edge of span I.
                line(X, 0, X + Viga.VIGAS[I].Comprimento, 0);
                line(X, -Viga.VIGAS[I].Altura, X + Viga.VIGAS[I].Comprimento, -Viga.VIGAS[I].Altura);
                X += Viga.VIGAS[I].Comprimento;
                // The last span has no column after it, so the loop ends here.
                if (I == Viga.NUMEROAPOIOS) break;
                // Column I + 1: its faces under the spans beside it, and above the beam or a cap.
                Pilar P = Viga.PILARES[I + 1];
                line(X, -Viga.VIGAS[I].Altura, X, baseY);
                line(X + P.X, -Viga.VIGAS[I + 1].Altura, X + P.X, baseY);
                if (P.Cont)
                {
                    line(X, 0, X, 50);
                    line(X + P.X, 0, X + P.X, 50);
                }
                else
                {
                    // A column that does not continue gets a line across its top, closing the
                    // beam's top edge over it.
                    line(X, 0, X + P.X, 0);
                }
                // X now sits at the column's right face, where span I + 1 begins.
                X += P.X;
            }
            // Right end of the beam, closing the last span.
            line(X, 0, X, -Viga.VIGAS[Viga.NUMEROAPOIOS].Altura);
            dxf.AppendLine("0").AppendLine("ENDSEC").AppendLine("0").AppendLine("EOF");
            System.IO.File.WriteAllText(FileName, dxf.ToString());
        }

        /// <summary>
        /// Only calls Draw(false); the handler changes no state itself.
        /// </summary>
        private void MainMenuDisplayGrid_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Draw(false);
        }
    }
}
