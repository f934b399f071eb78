using System.Diagnostics.CodeAnalysis;

namespace Surpass.Export.Packaging;

/// <summary>
/// Represents the result of the file preprocessing.
/// </summary>
public record FileProcessResult
{
	/// <summary>
	/// Gets a value of indicating whether the file is processed.
	/// </summary>
	[MemberNotNullWhen(true, nameof(FileContent))]
	public bool IsProcessed { get; private set; }

	/// <summary>
	/// Gets a <see cref="Stream"/> of the processed file.
	/// </summary>
	public Stream? FileContent { get; private set; }

	/// <summary>
	/// Returns the processed result.
	/// </summary>
	/// <param name="fileContent">A <see cref="Stream"/> of the processed file.</param>
	/// <returns>A <see cref="FileProcessResult"/> object.</returns>
	public static FileProcessResult Processed(Stream fileContent) =>
		new() { FileContent = fileContent, IsProcessed = true };

	/// <summary>
	/// Returns the no processed result.
	/// </summary>
	/// <returns>A <see cref="FileProcessResult"/> object.</returns>
	public static FileProcessResult NotProcessed() => new();
}
