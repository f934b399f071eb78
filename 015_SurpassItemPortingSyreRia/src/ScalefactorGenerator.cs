/*
 * Builds a fixed list of three scale factors, 0.5, 1.0 and 1.5, with 1.0 marked as the default.
 */
using Surpass.ItemPorting.SyreRia.Serialization;

using System.Collections.Generic;

namespace Surpass.ItemPorting.SyreRia;

/// <summary>
/// Generates scale factors markup.
/// </summary>
public static class ScalefactorGenerator
{
    public static SyreRiaScalefactorsType Generate()
    {
        return new SyreRiaScalefactorsType
        {
            Factors = new List<SyreRiaScalefactorType>
            {
                new SyreRiaScalefactorType
                {
                    // Factors are strings, so each one goes into the markup exactly as written
                    // here.
                    Factor = "0.5"
                },
                new SyreRiaScalefactorType
                {
                    Factor = "1.0",
                    IsDefault = true
                },
                new SyreRiaScalefactorType
                {
                    Factor = "1.5"
                }
            }
        };
    }
}
