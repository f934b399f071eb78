/*
 * Identifies one attachment by exam keycode, item id and position.
 */
namespace Surpass.Export.Packaging;

public record class FileAttachQuestionFileEntry(
    string RelativePath, string ExamKeycode, string ItemSurpassId, int Index) : FileEntry(RelativePath);
