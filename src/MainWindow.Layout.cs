/*
 * Builds the whole window in code: the menus with their starting check states, ten hidden file
 * tabs, the beam, load and material panels, the canvas and the scale inputs. These are arranged in
 * a grid under a docked menu and tab bar. The small static helpers below group menu items and
 * stack controls, so the layout reads as a nested tree.
 */
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ProjetoTcc
{
    public partial class MainWindow
    {
        // Builds the window layout
        private void InitializeComponent()
        {
            Title = "Dimensionamento de Vigas";
            Width = 1200;
            Height = 800;

            // File menu
            MainMenuFileNew = new MenuItem();
            MainMenuFileOpen = new MenuItem();
            MainMenuFileOpenRecent = MenuGroup(
                MainMenuFileRecent0 = new MenuItem(),
                MainMenuFileRecent1 = new MenuItem(),
                MainMenuFileRecent2 = new MenuItem(),
                MainMenuFileRecent3 = new MenuItem(),
                MainMenuFileRecent4 = new MenuItem(),
                MainMenuFileRecent5 = new MenuItem());
            MainMenuFileSave = new MenuItem();
            MainMenuFileSaveAs = new MenuItem();
            MainMenuFileClose = new MenuItem();
            MainMenuFileExport = MenuGroup(
                MainMenuFileExportClipBoard = new MenuItem(),
                MainMenuFileExportDXF = new MenuItem(),
                MainMenuFileExportPDF = new MenuItem(),
                MainMenuFileExportPNG = new MenuItem());
            MainMenuFileExit = new MenuItem();
            MainMenuFile = MenuGroup(
                MainMenuFileNew,
                MainMenuFileOpen,
                MainMenuFileOpenRecent,
                MainMenuFileSave,
                MainMenuFileSaveAs,
                MainMenuFileClose,
                MainMenuFileExport,
                MainMenuFileExit);

            // Options menu
            MainMenuDisplayPlanta = MenuGroup(
                MainMenuDisplayPlantaPilar = new MenuItem(),
                MainMenuDisplayPlantaViga = new MenuItem(),
                MainMenuDisplayPlantaHatch = new MenuItem());
            MainMenuDisplayStructure = MenuGroup(
                MainMenuDisplayStructureItself = new MenuItem(),
                MainMenuDisplayStructureForces = new MenuItem(),
                MainMenuDisplayStructureRestric = new MenuItem());
            MainMenuDisplaySecao = MenuGroup(
                MainMenuDisplaySecaoItself = new MenuItem(),
                MainMenuDisplaySecaoBar = new MenuItem(),
                MainMenuDisplaySecaoBarPele = new MenuItem(),
                MainMenuDisplaySecaoBarEstribo = new MenuItem(),
                MainMenuDisplaySecaoBarArea = new MenuItem());
            MainMenuDisplayCorFundo = MenuGroup(
                MainMenuDisplayCorFundoBranca = new MenuItem(),
                MainMenuDisplayCorFundoCinza = new MenuItem());
            MainMenuDisplay = MenuGroup(
                MainMenuDisplayGrid = new MenuItem(),
                MainMenuDisplayAxe = new MenuItem(),
                MainMenuDisplayMomento = new MenuItem(),
                MainMenuDisplayVista = new MenuItem(),
                MainMenuDisplayPlanta,
                MainMenuDisplayStructure,
                MainMenuDisplaySecao,
                MainMenuDisplayCorFundo);
            MainMenuOptions = MenuGroup(MainMenuDisplay);

            // Help menu
            MainMenuHelp = MenuGroup(
                MainMenuHelpAbout = new MenuItem(),
                MainMenuHelpDebug = new MenuItem());

            // Menu texts
            MainMenuFile.Header = "Arquivo";
            MainMenuFileNew.Header = "Novo";
            MainMenuFileOpen.Header = "Abrir";
            MainMenuFileOpenRecent.Header = "Recentes";
            MainMenuFileSave.Header = "Salvar";
            MainMenuFileSaveAs.Header = "Salvar como";
            MainMenuFileClose.Header = "Fechar";
            MainMenuFileExport.Header = "Exportar";
            MainMenuFileExportClipBoard.Header = "Área de transferência";
            MainMenuFileExportDXF.Header = "DXF";
            MainMenuFileExportPDF.Header = "PDF";
            MainMenuFileExportPNG.Header = "PNG";
            MainMenuFileExit.Header = "Sair";
            MainMenuOptions.Header = "Opções";
            MainMenuDisplay.Header = "Exibir";
            MainMenuDisplayGrid.Header = "Grade";
            MainMenuDisplayAxe.Header = "Eixos";
            MainMenuDisplayMomento.Header = "Momento fletor";
            MainMenuDisplayVista.Header = "Vista";
            MainMenuDisplayPlanta.Header = "Planta";
            MainMenuDisplayPlantaPilar.Header = "Pilares";
            MainMenuDisplayPlantaViga.Header = "Vigas";
            MainMenuDisplayPlantaHatch.Header = "Hachura";
            MainMenuDisplayStructure.Header = "Estrutura";
            MainMenuDisplayStructureItself.Header = "Própria";
            MainMenuDisplayStructureForces.Header = "Cargas";
            MainMenuDisplayStructureRestric.Header = "Restrições";
            MainMenuDisplaySecao.Header = "Seção";
            MainMenuDisplaySecaoItself.Header = "Própria";
            MainMenuDisplaySecaoBar.Header = "Barras";
            MainMenuDisplaySecaoBarPele.Header = "Armadura de pele";
            MainMenuDisplaySecaoBarEstribo.Header = "Estribo";
            MainMenuDisplaySecaoBarArea.Header = "Área de envolvimento";
            MainMenuDisplayCorFundo.Header = "Cor de fundo";
            MainMenuDisplayCorFundoBranca.Header = "Branca";
            MainMenuDisplayCorFundoCinza.Header = "Cinza";
            MainMenuHelp.Header = "Ajuda";
            MainMenuHelpAbout.Header = "Sobre";
            MainMenuHelpDebug.Header = "Debug";

            // Draw shows a view only while its item is checked. Branca's Checked handler does
            // nothing before the window has loaded, so the canvas gets its white below.
            CheckableItems(true,
                MainMenuDisplayGrid,
                MainMenuDisplayAxe,
                MainMenuDisplayMomento,
                MainMenuDisplayVista,
                MainMenuDisplayPlantaPilar,
                MainMenuDisplayPlantaViga,
                MainMenuDisplayStructureItself,
                MainMenuDisplayStructureForces,
                MainMenuDisplayStructureRestric,
                MainMenuDisplaySecaoItself,
                MainMenuDisplaySecaoBar,
                MainMenuDisplaySecaoBarPele,
                MainMenuDisplaySecaoBarEstribo,
                MainMenuDisplayCorFundoBranca);
            CheckableItems(false,
                MainMenuDisplayPlantaHatch,
                MainMenuDisplaySecaoBarArea,
                MainMenuDisplayCorFundoCinza,
                MainMenuHelpDebug);

            // CheckRecentFiles shows the recent items that hold a path
            foreach (var item in new[]
            {
                MainMenuFileRecent0,
                MainMenuFileRecent1,
                MainMenuFileRecent2,
                MainMenuFileRecent3,
                MainMenuFileRecent4,
                MainMenuFileRecent5
            })
            {
                item.Visibility = Visibility.Collapsed;
            }

            MainMenu = new Menu();
            MainMenu.Items.Add(MainMenuFile);
            MainMenu.Items.Add(MainMenuOptions);
            MainMenu.Items.Add(MainMenuHelp);

            // File tabs, shown as files are created or opened
            MainTabControl = new MetroAnimatedTabControl();
            foreach (var tab in new[]
            {
                File1 = new MetroTabItem(),
                File2 = new MetroTabItem(),
                File3 = new MetroTabItem(),
                File4 = new MetroTabItem(),
                File5 = new MetroTabItem(),
                File6 = new MetroTabItem(),
                File7 = new MetroTabItem(),
                File8 = new MetroTabItem(),
                File9 = new MetroTabItem(),
                File10 = new MetroTabItem()
            })
            {
                tab.Visibility = Visibility.Collapsed;
                MainTabControl.Items.Add(tab);
            }

            MainTabControl.TabItemClosingEvent += MainTabClose_Click;
            MainMenuFileExportDXF.Click += MainMenuFileExportDXF_Click;
            MainMenuFileExportPDF.Click += MainMenuFileExportPDF_Click;
            // Draw reads these items' check state, so a click redraws
            foreach (var item in new[]
            {
                MainMenuDisplayPlantaPilar,
                MainMenuDisplayPlantaViga,
                MainMenuDisplayPlantaHatch,
                MainMenuDisplayStructureItself,
                MainMenuDisplayStructureForces,
                MainMenuDisplayStructureRestric,
                MainMenuDisplaySecaoItself,
                MainMenuDisplaySecaoBar,
                MainMenuDisplaySecaoBarPele,
                MainMenuDisplaySecaoBarEstribo,
                MainMenuDisplaySecaoBarArea
            })
            {
                item.Click += MainMenuDisplayGrid_Click;
            }

            // File name
            VigaDataGrid = new Grid();
            VigaDataGrid.Children.Add(VigaDataTxtBox = new TextBox());
            VigaDataTxtBox.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

            // Drawing area
            MainCanvas = new Canvas();
            // A canvas with no background gets no mouse events
            MainCanvas.Background = Brushes.White;
            MainCanvas.ClipToBounds = true;
            // CanvasBitmap crops its pictures at (4, 4), where the canvas sits
            MainCanvas.Margin = new Thickness(4);

            // Beam data
            GridDadosViga = new Grid();
            GridDadosViga.Children.Add(LayoutPanel(
                LayoutRow(
                    StructureBefore = new Button(),
                    StructureNext = new Button()),
                new TextBlock { Text = "Nome da viga" },
                VigaTabItemNome = new TextBox(),
                LayoutRow(
                    new TextBlock { Text = "Apoios" },
                    ApoioAnterior = new Button(),
                    ApoioPosterior = new Button(),
                    VigaTabItemNumApoio = new TextBlock()),
                LayoutRow(
                    new TextBlock { Text = "Pilar" },
                    PilarAnterior = new Button(),
                    PilarPosterior = new Button(),
                    VigaTabItemNumPilar = new TextBlock()),
                PilarCont = new ToggleSwitch(),
                PilarGlobal = new ToggleSwitch(),
                LayoutRow(
                    new TextBlock { Text = "Vão" },
                    VaoAnterior = new Button(),
                    VaoPosterior = new Button(),
                    VigaTabItemNumVao = new TextBlock()),
                GlobalHeight = new ToggleSwitch(),
                GlobalWidth = new ToggleSwitch(),
                new TextBlock { Text = "Largura X do pilar (cm)" },
                XPilar = new NumericUpDown(),
                new TextBlock { Text = "Largura Y do pilar (cm)" },
                YPilar = new NumericUpDown(),
                new TextBlock { Text = "Deslocamento do pilar (cm)" },
                DesPilar = new NumericUpDown(),
                new TextBlock { Text = "Altura do vão (cm)" },
                XVao = new NumericUpDown(),
                new TextBlock { Text = "Largura do vão (cm)" },
                YVao = new NumericUpDown(),
                new TextBlock { Text = "Comprimento do vão (cm)" },
                CompVao = new NumericUpDown()));

            // Loads
            GridCarregamento = new Grid();
            GridCarregamento.Children.Add(LayoutPanel(
                LayoutRow(
                    LoadBefore = new Button(),
                    LoadNext = new Button()),
                new TextBlock { Text = "Carga" },
                LoadComboBox = new ComboBox(),
                new TextBlock { Text = "Nome da carga" },
                LoadName = new TextBox(),
                LayoutRow(
                    LoadDelete = new Button(),
                    LoadAdd = new Button()),
                LayoutRow(
                    new TextBlock { Text = "Vão" },
                    VaoCargaAnterior = new Button(),
                    VaoCargaPosterior = new Button(),
                    VigaTabItemCargaNumVao = new TextBlock()),
                GlobalLoad = new ToggleSwitch(),
                LayoutRow(
                    new TextBlock { Text = "Tipo de carga" },
                    VaoCargaTypeAnterior = new Button(),
                    VaoCargaTypePosterior = new Button(),
                    VigaTabItemCargaTypeNumVao = new TextBlock()),
                new TextBlock { Text = "Carga no vão (kN/m)" },
                CargaVao = new NumericUpDown(),
                new TextBlock { Text = "γf" },
                GamaVao = new NumericUpDown()));

            // Materials
            GridMaterial = new Grid();
            GridMaterial.Children.Add(LayoutPanel(
                LayoutRow(
                    MaterialBefore = new Button(),
                    MaterialNext = new Button()),
                LayoutRow(
                    new TextBlock { Text = "Concreto" },
                    ConcAnterior = new Button(),
                    ConPosterior = new Button(),
                    TipoCon = new TextBlock()),
                LayoutRow(
                    new TextBlock { Text = "Aço" },
                    AcoAnterior = new Button(),
                    AcoPosterior = new Button(),
                    TipoAco = new TextBlock()),
                LayoutRow(
                    new TextBlock { Text = "Diâmetro do aço" },
                    AcoDiaAnterior = new Button(),
                    AcoDiaPosterior = new Button(),
                    DiaAco = new TextBlock()),
                LayoutRow(
                    new TextBlock { Text = "Classe de agressividade" },
                    ClasseAgrAnterior = new Button(),
                    ClasseAgrPosterior = new Button(),
                    AgressHelp = new Button(),
                    ClassAgr = new TextBlock()),
                LayoutRow(
                    new TextBlock { Text = "Brita" },
                    BritaAnterior = new Button(),
                    BritaPosterior = new Button(),
                    BritaHelp = new Button(),
                    Brita = new TextBlock())));

            // Button texts
            StructureBefore.Content = "Dados da viga";
            StructureBefore.IsEnabled = false;
            StructureNext.Content = "Carregamento ►";
            LoadBefore.Content = "◄ Dados da viga";
            LoadNext.Content = "Material ►";
            MaterialBefore.Content = "◄ Carregamento";
            MaterialNext.Content = "Material";
            MaterialNext.IsEnabled = false;
            LoadAdd.Content = "Adicionar";
            LoadDelete.Content = "Excluir";
            AgressHelp.Content = "?";
            BritaHelp.Content = "?";
            foreach (var button in new[]
            {
                ApoioAnterior,
                PilarAnterior,
                VaoAnterior,
                VaoCargaAnterior,
                VaoCargaTypeAnterior,
                ConcAnterior,
                AcoAnterior,
                AcoDiaAnterior,
                ClasseAgrAnterior,
                BritaAnterior
            })
            {
                button.Content = "◄";
            }

            foreach (var button in new[]
            {
                ApoioPosterior,
                PilarPosterior,
                VaoPosterior,
                VaoCargaPosterior,
                VaoCargaTypePosterior,
                ConPosterior,
                AcoPosterior,
                AcoDiaPosterior,
                ClasseAgrPosterior,
                BritaPosterior
            })
            {
                button.Content = "►";
            }

            PilarCont.Content = "Contínuo";
            PilarGlobal.Content = "Pilar global";
            GlobalHeight.Content = "Altura global";
            GlobalWidth.Content = "Largura global";
            GlobalLoad.Content = "Carga global";

            // Work area: the canvas fills the first column; the panel shown, the report under it
            // and the scales share the second
            var workArea = new Grid();
            workArea.ColumnDefinitions.Add(new ColumnDefinition());
            workArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(280) });
            workArea.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            workArea.RowDefinitions.Add(new RowDefinition());
            workArea.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            workArea.Children.Add(VigaDataGrid);
            workArea.Children.Add(MainCanvas);
            workArea.Children.Add(GridDadosViga);
            workArea.Children.Add(GridCarregamento);
            workArea.Children.Add(GridMaterial);
            workArea.Children.Add(LayoutPanel(
                new TextBlock { Text = "Escala X" },
                GridScaleX = new NumericUpDown(),
                new TextBlock { Text = "Escala Y" },
                GridScaleY = new NumericUpDown(),
                GridSlider = new Slider { Minimum = 1, Maximum = 100, Visibility = Visibility.Hidden }));
            foreach (UIElement child in workArea.Children)
            {
                Grid.SetColumn(child, 1);
            }

            Grid.SetColumn(MainCanvas, 0);
            Grid.SetRowSpan(MainCanvas, 3);
            Grid.SetRow(VigaDataGrid, 1);
            Grid.SetRow(workArea.Children[workArea.Children.Count - 1], 2);

            var content = new DockPanel();
            DockPanel.SetDock(MainMenu, Dock.Top);
            content.Children.Add(MainMenu);
            DockPanel.SetDock(MainTabControl, Dock.Top);
            content.Children.Add(MainTabControl);
            content.Children.Add(workArea);

            Content = content;
        }

        // A menu item holding the given sub items
        private static MenuItem MenuGroup(params MenuItem[] items)
        {
            var group = new MenuItem();
            foreach (var item in items)
            {
                // Items are added in argument order, which is the order the submenu shows.
                group.Items.Add(item);
            }

            return group;
        }

        // Makes the given menu items checkable, checked or not
        private static void CheckableItems(bool isChecked, params MenuItem[] items)
        {
            foreach (var item in items)
            {
                item.IsCheckable = true;
                // Setting IsCheckable alone would leave the state unset; IsChecked gives the
                // starting state that Draw reads.
                item.IsChecked = isChecked;
            }
        }

        // A horizontal panel holding the given elements
        private static StackPanel LayoutRow(params UIElement[] children)
        {
            var row = LayoutPanel(children);
            row.Orientation = Orientation.Horizontal;
            // Each child passed in must be a FrameworkElement for this cast to succeed. The 4-unit
            // right margin spaces the controls along the row.
            foreach (FrameworkElement child in children)
            {
                child.Margin = new Thickness(0, 0, 4, 0);
            }

            return row;
        }

        // A vertical panel holding the given elements
        private static StackPanel LayoutPanel(params UIElement[] children)
        {
            // A new StackPanel stacks vertically by default; LayoutRow reuses this and only
            // switches the orientation.
            var panel = new StackPanel();
            foreach (var child in children)
            {
                panel.Children.Add(child);
            }

            return panel;
        }
    }
}
