/*
 * Selector for test forms; it sets the watermark noun and overrides Selected only to add a
 * Required rule, so Validate reports "Test Form is required." while nothing is chosen.
 */
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab
{
    public class TestFormSelectorModel : IdReferenceSelectorModel
    {
        public TestFormSelectorModel(IViewRouter router) : base(router, "test forms")
        {
        }

        [Required(ErrorMessage = "Test Form is required.")]
        public override IdReferenceItemModel? Selected { get => base.Selected; set => base.Selected = value; }
    }
}
