/*
 * Holds a nullable from/to date pair that keeps From no later than To by moving the other end
 * along, and reports required-field errors only when Validate runs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals
{
    public class DateRangeFilterModel : ObservableValidator
    {
        [Required(ErrorMessage = "Date Range is required.")]
        public DateTime? From
        {
            get => _from;
            set
            {
                SetProperty(ref _from, value);

                // With To at 1 March, setting From to 5 March moves To to 5 March, and that call
                // stops because the dates are then equal; comparisons with null are false, so
                // clearing one end leaves the other as it is.
                if (value > To)
                    To = value;

                // Errors cleared on each edit come back only on the next Validate call.
                ClearErrors(nameof(From));
            }
        }

        [Required(ErrorMessage = "Date Range is required.")]
        public DateTime? To
        {
            get => _to;
            set
            {
                SetProperty(ref _to, value);

                if (value < From)
                    From = value;

                ClearErrors(nameof(To));
            }
        }

        public DateTime MinDate => new(2020, 1, 1);
        public DateTime MaxDate => DateTime.Now;

        public void Validate()
        {
            ValidateAllProperties();
        }

        private DateTime? _from = DateTime.Now;
        private DateTime? _to = DateTime.Now;
    }
}
