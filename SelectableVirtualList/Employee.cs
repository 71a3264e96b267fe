namespace SelectableVirtualList {
    /// <summary>
    /// An employee as <see cref="PagedEmployeeRepository"/> reads it from its data file.
    /// </summary>
    public class Employee {
        private readonly int _id;
        private readonly string _name;

        public Employee(int id, string name) {
            _id = id;
            _name = name;
        }

        public int Id {
            get { return _id; }
        }

        public string Name {
            get { return _name; }
        }
    }
}
