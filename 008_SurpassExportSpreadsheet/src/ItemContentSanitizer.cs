/*
 * Strips unsupported characters from an item's text in place. It covers every stem component and,
 * for options-choice questions, every answer column of every option. Components without text,
 * which carry only media or MathML, are left unchanged.
 */
namespace Surpass.Export.Spreadsheet;

public class ItemContentSanitizer : IItemContentSanitizer
{
    public void SanitizeContent(Item item)
    {
        foreach (StemComponent stemComponent in item.StemComponents)
        {
            SanitizeMultimediaComponent(stemComponent);
        }

        if (item is OptionsChoiceQuestion optionsChoiceQuestion)
        {
            foreach (MultimediaComponent multimediaComponent in
                     optionsChoiceQuestion.Options.SelectMany(option => option.AnswerColumns))
            {
                SanitizeMultimediaComponent(multimediaComponent);
            }
        }
    }

    private void SanitizeMultimediaComponent(MultimediaComponent multimediaComponent)
    {
        if (multimediaComponent.Text != null)
        {
            multimediaComponent.Text = StringSanitizer.RemoveUnsupportedCharacters(multimediaComponent.Text);
        }
    }
}
