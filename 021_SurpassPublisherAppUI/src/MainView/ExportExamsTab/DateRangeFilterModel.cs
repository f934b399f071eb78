/*
 * Holds a From/To date pair for a filter and keeps From no later than To by moving the other end
 * when one is set past it; Validate applies the required checks to both.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab
{
    public class DateRangeFilterModel : ObservableValidator
    {
        private DateTime? _from = DateTime.Now;
        private DateTime? _to = DateTime.Now;
        
        [Required(ErrorMessage = "Date Range is required.")]
        public DateTime? From
        {
            get => _from;
            set
            {
                SetProperty(ref _from, value);
                // If From moves past To, To follows it; for example, From set to 5 March while To
                // is 1 March makes To 5 March.
                if (value > To) To = value;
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
                if (value < From) From = value;
                ClearErrors(nameof(To));
            }
        }


        public DateTime MinDate => new DateTime(2020, 1, 1);
        public DateTime MaxDate => DateTime.Now;


        public void Validate()
        {
            ValidateAllProperties();
        }
    }
}
