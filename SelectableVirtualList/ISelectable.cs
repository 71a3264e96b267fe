namespace SelectableVirtualList {
    /// <summary>
    /// An item that can be selected, as held by a <see cref="SelectableVirtualList{T}"/>.
    /// </summary>
    public interface ISelectable {
        bool IsSelected { get; set; }
    }
}
