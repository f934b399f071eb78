/*
 * Item export structure plus an optional flow holding exported assistive media.
 */
using Surpass.ItemPorting.SyreRia.Serialization;

namespace Surpass.ItemPorting.SyreRia
{
    public class QuestionExportStructure : ItemExportStructure
    {
        public FlowType AssistiveMedia { get; set; }
    }
}
