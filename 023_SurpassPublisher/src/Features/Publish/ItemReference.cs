/*
 * Positional record that identifies an item by numeric Id, SurpassId string and ItemType.
 */
using Surpass.Domain;

namespace Surpass.Publisher.Features.Publish;

public record ItemReference(long Id, string SurpassId, ItemType Type);
