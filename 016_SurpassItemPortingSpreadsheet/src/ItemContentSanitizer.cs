/*
 * Strips characters that StringSanitizer rejects from the text of each stem component of an item
 * and, for options choice questions, from every answer column of every option. It changes the item
 * in place and returns nothing.
 */
using System.Linq;

namespace Surpass.ItemPorting.Spreadsheet;

public class ItemContentSanitizer : IItemContentSanitizer
{
    public void SanitizeContent(Item item)
    {
        foreach (var stemComponent in item.StemComponents)
        {
            SanitizeMultimediaComponent(stemComponent);
        }

        if (item is OptionsChoiceQuestion choiceQuestion)
        {
            foreach (var multimediaComponent in choiceQuestion.Options
                         .SelectMany(option => option.AnswerColumns))
            {
                SanitizeMultimediaComponent(multimediaComponent);
            }
        }
    }

    private void SanitizeMultimediaComponent(MultimediaComponent multimediaComponent)
    {
        // Components without text are skipped and keep their null.
        if (multimediaComponent.Text != null)
        {
            multimediaComponent.Text = StringSanitizer.RemoveUnsupportedCharacters(multimediaComponent.Text);
        }
    }
}
