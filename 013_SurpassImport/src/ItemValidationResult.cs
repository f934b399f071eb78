/*
 * Adds the source row index to an entity's validation result.
 */
namespace Surpass.Import
{
	public record ItemValidationResult: EntityValidationResult
	{
        public int RowIndex
        {
            get;set;
        }
    }
}
