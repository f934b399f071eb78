/*
 * Record type that adds no members to OptionsChoiceQuestion, holding only inherited data.
 */
namespace Surpass.Export.SyreRia;

public record EitherOrQuestion : OptionsChoiceQuestion
{
}
