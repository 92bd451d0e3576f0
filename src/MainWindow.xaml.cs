/*
 * Declares the state of the program's main WPF window, a MahApps MetroWindow: size limits,
 * bookkeeping for up to MAXFILES open files, numeric matrices and vectors, fixed-length
 * per-section arrays, and references to the menus, tabs and input controls. Each array sized from
 * a constant gets one extra element, so an index equal to that constant is still in range. The
 * constructor attaches MainWindow_Loaded to the Loaded event and then calls InitializeComponent,
 * so work in that handler runs after construction. The Path alias selects System.IO.Path over the
 * Path shape type that System.Windows.Shapes also brings into scope.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Newtonsoft.Json;
using System.Dynamic;
using Microsoft.Win32;
using System.Windows.Media.Animation;
using Path = System.IO.Path;

namespace ProjetoTcc
{
    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Ten matches the ten tab items _File1 to _File10 declared below. FILES holds MAXFILES + 1
        /// slots, which gives it indexes 0 to 10.
        /// </summary>
        private const short MAXFILES = 10;

        private const short MAXPILAR = 20;
        private const short MAXVIGA = 22;
        private const short MAXFORCE = 10;
        /// <summary>
        /// MAXSECTION sizes each per-section array below to 501 elements, with indexes 0 to 500.
        /// </summary>
        private const short MAXSECTION = 500;
        /// <summary>
        /// Unlike the limits above, E is a writable instance field rather than a constant, so each
        /// window holds its own copy and code can change it at run time.
        /// </summary>
        private float E = 21000000;

        /// <summary>
        /// File resolves to a type in the ProjetoTcc namespace rather than System.IO.File, because
        /// C# searches the enclosing namespace before the types imported by using directives.
        /// </summary>
        private File[] FILES = new File[MAXFILES + 1];
        private int OPENFILES = 0;
        private short SELECTEDFILE = 0;
        private short OLDSELECTEDFILE = 0;
        private short OLDSCALE = 0;
        private bool CREATINGFILE = false;
        private int DRAWINDEX = 0;
        private bool CLICKED = false;
        /// <summary>
        /// MOUSEPOINTER, MOUSEPOINTERCLICK and TEMPORIGIN are Point structs, so they start at (0,0)
        /// and are never null.
        /// </summary>
        private System.Windows.Point MOUSEPOINTER;
        private System.Windows.Point MOUSEPOINTERCLICK;
        private System.Windows.Point TEMPORIGIN;
        private int NUMEROFORCA = 1;
        /// <summary>
        /// The size is MAXFILES * 100 + 1, which gives 1001 flags, all false at start.
        /// </summary>
        private bool[] NOMORECHANGES = new bool[MAXFILES * 100 + 1];
        bool SKIPCHANGE = false;
        bool SKIPCHANGE2 = false;

        /// <summary>
        /// These matrices stay null until they are assigned, and their sizes are not tied to any
        /// constant here, unlike the per-section arrays.
        /// </summary>
        private double[,] GLOBALMATRIX;
        private double[,] ZEROGLOBALMATRIX;
        private double[,] INVERSEGLOBALMATRIX;

        /// <summary>
        /// The action, displacement and MOMENTUM vectors also start null, so they must be allocated
        /// before any element is read or written.
        /// </summary>
        private double[] VECTORACTIONS;
        private double[] VECTORACTIONSORI;
        private double[] VECTORACTIONSRESULT;
        private double[] VECTORACTIONSTOTAL;
        private double[] VECTORDESL;
        private double[] MOMENTUM;

        /// <summary>
        /// Every per-section array has length MAXSECTION + 1, so one section index addresses the
        /// matching position in each of them.
        /// </summary>
        private float[] IMPORTANTSECTIONS = new float[MAXSECTION + 1];
        private float[] KMDSECTIONS = new float[MAXSECTION + 1];
        private float[] KXSECTIONS = new float[MAXSECTION + 1];
        private float[] KZSECTIONS = new float[MAXSECTION + 1];
        private float[] DMINSECTIONS = new float[MAXSECTION + 1];
        private float[] DREALSECTIONS = new float[MAXSECTION + 1];
        private float[] ASSECTION = new float[MAXSECTION + 1];
        private Barra[] BARRASECTION = new Barra[MAXSECTION + 1];
        private Barra[] BARRASECTIONPORTAESTRIBO = new Barra[MAXSECTION + 1];
        private Barra[] BARRAPELESECTION = new Barra[MAXSECTION + 1];
        private float[] WSECTION = new float[MAXSECTION + 1];
        private bool REACHEDMAXAS = false;
        private bool INVERTBAR = false;
        private float DIAMETROESTRIBO = 63;
        /// <summary>
        /// PSI2 and PSI3 have no initializer and start at 0.
        /// </summary>
        private float PSI2;
        private float PSI3;

        /// <summary>
        /// A struct, so never null: RedimVariables gives it six empty slots, and CheckRecentFiles
        /// replaces them with the list read from the "recentfiles" file, when there is one.
        /// </summary>
        private Recentfile RECENTFILES;
        /// <summary>
        /// This starts null and keeps that value until a directory is assigned, so code that reads
        /// it has to allow for null.
        /// </summary>
        private string LASTSAVEDDIRECTORY;
        private float DENSIDADECONCRETO = 25;
        /// <summary>
        /// Draw stamps DRAWSTART before a redraw and DRAWEND after it.
        /// </summary>
        private System.DateTime DRAWSTART;
        private System.DateTime DRAWEND;

        internal Menu _MainMenu;
        internal MenuItem _MainMenuFile;
        internal MenuItem _MainMenuFileNew;
        internal MenuItem _MainMenuFileOpen;
        internal MenuItem _MainMenuFileOpenRecent;
        /// <summary>
        /// The six recent-file items _MainMenuFileRecent0 to _MainMenuFileRecent5 line up with the
        /// six slots that RedimVariables gives RECENTFILES.
        /// </summary>
        internal MenuItem _MainMenuFileRecent0;
        internal MenuItem _MainMenuFileRecent1;
        internal MenuItem _MainMenuFileRecent2;
        internal MenuItem _MainMenuFileRecent3;
        internal MenuItem _MainMenuFileRecent4;
        internal MenuItem _MainMenuFileRecent5;
        internal MenuItem _MainMenuFileSave;
        internal MenuItem _MainMenuFileSaveAs;
        internal MenuItem _MainMenuFileClose;
        internal MenuItem _MainMenuFileExport;
        internal MenuItem _MainMenuFileExportClipBoard;
        internal MenuItem _MainMenuFileExportDXF;
        internal MenuItem _MainMenuFileExportPDF;
        internal MenuItem _MainMenuFileExportPNG;
        internal MenuItem _MainMenuFileExit;
        internal MenuItem _MainMenuOptions;
        internal MenuItem _MainMenuDisplay;
        internal MenuItem _MainMenuDisplayGrid;
        internal MenuItem _MainMenuDisplayAxe;
        internal MenuItem _MainMenuDisplayMomento;
        internal MenuItem _MainMenuDisplayVista;
        internal MenuItem _MainMenuDisplayPlanta;
        internal MenuItem _MainMenuDisplayPlantaPilar;
        internal MenuItem _MainMenuDisplayPlantaViga;
        internal MenuItem _MainMenuDisplayPlantaHatch;
        internal MenuItem _MainMenuDisplayStructure;
        internal MenuItem _MainMenuDisplayStructureItself;
        internal MenuItem _MainMenuDisplayStructureForces;
        internal MenuItem _MainMenuDisplayStructureRestric;
        internal MenuItem _MainMenuDisplaySecao;
        internal MenuItem _MainMenuDisplaySecaoItself;
        internal MenuItem _MainMenuDisplaySecaoBar;
        internal MenuItem _MainMenuDisplaySecaoBarPele;
        internal MenuItem _MainMenuDisplaySecaoBarEstribo;
        internal MenuItem _MainMenuDisplaySecaoBarArea;
        internal MenuItem _MainMenuDisplayCorFundo;
        internal MenuItem _MainMenuDisplayCorFundoBranca;
        internal MenuItem _MainMenuDisplayCorFundoCinza;
        internal MenuItem _MainMenuHelp;
        internal MenuItem _MainMenuHelpAbout;
        internal MenuItem _MainMenuHelpDebug;
        internal MahApps.Metro.Controls.MetroAnimatedTabControl _MainTabControl;
        /// <summary>
        /// There is one tab item for each possible open file, ten in all, matching MAXFILES.
        /// </summary>
        internal MahApps.Metro.Controls.MetroTabItem _File1;
        internal MahApps.Metro.Controls.MetroTabItem _File2;
        internal MahApps.Metro.Controls.MetroTabItem _File3;
        internal MahApps.Metro.Controls.MetroTabItem _File4;
        internal MahApps.Metro.Controls.MetroTabItem _File5;
        internal MahApps.Metro.Controls.MetroTabItem _File6;
        internal MahApps.Metro.Controls.MetroTabItem _File7;
        internal MahApps.Metro.Controls.MetroTabItem _File8;
        internal MahApps.Metro.Controls.MetroTabItem _File9;
        internal MahApps.Metro.Controls.MetroTabItem _File10;
        internal Grid _VigaDataGrid;
        internal TextBox _VigaDataTxtBox;
        internal Canvas _MainCanvas;
        internal Grid _GridDadosViga;
        internal Button _StructureBefore;
        internal Button _StructureNext;
        internal TextBox _VigaTabItemNome;
        internal Button _ApoioAnterior;
        internal Button _ApoioPosterior;
        internal TextBlock _VigaTabItemNumApoio;
        internal Button _PilarAnterior;
        internal Button _PilarPosterior;
        internal TextBlock _VigaTabItemNumPilar;
        internal MahApps.Metro.Controls.ToggleSwitch _PilarCont;
        internal MahApps.Metro.Controls.ToggleSwitch _PilarGlobal;
        internal Button _VaoAnterior;
        internal Button _VaoPosterior;
        internal TextBlock _VigaTabItemNumVao;
        internal MahApps.Metro.Controls.ToggleSwitch _GlobalHeight;
        internal MahApps.Metro.Controls.ToggleSwitch _GlobalWidth;
        internal MahApps.Metro.Controls.NumericUpDown _XPilar;
        internal MahApps.Metro.Controls.NumericUpDown _YPilar;
        internal MahApps.Metro.Controls.NumericUpDown _DesPilar;
        internal MahApps.Metro.Controls.NumericUpDown _XVao;
        internal MahApps.Metro.Controls.NumericUpDown _YVao;
        internal MahApps.Metro.Controls.NumericUpDown _CompVao;
        internal Grid _GridCarregamento;
        internal Button _LoadBefore;
        internal Button _LoadNext;
        internal ComboBox _LoadComboBox;
        internal TextBox _LoadName;
        internal Button _LoadDelete;
        internal Button _LoadAdd;
        internal Button _VaoCargaAnterior;
        internal Button _VaoCargaPosterior;
        internal TextBlock _VigaTabItemCargaNumVao;
        internal MahApps.Metro.Controls.ToggleSwitch _GlobalLoad;
        internal Button _VaoCargaTypeAnterior;
        internal Button _VaoCargaTypePosterior;
        internal TextBlock _VigaTabItemCargaTypeNumVao;
        internal MahApps.Metro.Controls.NumericUpDown _CargaVao;
        internal MahApps.Metro.Controls.NumericUpDown _GamaVao;
        internal Grid _GridMaterial;
        internal Button _MaterialBefore;
        internal Button _MaterialNext;
        internal Button _ConcAnterior;
        internal Button _ConPosterior;
        internal TextBlock _TipoCon;
        internal Button _AcoAnterior;
        internal Button _AcoPosterior;
        internal TextBlock _TipoAco;
        internal Button _AcoDiaAnterior;
        internal Button _AcoDiaPosterior;
        internal TextBlock _DiaAco;
        internal Button _ClasseAgrAnterior;
        internal Button _ClasseAgrPosterior;
        internal Button _AgressHelp;
        internal TextBlock _ClassAgr;
        internal Button _BritaAnterior;
        internal Button _BritaPosterior;
        internal Button _BritaHelp;
        internal TextBlock _Brita;
        internal MahApps.Metro.Controls.NumericUpDown _GridScaleX;
        internal MahApps.Metro.Controls.NumericUpDown _GridScaleY;
        internal Slider _GridSlider;

        public MainWindow()
        {
            // Loaded is raised only after the window has been built and laid out, so
            // MainWindow_Loaded runs after this constructor and InitializeComponent have returned,
            // whichever of the two lines comes first here.
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
            InitializeComponent();
        }
    }
}
