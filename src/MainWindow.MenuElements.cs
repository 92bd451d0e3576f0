#pragma warning disable 1591

namespace ProjetoTcc {
    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow {
        /// <summary>
        /// This item has no handler of its own here. The setter only swaps the field, so anything
        /// subscribed on the old control stays there when a new one is assigned.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFile {
            get {
                // The getter takes no lock, so it can run while a setter on another thread is
                // partway through. A single reference read still yields either the old or the new
                // control, never a torn value.
                return this._MainMenuFile;
            }
            // Synchronized on an instance accessor locks on the window object itself. No two
            // setters of this class run at once, and outside code that locks on the window also
            // blocks them.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Assigning null just clears the field, and later reads return null.
                this._MainMenuFile = value;
            }
        }
        
        /// <summary>
        /// The New Click handler is bound through this setter rather than by whoever creates the
        /// control, so any control assigned here is wired by the assignment itself.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileNew {
            get {
                return this._MainMenuFileNew;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // A fresh delegate is built on each set. Removing it from the old control still
                // works, because two delegates to the same method on the same target compare
                // equal.
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileNew_Click);
                // The old control is captured before the field is overwritten so it can be
                // unhooked. Reading it after the store would lose it.
                System.Windows.Controls.MenuItem temp = this._MainMenuFileNew;
                // On the first assignment the field is null, so nothing is detached and this step
                // is skipped.
                if ((temp != null)) {
                    // Without this removal, moving the property to a new control would leave the
                    // old one still calling the handler. Example: set to item A, then to item B.
                    // A's Click is detached here, and only B's Click stays hooked.
                    temp.Click -= value2;
                }
                this._MainMenuFileNew = value;
                // Reading the field back means the subscribe step acts on exactly the reference
                // that was stored.
                temp = this._MainMenuFileNew;
                // Assigning null skips the subscribe, which leaves the property empty and the old
                // control unhooked.
                if ((temp != null)) {
                    // Reassigning the same control is harmless. The earlier step removes the
                    // handler and this adds it back, so it stays attached once rather than twice.
                    // Example: set A, then set A again, and a Click on A raises the New handler a
                    // single time.
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Open uses the same detach, store and attach sequence as New, bound to its own handler.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileOpen {
            get {
                return this._MainMenuFileOpen;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileOpen_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileOpen;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileOpen = value;
                // As with New, the subscribe acts on the stored field, so a null assignment leaves
                // Open with no live handler.
                temp = this._MainMenuFileOpen;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Open Recent only stores its item, and its clicks are not handled here. The numbered
        /// entries below each carry a handler.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileOpenRecent {
            get {
                return this._MainMenuFileOpenRecent;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuFileOpenRecent = value;
            }
        }
        
        /// <summary>
        /// The numbered recent entries, 0 through 5, are six separate properties, each bound to its
        /// own handler method. Which slot was clicked is therefore fixed by which method runs.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileRecent0 {
            get {
                return this._MainMenuFileRecent0;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Binding is by method, not by slot number. Renaming or reordering these
                // properties must keep each one paired with its own handler.
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileRecent0_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileRecent0;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileRecent0 = value;
                temp = this._MainMenuFileRecent0;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Slot 1 repeats the Recent0 sequence with its own handler, so swapping this item never
        /// affects the other slots' subscriptions.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileRecent1 {
            get {
                return this._MainMenuFileRecent1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileRecent1_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileRecent1;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileRecent1 = value;
                temp = this._MainMenuFileRecent1;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuFileRecent2 {
            get {
                return this._MainMenuFileRecent2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileRecent2_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileRecent2;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileRecent2 = value;
                temp = this._MainMenuFileRecent2;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Slot 3 repeats the same sequence. Each slot detaches only its own delegate, so a shared
        /// control assigned to two slots would carry both handlers.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileRecent3 {
            get {
                return this._MainMenuFileRecent3;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileRecent3_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileRecent3;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileRecent3 = value;
                temp = this._MainMenuFileRecent3;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuFileRecent4 {
            get {
                return this._MainMenuFileRecent4;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileRecent4_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileRecent4;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileRecent4 = value;
                temp = this._MainMenuFileRecent4;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuFileRecent5 {
            get {
                return this._MainMenuFileRecent5;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileRecent5_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileRecent5;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileRecent5 = value;
                temp = this._MainMenuFileRecent5;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Save and Save As are two items with two handlers. Swapping one does not touch the
        /// other's subscription.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileSave {
            get {
                return this._MainMenuFileSave;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileSave_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileSave;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileSave = value;
                temp = this._MainMenuFileSave;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Save As detaches its handler from the previous item before attaching it to the new one,
        /// like Save.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileSaveAs {
            get {
                return this._MainMenuFileSaveAs;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileSaveAs_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileSaveAs;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileSaveAs = value;
                temp = this._MainMenuFileSaveAs;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Close follows the same sequence, and its handler stays attached only while a non-null
        /// item is held.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileClose {
            get {
                return this._MainMenuFileClose;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileClose_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileClose;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileClose = value;
                temp = this._MainMenuFileClose;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Export only stores its item. Of the export entries below, the clipboard and PNG items
        /// get handlers here, while the DXF and PDF items do not.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileExport {
            get {
                return this._MainMenuFileExport;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuFileExport = value;
            }
        }
        
        /// <summary>
        /// The clipboard export item is wired on Click with the same detach, store and attach
        /// steps.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileExportClipBoard {
            get {
                return this._MainMenuFileExportClipBoard;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileExportClipBoard_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileExportClipBoard;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileExportClipBoard = value;
                temp = this._MainMenuFileExportClipBoard;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// No handler is attached to this item in this class, so clicking it calls no window method
        /// through this property.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileExportDXF {
            get {
                return this._MainMenuFileExportDXF;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuFileExportDXF = value;
            }
        }
        
        /// <summary>
        /// Like the DXF entry, this one only stores its control.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileExportPDF {
            get {
                return this._MainMenuFileExportPDF;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuFileExportPDF = value;
            }
        }
        
        /// <summary>
        /// PNG export is wired on Click, like the clipboard entry.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileExportPNG {
            get {
                return this._MainMenuFileExportPNG;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileExportPNG_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileExportPNG;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileExportPNG = value;
                temp = this._MainMenuFileExportPNG;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Exit is wired like the others. Swapping it at run time keeps exactly one subscription,
        /// on the item now held.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuFileExit {
            get {
                return this._MainMenuFileExit;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuFileExit_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuFileExit;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuFileExit = value;
                temp = this._MainMenuFileExit;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Options has no handler here; only the value is kept.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuOptions {
            get {
                return this._MainMenuOptions;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuOptions = value;
            }
        }
        
        /// <summary>
        /// Display only stores its item. Its Grid, Axe, Momento and Vista entries each get a Click
        /// handler below.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplay {
            get {
                return this._MainMenuDisplay;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplay = value;
            }
        }
        
        /// <summary>
        /// Grid, Axe, Momento and Vista share the detach, store and attach sequence, each with its
        /// own handler.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayGrid {
            get {
                return this._MainMenuDisplayGrid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuDisplayGrid_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuDisplayGrid;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuDisplayGrid = value;
                temp = this._MainMenuDisplayGrid;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayAxe {
            get {
                return this._MainMenuDisplayAxe;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuDisplayAxe_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuDisplayAxe;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuDisplayAxe = value;
                temp = this._MainMenuDisplayAxe;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Momento's handler is attached on Click, so it runs on each click whatever the item's
        /// check state is.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayMomento {
            get {
                return this._MainMenuDisplayMomento;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuDisplayMomento_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuDisplayMomento;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuDisplayMomento = value;
                temp = this._MainMenuDisplayMomento;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayVista {
            get {
                return this._MainMenuDisplayVista;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuDisplayVista_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuDisplayVista;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuDisplayVista = value;
                temp = this._MainMenuDisplayVista;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// The Planta group and its Pilar, Viga and Hatch children, the Structure group and the
        /// Secao group are stored without handlers. MainWindow.Layout.cs hooks the clicks of the
        /// checkable ones to the redraw, since Draw reads their check state.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayPlanta {
            get {
                return this._MainMenuDisplayPlanta;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplayPlanta = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayPlantaPilar {
            get {
                return this._MainMenuDisplayPlantaPilar;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplayPlantaPilar = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayPlantaViga {
            get {
                return this._MainMenuDisplayPlantaViga;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplayPlantaViga = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayPlantaHatch {
            get {
                return this._MainMenuDisplayPlantaHatch;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplayPlantaHatch = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayStructure {
            get {
                return this._MainMenuDisplayStructure;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplayStructure = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayStructureItself {
            get {
                return this._MainMenuDisplayStructureItself;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplayStructureItself = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayStructureForces {
            get {
                return this._MainMenuDisplayStructureForces;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplayStructureForces = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayStructureRestric {
            get {
                return this._MainMenuDisplayStructureRestric;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplayStructureRestric = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplaySecao {
            get {
                return this._MainMenuDisplaySecao;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplaySecao = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplaySecaoItself {
            get {
                return this._MainMenuDisplaySecaoItself;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplaySecaoItself = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplaySecaoBar {
            get {
                return this._MainMenuDisplaySecaoBar;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplaySecaoBar = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplaySecaoBarPele {
            get {
                return this._MainMenuDisplaySecaoBarPele;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplaySecaoBarPele = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplaySecaoBarEstribo {
            get {
                return this._MainMenuDisplaySecaoBarEstribo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplaySecaoBarEstribo = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplaySecaoBarArea {
            get {
                return this._MainMenuDisplaySecaoBarArea;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplaySecaoBarArea = value;
            }
        }
        
        /// <summary>
        /// CorFundo itself has no handler. The Branca and Cinza items below are the ones
        /// subscribed.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayCorFundo {
            get {
                return this._MainMenuDisplayCorFundo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuDisplayCorFundo = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayCorFundoBranca {
            get {
                return this._MainMenuDisplayCorFundoBranca;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // This item subscribes to Checked, not Click. The handler runs whenever IsChecked
                // turns true, including when code sets it, and does not run when the item is
                // unchecked.
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuDisplayCorFundoBranca_Checked);
                System.Windows.Controls.MenuItem temp = this._MainMenuDisplayCorFundoBranca;
                if ((temp != null)) {
                    // Checked is detached the same way Click is elsewhere. A delegate removed from
                    // Click would not be found on this event.
                    temp.Checked -= value2;
                }
                this._MainMenuDisplayCorFundoBranca = value;
                temp = this._MainMenuDisplayCorFundoBranca;
                if ((temp != null)) {
                    temp.Checked += value2;
                }
            }
        }
        
        /// <summary>
        /// Cinza pairs with Branca, and each has its own Checked handler. Nothing in this class
        /// unchecks one item when the other is checked.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuDisplayCorFundoCinza {
            get {
                return this._MainMenuDisplayCorFundoCinza;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuDisplayCorFundoCinza_Checked);
                System.Windows.Controls.MenuItem temp = this._MainMenuDisplayCorFundoCinza;
                if ((temp != null)) {
                    temp.Checked -= value2;
                }
                this._MainMenuDisplayCorFundoCinza = value;
                temp = this._MainMenuDisplayCorFundoCinza;
                if ((temp != null)) {
                    temp.Checked += value2;
                }
            }
        }
        
        /// <summary>
        /// Help only stores its item. The About and Debug entries below are wired on Click.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuHelp {
            get {
                return this._MainMenuHelp;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MainMenuHelp = value;
            }
        }
        
        internal virtual System.Windows.Controls.MenuItem MainMenuHelpAbout {
            get {
                return this._MainMenuHelpAbout;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuHelpAbout_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuHelpAbout;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuHelpAbout = value;
                temp = this._MainMenuHelpAbout;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// Debug uses the same sequence, and assigning null here removes its handler from the old
        /// item.
        /// </summary>
        internal virtual System.Windows.Controls.MenuItem MainMenuHelpDebug {
            get {
                return this._MainMenuHelpDebug;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler value2 = new System.Windows.RoutedEventHandler(this.MainMenuHelpDebug_Click);
                System.Windows.Controls.MenuItem temp = this._MainMenuHelpDebug;
                if ((temp != null)) {
                    temp.Click -= value2;
                }
                this._MainMenuHelpDebug = value;
                temp = this._MainMenuHelpDebug;
                if ((temp != null)) {
                    temp.Click += value2;
                }
            }
        }
        
        /// <summary>
        /// The tab control is wired on SelectionChanged instead of Click, so its handler reacts to
        /// selection rather than to presses.
        /// </summary>
        internal virtual MahApps.Metro.Controls.MetroAnimatedTabControl MainTabControl {
            get {
                return this._MainTabControl;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // SelectionChanged is a routed event that bubbles. The handler attached here can
                // also be raised by selection changes in selectors nested inside the tabs, not
                // only by switching tabs.
                System.Windows.Controls.SelectionChangedEventHandler value2 = new System.Windows.Controls.SelectionChangedEventHandler(this.MainTabControl_SelectionChanged);
                MahApps.Metro.Controls.MetroAnimatedTabControl temp = this._MainTabControl;
                if ((temp != null)) {
                    temp.SelectionChanged -= value2;
                }
                this._MainTabControl = value;
                temp = this._MainTabControl;
                if ((temp != null)) {
                    temp.SelectionChanged += value2;
                }
            }
        }
        
        /// <summary>
        /// The four tab items are stored without handlers. Tab changes reach the window through the
        /// tab control's SelectionChanged handler, not through these properties.
        /// </summary>
        internal virtual MahApps.Metro.Controls.MetroTabItem File1 {
            get {
                return this._File1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Replacing a tab item here does not add it to or remove it from the tab control;
                // only the field changes.
                this._File1 = value;
            }
        }
        
        /// <summary>
        /// Like File1, this stores its tab item without a handler.
        /// </summary>
        internal virtual MahApps.Metro.Controls.MetroTabItem File2 {
            get {
                return this._File2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._File2 = value;
            }
        }
        
        internal virtual MahApps.Metro.Controls.MetroTabItem File3 {
            get {
                return this._File3;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._File3 = value;
            }
        }
        
        /// <summary>
        /// The last tab item works the same way: the setter just takes the lock and stores the
        /// reference.
        /// </summary>
        internal virtual MahApps.Metro.Controls.MetroTabItem File4 {
            get {
                return this._File4;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._File4 = value;
            }
        }
    }
}

#pragma warning restore 1591
