/*
 * Tests a VirtualList built for each test from a fresh 1000-item MyClassGenerator, where position
 * p starts with ID 1000 - p. The tests check that items load lazily into the Cache array on first
 * read and that removal shifts later items down one position. They also check that insert, add and
 * indexer assignment put a removed item back, and that Contains and IndexOf go by ID. Positions
 * outside the current list must throw. Most checks centre on position 100, whose item has ID 900.
 * The RemoveMeAt and ExpectRemoveAt helpers assert as they go.
 */
namespace SelectableVirtualListTest {
    using System;
    using SelectableVirtualList;
    using NUnit.Framework;

	[TestFixture]
	public class VirtualListTest : AssertionHelper {
	    /// <summary>
	    /// Position of the reference item, whose ID is 1000 - 100 = 900.
	    /// </summary>
	    private const int MyPosition = 100;

		private VirtualList<MyClass> _list;

		[SetUp]
		public void SetUp() {
            _list = new VirtualList<MyClass>(new MyClassGenerator());
		}

		[TearDown]
		public void TearDown() {
			_list = null;
		}

	    [Test]
		public void LazyLoadNoLoad() {
			// The cache is sized to the generator's Count, but no entry is expected to exist until
			// it is read.
			Expect(_list.Cache.Length, EqualTo(1000));
			Expect(_list.Cache[0], Null);
			Expect(_list.Cache[99], Null);
            Expect(_list.Cache[999], Null);
		}

		[Test]
		public void LazyLoadLoad() {
			Expect(_list.Cache.Length, EqualTo(1000));
            LoadFirstElement();
			Expect(_list.Cache[0], Not.Null);
			Expect(_list.Cache[1], Null);
		}

		private void LoadFirstElement() {
			// Discarding the result still runs the indexer, which is expected to fill cache slot 0
			// and no other.
			_ = _list[0];
		}

		[Test]
		public void BasicProperties() {
			// The list is expected to report that it can grow and be written to, and that it is
			// not synchronized.
			Expect(_list.IsFixedSize, False);
			Expect(_list.IsReadOnly, False);
			Expect(_list.IsSynchronized, False);
		}

		[Test]
		public void BasicAccessors() {
			Assert.That(_list.Count, Is.EqualTo(1000));

			var me = _list[MyPosition];
			Expect(me.ID, EqualTo(900));

			// IndexOf is expected to return the position the item was read from.
			Expect(_list.IndexOf(me), EqualTo(MyPosition));
		}

        [Test]
        public void RemoveStrongMe() {
            RemoveMeAt(MyPosition);
            // Once the item at 100 is removed, the item from 101, ID 899, moves up into its place.
            Expect(_list[MyPosition].ID, EqualTo(899));
        }

        [Test]
        public void RemoveWeakMe() {
            RemoveMeAt(MyPosition);
            Expect(_list[MyPosition].ID, EqualTo(899));
        }

		[Test]
		public void RemoveAtMe() {
            // Removing at 100 itself leaves 99 at ID 901 and shifts IDs 899 and 898 into positions
            // 100 and 101.
            ExpectRemoveAt(901, 899, 898, 0);
		}

		[Test]
		public void RemoveAtBeforeMe() {
			// Removing at 50 shifts positions 99 to 101 down by one, so they read 900, 899 and
			// 898.
			ExpectRemoveAt(900, 899, 898, -50);
		}

		[Test]
		public void RemoveAtAfterMe() {
			// Removing at 150 lies past the checked positions, so 99 to 101 keep IDs 901, 900 and
			// 899.
			ExpectRemoveAt(901, 900, 899, 50);
		}

		/// <summary>
		/// The first check confirms the starting ID before the removal, and the count must then
		/// drop from 1000 to 999.
		/// </summary>
		private void ExpectRemoveAt(int expectLeftNeighbourId, int expectedNewID, int expectRightNeighbourId, int distanceFromMe) {
            Expect(_list[MyPosition].ID, EqualTo(900));

            _list.RemoveAt(MyPosition + distanceFromMe);

            Assert.That(_list.Count, Is.EqualTo(999));

            Expect(_list[99].ID, EqualTo(expectLeftNeighbourId));
            Expect(_list[MyPosition].ID, EqualTo(expectedNewID));
			Expect(_list[101].ID, EqualTo(expectRightNeighbourId));
		}

        [Test]
        public void InsertStrongMe() {
            var me = RemoveMeAt(MyPosition);
            // Inserting the removed item at its old position is expected to restore ID 900 there.
            _list.Insert(MyPosition, me);
            Expect(_list[MyPosition].ID, EqualTo(900));
        }

        [Test]
        public void InsertWeakMe() {
            // With the argument typed as Object, the call can only resolve to an overload taking
            // Object.
            var me = (Object) RemoveMeAt(MyPosition);
            _list.Insert(MyPosition, me);
            Expect(_list[MyPosition].ID, EqualTo(900));
        }

        [Test]
        public void InsertDuplicatedMe() {
            // The test checks only that position 100 still reads ID 900 after the same item is
            // inserted again.
            var me = _list[MyPosition];
			_list.Insert(MyPosition, me);
			Expect(_list[MyPosition].ID, EqualTo(900));
		}

