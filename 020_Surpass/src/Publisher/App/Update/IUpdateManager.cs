/*
 * A contract for tracking, checking and applying app updates that exposes the available version
 * and raises an event when it changes.
 */
using System;
using Surpass.Api;

namespace Surpass.Publisher.App.Update
{
    public interface IUpdateManager
    {
        AvailableVersion AvailableVersion { get; }
        event EventHandler AvailableVersionChanged;
        void StartTrackingUpdates();
        void Update();
        void CheckUpdate();
    }
}
