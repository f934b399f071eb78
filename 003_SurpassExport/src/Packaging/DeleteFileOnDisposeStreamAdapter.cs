namespace Surpass.Export.Packaging;

/// <summary>
/// Implementation of the <see cref="Stream"/> class that deletes the underlying file when it is disposed.
/// </summary>
internal class DeleteFileOnDisposeStreamAdapter : Stream
{
    /// <summary>
    /// Owned by this adapter, which closes it and removes its file on dispose.
    /// </summary>
    private readonly FileStream _sourceStream;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteFileOnDisposeStreamAdapter"/> class with the specified file stream.
    /// </summary>
    /// <param name="sourceStream">The source file stream.</param>
    public DeleteFileOnDisposeStreamAdapter(FileStream sourceStream)
    {
        _sourceStream = sourceStream;
    }

    /// <summary>
    /// Gets a value indicating whether the stream supports reading.
    /// </summary>
    public override bool CanRead => _sourceStream.CanRead;

    /// <summary>
    /// Gets a value indicating whether the stream supports seeking.
    /// </summary>
    public override bool CanSeek => _sourceStream.CanSeek;

    /// <summary>
    /// Gets a value indicating whether the stream supports writing.
    /// </summary>
    public override bool CanWrite => _sourceStream.CanWrite;

    /// <summary>
    /// Gets the length in bytes of the stream.
    /// </summary>
    public override long Length => _sourceStream.Length;

    /// <summary>
    /// Gets or sets the position within the stream.
    /// </summary>
    public override long Position { get => _sourceStream.Position; set => _sourceStream.Position = value; }

    /// <summary>
    /// Clears all buffers for this stream and causes any buffered data to be written to the underlying device.
    /// </summary>
    public override void Flush() => _sourceStream.Flush();

    /// <summary>
    /// Reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
    /// </summary>
    /// <param name="buffer">An array of bytes.</param>
    /// <param name="offset">The zero-based byte offset in the buffer at which to begin storing the data read from the current stream.</param>
    /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
    /// <returns>The total number of bytes read into the buffer.</returns>
    public override int Read(byte[] buffer, int offset, int count) => _sourceStream.Read(buffer, offset, count);

    /// <summary>
    /// Sets the position within the current stream.
    /// </summary>
    /// <param name="offset">A byte offset relative to the origin parameter.</param>
    /// <param name="origin">A value of type SeekOrigin indicating the reference point used to obtain the new position.</param>
    /// <returns>The new position within the current stream.</returns>
    public override long Seek(long offset, SeekOrigin origin) => _sourceStream.Seek(offset, origin);

    /// <summary>
    /// Sets the length of the current stream.
    /// </summary>
    /// <param name="value">The desired length of the current stream in bytes.</param>
    public override void SetLength(long value) => _sourceStream.SetLength(value);

    /// <summary>
    /// Writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.
    /// </summary>
    /// <param name="buffer">An array of bytes.</param>
    /// <param name="offset">The zero-based byte offset in the buffer at which to begin copying bytes to the current stream.</param>
    /// <param name="count">The number of bytes to be written to the current stream.</param>
    public override void Write(byte[] buffer, int offset, int count) => _sourceStream.Write(buffer, offset, count);

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="DeleteFileOnDisposeStreamAdapter"/> and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        // The handle is closed before deleting, because File.Delete on a file still open without
        // delete sharing fails on Windows. File.Delete does not throw for a missing file, so a
        // second dispose does not fail on the delete.
        _sourceStream.Dispose();
        File.Delete(_sourceStream.Name);
    }
}
