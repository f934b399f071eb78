/*
 * Dialog body that shows a Yes button and a No button from its control template, with their
 * captions taken from two string properties. Caption changes and template application both go
 * through UpdateYesButton and UpdateNoButton, which set content and visibility only once the
 * template part is found. A click closes the enclosing Window. When the window is modal,
 * DialogResult is set to true for Yes and false for No.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Controls
{
	/// <summary>
	/// 警告/質問ダイアログ
	/// </summary>
	[TemplatePart(Name = "PART_YesButton", Type = typeof(Button))]
	[TemplatePart(Name = "PART_NoButton", Type = typeof(Button))]
	public class ErrorMessageBox : ContentControl
	{
		/// <summary>
		/// Null until OnApplyTemplate finds a Button of that name, and it stays null when the
		/// template lacks one.
		/// </summary>
		private Button? PART_YesButton;
		private Button? PART_NoButton;

		public static readonly DependencyProperty YesButtonCaptionProperty =
			DependencyProperty.Register("YesButtonCaption", typeof(string), typeof(ErrorMessageBox),
				new FrameworkPropertyMetadata(null, OnYesButtonCaptionChanged));

		static ErrorMessageBox()
		{
			Type ownerType = typeof(ErrorMessageBox);
			DefaultStyleKeyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(ownerType));
		}

		public string YesButtonCaption
		{
			get { return (string)GetValue(YesButtonCaptionProperty); }
			set { SetValue(YesButtonCaptionProperty, value); }
		}

		private static void OnYesButtonCaptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((ErrorMessageBox)d).UpdateYesButton();
		}

		public static readonly DependencyProperty NoButtonCaptionProperty =
			DependencyProperty.Register("NoButtonCaption", typeof(string), typeof(ErrorMessageBox),
				new FrameworkPropertyMetadata(null, OnNoButtonCaptionChanged));

		public string NoButtonCaption
		{
			get { return (string)GetValue(NoButtonCaptionProperty); }
			set { SetValue(NoButtonCaptionProperty, value); }
		}

		private static void OnNoButtonCaptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((ErrorMessageBox)d).UpdateNoButton();
		}

		public override void OnApplyTemplate()
		{
			// Detaches from the previous template's button first, so a re-applied template leaves
			// no handler on the old button.
			if (PART_YesButton is not null)
			{
				PART_YesButton.Click -= OnYesButtonClick;
			}

			PART_YesButton = GetTemplateChild("PART_YesButton") as Button;

			if (PART_YesButton is not null)
			{
				PART_YesButton.Click += OnYesButtonClick;
				UpdateYesButton();
			}

			if (PART_NoButton is not null)
			{
				PART_NoButton.Click -= OnNoButtonClick;
			}

			PART_NoButton = GetTemplateChild("PART_NoButton") as Button;

			if (PART_NoButton is not null)
			{
				PART_NoButton.Click += OnNoButtonClick;
				UpdateNoButton();
			}
		}

		private void OnYesButtonClick(object sender, RoutedEventArgs e)
		{
			CloseWindow(true);
		}

		private void OnNoButtonClick(object sender, RoutedEventArgs e)
		{
			CloseWindow(false);
		}

		/// <summary>
		/// A null or empty caption collapses the button. For example, NoButtonCaption "" with
		/// YesButtonCaption "OK" shows only one button.
		/// </summary>
		private void UpdateYesButton()
		{
			if (PART_YesButton is null)
			{
				return;
			}

			PART_YesButton.Content = YesButtonCaption;
			PART_YesButton.Visibility = string.IsNullOrEmpty(YesButtonCaption) ? Visibility.Collapsed : Visibility.Visible;
		}

		private void UpdateNoButton()
		{
			if (PART_NoButton is null)
			{
				return;
			}

			PART_NoButton.Content = NoButtonCaption;
			PART_NoButton.Visibility = string.IsNullOrEmpty(NoButtonCaption) ? Visibility.Collapsed : Visibility.Visible;
		}

		private void CloseWindow(bool dialogResult)
		{
			var window = Window.GetWindow(this);

			if(window is null)
			{
				return;
			}

			// WPF throws if DialogResult is set on a window that was not shown as a dialog, hence
			// this check.
			if (window.IsModal())
			{
				window.DialogResult = dialogResult;
			}

			window.Close();
		}
	}
}
