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

        [Test] public void LaterPageWithoutCountAndOutOfRange() {
            var list = new PagedEmployeeRepository();
            // Position 25 lies on the third page, read here before Count is ever called.
            Assert.That(list.IndexOf(list.GetAt(25)), Is.EqualTo(25));
            Assert.That(list.IndexOf(new Employee(-1, "Nobody")), Is.EqualTo(-1));
            Assert.Throws<System.ArgumentOutOfRangeException>(() => list.GetAt(list.Count()));
            // A whole page before the start, which must not wrap round to the first page.
            Assert.Throws<System.ArgumentOutOfRangeException>(() => list.GetAt(-PagedEmployeeRepository.PageSize));
        }
    }
}
