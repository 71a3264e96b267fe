namespace SelectableVirtualList {
    using System.Collections.Generic;

    /// <summary>
    /// A <see cref="VirtualList{T}"/> of selectable items that selects or deselects all of them at once,
    /// those not created yet included, and tells which items are selected.
    /// </summary>
    public class SelectableVirtualList<T> : VirtualList<T> where T : ISelectable {
        private bool _selectAllFlagOn;
        private bool _deSelectAllFlagOn;

        public SelectableVirtualList(IObjectGenerator<T> generator) : base(generator) {
        }

        /// <summary>
        /// True selects every item, and every item created from then on, and clears DeSelectAllFlagOn.
        /// False only clears this flag.
        /// </summary>
        public bool SelectAllFlagOn {
            get { return _selectAllFlagOn; }
            set {
                if (value) {
                    SetAll(true);
                } else {
                    _selectAllFlagOn = false;
                }
            }
        }

        /// <summary>
        /// True deselects every item, and every item created from then on, and clears SelectAllFlagOn.
        /// False only clears this flag.
        /// </summary>
        public bool DeSelectAllFlagOn {
            get { return _deSelectAllFlagOn; }
            set {
                if (value) {
                    SetAll(false);
                } else {
                    _deSelectAllFlagOn = false;
                }
            }
        }

        /// <summary>
        /// The items now in the list that are selected.
        /// </summary>
        public List<T> SelectedList {
            get {
                var selected = new List<T>();
                foreach (var item in this) {
                    if (item.IsSelected) {
                        selected.Add(item);
                    }
                }
                return selected;
            }
        }

        public void SelectAll() {
            SelectAllFlagOn = true;
        }

        public void DeSelectAll() {
            DeSelectAllFlagOn = true;
        }

        protected override T CreateObject(int index) {
            var item = base.CreateObject(index);
            if (_selectAllFlagOn || _deSelectAllFlagOn) {
                item.IsSelected = _selectAllFlagOn;
            }
            return item;
        }

        private void SetAll(bool isSelected) {
            _selectAllFlagOn = isSelected;
            _deSelectAllFlagOn = !isSelected;
            foreach (var item in Cache) {
                if (item != null) {
                    item.IsSelected = isSelected;
                }
            }
        }
    }
}
