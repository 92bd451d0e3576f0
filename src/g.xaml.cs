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
    public partial class g : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// Upper bound on tabs open at once. FILES is sized from it, and the ten File tab items
        /// match it.
        /// </summary>
        private const short MAXFILES = 10;

        private const short MAXPILAR = 20;
        private const short MAXVIGA = 22;
        private const short MAXFORCE = 10;
        private const short MAXSECTION = 500;
        private float E = 21000000;

        /// <summary>
        /// One extra slot, so indices 0 through MAXFILES are all valid; a loop running up to
        /// MAXFILES inclusive stays in bounds.
        /// </summary>
        private File[] FILES = new File[MAXFILES + 1];
        /// <summary>
        /// Count of open projects. It should stay between 0 and MAXFILES, since FILES cannot hold
        /// more.
        /// </summary>
        private int OPENFILES = 0;
        /// <summary>
        /// Index into FILES for the tab in use. It is kept beside OLDSELECTEDFILE so a tab change
        /// can tell which tab it is leaving.
        /// </summary>
        private short SELECTEDFILE = 0;
        private short OLDSELECTEDFILE = 0;
        private short OLDSCALE = 0;
        /// <summary>
        /// Flag for a project still being set up, kept apart from ordinary edits.
        /// </summary>
        private bool CREATINGFILE = false;
        private int DRAWINDEX = 0;
        private bool CLICKED = false;
        private System.Windows.Point MOUSEPOINTER;
        private System.Windows.Point MOUSEPOINTERCLICK;
        private System.Windows.Point TEMPORIGIN;
        private int NUMEROFORCA = 1;
        /// <summary>
        /// Sized MAXFILES * 100 + 1, for example 10 * 100 + 1 = 1001 entries, so up to a hundred
        /// flags per possible file. Indices 0 through 1000 are valid.
        /// </summary>
        private bool[] NOMORECHANGES = new bool[MAXFILES * 100 + 1];
        /// <summary>
        /// Guard flags that let code change controls without its own change handlers acting on that
        /// change.
        /// </summary>
        bool SKIPCHANGE = false;
        bool SKIPCHANGE2 = false;

        /// <summary>
        /// These matrices and the vectors below have no size until an analysis fills them. Reading
        /// them before that gives a null reference.
        /// </summary>
        private double[,] GLOBALMATRIX;
        /// <summary>
        /// A separate copy of the global matrix, so the version used for solving can change without
        /// losing it.
        /// </summary>
        private double[,] ZEROGLOBALMATRIX;
        private double[,] INVERSEGLOBALMATRIX;

        private double[] VECTORACTIONS;
        /// <summary>
        /// Kept apart from VECTORACTIONS so the values before any change stay available after it
        /// has been edited.
        /// </summary>
        private double[] VECTORACTIONSORI;
        private double[] VECTORACTIONSRESULT;
        private double[] VECTORACTIONSTOTAL;
        private double[] VECTORDESL;
        private double[] MOMENTUM;

        /// <summary>
        /// All section arrays share the MAXSECTION + 1 size, so one index i, from 0 through 500,
        /// refers to the same section in each of them. A design needing more sections than that
        /// would overrun them.
        /// </summary>
        private float[] IMPORTANTSECTIONS = new float[MAXSECTION + 1];
        private float[] KMDSECTIONS = new float[MAXSECTION + 1];
        private float[] KXSECTIONS = new float[MAXSECTION + 1];
        private float[] KZSECTIONS = new float[MAXSECTION + 1];
        private float[] DMINSECTIONS = new float[MAXSECTION + 1];
        private float[] DREALSECTIONS = new float[MAXSECTION + 1];
        private float[] ASSECTION = new float[MAXSECTION + 1];
        /// <summary>
        /// These hold references and start as null until a section is worked out.
        /// </summary>
        private Barra[] BARRASECTION = new Barra[MAXSECTION + 1];
        private Barra[] BARRASECTIONPORTAESTRIBO = new Barra[MAXSECTION + 1];
        private Barra[] BARRAPELESECTION = new Barra[MAXSECTION + 1];
        private float[] WSECTION = new float[MAXSECTION + 1];
        /// <summary>
        /// Set during a reinforcement run to show the steel area reached its limit. Nothing here
        /// clears it, so whoever sets it has to reset it between runs.
        /// </summary>
        private bool REACHEDMAXAS = false;
        private bool INVERTBAR = false;
        private float DIAMETROESTRIBO = 63;
        private float PSI2;
        private float PSI3;

        private string OPENFILEDATA_NOTUSE;
        /// <summary>
        /// Stays null until the recent-file list is loaded, so any use before then has to check it.
        /// </summary>
        private Recentfile RECENTFILES;
        private string LASTSAVEDDIRECTORY;
        private float DENSIDADECONCRETO = 25;

        /// <summary>
        /// Fields bound to named XAML elements. They are set inside InitializeComponent and are
        /// null before it runs.
        /// </summary>
        internal g MainWindow;
        internal Menu MainMenu;
        internal MenuItem MainMenuFile;
        internal MenuItem MainMenuFileNew;
        internal MenuItem MainMenuFileOpen;
        internal MenuItem MainMenuFileOpenRecent;
        internal MenuItem MainMenuFileRecent0;
        internal MenuItem MainMenuFileRecent1;
        internal MenuItem MainMenuFileRecent2;
        internal MenuItem MainMenuFileRecent3;
        internal MenuItem MainMenuFileRecent4;
        internal MenuItem MainMenuFileRecent5;
        internal MenuItem MainMenuFileSave;
        internal MenuItem MainMenuFileSaveAs;
        internal MenuItem MainMenuFileClose;
        internal MenuItem MainMenuFileExport;
        internal MenuItem MainMenuFileExportClipBoard;
        internal MenuItem MainMenuFileExportDXF;
        internal MenuItem MainMenuFileExportPDF;
        internal MenuItem MainMenuFileExportPNG;
        internal MenuItem MainMenuFileExit;
        internal MenuItem MainMenuOptions;
        internal MenuItem MainMenuDisplay;
        internal MenuItem MainMenuDisplayGrid;
        internal MenuItem MainMenuDisplayAxe;
        internal MenuItem MainMenuDisplayMomento;
        internal MenuItem MainMenuDisplayVista;
        internal MenuItem MainMenuDisplayPlanta;
        internal MenuItem MainMenuDisplayPlantaPilar;
        internal MenuItem MainMenuDisplayPlantaViga;
        internal MenuItem MainMenuDisplayPlantaHatch;
        internal MenuItem MainMenuDisplayStructure;
        internal MenuItem MainMenuDisplayStructureItself;
        internal MenuItem MainMenuDisplayStructureForces;
        internal MenuItem MainMenuDisplayStructureRestric;
        internal MenuItem MainMenuDisplaySecao;
        internal MenuItem MainMenuDisplaySecaoItself;
        internal MenuItem MainMenuDisplaySecaoBar;
        internal MenuItem MainMenuDisplaySecaoBarPele;
        internal MenuItem MainMenuDisplaySecaoBarEstribo;
        internal MenuItem MainMenuDisplaySecaoBarArea;
        internal MenuItem MainMenuDisplayCorFundo;
        internal MenuItem MainMenuDisplayCorFundoBranca;
        internal MenuItem MainMenuDisplayCorFundoCinza;
        internal MenuItem MainMenuHelp;
        internal MenuItem MainMenuHelpAbout;
        internal MenuItem MainMenuHelpDebug;
        internal MahApps.Metro.Controls.MetroAnimatedTabControl MainTabControl;
        internal MahApps.Metro.Controls.MetroTabItem File1;
        internal MahApps.Metro.Controls.MetroTabItem File2;
        internal MahApps.Metro.Controls.MetroTabItem File3;
        internal MahApps.Metro.Controls.MetroTabItem File4;
        internal MahApps.Metro.Controls.MetroTabItem File5;
        internal MahApps.Metro.Controls.MetroTabItem File6;
        internal MahApps.Metro.Controls.MetroTabItem File7;
        internal MahApps.Metro.Controls.MetroTabItem File8;
        internal MahApps.Metro.Controls.MetroTabItem File9;
        internal MahApps.Metro.Controls.MetroTabItem File10;
        internal Grid VigaDataGrid;
        internal TextBox VigaDataTxtBox;
        internal Canvas MainCanvas;
        internal Grid GridDadosViga;
        internal Button StructureBefore;
        internal Button StructureNext;
        internal TextBox VigaTabItemNome;
        internal Button ApoioAnterior;
        internal Button ApoioPosterior;
        internal TextBlock VigaTabItemNumApoio;
        internal Button PilarAnterior;
        internal Button PilarPosterior;
        internal TextBlock VigaTabItemNumPilar;
        internal MahApps.Metro.Controls.ToggleSwitch PilarCont;
        internal MahApps.Metro.Controls.ToggleSwitch PilarGlobal;
        internal Button VaoAnterior;
        internal Button VaoPosterior;
        internal TextBlock VigaTabItemNumVao;
        internal MahApps.Metro.Controls.ToggleSwitch GlobalHeight;
        internal MahApps.Metro.Controls.ToggleSwitch GlobalWidth;
        internal MahApps.Metro.Controls.NumericUpDown XPilar;
        internal MahApps.Metro.Controls.NumericUpDown YPilar;
        internal MahApps.Metro.Controls.NumericUpDown DesPilar;
        internal MahApps.Metro.Controls.NumericUpDown XVao;
        internal MahApps.Metro.Controls.NumericUpDown YVao;
        internal MahApps.Metro.Controls.NumericUpDown CompVao;
        internal Grid GridCarregamento;
        internal Button LoadBefore;
        internal Button LoadNext;
        internal ComboBox LoadComboBox;
        internal TextBox LoadName;
        internal Button LoadDelete;
        internal Button LoadAdd;
        internal Button VaoCargaAnterior;
        internal Button VaoCargaPosterior;
        internal TextBlock VigaTabItemCargaNumVao;
        internal MahApps.Metro.Controls.ToggleSwitch GlobalLoad;
        internal Button VaoCargaTypeAnterior;
        internal Button VaoCargaTypePosterior;
        internal TextBlock VigaTabItemCargaTypeNumVao;
        internal MahApps.Metro.Controls.NumericUpDown CargaVao;
        internal MahApps.Metro.Controls.NumericUpDown GamaVao;
        internal Grid GridMaterial;
        internal Button MaterialBefore;
        internal Button MaterialNext;
        internal Button ConcAnterior;
        internal Button ConPosterior;
        internal TextBlock TipoCon;
        internal Button AcoAnterior;
        internal Button AcoPosterior;
        internal TextBlock TipoAco;
        internal Button AcoDiaAnterior;
        internal Button AcoDiaPosterior;
        internal TextBlock DiaAco;
        internal Button ClasseAgrAnterior;
        internal Button ClasseAgrPosterior;
        internal Button AgressHelp;
        internal TextBlock ClassAgr;
        internal Button BritaAnterior;
        internal Button BritaPosterior;
        internal Button BritaHelp;
        internal TextBlock Brita;
        internal MahApps.Metro.Controls.NumericUpDown GridScaleX;
        internal MahApps.Metro.Controls.NumericUpDown GridScaleY;
        internal Slider GridSlider;

        public g()
        {
            // The handler is attached in the constructor, so it is in place before the window is
            // shown and Loaded fires. Loaded is raised only after InitializeComponent has set the
            // named elements, so the handler can use them.
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
            InitializeComponent();
        }
    }
}
