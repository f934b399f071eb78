/*
 * Contract for checking, tracking and applying application updates, raising an event when the
 * available version changes.
 */
namespace Surpass.Publisher.Features.AutoUpdate;

public interface IUpdateManager
{
	AvailableVersion AvailableVersion { get; }

	event EventHandler AvailableVersionChanged;

	void StartTrackingUpdates();

	void Update();
	void CheckUpdate();
}
