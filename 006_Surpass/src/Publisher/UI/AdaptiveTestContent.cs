/*
 * Groups the four item lists that make up an adaptive test for publishing.
 */
namespace Surpass.Publisher.UI;

public record AdaptiveTestContent(
    ItemListContent IntroContent,
    ItemListContent ExperimentalContent,
    ItemListContent AdaptiveContent,
    ItemListContent OutroContent);
