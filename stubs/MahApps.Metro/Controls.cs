// Stand-in for the MahApps.Metro controls, which the package registry does not serve. It holds
// only the members that src/ calls, built on the plain WPF controls.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    /// <summary>
    /// The program's windows.
    /// </summary>
    public class MetroWindow : Window
    {
    }

    /// <summary>
    /// A tab of a BaseMetroTabControl.
    /// </summary>
    public class MetroTabItem : TabItem
    {
    }

    /// <summary>
    /// A tab control whose tabs the user closes with a middle click on the tab header.
    /// </summary>
    public class BaseMetroTabControl : TabControl
    {
        public delegate void TabItemClosingEventHandler(object sender, TabItemClosingEventArgs e);

        /// <summary>
        /// Raised before a tab is closed; a handler that sets Cancel keeps the tab.
        /// </summary>
        public event TabItemClosingEventHandler TabItemClosingEvent;

        public class TabItemClosingEventArgs : CancelEventArgs
        {
            internal TabItemClosingEventArgs(MetroTabItem item)
            {
                ClosingTabItem = item;
            }

            public MetroTabItem ClosingTabItem { get; private set; }
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);
            if (e.ChangedButton != MouseButton.Middle)
            {
                return;
            }
            // The headers are the tab items themselves; the selected content is not inside one.
            DependencyObject element = e.OriginalSource as DependencyObject;
            while (element != null && element != this && !(element is MetroTabItem))
            {
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }
            MetroTabItem item = element as MetroTabItem;
            if (item == null)
            {
                return;
            }
            e.Handled = true;
            var args = new TabItemClosingEventArgs(item);
            TabItemClosingEvent?.Invoke(this, args);
            if (!args.Cancel)
            {
                Items.Remove(item);
            }
        }
    }

    /// <summary>
    /// The tab control of the main window.
    /// </summary>
    public class MetroAnimatedTabControl : BaseMetroTabControl
    {
    }

    /// <summary>
    /// An on/off switch, shown as a check box, whose Checked and Unchecked events follow every
    /// change of IsChecked.
    /// </summary>
    public class ToggleSwitch : CheckBox
    {
        public new event EventHandler<RoutedEventArgs> Checked;

        public new event EventHandler<RoutedEventArgs> Unchecked;

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            Checked?.Invoke(this, e);
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            Unchecked?.Invoke(this, e);
        }
    }

    /// <summary>
    /// A text box that holds a number: Value follows the typed text (null when it is not a
    /// number) and the text follows a Value set from code.
    /// </summary>
    public class NumericUpDown : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double?), typeof(NumericUpDown), new FrameworkPropertyMetadata(null, OnValueChanged));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<double?>), typeof(NumericUpDown));

        private bool typing;

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<double?> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (NumericUpDown)d;
            if (!box.typing)
            {
                box.Text = e.NewValue == null ? "" : ((double)e.NewValue).ToString(CultureInfo.CurrentCulture);
            }
            box.RaiseEvent(new RoutedPropertyChangedEventArgs<double?>((double?)e.OldValue, (double?)e.NewValue, ValueChangedEvent));
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            double number;
            typing = true;
            Value = double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out number) ? number : (double?)null;
            typing = false;
        }

        // A Value set while the user types, such as a clamp, shows once the box is left
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            Text = Value == null ? "" : ((double)Value).ToString(CultureInfo.CurrentCulture);
        }
    }
}
