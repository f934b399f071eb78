/*
 * Record carrying only a numeric Id, so two instances are equal when their Ids match.
 */
namespace Surpass.Export.SyreRia;

public record class SubjectItemTagValue
{
    public long Id { get; init; }
}
