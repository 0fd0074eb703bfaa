namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// The kinds of entity a search can look for. Saved filters store the value as a number whose
    /// sign marks a default filter, so every searchable context is non-zero.
    /// </summary>
    public enum SearchContext
    {
        NONE = 0,
        Part,
        MatchingPart,
        MatchingPartForTool,
        Tool,
        ToolList,
        NCFolder,
        NCFolderByFile,
        Job,
        ToolDuplo,
        Commission,
        Machine,
        Class,
        Group,
        MatchCode,
        PartPic,
        JobMaster,
        LocationPlace
    }
}
