// Stand-in for the server maker's SDK data contracts of an item's tools: only the members that the
// program reads or sets. The settings are read by the kind of tool ("settingsType" in the JSON).
using System.Text.Json.Serialization;
using SurpassApiSdk.DataContracts.Tools.Calculator;
using SurpassApiSdk.DataContracts.Tools.Caliper;
using SurpassApiSdk.DataContracts.Tools.Notepad;
using SurpassApiSdk.DataContracts.Tools.Protractor;

namespace SurpassApiSdk.DataContracts.Tools
{
    public class ItemToolResource
    {
        public ItemToolType Name { get; set; }
        public ToolSettings Settings { get; set; }
    }

    public enum ItemToolType
    {
        Calculator,
        Caliper,
        Notepad,
        Protractor,
    }

    [JsonPolymorphic(TypeDiscriminatorPropertyName = "settingsType", UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FallBackToBaseType)]
    [JsonDerivedType(typeof(CalculatorToolSettings), "Calculator")]
    [JsonDerivedType(typeof(CaliperToolSettings), "Caliper")]
    [JsonDerivedType(typeof(NotepadToolSettings), "Notepad")]
    [JsonDerivedType(typeof(ProtractorToolSettings), "Protractor")]
    public class ToolSettings
    {
    }
}

namespace SurpassApiSdk.DataContracts.Tools.Calculator
{
    public class CalculatorToolSettings : Tools.ToolSettings
    {
        public string Label { get; set; }
        public CalculatorMode Mode { get; set; }
    }

    public enum CalculatorMode
    {
        Basic,
        Scientific,
    }
}

namespace SurpassApiSdk.DataContracts.Tools.Caliper
{
    public class CaliperToolSettings : Tools.ToolSettings
    {
        public string Label { get; set; }
    }
}

namespace SurpassApiSdk.DataContracts.Tools.Notepad
{
    public class NotepadToolSettings : Tools.ToolSettings
    {
        public string Label { get; set; }
    }
}

namespace SurpassApiSdk.DataContracts.Tools.Protractor
{
    public class ProtractorToolSettings : Tools.ToolSettings
    {
        public string Label { get; set; }
    }
}
