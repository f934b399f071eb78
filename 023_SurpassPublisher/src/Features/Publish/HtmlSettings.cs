/*
 * Settings record with one HTML option, a flag for removing text styles.
 */
using System.Text.Json.Serialization;

namespace Surpass.Publisher.Features.Publish;

public record HtmlSettings
{
    public bool RemoveTextStyles { get; set; }
}
