/*
 * Declares an extended client that exposes an item list resource controller.
 */
namespace Surpass.Common.SurpassApi;

using SurpassApiSdk.Controllers.Interfaces;

public interface IExtendedPrimarySurpassApiClient
{
    IItemListResourceController ItemList { get; }
}
