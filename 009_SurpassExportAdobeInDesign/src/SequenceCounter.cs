/*
 * Question numbering counter that starts at 1; CurrentFormatted gives the display form, for
 * example "3. ".
 */
namespace Surpass.Export.AdobeInDesign;

public class SequenceCounter
{
    public int Next() => Interlocked.Increment(ref _current);

    public int Current => _current;

    public string CurrentFormatted => _current + ". ";

    private int _current = 1;
}
