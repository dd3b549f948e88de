/*
 * Builds a data template that shows one Grade as a vertical stack. Each row shows the numeric and
 * letter grades as read-only labels and the correct and incorrect answer counts as editable
 * fields, all bound by property name to the item's binding context.
 */
using ZennoRen.EasyGrader.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZennoRen.EasyGrader.View
{
	public partial class ChartPage : ContentPage
	{
        private static DataTemplate CreateGradeTemplate()
        {
            // The factory lambda runs for each displayed item, so rows never share controls.
            return new DataTemplate(() =>
            {
                var numericGradeLabel = new Label();
                numericGradeLabel.SetBinding(Label.TextProperty, nameof(Grade.NumericGrade));

                var correctAnswerCountEntry = new Entry { Keyboard = Keyboard.Numeric };
                // TwoWay writes edited text back into the bound Grade.
                correctAnswerCountEntry.SetBinding(Entry.TextProperty, nameof(Grade.CorrectAnswerCount), BindingMode.TwoWay);

                var incorrectAnswerCountEntry = new Entry { Keyboard = Keyboard.Numeric };
                incorrectAnswerCountEntry.SetBinding(Entry.TextProperty, nameof(Grade.IncorrectAnswerCount), BindingMode.TwoWay);

                var letterGradeLabel = new Label();
                letterGradeLabel.SetBinding(Label.TextProperty, nameof(Grade.LetterGrade));

                // Child order sets the top-to-bottom display order.
                return new StackLayout
                {
                    Children =
                    {
                        numericGradeLabel,
                        correctAnswerCountEntry,
                        incorrectAnswerCountEntry,
                        letterGradeLabel
                    }
                };
            });
        }
	}
}
