namespace RenvaBex
{
    /// <summary>
    /// The kind of a series item. The value is the single digit that SeriesPanel writes in front
    /// of an item's ID in its Tag.
    /// </summary>
    public enum ConfigType
    {
        ProductInfo = 0,
        Document = 1
    }

    public enum ItemOperation
    {
        MarkRead = 0
    }

    public enum SeriesOperation
    {
        SetAsFavorite = 0,
        CancelFavorite,
        Refresh,
        MarkAllRead
    }

    public enum EIPType
    {
        ImportantNotes,
        FAQ
    }

    public enum DocType
    {
        document,
        board,
        tool
    }

    public delegate bool ItemsProcessing(string series, ItemOperation oper, ConfigType type, string ID);

    public delegate bool SeriesProcessing(string series, SeriesOperation oper);
}
