using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MahApps.Metro.Controls;

namespace ProjetoTcc
{
    public partial class MainWindow
    {
        /// <summary>
        /// The tab items File5 to File10 only wrap their fields. No event is attached here, so
        /// replacing one of them wires nothing up.
        /// </summary>
        internal virtual MetroTabItem File5
        {
            get { return _File5; }
            // Synchronized on an instance setter locks on the window itself while the field is
            // assigned. The getter takes no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _File5 = value; }
        }

        internal virtual MetroTabItem File6
        {
            get { return _File6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _File6 = value; }
        }

        internal virtual MetroTabItem File7
        {
            get { return _File7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _File7 = value; }
        }

        internal virtual MetroTabItem File8
        {
            get { return _File8; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _File8 = value; }
        }

        internal virtual MetroTabItem File9
        {
            get { return _File9; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _File9 = value; }
        }

        internal virtual MetroTabItem File10
        {
            get { return _File10; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _File10 = value; }
        }

        /// <summary>
        /// VigaDataGrid and VigaDataTxtBox are plain holders with no handlers, so swapping one
        /// changes nothing beyond the stored reference.
        /// </summary>
        internal virtual Grid VigaDataGrid
        {
            get { return _VigaDataGrid; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _VigaDataGrid = value; }
        }

        internal virtual TextBox VigaDataTxtBox
        {
            get { return _VigaDataTxtBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _VigaDataTxtBox = value; }
        }

        /// <summary>
        /// The canvas setter moves the mouse move and wheel handlers from the old canvas to the new
        /// one. Because it unsubscribes first, a replaced canvas stops driving this window, and a
        /// canvas assigned twice still ends up with one subscription of each handler.
        /// </summary>
        internal virtual Canvas MainCanvas
        {
            get { return _MainCanvas; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // These are new delegate objects on every call. Removal still finds the earlier
                // subscription, because delegates compare equal when they have the same target and
                // the same method.
                MouseEventHandler moveHandler = MainCanvas_MouseMove;
                MouseWheelEventHandler wheelHandler = MainCanvas_MouseWheel;
                // On the first assignment the field is null, so only the attach step runs.
                if (_MainCanvas != null)
                {
                    _MainCanvas.MouseMove -= moveHandler;
                    _MainCanvas.MouseWheel -= wheelHandler;
                }
                _MainCanvas = value;
                // Setting the property to null detaches the old canvas and attaches nothing.
                if (_MainCanvas != null)
                {
                    _MainCanvas.MouseMove += moveHandler;
                    _MainCanvas.MouseWheel += wheelHandler;
                }
            }
        }

        internal virtual Grid GridDadosViga
        {
            get { return _GridDadosViga; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GridDadosViga = value; }
        }

        /// <summary>
        /// No click handler is wired for this button, unlike StructureNext below.
        /// </summary>
        internal virtual Button StructureBefore
        {
            get { return _StructureBefore; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _StructureBefore = value; }
        }

