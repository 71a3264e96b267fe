namespace SelectableVirtualList {
    /// <summary>
    /// Makes the items of a <see cref="VirtualList{T}"/> on demand; the list's caller hands it in.
    /// </summary>
    public interface IObjectGenerator<T> {
        /// <summary>
        /// How many items it makes, at the indexes 0 to Count - 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Makes the item at that index.
        /// </summary>
        T CreateObject(int index);

        /// <summary>
        /// The index at which it makes an item equal to this one, or -1 when it never makes it.
        /// </summary>
        int IndexOf(T item);
    }
}
