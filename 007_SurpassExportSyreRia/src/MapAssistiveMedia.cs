/*
 * Builds an export AssistiveMedia that carries only the resource Id, which must be present.
 */
namespace Surpass.Export.SyreRia
{
	using SurpassApiSdk.DataContracts.Item.Details;

	internal class MapAssistiveMedia
	{
		public static AssistiveMedia FromResource(AssistiveMediaLinkedResource resource)
			=> new()
			{
				Id = resource.Id!.Value
			};
	}
}
