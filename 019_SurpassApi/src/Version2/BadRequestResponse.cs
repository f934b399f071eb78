/*
 * Deserialized body of a 400 response, holding its error list.
 */
using System;

namespace Surpass.Api.Version2;

internal record BadRequestResponse
{
    public BadRequestError[] Errors { get; init; } = Array.Empty<BadRequestError>();
}
