using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

// Check for uniqueness of value in the ReportingGroupModel
//   https://archive.imsglobal.org/content/qti-data-services/api/xml/idTypes.xsd.xml
//   https://portal.1edtech.org/lists/Public%20List%20of%20Resources/DispForm.aspx?ID=751
//   Exclusions (https://www.imsglobal.org/qti-data-binding)
//     Attribute Name	Domain Reference	String Length	Note
//       sectionIdentifier	string256	0 to 256 characters	(Deprecated in QTI 2.2)
//       subsectionIdentifier	string256	0 to 256 characters	(Deprecated in QTI 2.2)
//       reportingGroups.reportingGroup.@ident	string256	1 to 256 characters	Note that this space is non-deterministic
//     https://archive.imsglobal.org/xmldata/v1p0/base/imsqtiasi_v1p0.html#1340119
// Check the "learning.acrobatiq.com" site to see what is pulled into the .QTI Module.xml

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public class ReportingGroupIdentUniqueAttribute : ValidationAttribute
{
    /// <summary>
    /// Counts every group's ident, this group's own included, so a count above 1 means another
    /// group shares it. The comparison is ordinal and case-sensitive.
    /// </summary>
    protected override ValidationResult? IsValid(object? value, ValidationContext context)
    {
        var ident = value as string ?? "";
        var reportingGroup = (ReportingGroupModel)context.ObjectInstance;
        var idents = reportingGroup.AllReportingGroups.Select(x => x.Ident).ToArray();
            
        return 1 < idents.Where(x => x == ident).Count() 
            ? new ValidationResult(ErrorMessage!) 
            : ValidationResult.Success;
    }
}
