/*
 * Code-behind for a user control that holds a text and a checked state as dependency properties;
 * the constructor only loads the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelviVan.Wpf.Controls.Components
{
    /// <summary>
    /// Interaction logic for ToggleCheckboxWithBorder.xaml
    /// </summary>
    public partial class ToggleCheckboxWithBorder : UserControl
    {
        public static readonly DependencyProperty TextProperty =
           DependencyProperty.Register(
               nameof(Text),
               typeof(string),
               typeof(ToggleCheckboxWithBorder),
               new PropertyMetadata(string.Empty));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        // Dependency Property for IsChecked
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register(
                nameof(IsChecked),
                typeof(bool),
                typeof(ToggleCheckboxWithBorder),
                new FrameworkPropertyMetadata(
                    defaultValue: false,
                    flags: FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Registered with AffectsRender, so any change asks WPF to redraw the control. The
        /// registration does not set BindsTwoWayByDefault, so a binding on IsChecked is one-way
        /// unless Mode=TwoWay is given.
        /// </summary>
        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }
        public ToggleCheckboxWithBorder()
        {
            InitializeComponent();
        }
    }
}
