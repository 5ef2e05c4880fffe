namespace Garvanex.Controls.Grids.Heplers
{
    /// <summary>
    /// What a bound grid column shows, which decides its editor and look: text, numbers, check marks, images (of an
    /// ImageType, drawn from an image store as HTML), look-up values or nothing (Blank, filler).
    /// </summary>
    public enum GridColumnType
    {
        Default,
        Text,
        String,
        Name,
        Common,
        Number,
        NumberLike,
        Boolean,
        BooleanCheckbox,
        BooleanCheckBox,
        Check,
        CheckmarkHybrid,
        Image,
        ImageType,
        ImageColumn,
        ImageCombox,
        Icon,
        StringAsImage,
        Resources,
        Information,
        TreeItem,
        Lookup,
        LookUp,
        Combo,
        Choice,
        EnumShort,
        Filter,
        Blank,
        ReadOnly,
        Asimetric,
        UnboundString,
        StatusTranslatedTextColumn,
        GridEditColumn,
        ColumnWithAutomaticOverridenHeaderSize
    }
}
