/*
 * Settings page that makes its own view model as binding context and gives the band list a row
 * template built in code. Each row is a cell holding a four-column grid whose labels bind to one
 * grade band's score, grade, point and description, on a background that follows the light or dark
 * theme.
 */
using ZennoRen.EasyGrader.Model;
using ZennoRen.EasyGrader.ViewModel;
using Syncfusion.SfPicker.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.View {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage {

        public SettingsPage() {
            InitializeComponent();
            // The same instance is kept in SettingsViewModel and set as BindingContext, so code
            // holding the page reaches the object the XAML bindings use.
            BindingContext = SettingsViewModel = new SettingsViewModel();
            // The DataTemplate calls LoadDataTemplate each time it creates a row, so every row
            // gets its own grid and labels.
            BandList.ItemTemplate = new DataTemplate(new GradeBandTemplate().LoadDataTemplate);
        }

        public SettingsViewModel SettingsViewModel { get; }

        private sealed partial class GradeBandTemplate {
            internal object LoadDataTemplate() {
                var grid = new Grid {
                    Padding = new Thickness(1, 0, 1, 0)
                };
                // Both colors are looked up on each row build; a missing key or a non-Color value
                // makes the lookup or cast throw.
                var darkBackground = (Color)Application.Current.Resources["DarkSecondaryBackgroundColor"];
                var lightBackground = (Color)Application.Current.Resources["LightSecondaryBackgroundColor"];
                // The grid shows the light color under the light system theme and the dark one
                // under the dark theme.
                grid.SetAppThemeColor(VisualElement.BackgroundColorProperty, lightBackground, darkBackground);

                // Star weights 15, 15, 15 and 65 sum to 100, so the first three columns each take
                // 15% of the width and the description 65%.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(15, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(15, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(15, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(65, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var scoreLabel = new Label();
                Grid.SetColumn(scoreLabel, 0);
                // The style stays linked to its resource key, so replacing that resource restyles
                // existing rows.
                scoreLabel.SetDynamicResource(VisualElement.StyleProperty, "SettingsItemStyle");
                // Binding paths resolve against the row's item; nameof keeps them in step with
                // GradeBand property names.
                scoreLabel.SetBinding(Label.TextProperty, nameof(GradeBand.Score));
                grid.Children.Add(scoreLabel);

                var gradeLabel = new Label();
                Grid.SetColumn(gradeLabel, 1);
                gradeLabel.SetDynamicResource(VisualElement.StyleProperty, "SettingsItemStyle");
                gradeLabel.SetBinding(Label.TextProperty, nameof(GradeBand.Grade));
                grid.Children.Add(gradeLabel);

                var pointLabel = new Label();
                Grid.SetColumn(pointLabel, 2);
                pointLabel.SetDynamicResource(VisualElement.StyleProperty, "SettingsItemStyle");
                pointLabel.SetBinding(Label.TextProperty, nameof(GradeBand.Point));
                grid.Children.Add(pointLabel);

                var descriptionLabel = new Label();
                Grid.SetColumn(descriptionLabel, 3);
                descriptionLabel.SetDynamicResource(VisualElement.StyleProperty, "SettingsItemDescriptionStyle");
                descriptionLabel.SetBinding(Label.TextProperty, nameof(GradeBand.Description));
                grid.Children.Add(descriptionLabel);

                return new ViewCell {
                    View = grid
                };
            }
        }
    }
}
