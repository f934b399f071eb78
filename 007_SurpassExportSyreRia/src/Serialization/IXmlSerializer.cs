namespace Surpass.Export.SyreRia.Serialization;

public interface IXmlSerializer
{
    /// <summary>
    /// The caller disposes the stream; SyreRiaTestExporter copies its bytes first.
    /// </summary>
    MemoryStream Serialize(QuestestinteropType questestinterop);
}
