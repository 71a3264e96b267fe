namespace SelectableVirtualList {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The employees of Employees.csv, the data file beside this assembly: one employee a line, "Id,Name".
    /// The file is read a page at a time: the page that holds a position is read the first time one of its
    /// employees is asked for, and kept.
    /// </summary>
    public class PagedEmployeeRepository {
        public const int PageSize = 10;
        private readonly string _path;
        private readonly Dictionary<int, List<Employee>> _pages = new Dictionary<int, List<Employee>>();

        public PagedEmployeeRepository() {
            _path = Path.Combine(Path.GetDirectoryName(typeof(PagedEmployeeRepository).Assembly.Location), "Employees.csv");
        }

        /// <summary>
        /// How many employees the file holds.
        /// </summary>
        public int Count() {
            return File.ReadLines(_path).Count();
        }

        public Employee GetAt(int index) {
            if (index < 0) {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            var page = index / PageSize;
            List<Employee> employees;
            if (!_pages.TryGetValue(page, out employees)) {
                employees = File.ReadLines(_path).Skip(page * PageSize).Take(PageSize).Select(Parse).ToList();
                _pages[page] = employees;
            }
            if (index % PageSize >= employees.Count) {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return employees[index % PageSize];
        }

        /// <summary>
        /// The position of the employee with that Id, or -1 when the file has none.
        /// </summary>
        public int IndexOf(Employee employee) {
            for (int index = 0, count = Count(); index < count; index++) {
                if (GetAt(index).Id == employee.Id) {
                    return index;
                }
            }
            return -1;
        }

        private static Employee Parse(string line) {
            var fields = line.Split(',', 2);
            return new Employee(int.Parse(fields[0]), fields[1]);
        }
    }
}
