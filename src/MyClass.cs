/*
 * Holds an integer ID and a selection flag as an ISelectable item. Equality and hashing use the ID
 * alone, so two instances with the same ID compare equal whatever their selection state.
 */
namespace SelectableVirtualListTest {
    using System;
    using SelectableVirtualList;

    public class MyClass : ISelectable {
        private int _id;
        private bool _isSelected;

        /// <summary>
        /// MyClass constructor need unique Integer ID attribute.
        /// </summary>
        /// <param name="id">ID attribute, unique.</param>
        public MyClass(int id) {
            ID = id;
        }

        /// <summary>
        /// Unique identifier.
        /// </summary>
        public int ID {
            get { return _id; }
            set { _id = value; }
        }

        public bool IsSelected {
            get {
                return _isSelected;
            }
            set {
                _isSelected = value;
            }
        }

        /// <summary>
        /// A null argument gives false; otherwise only the IDs are compared.
        /// </summary>
        public bool Equals(MyClass myobject) {
            return myobject != null && ID == myobject.ID;
        }

        public override bool Equals(Object myobject) {
            // The `as` cast turns any argument that is not a MyClass into null, which the typed
            // overload answers with false.
            return Equals(myobject as MyClass);
        }

        /// <summary>
        /// The hash is the ID itself, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode() {
            return ID;
        }
    }
}
