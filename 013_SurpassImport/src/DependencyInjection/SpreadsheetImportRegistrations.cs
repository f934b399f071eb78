/*
 * Wires the whole spreadsheet import into a dependency injection container: first the Surpass API
 * data contexts, then the engine, deserializer, validators and importers. Most services are
 * transient. The session store is a singleton, so every resolution shares one in-memory store.
 * Media rules are registered as two MediaRoleValidator instances, which MediaValidator receives as
 * an enumerable and keys by role. The McqItem type is wired through its row mapper, item
 * validator, worksheet handler and model strategy.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Import.Spreadsheet;
using System.Collections.Generic;

namespace Surpass.Import.DependencyInjection
{
    public static class SpreadsheetImportRegistrations
    {
        public static void UseSpreadsheetImport(this IServiceCollection services)
        {
            services.UseSpreadsheetImportSurpassApiDataContexts();

            // ItemValidatorFactory, registered here, resolves the IItemValidator<McqItem>
            // registered below from this same container.
            services.AddTransient<ISpreadsheetImportEngine, SpreadsheetImportEngine>()
                .AddSingleton<IImportSessionStore, MemorySessionStore>()
                .AddTransient<ISpreadsheetImporter, SpreadsheetImporter>()
                .AddTransient<IItemValidatorFactory, ItemValidatorFactory>()
                .AddTransient<ISpreadsheetDeserializer, SpreadsheetDeserializer>()
                .AddTransient<IItemCreationDependenciesValidator, ItemCreationDependenciesValidator>()
                .AddTransient<ITagGroupsValidator, TagGroupsValidator>()
                .AddTransient<ITagGroupsImporter, TagGroupsImporter>()
                .AddTransient<IMediaImporter, MediaImporter>()
                .AddTransient<IFoldersImporter, FoldersImporter>()
                .AddTransient<IMediaValidator, MediaValidator>()
                .AddSingleton<IEnumerable<MediaRoleValidator>>(sp =>
                {
                    // Step 3 media may be up to 20 MB (20 * 1024 * 1024 = 20,971,520 bytes) and
                    // source material up to 50 MB. Source material also allows pdf, docx, txt,
                    // xlsx and html.
                    return
                    [
                        new MediaRoleValidator(
                          MediaRole.Step3,
                          ["bmp", "gif", "jpeg", "jpg", "png", "svg", "mp3", "wav", "avi", "mov", "mp4", "mpeg", "wmv"],
                          maxSize: 20 * 1024 * 1024
                      ),
                        new MediaRoleValidator(
                          MediaRole.SourceMaterial,
                          ["bmp","gif","jpeg","jpg","png","svg","mp3","wav","pdf","avi","mov","mp4","mpeg","wmv","docx", "txt", "xlsx", "html"],
                          maxSize: 50 * 1024 * 1024
                      )
                    ];
                })
                .AddTransient<IRowMapper<McqItem>, McqRowMapper>()
                .AddTransient<IItemValidator<McqItem>, OptionsChoiceQuestionValidator<McqItem>>()
                .AddTransient<IWorksheetHandler, McqWorksheetHandler>()
                .AddTransient<IItemImporter, ItemImporter>()
                .AddTransient<IItemResourceBuilder, ItemResourceBuilder>()
                .AddTransient<IItemModelStrategy, McqItemModelStrategy>()
                .AddTransient<IItemListImporter, ItemListImporter>();
        }


    }
}
