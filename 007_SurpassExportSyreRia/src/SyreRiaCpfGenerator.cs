/*
 * Generates a .cpf project file in memory, named after the project and encoded as UTF-8. Its text
 * is an options region followed by a source files region. The options region carries a timestamp,
 * a browser validation flag, the repository path and the resource container. Paths in both regions
 * are written with doubled backslashes.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

public class SyreRiaCpfGenerator : ISyreRiaCpfGenerator
{
    public Packaging.FileEntry Generate(ExportSettings settings, string driverConfigPath, params string[] sourceFilesNames)
    {
        string content = CreateContent(settings, driverConfigPath, sourceFilesNames);

        return new Packaging.InMemoryFile($"{settings.ProjectName}.cpf", Encoding.UTF8.GetBytes(content));
    }

    private static string CreateContent(ExportSettings settings, string driverConfigPath, params string[] sourceFilesNames)
    {
        // Local time is formatted with the invariant culture, so the separators stay "/" and ":"
        // whatever the machine culture.
        string date = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        // Interpolating this bool writes "True" or "False" into WebValidationEnabled.
        bool isBrowserTarget = settings.TargetPlatform == TargetPlatform.Browser;
        driverConfigPath = PrepareDriverConfigPath(driverConfigPath);

        string optionsRegion = @$"#+{date} comp-projectfile 1

[Options]
ArchiveEnabled=false
DebugOutputEnabled=false
DefaultPreVUEViewMode=AUTHOR
DefaultPreVUEViewSize=Full Screen
WebValidationEnabled={isBrowserTarget}
Encrypter=DES/ECB/PKCS5Padding
ErrorLimit=0
PublishedType=Exam
AccessibilityValidationEnabled=False
RepositoryPath=\\{settings.ProjectName}.dat
RepositoryType=CenterRepository
PublishedLanguageCode=ENU
ResourceContainer={driverConfigPath}

[Metadata]
nRecords=0

[CustomDefinitionDataMap]
nRecords=0

";
        string sourceFilesRegion = CreateSourceFileRegion(sourceFilesNames);

        return optionsRegion + sourceFilesRegion;
    }

    private static string CreateSourceFileRegion(params string[] sourceFilesNames)
    {
        // The header ends its lines with CRLF, while AppendLine adds Environment.NewLine.
        StringBuilder content = new("[SourceFiles]\r\nFields=name\r\n");

        content.AppendLine($"nFiles={sourceFilesNames.Length}");

        // Entries are numbered from 1, so names "a.xml" and "b.xml" give "1=\\a.xml" and
        // "2=\\b.xml". An empty array writes only nFiles=0.
        for (int i = 1; i <= sourceFilesNames.Length; i++)
        {
            content.AppendLine($"{i}=\\\\{sourceFilesNames[i - 1]}");
        }

        return content.ToString();
    }

    private static string PrepareDriverConfigPath(string driverConfigPath)
    {
        // Forward slashes become backslashes and then every backslash is doubled, so
        // "configs/driver.zip" becomes "configs\\driver.zip".
        driverConfigPath = driverConfigPath.Replace('/', '\\').Replace("\\", @"\\");

        // A path that started with a slash or backslash already begins with "\\" after doubling
        // and is left as is; otherwise "\\" is prepended.
        if (!driverConfigPath.StartsWith(@"\\"))
        {
            driverConfigPath = @"\\" + driverConfigPath;
        }

        return driverConfigPath;
    }
}