	    [Test]
		public void Contains() {
			// Typed as Object, so Contains resolves to an overload taking Object.
			Object me = _list[MyPosition];
			Expect(_list.Contains(me), True);
		}

	    [Test]
		public void ContainsRemovedItem() {
			Object me = _list[MyPosition];
			_list.Remove(me);
			Expect(_list.Contains(me), False);
		}

	    [Test]
		public void NotContains() {
			// ID 9999999 lies outside 1 to 1000, so the generator has no position for it.
			var me = new MyClass(9999999);
			Expect(_list.Contains(me), False);
		}

        [Test]
        public void OutOfRange() {
            // Positions are those of the list as it stands: after one removal, 999 is past the end.
            _list.RemoveAt(0);
            Assert.Throws<ArgumentOutOfRangeException>(() => _list.RemoveAt(999));
            // A negative position is expected to throw as well.
            Assert.Throws<ArgumentOutOfRangeException>(() => { var item = _list[-1]; });
        }

	    [Test]
		public void IndexOfInRange() {
			var me = new MyClass(10);
			// ID 10 sits at 1000 - 10 = 990.
			Expect(_list.IndexOf(me), EqualTo(990));
		}

	    [Test]
		public void IndexOfOutofRange() {
			var me = new MyClass(999999);
			Expect(_list.IndexOf(me), EqualTo(-1));
		}

        [Test]
        public void IndexOfRemoveItem() {
            var me = new MyClass(10);
            // A new instance with ID 10 equals the list's item at 990, because MyClass equality
            // goes by ID.
            _list.Remove(me);
            Expect(_list.IndexOf(me), EqualTo(-1));
        }

        [Test]
        public void AddStrongMe() {
            var me = RemoveMeAt(MyPosition);
            // Add is expected to put the removed item back at its old position 100, not at the
            // end.
            _list.Add(me);
            Expect(_list[MyPosition].ID, EqualTo(900));
        }

        [Test]
        public void AddWeakMe() {
            var me = (Object) RemoveMeAt(MyPosition);
            var index = _list.Add(me);
            Expect(_list[MyPosition].ID, EqualTo(900));
            // The Object overload returns the position it used.
            Expect(index, EqualTo(MyPosition));
        }

        [Test]
        public void DoNotAddNewWeakMe() {
            Object me = new MyClass(9999);
			// An ID the generator cannot place is expected to be refused: Count stays 1000 and Add
			// returns -1.
			var index = _list.Add(me);
            Assert.That(_list.Count, Is.EqualTo(1000));
            Expect(index, EqualTo(-1));
        }

        [Test]
        public void DoNotAddNewStrongMe() {
            MyClass me = new MyClass(9999);
            _list.Add(me);
            Assert.That(_list.Count, Is.EqualTo(1000));
        }

	    private MyClass RemoveMeAt(int position) {
            // Reads the item, removes it by value and checks that ID 899 has moved into its place.
            // It returns the removed item so callers can put it back.
            var me = _list[position];
            _list.Remove(me);
            Expect(_list[position].ID, EqualTo(899));
            return me;
		}

	    [Test]
		public void Clear() {
            _list.Clear();
            Assert.That(_list.Count, Is.EqualTo(0));
        }

        [Test]
        public void Accessor() {
            var me = RemoveMeAt(MyPosition);
            // Assigning the removed item to position 100 is expected to put ID 900 back there.
            _list[MyPosition] = me;
            Expect(_list[MyPosition].ID, EqualTo(900));
        }

        [Test]
        public void AdjustIndex0() {
            // With nothing removed, position 2 holds ID 1000 - 2 = 998.
            Expect(_list[2].ID, EqualTo(998));
        }

        [Test]
        public void AdjustIndex1() {
            _list.RemoveAt(0);
            // Removing position 0 shifts every item up one, so index 0 now holds ID 999.
            Expect(_list[0].ID, EqualTo(999));
            Expect(_list[1].ID, EqualTo(998));
            Expect(_list[2].ID, EqualTo(997));
        }

        [Test]
        public void AdjustIndex2() {
            // Each index counts in the list as it stands after the earlier removals. Removing at
            // 0, 1, 3, 5 and 6 in turn drops original positions 0, 2, 5, 8 and 10. The first three
            // items left are originals 1, 3 and 4, with IDs 999, 997 and 996.
            _list.RemoveAt(0);
            _list.RemoveAt(1);
            _list.RemoveAt(3);
            _list.RemoveAt(5);
            _list.RemoveAt(6);

            Expect(_list[0].ID, EqualTo(999));
            Expect(_list[1].ID, EqualTo(997));
            Expect(_list[2].ID, EqualTo(996));
        }

        [Test]
        public void Enumerator() {
			var myEnumerator = _list.GetEnumerator();
			// Each ID check runs only when Current is not null. After MoveNext, the first item is
			// expected to carry ID 1000.
			if (myEnumerator.Current != null)
				Expect(myEnumerator.Current.ID, EqualTo(1000));

			myEnumerator.MoveNext();
			if (myEnumerator.Current != null)
				Expect(myEnumerator.Current.ID, EqualTo(1000));
        }
    }
}
