#:project ../SelectableVirtualList/SelectableVirtualList.csproj
// The README's example: run it from the project's root with `dotnet run example/Example.cs`.
using System;
using SelectableVirtualList;

var list = new SelectableVirtualList<Row>(new RowGenerator(5));
Console.WriteLine($"Item 2 is row {list[2].Number}");
list.SelectAll();
list[0].IsSelected = false;
list.RemoveAt(1);
Console.WriteLine($"Count: {list.Count}");
foreach (var row in list) {
    Console.WriteLine($"  row {row.Number}, selected: {row.IsSelected}");
}
Console.WriteLine($"Selected: {list.SelectedList.Count}");

var employees = new PagedEmployeeRepository();
for (var index = 0; index < 3; index++) {
    Console.WriteLine($"Employee at {index}: {employees.GetAt(index).Name}");
}

// A row numbered from 1; the generator finds it by that number.
class Row : ISelectable {
    private readonly int _number;
    private bool _isSelected;

    public Row(int number) {
        _number = number;
    }

    public int Number {
        get { return _number; }
    }

    public bool IsSelected {
        get { return _isSelected; }
        set { _isSelected = value; }
    }
}

class RowGenerator : IObjectGenerator<Row> {
    private readonly int _count;

    public RowGenerator(int count) {
        _count = count;
    }

    public int Count {
        get { return _count; }
    }

    public Row CreateObject(int index) {
        return new Row(index + 1);
    }

    public int IndexOf(Row row) {
        return row.Number >= 1 && row.Number <= _count ? row.Number - 1 : -1;
    }
}
