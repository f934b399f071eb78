/*
 * Publishes an item list fetched from StandInServer through the program's own publish service,
 * then reads the resulting zip back. The list's items become item references in the publish
 * settings. The test checks the report order, which items reach the XML and where, question
 * numbering, stem and option text, media links and the packaged assets. The finally block deletes
 * the zip whether or not an assertion fails.
 */
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Api;
using Surpass.Domain;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Tests;

/// <summary>
/// Publishing an item list of the stand-in server as Adobe InDesign XML through the program's
/// publish service.
/// </summary>
[Collection(StandInServer.Name)]
public class InDesignPublishTests(StandInServer server)
{
    [Fact]
    public async Task Publishes_an_item_list_as_InDesign_xml_with_its_media_in_a_zip()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);
        // Single fails unless exactly one list comes back for GEO-PUBLISH.
        var list = (await services.GetRequiredService<ISurpassApiVersion2>().ItemLists.GetAsync("GEO-PUBLISH", default)).Response.Single();
        var path = Path.Combine(Path.GetTempPath(), $"indesign-{Guid.NewGuid():N}.zip");
        var settings = new InDesignPublishSettings
        {
            PackageFilePath = path,
            ItemReferences = list.Items.Select(x => new ItemReference(x.Id, x.Reference, Enum.Parse<ItemType>(x.Type))).ToArray(),
        };

        try
        {
            var result = await services.GetRequiredService<IPublishService>().PublishAsync(settings, new Progress<PublishProgress>(), default);

            using var zip = ZipFile.OpenRead(path);
            // The XML entry is matched by a timestamped pattern, so the test needs no exact export
            // time.
            var xmlEntry = zip.Entries.Single(x => Regex.IsMatch(x.FullName, @"^InDesignExport_\d{4}-\d\d-\d\dT\d\d-\d\d-\d\d\.xml$"));
            var root = XDocument.Load(xmlEntry.Open()).Root!;
            // Descendants lets these helpers reach items nested in a set as well as top-level
            // ones.
            XElement Item(string id) => root.Descendants("item").Single(x => (string)x.Attribute("id")! == id);
            string[] Texts(XElement item, string element) => item.Descendants(element).Select(x => x.Value).ToArray();

            // Every item of the list is reported in order, a set followed by its items, and the
            // unsupported one only as its placeholder's report.
            Assert.Equal(
                ["10P1009", "10P1010", "10P1001", "10P1002", "10P1003", "10P1004", "10P1005", "10P1006", "10P1007", "10P1008", "10P1012", "10P1011"],
                result.Report.Select(x => x.PublishId));
            Assert.Equal("Item type is not supported.", result.Report.Single(x => x.PublishId == "10P1012").Errors.Single().Message);
            // 10P1006 is the set, since 10P1007 and 10P1008 follow it in the report. Those two sit
            // inside itemSet rather than at the top, and 10P1012 is absent.
            Assert.Equal(
                ["10P1009", "10P1010", "10P1001", "10P1002", "10P1003", "10P1004", "10P1005", "10P1006", "10P1011"],
                root.Elements().Select(x => (string)x.Attribute("id")!));
            Assert.Equal(["10P1007", "10P1008"], root.Element("itemSet")!.Elements("item").Select(x => (string)x.Attribute("id")!));
            Assert.Equal(["The Nile ends in a delta north of Cairo.\r"], root.Element("itemSet")!.Element("sharedContent")!.Elements("sharedStemText").Select(x => x.Value));
            // Descendants counts numbers in document order with set items included, giving one run
            // from 1 to 7.
            Assert.Equal(["1. ", "2. ", "3. ", "4. ", "5. ", "6. ", "7. "], root.Descendants("questionNumber").Select(x => x.Value));

            Assert.Equal(["Welcome to the geography test.\r", "You have 30 minutes.\r"], Texts(Item("10P1009"), "stemText"));
            var mcq = Item("10P1001");
            Assert.Equal(["Which river is the longest?\r"], Texts(mcq, "stemText"));
            // The same medium is linked both in the stem and in the item's own mediaImage element.
            Assert.Equal("file:///assets/501.png", (string)mcq.Element("stem")!.Element("stemMedia")!.Attribute("href")!);
            Assert.Equal("file:///assets/501.png", (string)mcq.Element("mediaImage")!.Attribute("href")!);
            Assert.Equal(["A Nile\r", "B Amazon\r", "C Yangtze\r", "D Mississippi"], Texts(mcq, "option"));
            var mrq = Item("10P1002");
            Assert.Equal(["A Andes\r", "B Alps\r", "C Sahara\r", "D None of these"], Texts(mrq, "option"));
            Assert.Equal("file:///assets/502.svg", (string)mrq.Element("mediaImage")!.Attribute("href")!);
            Assert.Equal(["Describe how a river delta forms.\r"], Texts(Item("10P1004"), "stemText"));
            Assert.Equal(["True\r", "False"], Texts(Item("10P1008"), "option"));
            // Besides the XML, only the two linked media are packaged, under assets/.
            Assert.Equal(["assets/501.png", "assets/502.svg"], zip.Entries.Select(x => x.FullName).Where(x => x != xmlEntry.FullName).Order());
        }
        finally
        {
            // File.Delete does not throw when the file is missing, so this also runs if publishing
            // failed before the zip existed.
            File.Delete(path);
        }
    }
}
