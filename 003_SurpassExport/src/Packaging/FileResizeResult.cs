using System.Diagnostics.CodeAnalysis;

namespace Surpass.Export.Packaging;

/// <summary>
/// Represents the result of file resizing.
/// </summary>
public record FileResizeResult
{
	/// <summary>
	/// Gets a value of indicating whether the file is resized.
	/// </summary>
	[MemberNotNullWhen(true, nameof(FileContent))]
	public bool IsResized { get; private set; }

	/// <summary>
	/// Gets a <see cref="Stream"/> of the resized file.
	/// </summary>
	public Stream? FileContent { get; private set; }

	/// <summary>
	/// Returns the resized result.
	/// </summary>
	/// <param name="fileContent">A <see cref="Stream"/> of the resized file.</param>
	/// <returns>A <see cref="FileResizeResult"/> object.</returns>
	public static FileResizeResult Resized(Stream fileContent) =>
		new() { FileContent = fileContent, IsResized = true };

	/// <summary>
	/// Returns the no resized result.
	/// </summary>
	/// <returns>A <see cref="FileResizeResult"/> object.</returns>
	public static FileResizeResult NotResized() => new();
}