        /// <summary>
        /// This setter follows the same order as the canvas: detach from the old button, store the
        /// new one, then attach. A second assignment of the same button leaves a single Click
        /// subscription.
        /// </summary>
        internal virtual Button StructureNext
        {
            get { return _StructureNext; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = StructureNext_Click;
                if (_StructureNext != null)
                {
                    _StructureNext.Click -= clickHandler;
                }
                _StructureNext = value;
                if (_StructureNext != null)
                {
                    _StructureNext.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// TextChanged is raised for every change to the text, including text set from code, so the
        /// handler sees those writes as well as typing.
        /// </summary>
        internal virtual TextBox VigaTabItemNome
        {
            get { return _VigaTabItemNome; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                TextChangedEventHandler textHandler = VigaTabItemNome_TextChanged;
                if (_VigaTabItemNome != null)
                {
                    _VigaTabItemNome.TextChanged -= textHandler;
                }
                _VigaTabItemNome = value;
                if (_VigaTabItemNome != null)
                {
                    _VigaTabItemNome.TextChanged += textHandler;
                }
            }
        }

        /// <summary>
        /// The navigation buttons for supports, pillars and spans all use the same detach, assign
        /// and attach order, with one Click handler each.
        /// </summary>
        internal virtual Button ApoioAnterior
        {
            get { return _ApoioAnterior; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = ApoioAnterior_Click;
                if (_ApoioAnterior != null)
                {
                    _ApoioAnterior.Click -= clickHandler;
                }
                _ApoioAnterior = value;
                if (_ApoioAnterior != null)
                {
                    _ApoioAnterior.Click += clickHandler;
                }
            }
        }

        internal virtual Button ApoioPosterior
        {
            get { return _ApoioPosterior; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = ApoioPosterior_Click;
                if (_ApoioPosterior != null)
                {
                    _ApoioPosterior.Click -= clickHandler;
                }
                _ApoioPosterior = value;
                if (_ApoioPosterior != null)
                {
                    _ApoioPosterior.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// The number labels VigaTabItemNumApoio, VigaTabItemNumPilar and VigaTabItemNumVao are
        /// display only and carry no handlers.
        /// </summary>
        internal virtual TextBlock VigaTabItemNumApoio
        {
            get { return _VigaTabItemNumApoio; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _VigaTabItemNumApoio = value; }
        }

        internal virtual Button PilarAnterior
        {
            get { return _PilarAnterior; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = PilarAnterior_Click;
                if (_PilarAnterior != null)
                {
                    _PilarAnterior.Click -= clickHandler;
                }
                _PilarAnterior = value;
                if (_PilarAnterior != null)
                {
                    _PilarAnterior.Click += clickHandler;
                }
            }
        }

        internal virtual Button PilarPosterior
        {
            get { return _PilarPosterior; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = PilarPosterior_Click;
                if (_PilarPosterior != null)
                {
                    _PilarPosterior.Click -= clickHandler;
                }
                _PilarPosterior = value;
                if (_PilarPosterior != null)
                {
                    _PilarPosterior.Click += clickHandler;
                }
            }
        }

        internal virtual TextBlock VigaTabItemNumPilar
        {
            get { return _VigaTabItemNumPilar; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _VigaTabItemNumPilar = value; }
        }

        /// <summary>
        /// ToggleSwitch raises Checked and Unchecked as EventHandler&lt;RoutedEventArgs&gt;, so the
        /// handlers are typed that way and not as RoutedEventHandler. Both events are moved
        /// together, so the old switch can raise neither of them.
        /// </summary>
        internal virtual ToggleSwitch PilarCont
        {
            get { return _PilarCont; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler<RoutedEventArgs> checkedHandler = PilarCont_Checked;
                System.EventHandler<RoutedEventArgs> uncheckedHandler = PilarCont_Unchecked;
                if (_PilarCont != null)
                {
                    _PilarCont.Checked -= checkedHandler;
                    _PilarCont.Unchecked -= uncheckedHandler;
                }
                _PilarCont = value;
                if (_PilarCont != null)
                {
                    _PilarCont.Checked += checkedHandler;
                    _PilarCont.Unchecked += uncheckedHandler;
                }
            }
        }

        /// <summary>
        /// PilarGlobal_Checked and PilarGlobal_Unchecked filter their calls through
        /// CheckTypeOfSender. A state set from code while the switch is neither hovered nor focused
        /// is ignored by them.
        /// </summary>
        internal virtual ToggleSwitch PilarGlobal
        {
            get { return _PilarGlobal; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler<RoutedEventArgs> checkedHandler = PilarGlobal_Checked;
                System.EventHandler<RoutedEventArgs> uncheckedHandler = PilarGlobal_Unchecked;
                if (_PilarGlobal != null)
                {
                    _PilarGlobal.Checked -= checkedHandler;
                    _PilarGlobal.Unchecked -= uncheckedHandler;
                }
                _PilarGlobal = value;
                if (_PilarGlobal != null)
                {
                    _PilarGlobal.Checked += checkedHandler;
                    _PilarGlobal.Unchecked += uncheckedHandler;
                }
            }
        }

        internal virtual Button VaoAnterior
        {
            get { return _VaoAnterior; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = VaoAnterior_Click;
                if (_VaoAnterior != null)
                {
                    _VaoAnterior.Click -= clickHandler;
                }
                _VaoAnterior = value;
                if (_VaoAnterior != null)
                {
                    _VaoAnterior.Click += clickHandler;
                }
            }
        }

        internal virtual Button VaoPosterior
        {
            get { return _VaoPosterior; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = VaoPosterior_Click;
                if (_VaoPosterior != null)
                {
                    _VaoPosterior.Click -= clickHandler;
                }
                _VaoPosterior = value;
                if (_VaoPosterior != null)
                {
                    _VaoPosterior.Click += clickHandler;
                }
            }
        }

        internal virtual TextBlock VigaTabItemNumVao
        {
            get { return _VigaTabItemNumVao; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _VigaTabItemNumVao = value; }
        }

        /// <summary>
        /// GlobalHeight_Checked and GlobalWidth_Checked do not call CheckTypeOfSender, so setting
        /// IsChecked from code runs them just as a click does.
        /// </summary>
        internal virtual ToggleSwitch GlobalHeight
        {
            get { return _GlobalHeight; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler<RoutedEventArgs> checkedHandler = GlobalHeight_Checked;
                System.EventHandler<RoutedEventArgs> uncheckedHandler = GlobalHeight_Unchecked;
                if (_GlobalHeight != null)
                {
                    _GlobalHeight.Checked -= checkedHandler;
                    _GlobalHeight.Unchecked -= uncheckedHandler;
                }
                _GlobalHeight = value;
                if (_GlobalHeight != null)
                {
                    _GlobalHeight.Checked += checkedHandler;
                    _GlobalHeight.Unchecked += uncheckedHandler;
                }
            }
        }

        internal virtual ToggleSwitch GlobalWidth
        {
            get { return _GlobalWidth; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler<RoutedEventArgs> checkedHandler = GlobalWidth_Checked;
                System.EventHandler<RoutedEventArgs> uncheckedHandler = GlobalWidth_Unchecked;
                if (_GlobalWidth != null)
                {
                    _GlobalWidth.Checked -= checkedHandler;
                    _GlobalWidth.Unchecked -= uncheckedHandler;
                }
                _GlobalWidth = value;
                if (_GlobalWidth != null)
                {
                    _GlobalWidth.Checked += checkedHandler;
                    _GlobalWidth.Unchecked += uncheckedHandler;
                }
            }
        }

        /// <summary>
        /// NumericUpDown reports its value as double?, which is null when the field is cleared, so
        /// ValueChanged handlers take RoutedPropertyChangedEventArgs&lt;double?&gt;.
        /// </summary>
        internal virtual NumericUpDown XPilar
        {
            get { return _XPilar; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedPropertyChangedEventHandler<double?> valueHandler = XPilar_ValueChanged;
                if (_XPilar != null)
                {
                    _XPilar.ValueChanged -= valueHandler;
                }
                _XPilar = value;
                if (_XPilar != null)
                {
                    _XPilar.ValueChanged += valueHandler;
                }
            }
        }

        internal virtual NumericUpDown YPilar
        {
            get { return _YPilar; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedPropertyChangedEventHandler<double?> valueHandler = YPilar_ValueChanged;
                if (_YPilar != null)
                {
                    _YPilar.ValueChanged -= valueHandler;
                }
                _YPilar = value;
                if (_YPilar != null)
                {
                    _YPilar.ValueChanged += valueHandler;
                }
            }
        }

        /// <summary>
        /// DesPilar_ValueChanged may write a clamped value back into this control. That write
        /// raises ValueChanged again through this same subscription.
        /// </summary>
        internal virtual NumericUpDown DesPilar
        {
            get { return _DesPilar; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedPropertyChangedEventHandler<double?> valueHandler = DesPilar_ValueChanged;
                if (_DesPilar != null)
                {
                    _DesPilar.ValueChanged -= valueHandler;
                }
                _DesPilar = value;
                if (_DesPilar != null)
                {
                    _DesPilar.ValueChanged += valueHandler;
                }
            }
        }

        internal virtual NumericUpDown XVao
        {
            get { return _XVao; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedPropertyChangedEventHandler<double?> valueHandler = XVao_ValueChanged;
                if (_XVao != null)
                {
                    _XVao.ValueChanged -= valueHandler;
                }
                _XVao = value;
                if (_XVao != null)
                {
                    _XVao.ValueChanged += valueHandler;
                }
            }
        }

        internal virtual NumericUpDown YVao
        {
            get { return _YVao; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedPropertyChangedEventHandler<double?> valueHandler = YVao_ValueChanged;
                if (_YVao != null)
                {
                    _YVao.ValueChanged -= valueHandler;
                }
                _YVao = value;
                if (_YVao != null)
                {
                    _YVao.ValueChanged += valueHandler;
                }
            }
        }

        internal virtual NumericUpDown CompVao
        {
            get { return _CompVao; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedPropertyChangedEventHandler<double?> valueHandler = CompVao_ValueChanged;
                if (_CompVao != null)
                {
                    _CompVao.ValueChanged -= valueHandler;
                }
                _CompVao = value;
                if (_CompVao != null)
                {
                    _CompVao.ValueChanged += valueHandler;
                }
            }
        }

        /// <summary>
        /// GridCarregamento is a plain holder like the other grids.
        /// </summary>
        internal virtual Grid GridCarregamento
        {
            get { return _GridCarregamento; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GridCarregamento = value; }
        }

        /// <summary>
        /// LoadBefore and LoadNext each carry one Click handler and follow the same wiring order.
        /// </summary>
        internal virtual Button LoadBefore
        {
            get { return _LoadBefore; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = LoadBefore_Click;
                if (_LoadBefore != null)
                {
                    _LoadBefore.Click -= clickHandler;
                }
                _LoadBefore = value;
                if (_LoadBefore != null)
                {
                    _LoadBefore.Click += clickHandler;
                }
            }
        }

        internal virtual Button LoadNext
        {
            get { return _LoadNext; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = LoadNext_Click;
                if (_LoadNext != null)
                {
                    _LoadNext.Click -= clickHandler;
                }
                _LoadNext = value;
                if (_LoadNext != null)
                {
                    _LoadNext.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// RearrangeForceBox and RearrangeForceBoxUp clear and refill this list and then set
        /// SelectedIndex, which raises SelectionChanged through this subscription.
        /// LoadComboBox_SelectionChanged relies on CheckTypeOfSender and SKIPCHANGE2 to drop those
        /// calls.
        /// </summary>
        internal virtual ComboBox LoadComboBox
        {
            get { return _LoadComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                SelectionChangedEventHandler selectionHandler = LoadComboBox_SelectionChanged;
                if (_LoadComboBox != null)
                {
                    _LoadComboBox.SelectionChanged -= selectionHandler;
                }
                _LoadComboBox = value;
                if (_LoadComboBox != null)
                {
                    _LoadComboBox.SelectionChanged += selectionHandler;
                }
            }
        }

        /// <summary>
        /// LoadName_TextChanged writes the text into the selected load's name and rebuilds the
        /// combo box on each accepted change.
        /// </summary>
        internal virtual TextBox LoadName
        {
            get { return _LoadName; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                TextChangedEventHandler textHandler = LoadName_TextChanged;
                if (_LoadName != null)
                {
                    _LoadName.TextChanged -= textHandler;
                }
                _LoadName = value;
                if (_LoadName != null)
                {
                    _LoadName.TextChanged += textHandler;
                }
            }
        }

        /// <summary>
        /// LoadDelete_Click does nothing when NUMBERFORCES is zero, so the last remaining load
        /// cannot be removed with it.
        /// </summary>
        internal virtual Button LoadDelete
        {
            get { return _LoadDelete; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = LoadDelete_Click;
                if (_LoadDelete != null)
                {
                    _LoadDelete.Click -= clickHandler;
                }
                _LoadDelete = value;
                if (_LoadDelete != null)
                {
                    _LoadDelete.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// LoadAdd_Click stops adding once NUMBERFORCES reaches MAXFORCE.
        /// </summary>
        internal virtual Button LoadAdd
        {
            get { return _LoadAdd; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = LoadAdd_Click;
                if (_LoadAdd != null)
                {
                    _LoadAdd.Click -= clickHandler;
                }
                _LoadAdd = value;
                if (_LoadAdd != null)
                {
                    _LoadAdd.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// VaoCargaAnterior and VaoCargaPosterior move the span selected for load editing, and they
        /// skip end overhangs of zero length.
        /// </summary>
        internal virtual Button VaoCargaAnterior
        {
            get { return _VaoCargaAnterior; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = VaoCargaAnterior_Click;
                if (_VaoCargaAnterior != null)
                {
                    _VaoCargaAnterior.Click -= clickHandler;
                }
                _VaoCargaAnterior = value;
                if (_VaoCargaAnterior != null)
                {
                    _VaoCargaAnterior.Click += clickHandler;
                }
            }
        }

        internal virtual Button VaoCargaPosterior
        {
            get { return _VaoCargaPosterior; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = VaoCargaPosterior_Click;
                if (_VaoCargaPosterior != null)
                {
                    _VaoCargaPosterior.Click -= clickHandler;
                }
                _VaoCargaPosterior = value;
                if (_VaoCargaPosterior != null)
                {
                    _VaoCargaPosterior.Click += clickHandler;
                }
            }
        }

        /// <summary>
        /// The span load buttons write this label directly after each step.
        /// </summary>
        internal virtual TextBlock VigaTabItemCargaNumVao
        {
            get { return _VigaTabItemCargaNumVao; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _VigaTabItemCargaNumVao = value; }
        }

        /// <summary>
        /// GlobalLoad_Checked spreads the current load value to every slot. GlobalLoad_Unchecked
        /// zeroes the slots that have no real span.
        /// </summary>
        internal virtual ToggleSwitch GlobalLoad
        {
            get { return _GlobalLoad; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler<RoutedEventArgs> checkedHandler = GlobalLoad_Checked;
                System.EventHandler<RoutedEventArgs> uncheckedHandler = GlobalLoad_Unchecked;
                if (_GlobalLoad != null)
                {
                    _GlobalLoad.Checked -= checkedHandler;
                    _GlobalLoad.Unchecked -= uncheckedHandler;
                }
                _GlobalLoad = value;
                if (_GlobalLoad != null)
                {
                    _GlobalLoad.Checked += checkedHandler;
                    _GlobalLoad.Unchecked += uncheckedHandler;
                }
            }
        }

        /// <summary>
        /// The type buttons set TYPE to a fixed 1 or 2 instead of stepping, so pressing the same
        /// one twice changes nothing more.
        /// </summary>
        internal virtual Button VaoCargaTypeAnterior
        {
            get { return _VaoCargaTypeAnterior; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = VaoCargaTypeAnterior_Click;
                if (_VaoCargaTypeAnterior != null)
                {
                    _VaoCargaTypeAnterior.Click -= clickHandler;
                }
                _VaoCargaTypeAnterior = value;
                if (_VaoCargaTypeAnterior != null)
                {
                    _VaoCargaTypeAnterior.Click += clickHandler;
                }
            }
        }

        internal virtual Button VaoCargaTypePosterior
        {
            get { return _VaoCargaTypePosterior; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RoutedEventHandler clickHandler = VaoCargaTypePosterior_Click;
                if (_VaoCargaTypePosterior != null)
                {
                    _VaoCargaTypePosterior.Click -= clickHandler;
                }
                _VaoCargaTypePosterior = value;
                if (_VaoCargaTypePosterior != null)
                {
                    _VaoCargaTypePosterior.Click += clickHandler;
                }
            }
        }
    }
}
