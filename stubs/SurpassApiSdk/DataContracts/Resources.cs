// Stand-in for the server maker's SDK data contracts of basic pages, media, folders, item lists,
// item tags, candidates and links to other resources: only the members that the program reads or
// sets.
using SurpassApiSdk.DataContracts.Base;
using SurpassApiSdk.DataContracts.Item;

namespace SurpassApiSdk.DataContracts.Base
{
    /// <summary>
    /// A link to another resource by id and reference.
    /// </summary>
    public class Resource
    {
        public int? Id { get; set; }
        public string Reference { get; set; }
    }

    public class NameReferenceIdLinkedResource : Resource
    {
        public string Name { get; set; }
    }
}

namespace SurpassApiSdk.DataContracts.BasicPage
{
    /// <summary>
    /// What a basic page (introduction, information or finish page) adds to its item.
    /// </summary>
    public class BasicPageResource
    {
        public int? Id { get; set; }
        public ItemTypeKey Type { get; set; }
        public string AdditionalHtmlText { get; set; }
        public string AdditionalMathMl { get; set; }
    }
}

namespace SurpassApiSdk.DataContracts.Media
{
    public class MediaDetailedResource
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public string FileExtension { get; set; }
    }

    /// <summary>
    /// A new media file: image (or other binary) bytes, or HTML text.
    /// </summary>
    public class MediaInputResource
    {
        public string Name { get; set; }
        public byte[] Image { get; set; }
        public string Html { get; set; }
    }
}

namespace SurpassApiSdk.DataContracts.Folder
{
    public class FolderInputResource
    {
        public string Name { get; set; }
        public Resource Subject { get; set; }
        public int? ParentFolderId { get; set; }
    }
}

namespace SurpassApiSdk.DataContracts.ItemList
{
    public class ItemListCreateResource
    {
        public string Name { get; set; }
        public string Reference { get; set; }
        public Resource Subject { get; set; }
        public List<Resource> Items { get; set; }
    }
}

namespace SurpassApiSdk.DataContracts.ItemTagValue
{
    public class SubjectItemTagValueResource
    {
        public int? Id { get; set; }
    }
}

namespace SurpassApiSdk.DataContracts.Candidate
{
    public class CandidateDetailedResource
    {
        public int? Id { get; set; }
        public string Reference { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
