/*
 * Holds the configured help page address used by SettingsTabModel.
 */
using System;

namespace Surpass.Publisher.App.UI.MainView.SettingsTab
{
    public class SettingsTabOptions
    {
        public Uri HelpPageUri { get; set; }
    }
}
