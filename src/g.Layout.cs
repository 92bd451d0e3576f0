using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;

namespace ProjetoTcc
{
    public partial class g
    {
        // Builds the window layout
        private void InitializeComponent()
        {
            MainWindow = this;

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

            // File name
            VigaDataGrid = new Grid();
            VigaDataGrid.Children.Add(VigaDataTxtBox = new TextBox());

            // Drawing area
            MainCanvas = new Canvas();

            // Beam data
            GridDadosViga = new Grid();
            GridDadosViga.Children.Add(LayoutPanel(
                StructureBefore = new Button(),
                StructureNext = new Button(),
                VigaTabItemNome = new TextBox(),
                ApoioAnterior = new Button(),
                ApoioPosterior = new Button(),
                VigaTabItemNumApoio = new TextBlock(),
                PilarAnterior = new Button(),
                PilarPosterior = new Button(),
                VigaTabItemNumPilar = new TextBlock(),
                PilarCont = new ToggleSwitch(),
                PilarGlobal = new ToggleSwitch(),
                VaoAnterior = new Button(),
                VaoPosterior = new Button(),
                VigaTabItemNumVao = new TextBlock(),
                GlobalHeight = new ToggleSwitch(),
                GlobalWidth = new ToggleSwitch(),
                XPilar = new NumericUpDown(),
                YPilar = new NumericUpDown(),
                DesPilar = new NumericUpDown(),
                XVao = new NumericUpDown(),
                YVao = new NumericUpDown(),
                CompVao = new NumericUpDown()));

            // Loads
            GridCarregamento = new Grid();
            GridCarregamento.Children.Add(LayoutPanel(
                LoadBefore = new Button(),
                LoadNext = new Button(),
                LoadComboBox = new ComboBox(),
                LoadName = new TextBox(),
                LoadDelete = new Button(),
                LoadAdd = new Button(),
                VaoCargaAnterior = new Button(),
                VaoCargaPosterior = new Button(),
                VigaTabItemCargaNumVao = new TextBlock(),
                GlobalLoad = new ToggleSwitch(),
                VaoCargaTypeAnterior = new Button(),
                VaoCargaTypePosterior = new Button(),
                VigaTabItemCargaTypeNumVao = new TextBlock(),
                CargaVao = new NumericUpDown(),
                GamaVao = new NumericUpDown()));

            // Materials
            GridMaterial = new Grid();
            GridMaterial.Children.Add(LayoutPanel(
                MaterialBefore = new Button(),
                MaterialNext = new Button(),
                ConcAnterior = new Button(),
                ConPosterior = new Button(),
                TipoCon = new TextBlock(),
                AcoAnterior = new Button(),
                AcoPosterior = new Button(),
                TipoAco = new TextBlock(),
                AcoDiaAnterior = new Button(),
                AcoDiaPosterior = new Button(),
                DiaAco = new TextBlock(),
                ClasseAgrAnterior = new Button(),
                ClasseAgrPosterior = new Button(),
                AgressHelp = new Button(),
                ClassAgr = new TextBlock(),
                BritaAnterior = new Button(),
                BritaPosterior = new Button(),
                BritaHelp = new Button(),
                Brita = new TextBlock()));

            // Work area
            var workArea = new Grid();
            workArea.Children.Add(VigaDataGrid);
            workArea.Children.Add(MainCanvas);
            workArea.Children.Add(GridDadosViga);
            workArea.Children.Add(GridCarregamento);
            workArea.Children.Add(GridMaterial);
            workArea.Children.Add(LayoutPanel(
                GridScaleX = new NumericUpDown(),
                GridScaleY = new NumericUpDown(),
                GridSlider = new Slider()));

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
            // The items are added in argument order, which sets the menu order.
            var group = new MenuItem();
            foreach (var item in items)
            {
                group.Items.Add(item);
            }

            return group;
        }

        // A vertical panel holding the given elements
        private static StackPanel LayoutPanel(params UIElement[] children)
        {
            // The children are stacked in argument order.
            var panel = new StackPanel();
            foreach (var child in children)
            {
                panel.Children.Add(child);
            }

            return panel;
        }
    }
}
