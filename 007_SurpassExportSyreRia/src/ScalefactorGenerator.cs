/*
 * Builds a new list of three scale factors, 0.5, 1.0 and 1.5, with 1.0 marked as the default. Each
 * call returns a fresh object.
 */
using System.Collections.Generic;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Generates a static declaration of scale factors
/// </summary>
public static class ScalefactorGenerator
{
    public static SyreRiaScalefactorsType Generate()
    {
        return new SyreRiaScalefactorsType
        {
            Factors = new List<SyreRiaScalefactorType>
            {
                new() { Factor = "0.5" },
                new() { Factor = "1.0", IsDefault = true },
                new() { Factor = "1.5" }
            }
        };
    }
}
