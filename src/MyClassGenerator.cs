/*
 * Supplies 1000 MyClass items by position, with IDs falling from 1000 at index 0 to 1 at index
 * 999. IndexOf maps an ID back to its position.
 */
namespace SelectableVirtualListTest {
    using SelectableVirtualList;

    public class MyClassGenerator : IObjectGenerator<MyClass> {
        public const int ItemCount = 1000;
        private readonly int _count;

        public MyClassGenerator() {
            _count = ItemCount;
        }

        public int Count {
            get { return _count; }
        }

        /// <summary>
        /// Index 0 gives ID 1000 and index 100 gives ID 900.
        /// </summary>
        public MyClass CreateObject(int index) {
            return new MyClass(ItemCount - index);
        }
        public int IndexOf(MyClass myObject) {
            // This inverts CreateObject, so ID 10 maps to 990. An ID outside 1 to 1000 gives -1.
            return myObject.ID >= 1 && myObject.ID <= ItemCount ? ItemCount - myObject.ID : -1;
        }
    }
}
