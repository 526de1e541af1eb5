/*
 * Code-behind for a user control that pairs an image with text, with every setting held as a WPF
 * dependency property so a parent can set it through XAML, a style or a binding. Each CLR property
 * only forwards to GetValue or SetValue. Bindings and styles write to the registered property
 * directly, so any logic added inside these wrappers would be skipped. The defaults are a 48 by 48
 * image, empty text, no notification, hidden obsolete text, a visible horizontal menu and a
 * collapsed vertical one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelviVan.Wpf.Controls.Components
{
    /// <summary>
    /// Interaction logic for SideImageWithTextLayout.xaml
    /// </summary>
    public partial class SideImageWithTextLayout : UserControl
    {
        // Dependency Property for ImageSource
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register(
                nameof(ImageSource),
                typeof(ImageSource),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(null));

        /// <summary>
        /// The registered default is null, so this getter returns null until an image is assigned.
        /// </summary>
        public ImageSource ImageSource
        {
            get => GetValue(ImageSourceProperty) as ImageSource;
            set => SetValue(ImageSourceProperty, value);
        }

        // Dependency Property for ImageWidth
        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register(
                nameof(ImageWidth),
                typeof(double),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(48.0));

        /// <summary>
        /// The default must be the literal 48.0 and not 48. WPF checks that a metadata default
        /// matches the registered double type, and an int would make the registration throw.
        /// </summary>
        public double ImageWidth
        {
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }

        // Dependency Property for ImageHeight
        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register(
                nameof(ImageHeight),
                typeof(double),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(48.0));

        /// <summary>
        /// Uses the same 48.0 default as ImageWidth, but the two are independent, so nothing keeps
        /// the image square if only one of them is changed.
        /// </summary>
        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        // Dependency Property for Text
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                nameof(Text),
                typeof(string),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to string.Empty, so the cast returns an empty string rather than null unless
        /// null is set explicitly.
        /// </summary>
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Off by default. The registration has no change callback, so setting it runs no code in
        /// this class.
        /// </summary>
        public static readonly DependencyProperty ShowNotificationProperty =
            DependencyProperty.Register(
                nameof(ShowNotification),
                typeof(bool),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(false));

        public bool ShowNotification
        {
            get => (bool)GetValue(ShowNotificationProperty);
            set => SetValue(ShowNotificationProperty, value);
        }

        public static readonly DependencyProperty NotificationToolTipTextProperty =
            DependencyProperty.Register(
                nameof(NotificationToolTipText),
                typeof(string),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(string.Empty));

        public string NotificationToolTipText
        {
            get => (string)GetValue(NotificationToolTipTextProperty);
            set => SetValue(NotificationToolTipTextProperty, value);
        }

        // Dependency Property for TextObsolete
        public static readonly DependencyProperty TextObsoleteProperty =
            DependencyProperty.Register(
                nameof(TextObsolete),
                typeof(string),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(string.Empty));

        public string TextObsolete
        {
            get => (string)GetValue(TextObsoleteProperty);
            set => SetValue(TextObsoleteProperty, value);
        }

        /// <summary>
        /// Collapsed by default. Nothing in this class links it to TextObsolete, so the two values
        /// are set separately.
        /// </summary>
        public static readonly DependencyProperty ObsoleteTextVisibilityProperty =
            DependencyProperty.Register(
                nameof(ObsoleteTextVisibility),
                typeof(Visibility),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(Visibility.Collapsed));

        public Visibility ObsoleteTextVisibility
        {
            get => (Visibility)GetValue(ObsoleteTextVisibilityProperty);
            set => SetValue(ObsoleteTextVisibilityProperty, value);
        }

        /// <summary>
        /// The two menu visibilities default to Collapsed for the vertical menu and Visible for the
        /// horizontal one. This class does not keep them exclusive, so a caller that switches
        /// layout has to set both.
        /// </summary>
        public static readonly DependencyProperty VisibilityVerticalMenuProperty =
            DependencyProperty.Register(
                nameof(VisibilityVerticalMenu),
                typeof(Visibility),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(Visibility.Collapsed));

        public Visibility VisibilityVerticalMenu
        {
            get => (Visibility)GetValue(VisibilityVerticalMenuProperty);
            set => SetValue(VisibilityVerticalMenuProperty, value);
        }

        public static readonly DependencyProperty VisibilityHorizontalMenuProperty =
            DependencyProperty.Register(
                nameof(VisibilityHorizontalMenu),
                typeof(Visibility),
                typeof(SideImageWithTextLayout),
                new PropertyMetadata(Visibility.Visible));

        public Visibility VisibilityHorizontalMenu
        {
            get => (Visibility)GetValue(VisibilityHorizontalMenuProperty);
            set => SetValue(VisibilityHorizontalMenuProperty, value);
        }

        /// <summary>
        /// InitializeComponent loads the companion XAML and must run before any named element from
        /// it is used.
        /// </summary>
        public SideImageWithTextLayout()
        {
            InitializeComponent();
        }
    }
}
