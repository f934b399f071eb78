/*
 * Represents one wizard page as a tab item carrying step metadata. Index and IsPassed are
 * read-only to outside code and set only from within the assembly. CanNext is settable, and each
 * change asks WPF to requery command CanExecute. Description is plain text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Surpass.Common.Wpf.Controls;

public class WizardStep : TabItem
{
    /// <summary>
    /// Keeping the key private makes Index read-only to callers outside this class; only the
    /// internal setter can write it.
    /// </summary>
    private static DependencyPropertyKey IndexPropertyKey = DependencyProperty.RegisterReadOnly(
			"Index",
			typeof(int),
			typeof(WizardStep),
			new FrameworkPropertyMetadata(default(int)));

	public static DependencyProperty IndexProperty = IndexPropertyKey.DependencyProperty;

	public int Index
	{
		get => (int)GetValue(IndexProperty);
		internal set => SetValue(IndexPropertyKey, value);
	}

	private static DependencyPropertyKey IsPassedPropertyKey = DependencyProperty.RegisterReadOnly(
			"IsPassed",
			typeof(bool),
			typeof(WizardStep),
			new FrameworkPropertyMetadata(default(bool)));

	public static DependencyProperty IsPassedProperty = IsPassedPropertyKey.DependencyProperty;

	public bool IsPassed
	{
		get => (bool)GetValue(IsPassedProperty);
		internal set => SetValue(IsPassedPropertyKey, value);
	}

	public static readonly DependencyProperty CanNextProperty = DependencyProperty.Register(
		"CanNext",
		typeof(bool),
		typeof(WizardStep),
		new FrameworkPropertyMetadata(
			true,
			OnCanNextChanged));

	public bool CanNext
	{
		get => (bool)GetValue(CanNextProperty);
		set => SetValue(CanNextProperty, value);
	}

	private static void OnCanNextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		// CanExecute for Next button has changed
		CommandManager.InvalidateRequerySuggested();
	}

	/// <summary>
	/// Defaults to an empty string rather than null.
	/// </summary>
	public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
		"Description",
		typeof(string),
		typeof(WizardStep),
		new FrameworkPropertyMetadata(string.Empty));

	public string Description {
		get => (string)GetValue(DescriptionProperty);
		set => SetValue(DescriptionProperty, value);
	}

	/// <summary>
	/// The step itself can neither take keyboard focus nor act as a tab stop, so Tab moves past its
	/// header.
	/// </summary>
	protected override void OnInitialized(EventArgs e)
	{
		base.OnInitialized(e);

		IsTabStop = false;
		Focusable = false;
	}
}
