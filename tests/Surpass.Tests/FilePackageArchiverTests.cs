/*
 * Saves packages with the zip archiver as the container builds it, with media generated in the
 * test and served from memory by id. One test saves an image, an SVG, a WAV and an MP4, some
 * resized and some with thumbnails. It then opens the zip and checks entry names, pixel widths,
 * SVG attributes and the video frame height. The other test checks that an already cancelled save
 * throws and leaves no file.
 */
using System.IO.Compression;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using OpenCvSharp;
using SkiaSharp;
using Surpass.Export.DependencyInjection;
using Surpass.Export.Packaging;

namespace Surpass.Tests;

/// <summary>
/// The archiver as PublisherApp.RegisterServices builds it, writing a package of generated media.
/// </summary>
public class FilePackageArchiverTests
{
    /// <summary>
    /// Serves generated media by id in place of UseSurpassApiContentProviders, so the package needs no server.
    /// </summary>
    private class MediaStore(Dictionary<long, byte[]> media) : FileContentProvider<MediaFile>
    {
        /// <summary>
        /// An id missing from the dictionary makes the indexer throw KeyNotFoundException.
        /// </summary>
        public override Task<Stream> GetContentAsync(MediaFile file, CancellationToken ct = default) =>
            Task.FromResult<Stream>(new MemoryStream(media[file.MediaId]));
    }

    private static IFilePackageArchiver CreateArchiver(Dictionary<long, byte[]> media)
    {
        var services = new ServiceCollection();
        services.AddItemPorting(x =>
        {
            x.UseOpenCvVideoThumbnailGenerator();
            x.UseZipArchiver();
        });
        // This is registered after AddItemPorting, and the container resolves the last
        // registration, so the archiver reads media from this store.
        services.AddSingleton<IFileContentProvider<MediaFile>>(new MediaStore(media));
        return services.BuildServiceProvider().GetRequiredService<IFilePackageArchiver>();
    }

