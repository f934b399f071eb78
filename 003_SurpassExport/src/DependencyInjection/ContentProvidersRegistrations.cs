/*
 * Registers the Surpass API client, the content providers that fetch media files, assistive media
 * and file-attach question files through it, and a file cache, all on an
 * ItemPortingConfiguration's service collection. The parameterless overload forwards an empty
 * options delegate, so no API option is changed.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.Api;
using Surpass.Common.SurpassApi;
using Surpass.Export.Packaging;

namespace Surpass.Export.DependencyInjection
{
    public static class ContentProvidersRegistrations
    {
        public static void UseSurpassApiContentProviders(this ItemPortingConfiguration configuration)
        {
            configuration.UseSurpassApiContentProviders(opt =>
            {
            });
        }

        public static void UseSurpassApiContentProviders(this ItemPortingConfiguration configuration, Action<SurpassApiOptions> options)
        {
            // The providers are transient, so each resolution builds a new instance, while
            // FileCache is scoped and shared by everything resolved within one scope.
            IServiceCollection services = configuration.Services
                .UseSurpassApi(options)
                .AddTransient<IFileContentProvider<MediaFile>, SurpassApiMediaFileContentProvider>()
                .AddTransient<IFileContentProvider<AssistiveMediaFile>, SurpassApiAssistiveMediaContentProvider>()
                .AddTransient<IFileContentProvider<FileAttachQuestionFileEntry>, FileAttachQuestionFileContentProvider>()
                .AddScoped<IFileCache, FileCache>();
        }
    }
}
