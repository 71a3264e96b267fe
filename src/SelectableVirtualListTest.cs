/*
 * Tests selection on a SelectableVirtualList built fresh for each test from a 1000-item
 * MyClassGenerator, whose IDs fall from 1000 to 1. The tests check that select-all and
 * deselect-all reach every item and that the two flags exclude each other. They also check that
 * clearing one item overrides select-all, and that SelectedList counts follow removals. Some tests
 * call other test methods as steps, so those steps assert along the way.
 */
namespace SelectableVirtualListTest {
    using System;
    using SelectableVirtualList;
    using NUnit.Framework;

    [TestFixture]
    public class SelectableVirtualListTest : AssertionHelper {
        private SelectableVirtualList<MyClass> _list;

        [SetUp]
        public void SetUp() {
            // Each test gets a new list, so flag and selection state from one test cannot carry
            // into the next.
            _list = new SelectableVirtualList<MyClass>(new MyClassGenerator());
        }

        [TearDown]
        public void TearDown() {
            _list = null;
        }

        [Test]
        public void SelectedVirtualListSelectAll() {
            _list.SelectAll();

            // After the first removal the list holds 999 items, so the last one is at index 998.
            _list.RemoveAt(0);
            _list.RemoveAt(998);
            // SelectedList is expected to shrink with removals: 1000 selected, less the two
            // removed, leaves 998.
            Assert.That(_list.SelectedList.Count, Is.EqualTo(998));
        }


        [Test]
        public void SelectedVirtualListDeSelectAll() {
            _list.SelectAll();
            _list.DeSelectAll();

            Assert.That(_list.SelectedList.Count, Is.EqualTo(0));
        }

        [Test]
        public void SelectedAllFlagOn() {
            // Turning one flag on is expected to turn the other off.
            _list.SelectAllFlagOn = true;
            Expect(_list.DeSelectAllFlagOn, False);
            Expect(_list.SelectAllFlagOn, True);
        }

        [Test]
        public void DeSelectedAllFlagOn() {
            _list.DeSelectAllFlagOn = true;
            Expect(_list.SelectAllFlagOn, False);
            Expect(_list.DeSelectAllFlagOn, True);
        }

        [Test]
        public void SelectDeSelectSeveralTimes() {
            // Each step asserts that exactly one flag is on, including when deselect-all is
            // switched on twice in a row.
            SelectedAllFlagOn();
            DeSelectedAllFlagOn();
            SelectedAllFlagOn();
            DeSelectedAllFlagOn();
            DeSelectedAllFlagOn();
            SelectedAllFlagOn();
        }

        [Test]
        public void SelectAll() {
            // Items start unselected; index 999 is the last of the 1000 positions.
            Expect(_list[0].IsSelected, False);
            _list.SelectAll();
            Expect(_list[0].IsSelected, True);
            Expect(_list[999].IsSelected, True);
        }

        [Test]
        public void SelectAllDeSelectOne() {
            SelectAll();

            // Clearing one item after select-all is expected to change that item alone.
            _list[0].IsSelected = false;
            Expect(_list[0].IsSelected, False);
            Expect(_list[1].IsSelected, True);
            Expect(_list[999].IsSelected, True);
        }

        [Test]
        public void DeSelectAll() {
            _list[0].IsSelected = true;
            _list.DeSelectAll();
            Expect(_list[0].IsSelected, False);
            Expect(_list[999].IsSelected, False);
        }

        [Test]
        public void SelectedListFollowsEachItem() {
            // With no flag on, only the item selected by hand counts; after select all, clearing one
            // item leaves the others selected.
            _list[5].IsSelected = true;
            Assert.That(_list.SelectedList.Count, Is.EqualTo(1));
            _list.SelectAll();
            _list[0].IsSelected = false;
            // 1000 selected by SelectAll, less the one cleared, gives 999.
            Assert.That(_list.SelectedList.Count, Is.EqualTo(999));
        }

        [Test]
        public void FlagOffOnlyClearsIt() {
            _list.SelectAll();
            var item = _list[0];
            // Clearing the select-all flag is expected neither to turn on deselect-all nor to
            // unselect an item that was read earlier.
            _list.SelectAllFlagOn = false;
            Expect(_list.DeSelectAllFlagOn, False);
            Expect(item.IsSelected, True);
        }

        [Test]
        public void RemoveFirstTwoFirstThenSelectAll() {
            // After the first removal, index 1 holds the item that was at index 2, so the items
            // from original positions 0 and 2 are the ones removed.
            _list.RemoveAt(0);
            _list.RemoveAt(1);

            _list.SelectAllFlagOn = true;
            // Setting the flag after the removals is expected to count only the 998 items left.
            Assert.That(_list.SelectedList.Count, Is.EqualTo(998));
        }
    }
}
