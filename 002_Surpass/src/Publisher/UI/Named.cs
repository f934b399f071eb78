using System.Text;

namespace Surpass.Publisher.UI;

/// <summary>
/// A value with the name that the screens show for it.
/// </summary>
public record Named(object Value, string Name)
{
	public static Named<T> From<T>(T value, string name) => new(value, name);

	/// <summary>
	/// Named by the value's Description attribute, for example a format or a platform.
	/// </summary>
	public static Named<T> FromDescription<T>(T value) where T : Enum => new(value, value.GetDescription());
}

/// <summary>
/// Typed wrapper over Named. The value is stored in the base class as object, and the
/// null-forgiving operator lets null values through.
/// </summary>
public record Named<T>(T Value, string Name) : Named(Value!, Name)
{
	/// <summary>
	/// Casts the stored object back to T, so the value is never stored twice.
	/// </summary>
	public new T Value => (T)base.Value;

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("Named");
		stringBuilder.Append(" { ");
		if (PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}
		builder.Append("Value = ");
		builder.Append((object?)Value);
		return true;
	}

	/// <summary>
	/// Hash comes from the base members only, which are the same data as Value.
	/// </summary>
	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	protected Named(Named<T> original)
		: base((Named)original)
	{
	}
}
