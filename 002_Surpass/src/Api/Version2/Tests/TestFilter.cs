/*
 * Optional subject id that limits TestApi.GetAsync to that subject's tests.
 */
using JetBrains.Annotations;

namespace Surpass.Api.Version2.Tests;

[PublicAPI]
public record TestFilter(long? SubjectId);