    private static byte[] Png(int width, int height)
    {
        using var bitmap = new SKBitmap(width, height);
        // The bitmap is filled with one colour, so the PNG has a known size.
        bitmap.Erase(SKColors.OrangeRed);
        using SKData data = SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Png, 100);
        return data.ToArray();
    }

    private static byte[] Wav()
    {
        var wav = new MemoryStream();
        using var w = new BinaryWriter(wav);
        // This writes a 52-byte RIFF WAVE file. The RIFF size, 36 + 8, counts the 44 bytes after
        // the first eight. The 16-byte fmt chunk describes mono 16-bit PCM at 8000 samples per
        // second (16000 bytes per second, 2 per block). The data chunk holds 8 zero bytes, which
        // are four silent samples.
        w.Write("RIFF"u8); w.Write(36 + 8); w.Write("WAVEfmt "u8); w.Write(16);
        w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
        w.Write("data"u8); w.Write(8); w.Write(new byte[8]);
        return wav.ToArray();
    }

    private static byte[] Mp4()
    {
        string path = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.mp4");
        // VideoWriter takes the size as width 64 by height 48, while Mat below takes rows 48 then
        // columns 64, so both describe the same frame.
        using (var writer = new VideoWriter(path, FourCC.MP4V, 5, new OpenCvSharp.Size(64, 48)))
        {
            for (int i = 0; i < 3; i++)
            {
                using var frame = new Mat(48, 64, MatType.CV_8UC3, new Scalar(40 * i, 120, 200));
                writer.Write(frame);
            }
        }
        // The writer was disposed before this read, so the file is complete, and the temporary
        // file is deleted once its bytes are held.
        byte[] bytes = File.ReadAllBytes(path);
        File.Delete(path);
        return bytes;
    }

    private static int ImageWidth(ZipArchive zip, string entry)
    {
        using var content = new MemoryStream();
        // The entry stream is copied to memory and decoded only to compare its width.
        zip.GetEntry(entry)!.Open().CopyTo(content);
        return SKBitmap.Decode(content.ToArray()).Width;
    }

    [Fact]
    public async Task Saves_media_with_resized_copies_and_thumbnails()
    {
        const string svg = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"300pt\" height=\"225pt\"><circle r=\"9\"/></svg>";
        var archiver = CreateArchiver(new()
        {
            [1] = Png(800, 600), [2] = Encoding.UTF8.GetBytes(svg), [3] = Wav(), [4] = Mp4(),
        });
        // MediaScaling(300) on the 800 by 600 image is expected to give width 400, which matches a
        // height of 300 at the same 4:3 ratio.
        var photo = new ResizedMediaFile(new MediaFile("media/photo.png", 1), new MediaScaling(300));
        // The SVG is 300pt by 225pt, which is 400 by 300 pixels at 96 per inch. At 150 it is
        // expected as 200 by 150 with a viewBox of 0 0 400 300.
        var drawing = new ResizedMediaFile(new MediaFile("media/drawing.svg", 2), new MediaScaling(150));
        var sound = new MediaFile("media/sound.wav", 3);
        var clip = new ResizedMediaFile(new MediaFile("media/clip.mp4", 4), new MediaScaling(24));
        // A thumbnail may name its original by another entry of the same path.
        var package = new FilePackage(photo, drawing, sound, clip,
            new ThumbnailFile("thumbs/photo_small.jpg", new MediaFile("media/photo.png", 1), new(20)),
            new ThumbnailFile("thumbs/photo.jpg", photo, new(50)),
            new ThumbnailFile("thumbs/drawing.svg", drawing, new(50)),
            new ThumbnailFile("thumbs/sound.jpg", sound, new(50)),
            new ThumbnailFile("thumbs/clip.jpg", clip, new(40)));
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        await archiver.SaveToFileAsync(package, path);

        using ZipArchive zip = ZipFile.OpenRead(path + ".zip");
        // Each resized file also keeps its original under _orig before the extension, and the
        // unresized WAV has no such copy. Names are sorted ordinally, so zip order does not
        // matter.
        Assert.Equal(
            new[] { "media/clip.mp4", "media/clip_orig.mp4", "media/drawing.svg", "media/drawing_orig.svg",
                "media/photo.png", "media/photo_orig.png", "media/sound.wav",
                "thumbs/clip.jpg", "thumbs/drawing.svg", "thumbs/photo.jpg", "thumbs/photo_small.jpg", "thumbs/sound.jpg" },
            zip.Entries.Select(x => x.FullName).Order(StringComparer.Ordinal));
        Assert.Equal(800, ImageWidth(zip, "media/photo_orig.png"));
        Assert.Equal(400, ImageWidth(zip, "media/photo.png"));
        Assert.Equal(50, ImageWidth(zip, "thumbs/photo.jpg"));
        // The WAV's thumbnail decodes as an image 50 pixels wide.
        Assert.Equal(50, ImageWidth(zip, "thumbs/sound.jpg"));
        Assert.Equal(40, ImageWidth(zip, "thumbs/clip.jpg"));
        using var drawingReader = new StreamReader(zip.GetEntry("media/drawing.svg")!.Open());
        Assert.Contains("width=\"200\" height=\"150\" viewBox=\"0 0 400 300\"", drawingReader.ReadToEnd());
        using var thumbReader = new StreamReader(zip.GetEntry("thumbs/drawing.svg")!.Open());
        Assert.Contains("width=\"50\"", thumbReader.ReadToEnd());
        zip.GetEntry("media/clip.mp4")!.ExtractToFile(path + ".mp4");
        using (var clipReader = new VideoCapture(path + ".mp4"))
            Assert.Equal(24, clipReader.FrameHeight);
        File.Delete(path + ".mp4");
        File.Delete(path + ".zip");
    }

    [Fact]
    public async Task Cancelled_save_stops_and_leaves_no_zip()
    {
        var archiver = CreateArchiver(new() { [1] = Png(10, 10) });
        string path = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.zip");

        // The token is already cancelled before the call, so the save must throw, and no file may
        // exist at the given path afterwards.
        await Assert.ThrowsAsync<OperationCanceledException>(() => archiver.SaveToFileAsync(
            new FilePackage(new MediaFile("a.png", 1)), path, cancellationToken: new CancellationToken(true)));

        Assert.False(File.Exists(path));
    }
}
