namespace Surpass.Export.Packaging;

/// <summary>
/// Wraps a <see cref="FileStream"/>. Deletes the file when closing the stream.
/// </summary>
/// <remarks>
/// Initializes a new instance of the <see cref="DeleteFileAfterClosingStreamWrapper"/> class.
/// </remarks>
/// <param name="sourceStream">The stream to be wrapped.</param>
internal class DeleteFileAfterClosingStreamWrapper(FileStream sourceStream) : Stream
{
	/// <summary>
	/// Owns the stream: every member delegates to it, and only disposal adds deleting the file
	/// behind it.
	/// </summary>
	private readonly FileStream _sourceStream = sourceStream;

	/// <inheritdoc /> 
	public override bool CanRead => _sourceStream.CanRead;

	/// <inheritdoc /> 
	public override bool CanSeek => _sourceStream.CanSeek;

	/// <inheritdoc /> 
	public override bool CanWrite => _sourceStream.CanWrite;

	/// <inheritdoc /> 
	public override long Length => _sourceStream.Length;

	/// <inheritdoc /> 
	public override long Position
	{
		get => _sourceStream.Position;
		set => _sourceStream.Position = value;
	}

	/// <inheritdoc /> 
	public override void Flush() => _sourceStream.Flush();

	/// <inheritdoc /> 
	public override int Read(byte[] buffer, int offset, int count) => _sourceStream.Read(buffer, offset, count);

	/// <inheritdoc /> 
	public override long Seek(long offset, SeekOrigin origin) => _sourceStream.Seek(offset, origin);

	/// <inheritdoc /> 
	public override void SetLength(long value) => _sourceStream.SetLength(value);

	/// <inheritdoc /> 
	public override void Write(byte[] buffer, int offset, int count) => _sourceStream.Write(buffer, offset, count);

	/// <summary>
	/// Disposes the <see cref="Stream"/> and removes the stream file.
	/// </summary> 
	protected override void Dispose(bool disposing)
	{
		// The stream is closed first so that its file handle is released before the file is
		// deleted.
		_sourceStream.Dispose();
		FileUtility.RemoveFile(_sourceStream.Name);
	}
}
