/*
 * Builds an .hsp text file from hotspot zone points. The file holds a fixed header, then the point
 * count, then each point's left and top coordinates on separate lines. Points are ordered by their
 * Order value and multiplied by a constant scale. The text is encoded as ASCII and returned as an
 * in-memory file, with nothing written to disk here.
 */
using System.Text;
using Surpass.Export.Packaging;

namespace Surpass.Export.SyreRia;

public class HotspotFileGenerator : IHotspotFileGenerator
{
    /// <summary>
    /// Every coordinate is multiplied by this, so a left of 10.5 is written as 157.5.
    /// </summary>
    private const int _scaleIndex = 15;

    private const string _defaultHspSettings = "\"HotSpotFile\"\r\n"
                                               + "\"Version 1.2\"\r\n"
                                               + "\"Z\"\r\n"
                                               + "\"C:\\Users\\user\\image.jpg\"\r\n"
                                               + "\"Created with the HotSpot Editor v5.10.5\"\r\n"
                                               + "0\r\n"
                                               + "1\r\n"
                                               + "\"1\"\r\n"
                                               + "\"A\"\r\n"
                                               + "0\r\n"
                                               + "1\r\n"
                                               + "0\r\n"
                                               + "\"\"\r\n"
                                               + "#TRUE#\r\n";

    public InMemoryFile Generate(IEnumerable<HotspotZonePoint> sourcePoints, string assetsPath, string fileName)
    {
        // Sorting by Order fixes the sequence in which points appear in the file, whatever order
        // the input had.
        HotspotPoint[] orderedPoints = sourcePoints.OrderBy(x => x.Order)
            .Select(x => x.Point)
            .ToArray();
        StringBuilder hotspotFile = new(_defaultHspSettings);
        hotspotFile.AppendLine(orderedPoints.Length.ToString());

        foreach (HotspotPoint point in orderedPoints)
        {
            hotspotFile.AppendLine($"{point.Left * _scaleIndex}\r\n" +
                                   $"{point.Top * _scaleIndex}");
        }

        byte[] payload = Encoding.ASCII.GetBytes(hotspotFile.ToString());
        return new InMemoryFile(Path.Combine(assetsPath, fileName + ".hsp"), payload);
    }
}
