/*
 * Defines the data rows and lookups used for spreadsheet export, chiefly a survey multiple-choice
 * row that turns an item into one header list and one matching cell list. ItemSetData and ToolData
 * are small value records: one names the item set a row belongs to, the other holds a type and a
 * label. RowSurveyMcq reads the shared ExportSettings flags to decide which columns appear, so
 * GetHeaders and GetColumns must test the same flags in the same order to keep each cell under its
 * header.
 */
namespace Surpass.Export.Spreadsheet
{
    /// <summary>
    /// Holds an item set's ID and name; the survey row writes these into its trailing "Item Set ID"
    /// and "Item Set" columns.
    /// </summary>
    public record ItemSetData
    {
        private readonly string id;
        private readonly string name;

        public ItemSetData(string Id, string Name)
        {
            id = Id;
            name = Name;
        }

        public string Id
        {
            get
            {
                return id;
            }
            init
            {
                id = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            init
            {
                name = value;
            }
        }

        /// <summary>
        /// Lets callers write var (id, name) = set; the out values come from the init-only
        /// properties, so they reflect any with-expression changes.
        /// </summary>
        public void Deconstruct(out string Id, out string Name)
        {
            Id = this.Id;
            Name = this.Name;
        }
    }

    public record ToolData
    {
        private readonly string type;
        private readonly string label;
        public string Type
        {
            get
            {
                return type;
            }
            init
            {
                type = value;
            }
        }

        public string Label
        {
            get
            {
                return label;
            }
            init
            {
                label = value;
            }
        }

        /// <summary>
        /// Starts both fields as empty strings so a ToolData built without initialisers never
        /// returns null from Type or Label.
        /// </summary>
        public ToolData()
        {
            type = string.Empty;
            label = string.Empty;
        }
    }

    /// <summary>
    /// Emits the sheet layout for survey MCQ items; every header yielded by GetHeaders has exactly
    /// one cell yielded by GetColumns at the same position.
    /// </summary>
    public record RowSurveyMcq : RowMcq, System.IEquatable<RowSurveyMcq>
    {
        public override string PageName
        {
            get
            {
                return "Survey MCQ";
            }
        }

        /// <summary>
        /// Runs lazily as an iterator, so the ExportSettings flags are read when the sequence is
        /// enumerated, not when the method is called.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<string> GetHeaders()
        {
            if (ExportSettings.IsIdIncluded)
            {
                yield return "ID";
            }

            if (ExportSettings.IsNameIncluded)
            {
                yield return "Name";
            }

            if (ExportSettings.IsSubjectRefIncluded)
            {
                yield return "Subject Ref";
            }

            if (ExportSettings.IsQuestionTextIncluded)
            {
                yield return "Stem";
            }

            // Produces headers for MaxResponseCount response slots, even when a given item has
            // fewer responses, so every row on the sheet has the same width.
            for (int i = 1; i <= MaxResponseCount; i++)
            {
                string header = ResponseHelper.GetHeaderName(i);

                if (ExportSettings.IsAnswerOptionsIncluded)
                {
                    yield return "Response " + header;
                }

                if (ExportSettings.IsOptionLabelsIncluded)
                {
                    yield return "Response " + header + " Label";
                }
            }

            if (ExportSettings.IsAnswerOptionsSettingsIncluded)
            {
                yield return "Randomise Responses";
            }

            if (ExportSettings.IsCitationsIncluded)
            {
                yield return "Citations";
            }

            if (ExportSettings.IsVersionIncluded)
            {
                yield return "Version";
            }

            if (ExportSettings.IsPurposeIncluded)
            {
                yield return "Purpose";
            }

            if (ExportSettings.IsTestFormEnemiesIncluded)
            {
                yield return "Enemy Items";
            }

            if (ExportSettings.IsSectionEnemiesIncluded)
            {
                yield return "Section Enemy Items";
            }

            // IsIdIncluded and IsNameIncluded each control two columns, the item's own at the
            // start and the item set's here at the end.
            if (ExportSettings.IsIdIncluded)
            {
                yield return "Item Set ID";
            }

            if (ExportSettings.IsNameIncluded)
            {
                yield return "Item Set";
            }
        }

        /// <summary>
        /// Must mirror GetHeaders flag for flag; adding, removing or reordering a column in one
        /// method without the other shifts every later cell under the wrong header.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<string> GetColumns()
        {
            if (ExportSettings.IsIdIncluded)
            {
                yield return PublishId;
            }

            if (ExportSettings.IsNameIncluded)
            {
                yield return Name;
            }

            if (ExportSettings.IsSubjectRefIncluded)
            {
                yield return SubjectReference;
            }

            if (ExportSettings.IsQuestionTextIncluded)
            {
                yield return StemComponents;
            }

            for (int i = 1; i <= MaxResponseCount; i++)
            {
                // Pads the missing slots with empty cells. With MaxResponseCount 4, two responses
                // and both response flags on, slots 1 and 2 yield content and label, and slots 3
                // and 4 yield two empty strings each, eight cells in all.
                if (Responses.Count < i)
                {
                    if (ExportSettings.IsAnswerOptionsIncluded)
                    {
                        yield return string.Empty;
                    }

                    if (ExportSettings.IsOptionLabelsIncluded)
                    {
                        yield return string.Empty;
                    }

                    continue;
                }

                if (ExportSettings.IsAnswerOptionsIncluded)
                {
                    // Slots are numbered from 1, so slot i reads the list at index i - 1.
                    yield return Responses[i - 1].Content;
                }

                if (ExportSettings.IsOptionLabelsIncluded)
                {
                    yield return Responses[i - 1].Label;
                }
            }

            if (ExportSettings.IsAnswerOptionsSettingsIncluded)
            {
                yield return Randomise.ToString();
            }

            if (ExportSettings.IsCitationsIncluded)
            {
                yield return Citations;
            }

            if (ExportSettings.IsVersionIncluded)
            {
                yield return Version;
            }

            if (ExportSettings.IsPurposeIncluded)
            {
                // Keeps the column present when purpose is unsupported, writing a fixed marker
                // instead of the value so the layout does not change.
                yield return IsPurposeSupported ? ItemPurpose : "not supported";
            }

            if (ExportSettings.IsTestFormEnemiesIncluded)
            {
                yield return EnemyItems;
            }

            if (ExportSettings.IsSectionEnemiesIncluded)
            {
                yield return SectionEnemyItems;
            }

            if (ExportSettings.IsIdIncluded)
            {
                // A row with no item set still fills both item set columns, using empty strings so
                // the cell count matches the headers.
                yield return ItemSet?.Id ?? string.Empty;
            }

            if (ExportSettings.IsNameIncluded)
            {
                yield return ItemSet?.Name ?? string.Empty;
            }
        }
    }
}
