namespace SelectableVirtualListTest {
    using NUnit.Framework;
    using SelectableVirtualList;

    [TestFixture]
    public class PagedEmployeeRepositoryTest {
        [Test] public void IndexOf() {
            var list = new PagedEmployeeRepository();
            // The result is discarded; the test only needs the call made before GetAt and IndexOf
            // run.
            list.Count();

            // A fetched item must map back to the index it came from.
            Assert.That(list.IndexOf(list.GetAt(0)), Is.EqualTo(0));
            Assert.That(list.IndexOf(list.GetAt(1)), Is.EqualTo(1));

        }
    }
}
