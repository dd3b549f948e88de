/*
 * Builds in code the data template for grade rows on the chart page. Each row is a view cell with
 * a one-row grid of four labels, and each label is bound to one grade property and styled from a
 * shared resource. The grid background follows the light or dark theme, with colors looked up in
 * the page's resources first and then in the application's.
 */
using ZennoRen.EasyGrader.Model;
using ZennoRen.EasyGrader.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.View
{
    public partial class ChartPage : ContentPage
    {
        private DataTemplate CreateGradeItemTemplate()
        {
            // The template gets the factory method, not a built cell, so it can make a fresh cell
            // for each item.
            return new DataTemplate(CreateGradeCell);
        }

        private object CreateGradeCell()
        {
            var cell = new ViewCell();

            var grid = new Grid();
            grid.SetAppThemeColor(
                VisualElement.BackgroundColorProperty,
                GetColorResource("LightSecondaryBackgroundColor"),
                GetColorResource("DarkSecondaryBackgroundColor"));

            // Four star columns split the width evenly, one for each label added below.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            grid.Children.Add(CreateGradeLabel(0, nameof(Grade.NumericGrade)));
            grid.Children.Add(CreateGradeLabel(1, nameof(Grade.CorrectAnswerCount)));
            grid.Children.Add(CreateGradeLabel(2, nameof(Grade.IncorrectAnswerCount)));
            grid.Children.Add(CreateGradeLabel(3, nameof(Grade.LetterGrade)));

            cell.View = grid;
            return cell;
        }

        private static Label CreateGradeLabel(int column, string path)
        {
            var label = new Label();
            Grid.SetColumn(label, column);
            // A dynamic resource keeps the style up to date if the resource dictionary changes
            // while the app runs.
            label.SetDynamicResource(VisualElement.StyleProperty, "ChartItemStyle");
            // The path is relative to the cell's binding context, which is the grade item of that
            // row.
            label.SetBinding(Label.TextProperty, path);
            return label;
        }

        private Color GetColorResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value) && value is Color pageColor)
                return pageColor;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value) && value is Color appColor)
                return appColor;
            // Returned when the key is missing from both dictionaries or holds something other
            // than a Color.
            return Color.Default;
        }
    }
}
