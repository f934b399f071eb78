/*
 * Pairs a severity level with message text, and the positional values seed fields that init
 * accessors may overwrite.
 */
namespace Surpass.Import
{
	public record ErrorMessage(ErrorLevel Level, string Message)
	{
		private readonly ErrorLevel _level = Level;
		private readonly string _message = Message;

		public ErrorLevel Level { get => _level; init => _level = value; }
		public string Message { get => _message; init => _message = value; }
	}
}
