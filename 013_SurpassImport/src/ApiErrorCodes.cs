/*
 * Flags a ResourceException as a permission failure if any error code it carries is 3, 5 or 6.
 */
using System.Collections.Immutable;
using SurpassApiSdk.Exceptions;

namespace Surpass.Import;

internal static class ApiErrorCodes
{
    private static readonly ISet<int> _permission = ImmutableHashSet.Create(3, 5, 6);

    public static bool IsPermissionError(ResourceException ex) =>
        ex.Errors is not null && _permission.Overlaps(ex.Errors.Select(e => e.ErrorCode));
}
