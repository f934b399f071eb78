namespace Surpass.Import.Spreadsheet;

public interface IMediaValidator
{
    MediaValidationResult Validate(MediaMetadata media);
}
