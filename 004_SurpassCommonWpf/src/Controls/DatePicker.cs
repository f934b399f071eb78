/*
 * Extends the framework DatePicker with properties for corner radius, watermark text and a focus
 * shadow. It also overrides the SelectedDate metadata so that a change callback pulls a chosen
 * date back inside DisplayDateStart..DisplayDateEnd. The static constructor installs both the
 * default style key and that metadata, so the callback applies to every instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Controls
{
	public class DatePicker : System.Windows.Controls.DatePicker
	{
		public DatePicker() : base()
		{
		}

		public static readonly DependencyProperty BorderCornerRadiusProperty =
			DependencyProperty.Register("BorderCornerRadius", typeof(CornerRadius), typeof(DatePicker), new PropertyMetadata());

		public CornerRadius BorderCornerRadius
		{
			get { return (CornerRadius)GetValue(BorderCornerRadiusProperty); }
			set { SetValue(BorderCornerRadiusProperty, value); }
		}

		public static readonly DependencyProperty WatermarkProperty =
			DependencyProperty.Register("Watermark", typeof(string), typeof(DatePicker), new PropertyMetadata(String.Empty));

		public string Watermark
		{
			get { return (string)GetValue(WatermarkProperty); }
			set { SetValue(WatermarkProperty, value); }
		}

		/// <summary>
		/// Flag for the focus shadow; it defaults to true.
		/// </summary>
		public static readonly DependencyProperty IsFocusShadowVisibleProperty =
			DependencyProperty.Register("IsFocusShadowVisible", typeof(bool), typeof(DatePicker), new FrameworkPropertyMetadata(true));

		public bool IsFocusShadowVisible
		{
			get { return (bool)GetValue(IsFocusShadowVisibleProperty); }
			set { SetValue(IsFocusShadowVisibleProperty, value); }
		}

		/// <summary>
		/// The SelectedDate default is DateTime.Now, evaluated once when the type is initialized,
		/// not once per instance.
		/// </summary>
		static DatePicker()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DatePicker), new FrameworkPropertyMetadata(typeof(DatePicker)));

			// INFO: WPF定義によるDataTimepicker.SelectedDateは変更通知不要かつ(たまに)nullなので、変更通知を送信する
			SelectedDateProperty.OverrideMetadata(typeof(DatePicker), 
				new FrameworkPropertyMetadata(DateTime.Now, OnSelectedDateChanged,
				SelectedDateCoerceCallback));
		}

		/// <summary>
		/// Returns the value unchanged, so coercion does no clamping; OnSelectedDateChanged does it
		/// instead.
		/// </summary>
		private static object SelectedDateCoerceCallback(DependencyObject d, object baseValue)
		{
			return baseValue;
		}

		/// <summary>
		/// 画面上にて再度日にちを選択すると、CoerceValue(CoerceValue(SelectedDateProperty));のように再度呼ばれるので、
		/// 計算するたびにinvalidateしてしまうと
		/// Object cannot be synchronized errorで落ちてしまう
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnSelectedDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var datePickerControl = (DatePicker)d;
			var newDateTime = (DateTime?)e.NewValue;

			// Lifted comparisons on DateTime? are false when either side is null, so a cleared
			// date or an unset bound is left alone. Example: with DisplayDateEnd on 31 March, a
			// pick of 2 April sets the current value to 31 March. The callback then runs again
			// with 31 March, and neither branch fires.
			if (newDateTime > datePickerControl.DisplayDateEnd)
			{
				datePickerControl.InvalidateProperty(SelectedDateProperty);
				datePickerControl.SetCurrentValue(SelectedDateProperty, datePickerControl.DisplayDateEnd);
			}

			if (newDateTime < datePickerControl.DisplayDateStart)
			{
				datePickerControl.InvalidateProperty(SelectedDateProperty);
				datePickerControl.SetCurrentValue(SelectedDateProperty, datePickerControl.DisplayDateStart);
			}
		}
	}
}
