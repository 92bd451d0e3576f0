#pragma warning disable 1591

namespace ProjetoTcc {
    
    
    #line 1 "..\..\MainWindow.xaml"
    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow {
        
        
        #line 200 "..\..\MainWindow.xaml"
        /// <summary>
        /// This TextBlock is only stored. The setter attaches nothing, yet the Synchronized
        /// attribute still makes it lock on the window instance.
        /// </summary>
        internal virtual System.Windows.Controls.TextBlock VigaTabItemCargaTypeNumVao {
            get {
                return this._VigaTabItemCargaTypeNumVao;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._VigaTabItemCargaTypeNumVao = value;
            }
        }
        
        #line default
        #line hidden
        
        
        #line 214 "..\..\MainWindow.xaml"
        /// <summary>
        /// CargaVao and GamaVao are NumericUpDown controls whose Value is nullable. The
        /// ValueChanged arguments carry double? values, so a handler has to expect null in OldValue
        /// or NewValue when the box holds no number.
        /// </summary>
        internal virtual MahApps.Metro.Controls.NumericUpDown CargaVao {
            get {
                return this._CargaVao;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // The delegate is built fresh on every set. Removing it from the old control still
                // works because delegates compare by target and method. Its type must be
                // RoutedPropertyChangedEventHandler<double?> to match the NumericUpDown
                // ValueChanged event.
                System.Windows.RoutedPropertyChangedEventHandler<System.Nullable<double>> handler = new System.Windows.RoutedPropertyChangedEventHandler<System.Nullable<double>>(this.CargaVao_ValueChanged);
                // Detach before the field is overwritten, or the old control keeps calling
                // CargaVao_ValueChanged after it has been replaced. The null check covers the
                // first assignment and also an assignment of null, which just detaches.
                if ((this._CargaVao != null)) {
                    this._CargaVao.ValueChanged -= handler;
                }
                this._CargaVao = value;
                if ((this._CargaVao != null)) {
                    // Assigning the same control again removes and re-adds the handler, so it
                    // still runs once per change.
                    this._CargaVao.ValueChanged += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 232 "..\..\MainWindow.xaml"
        internal virtual MahApps.Metro.Controls.NumericUpDown GamaVao {
            get {
                return this._GamaVao;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Same detach, store, attach order as CargaVao, bound to GamaVao_ValueChanged.
                // Each of the two controls keeps its own handler.
                System.Windows.RoutedPropertyChangedEventHandler<System.Nullable<double>> handler = new System.Windows.RoutedPropertyChangedEventHandler<System.Nullable<double>>(this.GamaVao_ValueChanged);
                if ((this._GamaVao != null)) {
                    this._GamaVao.ValueChanged -= handler;
                }
                this._GamaVao = value;
                if ((this._GamaVao != null)) {
                    this._GamaVao.ValueChanged += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 262 "..\..\MainWindow.xaml"
        /// <summary>
        /// GridMaterial is stored without a handler. Any input it receives goes through its child
        /// controls, not through this setter.
        /// </summary>
        internal virtual System.Windows.Controls.Grid GridMaterial {
            get {
                return this._GridMaterial;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._GridMaterial = value;
            }
        }
        
        #line default
        #line hidden
        
        
        #line 265 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button MaterialBefore {
            get {
                return this._MaterialBefore;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // RoutedEventHandler matches Button.Click. The detach, store, attach order keeps
                // MaterialBefore_Click on at most the one button held in the field.
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.MaterialBefore_Click);
                if ((this._MaterialBefore != null)) {
                    this._MaterialBefore.Click -= handler;
                }
                this._MaterialBefore = value;
                if ((this._MaterialBefore != null)) {
                    this._MaterialBefore.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 324 "..\..\MainWindow.xaml"
        /// <summary>
        /// Unlike MaterialBefore, this setter only stores the button and attaches no Click handler.
        /// Replacing it needs no detach step.
        /// </summary>
        internal virtual System.Windows.Controls.Button MaterialNext {
            get {
                return this._MaterialNext;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._MaterialNext = value;
            }
        }
        
        #line default
        #line hidden
        
        
        #line 359 "..\..\MainWindow.xaml"
        /// <summary>
        /// Each previous/next pair (ConcAnterior and ConPosterior, AcoAnterior and AcoPosterior,
        /// AcoDiaAnterior and AcoDiaPosterior, ClasseAgrAnterior and ClasseAgrPosterior,
        /// BritaAnterior and BritaPosterior) binds two separate methods. Renaming one method breaks
        /// only that button's wiring.
        /// </summary>
        internal virtual System.Windows.Controls.Button ConcAnterior {
            get {
                return this._ConcAnterior;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.ConcAnterior_Click);
                if ((this._ConcAnterior != null)) {
                    this._ConcAnterior.Click -= handler;
                }
                this._ConcAnterior = value;
                if ((this._ConcAnterior != null)) {
                    this._ConcAnterior.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 408 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button ConPosterior {
            get {
                return this._ConPosterior;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.ConPosterior_Click);
                if ((this._ConPosterior != null)) {
                    this._ConPosterior.Click -= handler;
                }
                this._ConPosterior = value;
                if ((this._ConPosterior != null)) {
                    this._ConPosterior.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 413 "..\..\MainWindow.xaml"
        /// <summary>
        /// TipoCon, TipoAco, DiaAco, ClassAgr and Brita are TextBlocks stored with no event wiring.
        /// Their setters only swap the reference.
        /// </summary>
        internal virtual System.Windows.Controls.TextBlock TipoCon {
            get {
                return this._TipoCon;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TipoCon = value;
            }
        }
        
        #line default
        #line hidden
        
        
        #line 464 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button AcoAnterior {
            get {
                return this._AcoAnterior;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.AcoAnterior_Click);
                if ((this._AcoAnterior != null)) {
                    this._AcoAnterior.Click -= handler;
                }
                this._AcoAnterior = value;
                if ((this._AcoAnterior != null)) {
                    this._AcoAnterior.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 513 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button AcoPosterior {
            get {
                return this._AcoPosterior;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.AcoPosterior_Click);
                if ((this._AcoPosterior != null)) {
                    this._AcoPosterior.Click -= handler;
                }
                this._AcoPosterior = value;
                if ((this._AcoPosterior != null)) {
                    this._AcoPosterior.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 518 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.TextBlock TipoAco {
            get {
                return this._TipoAco;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TipoAco = value;
            }
        }
        
        #line default
        #line hidden
        
        
        #line 570 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button AcoDiaAnterior {
            get {
                return this._AcoDiaAnterior;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.AcoDiaAnterior_Click);
                if ((this._AcoDiaAnterior != null)) {
                    this._AcoDiaAnterior.Click -= handler;
                }
                this._AcoDiaAnterior = value;
                if ((this._AcoDiaAnterior != null)) {
                    this._AcoDiaAnterior.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 635 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button AcoDiaPosterior {
            get {
                return this._AcoDiaPosterior;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.AcoDiaPosterior_Click);
                if ((this._AcoDiaPosterior != null)) {
                    this._AcoDiaPosterior.Click -= handler;
                }
                this._AcoDiaPosterior = value;
                if ((this._AcoDiaPosterior != null)) {
                    this._AcoDiaPosterior.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 640 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.TextBlock DiaAco {
            get {
                return this._DiaAco;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._DiaAco = value;
            }
        }
        
        #line default
        #line hidden
        
        
        #line 710 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button ClasseAgrAnterior {
            get {
                return this._ClasseAgrAnterior;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.ClasseAgrAnterior_Click);
                if ((this._ClasseAgrAnterior != null)) {
                    this._ClasseAgrAnterior.Click -= handler;
                }
                this._ClasseAgrAnterior = value;
                if ((this._ClasseAgrAnterior != null)) {
                    this._ClasseAgrAnterior.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 759 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button ClasseAgrPosterior {
            get {
                return this._ClasseAgrPosterior;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.ClasseAgrPosterior_Click);
                if ((this._ClasseAgrPosterior != null)) {
                    this._ClasseAgrPosterior.Click -= handler;
                }
                this._ClasseAgrPosterior = value;
                if ((this._ClasseAgrPosterior != null)) {
                    this._ClasseAgrPosterior.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 763 "..\..\MainWindow.xaml"
        /// <summary>
        /// AgressHelp and BritaHelp follow the same pattern but bind different methods, so each
        /// help button keeps its own Click handler.
        /// </summary>
        internal virtual System.Windows.Controls.Button AgressHelp {
            get {
                return this._AgressHelp;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.AgressHelp_Click);
                if ((this._AgressHelp != null)) {
                    this._AgressHelp.Click -= handler;
                }
                this._AgressHelp = value;
                if ((this._AgressHelp != null)) {
                    this._AgressHelp.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 764 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.TextBlock ClassAgr {
            get {
                return this._ClassAgr;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ClassAgr = value;
            }
        }
        
        #line default
        #line hidden
        
        
        #line 815 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button BritaAnterior {
            get {
                return this._BritaAnterior;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.BritaAnterior_Click);
                if ((this._BritaAnterior != null)) {
                    this._BritaAnterior.Click -= handler;
                }
                this._BritaAnterior = value;
                if ((this._BritaAnterior != null)) {
                    this._BritaAnterior.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 860 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button BritaPosterior {
            get {
                return this._BritaPosterior;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.BritaPosterior_Click);
                if ((this._BritaPosterior != null)) {
                    this._BritaPosterior.Click -= handler;
                }
                this._BritaPosterior = value;
                if ((this._BritaPosterior != null)) {
                    this._BritaPosterior.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 864 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.Button BritaHelp {
            get {
                return this._BritaHelp;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedEventHandler handler = new System.Windows.RoutedEventHandler(this.BritaHelp_Click);
                if ((this._BritaHelp != null)) {
                    this._BritaHelp.Click -= handler;
                }
                this._BritaHelp = value;
                if ((this._BritaHelp != null)) {
                    this._BritaHelp.Click += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 865 "..\..\MainWindow.xaml"
        internal virtual System.Windows.Controls.TextBlock Brita {
            get {
                return this._Brita;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Brita = value;
            }
        }
        
        #line default
        #line hidden
        
        
        #line 920 "..\..\MainWindow.xaml"
        /// <summary>
        /// GridScaleX and GridScaleY are wired to separate methods, so a change on one axis runs
        /// only that axis's handler.
        /// </summary>
        internal virtual MahApps.Metro.Controls.NumericUpDown GridScaleX {
            get {
                return this._GridScaleX;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // ValueChanged is raised only when the value really changes. Setting the control
                // to its current value from code runs no handler.
                System.Windows.RoutedPropertyChangedEventHandler<System.Nullable<double>> handler = new System.Windows.RoutedPropertyChangedEventHandler<System.Nullable<double>>(this.GridScaleX_ValueChanged);
                if ((this._GridScaleX != null)) {
                    this._GridScaleX.ValueChanged -= handler;
                }
                this._GridScaleX = value;
                if ((this._GridScaleX != null)) {
                    this._GridScaleX.ValueChanged += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 921 "..\..\MainWindow.xaml"
        internal virtual MahApps.Metro.Controls.NumericUpDown GridScaleY {
            get {
                return this._GridScaleY;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.RoutedPropertyChangedEventHandler<System.Nullable<double>> handler = new System.Windows.RoutedPropertyChangedEventHandler<System.Nullable<double>>(this.GridScaleY_ValueChanged);
                if ((this._GridScaleY != null)) {
                    this._GridScaleY.ValueChanged -= handler;
                }
                this._GridScaleY = value;
                if ((this._GridScaleY != null)) {
                    this._GridScaleY.ValueChanged += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 922 "..\..\MainWindow.xaml"
        /// <summary>
        /// Slider's ValueChanged uses RoutedPropertyChangedEventHandler&lt;double&gt;, not double?,
        /// because Slider.Value cannot be null. A handler written for the NumericUpDown controls in
        /// this class does not match this event.
        /// </summary>
        internal virtual System.Windows.Controls.Slider GridSlider {
            get {
                return this._GridSlider;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // The slider coerces Value into its Minimum to Maximum range before the event is
                // raised, so NewValue always lies within that range.
                System.Windows.RoutedPropertyChangedEventHandler<double> handler = new System.Windows.RoutedPropertyChangedEventHandler<double>(this.GridSlider_ValueChanged);
                if ((this._GridSlider != null)) {
                    this._GridSlider.ValueChanged -= handler;
                }
                this._GridSlider = value;
                if ((this._GridSlider != null)) {
                    this._GridSlider.ValueChanged += handler;
                }
            }
        }
        
        #line default
        #line hidden
        
    }
}

#pragma warning restore 1591
