/*
 * Configuration options for the settings view; a null help page URI becomes an empty link.
 */
using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace Surpass.Publisher.UI.Views;

public class SettingsViewOptions
{
	public Uri? HelpPageUri { get; set; }
}
