namespace ProjetoTcc
{
    public partial class VigaWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Clamps beam widths so that no span is wider than the supports under it allow. Span i
        /// lies between supports i and i + 1. Span 0 rests only on support 1, and span NUMEROAPOIOS
        /// rests only on support NUMEROAPOIOS. With Pilar 0, the width being edited in YVao is
        /// clamped. Otherwise, the stored widths of the two spans meeting support Pilar are
        /// clamped.
        /// </summary>
        private void ChangeYVao(short Pilar = 0)
        {
            SKIPCHANGE = true;
            if ((Pilar == 0))
            {
                short vao = FILES[(int)SELECTEDFILE].SELECTEDVAO;
                if ((vao == 0))
                {
                    // The limit is the support's Y size less twice the absolute Desl, so a shift
                    // in either direction narrows the seat by the same amount. For example, Y 40
                    // with Desl -5 gives 40 - 10 = 30.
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
                    double limite = FILES[(int)SELECTEDFILE].PILARES[vao].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[vao].Desl);
                    if ((YVao.Value > limite))
                    {
                        YVao.Value = limite;
                    }

                    // This is tested after the first limit, so the width ends at the smaller of
                    // the two. Limits of 30 and 25 leave 25.
                    limite = FILES[(int)SELECTEDFILE].PILARES[vao + 1].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[vao + 1].Desl);
                    if ((YVao.Value > limite))
                    {
                        YVao.Value = limite;
                    }
                }
            }
            else
            {
                // Support Pilar carries span Pilar - 1 on one side and span Pilar on the other,
                // and both are clamped against it.
                int anterior = Pilar - 1;
                // Span 0 has only support 1 under it, so a single limit applies.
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
                    double limite = FILES[(int)SELECTEDFILE].PILARES[anterior].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[anterior].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura = limite;
                    }

                    // For the span before the support, the second limit comes from support Pilar
                    // itself.
                    limite = FILES[(int)SELECTEDFILE].PILARES[Pilar].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[Pilar].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[anterior].Largura = limite;
                    }
                }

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
                    // Span Pilar runs from support Pilar to Pilar + 1. Both are checked, and the
                    // smaller limit wins.
                    double limite = FILES[(int)SELECTEDFILE].PILARES[Pilar].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[Pilar].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura = limite;
                    }

                    limite = FILES[(int)SELECTEDFILE].PILARES[Pilar + 1].Y - 2 * System.Math.Abs(FILES[(int)SELECTEDFILE].PILARES[Pilar + 1].Desl);
                    if ((FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura > limite))
                    {
                        FILES[(int)SELECTEDFILE].VIGAS[Pilar].Largura = limite;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the largest Altura over spans 0 through NUMEROAPOIOS. The maximum starts at 0,
        /// so if no height is positive the result is 0.
        /// </summary>
        private float GetMaxHeigt()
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

        private void UpdateSelectedData()
        {
            // Does nothing until the main window has loaded, so calls made before then leave every
            // control unchanged.
            if (MainWindow.IsLoaded)
            {
                GridScaleX.Value = FILES[(int)SELECTEDFILE].XSCALE;
                GridScaleY.Value = FILES[(int)SELECTEDFILE].YSCALE;
                VigaTabItemNome.Text = FILES[(int)SELECTEDFILE].FILENAME;
                VigaTabItemNumApoio.Text = FILES[(int)SELECTEDFILE].NUMEROAPOIOS.ToString();
                VigaTabItemNumPilar.Text = FILES[(int)SELECTEDFILE].SELECTEDPILAR.ToString();
                XPilar.Value = FILES[(int)SELECTEDFILE].PILARES[(int)FILES[(int)SELECTEDFILE].SELECTEDPILAR].X;
                YPilar.Value = FILES[(int)SELECTEDFILE].PILARES[(int)FILES[(int)SELECTEDFILE].SELECTEDPILAR].Y;
                DesPilar.Value = FILES[(int)SELECTEDFILE].PILARES[(int)FILES[(int)SELECTEDFILE].SELECTEDPILAR].Desl;
                PilarCont.IsChecked = FILES[(int)SELECTEDFILE].PILARES[(int)FILES[(int)SELECTEDFILE].SELECTEDPILAR].Cont;
                PilarGlobal.IsChecked = FILES[(int)SELECTEDFILE].GLOBALPILAR;
                VigaTabItemNumVao.Text = FILES[(int)SELECTEDFILE].SELECTEDVAO.ToString();
                // XVao shows the height (Altura) and YVao shows the width (Largura). This is why
                // ChangeYVao clamps YVao.
                XVao.Value = FILES[(int)SELECTEDFILE].VIGAS[(int)FILES[(int)SELECTEDFILE].SELECTEDVAO].Altura;
                YVao.Value = FILES[(int)SELECTEDFILE].VIGAS[(int)FILES[(int)SELECTEDFILE].SELECTEDVAO].Largura;
                CompVao.Value = FILES[(int)SELECTEDFILE].VIGAS[(int)FILES[(int)SELECTEDFILE].SELECTEDVAO].Comprimento;
                GlobalHeight.IsChecked = FILES[(int)SELECTEDFILE].GLOBALHEIGHT;
                GlobalWidth.IsChecked = FILES[(int)SELECTEDFILE].GLOBALWIDTH;
                LoadComboBox.SelectedIndex = FILES[(int)SELECTEDFILE].SELECTEDFORCE;
                LoadName.Text = FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].FORCENAME;
                VigaTabItemCargaNumVao.Text = FILES[(int)SELECTEDFILE].SELECTEDVALUE.ToString();
                CargaVao.Value = (double)FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].VALUE[(int)FILES[(int)SELECTEDFILE].SELECTEDVALUE];
                GamaVao.Value = (double)FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].GAMA;
                GlobalLoad.IsChecked = FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].GLOBALFORCE;
                // Load types 1 and 2 are the two handled here, and each hides the arrow that would
                // step past it. Any other TYPE leaves the label and arrows as they were.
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

                // Load 0 cannot be deleted, made global or have its span value edited. The three
                // controls below key off the same test.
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

                TipoCon.Text = "C" + FILES[(int)SELECTEDFILE].TIPOCONCRETO.ToString();
                // E depends only on the concrete class. Class 25 gives 4760 * 5 * 1000 =
                // 23,800,000, stored as a float.
                E = (float)(4760 * System.Math.Sqrt(FILES[(int)SELECTEDFILE].TIPOCONCRETO) * 1000);
                TipoAco.Text = "CA-" + FILES[(int)SELECTEDFILE].TIPOACO.ToString();
                if ((FILES[(int)SELECTEDFILE].DIAMETROACO == 0))
                {
                    DiaAco.Text = "Autom.";
                }
                else
                {
                    // The diameter is stored in tenths of a millimetre, so 125 shows "12.5 mm".
                    // The value 0 means automatic and shows "Autom.".
                    DiaAco.Text = (FILES[(int)SELECTEDFILE].DIAMETROACO / 10d).ToString() + " mm";
                }

                // A class outside 1 to 4 leaves the previous text in ClassAgr.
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
                // Arrow buttons are hidden at the ends of each range: steel 25 to 50, concrete 10
                // to 90, diameter 0 to 400, class 1 to 4, brita 0 to 3.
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

                RearengeForceBoxUp();
            }
        }

        /// <summary>
        /// Hides all four panels first so that at most one shows afterwards. The values are 1 for
        /// beam data, 2 for loading and 3 for material. Any other value leaves all of them hidden,
        /// and the drawing is redone in every case.
        /// </summary>
        private void ChangeGridVisibility(short I)
        {
            VigaDataGrid.Visibility = System.Windows.Visibility.Hidden;
            GridDadosViga.Visibility = System.Windows.Visibility.Hidden;
            GridCarregamento.Visibility = System.Windows.Visibility.Hidden;
            GridMaterial.Visibility = System.Windows.Visibility.Hidden;
            short argI = I;
            switch (argI)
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

        private void MainMenuFileOpen_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            openFileDialog.Title = "Save File";
            openFileDialog.DefaultExt = ".json";
            openFileDialog.Filter = "Arquivos JSON (*.json)|*.json";
            openFileDialog.FileName = FILES[(int)SELECTEDFILE].FILENAME;
            openFileDialog.ShowDialog();
            if ((openFileDialog.FileName != ""))
            {
                OpenFile(openFileDialog.FileName);
            }
        }

        private void MainMenuFileSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // A file of type NEWFILE has no path yet, so saving goes through Save As.
            if ((FILES[(int)SELECTEDFILE].TYPE == NEWFILE))
            {
                MainMenuFileSaveAs_Click(sender, e);
            }
            else
            {
                System.Windows.Controls.MenuItem item = new System.Windows.Controls.MenuItem();
                item.Header = FILES[(int)SELECTEDFILE].FILENAME;
                item.Tag = FILES[(int)SELECTEDFILE].FILEPATH;
                item.Click += MainMenuWindowTab_Item_Click;
                VigaFiles.Text = FILES[(int)SELECTEDFILE].FILENAME;
                MainMenuWindow.Items.Add(item);
                Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
                settings.Formatting = Newtonsoft.Json.Formatting.Indented;
                // The whole project object is written as indented JSON over the file at FILEPATH.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(FILES[(int)SELECTEDFILE], settings);
                System.IO.File.Create(FILES[(int)SELECTEDFILE].FILEPATH).Close();
                System.IO.StreamWriter archive = new System.IO.StreamWriter(FILES[(int)SELECTEDFILE].FILEPATH);
                archive.Write(json);
                archive.Flush();
                archive.Close();
                // The flag is cleared only after the write, and then the tab header is refreshed
                // with false.
                FILES[(int)SELECTEDFILE].UNSAVED = false;
                ChangeTabheader(FILES[(int)SELECTEDFILE].TABINDEX, false);
            }
        }

        private void MainMenuFileSaveAs_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            saveFileDialog.Title = "Save File";
            // The file gets the .mbg extension, but its content is the same indented JSON that
            // Save writes.
            saveFileDialog.DefaultExt = ".mbg";
            saveFileDialog.Filter = "Arquivos MBG (*.mbg)|*.mbg";
            saveFileDialog.FileName = FILES[(int)SELECTEDFILE].FILENAME;
            saveFileDialog.ShowDialog();
            if ((saveFileDialog.FileName != ""))
            {
                System.Windows.Controls.MenuItem item = new System.Windows.Controls.MenuItem();
                item.Header = saveFileDialog.SafeFileName;
                item.Tag = saveFileDialog.FileName;
                item.Click += MainMenuWindowTab_Item_Click;
                VigaFiles.Text = saveFileDialog.SafeFileName;
                MainMenuWindow.Items.Add(item);
                Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
                settings.Formatting = Newtonsoft.Json.Formatting.Indented;
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(FILES[(int)SELECTEDFILE], settings);
                System.IO.File.Create(saveFileDialog.FileName).Close();
                System.IO.StreamWriter archive = new System.IO.StreamWriter(saveFileDialog.FileName);
                archive.Write(json);
                archive.Flush();
                archive.Close();
                FILES[(int)SELECTEDFILE].UNSAVED = false;
                // Of the two save paths, only Save As adds the file to the recent-files list.
                AddToRecentFiles(saveFileDialog.FileName);
            }
        }

        private void AddToRecentFiles(string FileName)
        {
            string aux = ProjetoTcc.My.MyWpfExtension.Application.Info.DirectoryPath + "\\recentfiles";
            int i;
            // Moves slots 0 to 4 down one place, working from the end, so slot 5's old entry is
            // dropped and slot 0 is free for the new path. A path saved again takes another slot.
            for (i = 5; (i >= 1); (i)--)
            {
                RECENTFILES.FILEFOLDER[(int)i] = RECENTFILES.FILEFOLDER[(int)(i - 1)];
            }

            RECENTFILES.FILEFOLDER[0] = FileName;
            // All six entries are hidden before the file is reread, so CheckRecentFiles shows only
            // the slots that hold a path.
            MainMenuFileRecent5.Visibility = System.Windows.Visibility.Hidden;
            MainMenuFileRecent4.Visibility = System.Windows.Visibility.Hidden;
            MainMenuFileRecent3.Visibility = System.Windows.Visibility.Hidden;
            MainMenuFileRecent2.Visibility = System.Windows.Visibility.Hidden;
            MainMenuFileRecent1.Visibility = System.Windows.Visibility.Hidden;
            MainMenuFileRecent0.Visibility = System.Windows.Visibility.Hidden;
            Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
            settings.Formatting = Newtonsoft.Json.Formatting.Indented;
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(RECENTFILES, settings);
            // File.Create creates the file or empties an existing one before the writer opens it.
            System.IO.File.Create(aux).Close();
            System.IO.StreamWriter archive = new System.IO.StreamWriter(aux);
            archive.Write(json);
            archive.Flush();
            archive.Close();
            CheckRecentFiles();
        }

        /// <summary>
        /// Rebuilds the recent-files menu from the "recentfiles" file in the program folder. If
        /// that file cannot be read, the method returns and the menu stays as it is.
        /// </summary>
        private void CheckRecentFiles()
        {
            string auxs;
            string aux = ProjetoTcc.My.MyWpfExtension.Application.Info.DirectoryPath + "\\recentfiles";
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(aux))
                {
                    auxs = sr.ReadToEnd();
                }
            }
            catch (System.Exception)
            {
                return;
            }

            RECENTFILES = Newtonsoft.Json.JsonConvert.DeserializeObject<Recentfile>(auxs);
            short I;
            for (I = 0; (I <= 5); (I)++)
            {
                if (!string.IsNullOrEmpty(RECENTFILES.FILEFOLDER[(int)I]))
                {
                    // The label is the text after the last backslash. "D:\obras\viga.mbg" gives
                    // "\viga.mbg", and the Replace drops the leading backslash.
                    string aux2 = RECENTFILES.FILEFOLDER[(int)I].Substring(RECENTFILES.FILEFOLDER[(int)I].LastIndexOf("\\"));
                    aux2 = aux2.Replace("\\", "");
                    switch (I)
                    {
                        case 0:
                            {
                                MainMenuFileRecent0.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent0.Header = aux2;
                                break;
                            }

                        case 1:
                            {
                                MainMenuFileRecent1.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent1.Header = aux2;
                                break;
                            }

                        case 2:
                            {
                                MainMenuFileRecent2.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent2.Header = aux2;
                                break;
                            }

                        case 3:
                            {
                                MainMenuFileRecent3.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent3.Header = aux2;
                                break;
                            }

                        case 4:
                            {
                                MainMenuFileRecent4.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent4.Header = aux2;
                                break;
                            }

                        case 5:
                            {
                                MainMenuFileRecent5.Visibility = System.Windows.Visibility.Visible;
                                MainMenuFileRecent5.Header = aux2;
                                break;
                            }
                    }
                }
            }
        }

        private void MainMenuFileRecent0_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Each recent item opens the path held in the slot with the same number.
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

        private void LoadBefore_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Navigation works like this: from loading, back goes to beam data (1) and forward
            // goes to material (3). Material back and structure forward both go to loading (2).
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

        private void MainMenuFileExportClipBoard_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Point TheSize = new System.Windows.Point();
            TheSize.X = MainCanvas.ActualWidth;
            TheSize.Y = MainCanvas.ActualHeight;
            // Renders into a bitmap 4 pixels larger each way, then crops at (4,4) to the canvas
            // size. An 800 x 600 canvas gives an 804 x 604 render, cropped back to 800 x 600. At
            // 96 dpi, one device-independent unit is one pixel.
            System.Windows.Media.Imaging.RenderTargetBitmap render_bmp = new System.Windows.Media.Imaging.RenderTargetBitmap(((int)(System.Math.Round((TheSize.X + 4)))), ((int)(System.Math.Round((TheSize.Y + 4)))), 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
            render_bmp.Render(MainCanvas);
            System.Drawing.RectangleF source_rectangle = new System.Drawing.RectangleF(4, 4, ((float)(TheSize.X)), ((float)(TheSize.Y)));
            System.IO.MemoryStream outStream = new System.IO.MemoryStream();
            System.Windows.Media.Imaging.BmpBitmapEncoder enc = new System.Windows.Media.Imaging.BmpBitmapEncoder();
            enc.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(render_bmp));
            // The render is encoded as BMP and reloaded as a System.Drawing bitmap so that Clone
            // can crop it by rectangle.
            enc.Save(outStream);
            System.Drawing.Bitmap bmpbitmap = new System.Drawing.Bitmap(outStream);
            System.Drawing.Bitmap target_bitmap = new System.Drawing.Bitmap(bmpbitmap.Clone(source_rectangle, bmpbitmap.PixelFormat));
            System.Windows.Clipboard.SetImage(System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(target_bitmap.GetHbitmap(), System.IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions()));
        }

        private void MainMenuFileExit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        private void MainMenuFileExportPNG_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            saveFileDialog.Title = "Save File";
            saveFileDialog.DefaultExt = ".png";
            saveFileDialog.Filter = "Arquivos PNG (*.png)|*.png";
            saveFileDialog.FileName = FILES[(int)SELECTEDFILE].FILENAME;
            saveFileDialog.ShowDialog();
            if ((saveFileDialog.FileName != ""))
            {
                System.Windows.Point TheSize = new System.Windows.Point();
                TheSize.X = MainCanvas.ActualWidth;
                TheSize.Y = MainCanvas.ActualHeight;
                // Uses the same render and crop as the clipboard export. The image is also placed
                // on the clipboard before it is written to the file.
                System.Windows.Media.Imaging.RenderTargetBitmap render_bmp = new System.Windows.Media.Imaging.RenderTargetBitmap(((int)(System.Math.Round((TheSize.X + 4)))), ((int)(System.Math.Round((TheSize.Y + 4)))), 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
                render_bmp.Render(MainCanvas);
                System.Drawing.RectangleF source_rectangle = new System.Drawing.RectangleF(4, 4, ((float)(TheSize.X)), ((float)(TheSize.Y)));
                System.IO.MemoryStream outStream = new System.IO.MemoryStream();
                System.Windows.Media.Imaging.BmpBitmapEncoder enc = new System.Windows.Media.Imaging.BmpBitmapEncoder();
                enc.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(render_bmp));
                enc.Save(outStream);
                System.Drawing.Bitmap bmpbitmap = new System.Drawing.Bitmap(outStream);
                System.Drawing.Bitmap target_bitmap = new System.Drawing.Bitmap(bmpbitmap.Clone(source_rectangle, bmpbitmap.PixelFormat));
                System.Windows.Clipboard.SetImage(System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(target_bitmap.GetHbitmap(), System.IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions()));
                target_bitmap.Save(saveFileDialog.FileName);
                // Opens the saved picture with the program the system associates with its
                // extension.
                System.Diagnostics.Process.Start(saveFileDialog.FileName);
            }
        }

        private void MainMenuDisplayGrid_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Draw(false);
        }
    }
}
