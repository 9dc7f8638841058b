/*
 * Exercises the indexed collections (Dimension, Codings, IndexedSet), the persistence of
 * list-valued members, the suppression of dataset events, the equality rules of Variables, and the
 * ordered background start-up of an application without a host. Tags and Tagged are fixtures that
 * RoundTrip writes to XML and reads back. DatasetListener counts the change events a dataset
 * raises. BackgroundApplication opens the protected static queue of ApplicationBase to the test
 * and records where a failing task's exception is handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.Persistence;
using Xunit;

namespace IxmeRa.Tests
{
    /// <summary>A list persisted as its items, as Variables is.</summary>
    [PersistAsValue("_list")]
    public class Tags : IndexedList<string>
    {
    }

    /// <summary>
    /// Holds one list persisted as its items and one Codings, so a single round trip restores both
    /// kinds of list.
    /// </summary>
    [Persist]
    public class Tagged
    {
        [PersistMember("Tags")] public Tags Tags;
        [PersistMember("Codings")] public Codings Codings;
    }

    /// <summary>Counts the dataset's DatasetChanged events.</summary>
    class DatasetListener : IDatasetEvents
    {
        /// <summary>
        /// Counts DatasetChanged calls; the suppression test checks this count alone, so the other
        /// handlers do nothing.
        /// </summary>
        public int Changed;

        public void DatasetChanged() { Changed++; }
        public void DatasetSourceChanged() { }
        public void DatasetVariableAdded(Variable var) { }
        public void DatasetVariableRemoved(Variable var) { }
        public void VariablePropertiesChanged(Variable variable) { }
        public void VariableDataChanged(Variable variable) { }
    }

    public class CollectionsTests
    {
        /// <summary>
        /// Writes saved into an in-memory document rooted at "Root", closes that storage, then
        /// reads one object of type T back from the text it produced.
        /// </summary>
        static T RoundTrip<T>(T saved) where T : class
        {
            var xml = new StringWriter();
            using (XMLPersistentStorage storage = XMLPersistentStorage.Create(xml, "Root", 1))
                storage.Serialize(saved);
            using (XMLPersistentStorage storage = XMLPersistentStorage.Open(new StringReader(xml.ToString()), "Root"))
                return storage.Deserialize<T>();
        }

        [Fact]
        public void IndexedSetIgnoresDuplicatesAndFollowsItemsWhoseHashChanges()
        {
            // A dimension's levels: duplicates are dropped, also while a bulk add suspends the
            // index, and lookups see the order a sort leaves.
            var dimension = new Dimension<string>();
            // The repeated "b" in this call and the later "a" are both dropped, which leaves the
            // levels in first-seen order, b then a.
            dimension.Add("b", "a", "b");
            dimension.Add("a");
            Assert.Equal(new[] { "b", "a" }, dimension);
            Assert.Equal(1, dimension.IndexOf("a"));
            // After the sort, "a" moves from index 1 to index 0, and the lookups must follow.
            dimension.Sort();
            Assert.Equal(0, dimension.IndexOf("a"));
            Assert.Equal(1, dimension.IndexOf("b"));

            // Codings inserts each coding at its sorted place, moving those after it.
            var high = new Coding { Name = "high", Value = 3 };
            var codings = new Codings { high, new Coding { Name = "low", Value = 1 } };
            // low (Value 1) is added after high (Value 3) but sorts before it, so high moves from
            // index 0 to index 1.
            Assert.Equal(1, high.Index);

            // Coding's Equals and hash follow its name and value.
            var a = new Coding { Name = "a", Value = 1 };
            var set = new IndexedSet<Coding> { a, new Coding { Name = "b", Value = 2 } };
            // The clones equal a by name and value, so neither Add nor Insert grows the set past
            // its two items.
            set.Add(a.Clone());
            set.Insert(0, a.Clone());
            Assert.Equal(2, set.Count);
            // Renaming changes a's hash while it sits in the set, yet the lookup, the duplicate
            // check, Remove and Contains below must all still find it.
            a.Name = "renamed";
            Assert.Equal(0, set.IndexOf(a));
            set.Add(a);
            Assert.Equal(2, set.Count);
            Assert.True(set.Remove(a));
            Assert.False(set.Contains(a));
            // With a removed, "b" moves up to index 0.
            Assert.Equal("b", set[0].Name);
        }

        [Fact]
        public void PersistedListsAreRestoredAndReindexed()
        {
            var codings = new Codings();
            codings.Add(new Coding { Name = "low", Value = 1 });
            codings.Add(new Coding { Name = "high", Value = 3 });
            codings.Add(new Coding { Name = "mid", Value = 2 });
            var saved = new Tagged { Tags = new Tags { "x", "y", "z" }, Codings = codings };

            Tagged restored = RoundTrip(saved);

            Assert.Equal(new[] { "x", "y", "z" }, restored.Tags);
            // The restored index is live: removing "y" moves "z" from index 2 to index 1.
            Assert.Equal(2, restored.Tags.IndexOf("z"));
            Assert.True(restored.Tags.Remove("y"));
            Assert.Equal(1, restored.Tags.IndexOf("z"));
            // Codings rebuilds its lookups once the restore has set its list.
            Coding mid = restored.Codings["mid"];
            Assert.NotNull(mid);
            // The lookup by name and the lookup by value 2.0 return the same instance.
            Assert.Same(mid, restored.Codings[2.0]);
            // mid sorts between low (1) and high (3), so its index is 1, and its back-reference
            // points to the restored list.
            Assert.Equal(1, mid.Index);
            Assert.Same(restored.Codings, mid.Codings);
        }

        [Fact]
        public void SuppressedDatasetEventsAreRaisedAfterwardsOrDropped()
        {
            var dataset = new Dataset("d");
            var listener = new DatasetListener();
            dataset.Events.Add(listener);

            // Supress(false) holds back the changes made inside the block and raises each one when
            // the block is disposed, so the two N assignments arrive as two events.
            using (dataset.Events.Supress(false))
            {
                dataset.N = 2;
                dataset.N = 3;
                Assert.Equal(0, listener.Changed);
            }
            Assert.Equal(2, listener.Changed);

            // As a source rescanning its sheet: the dataset's changes are not broadcast, then or
            // later.
            using (dataset.Events.Supress(true))
                dataset.N = 4;
            using (dataset.Events.Supress(false))
            {
            }
            Assert.Equal(2, listener.Changed);

            // Outside any suppression block, each change is raised at once.
            dataset.N = 5;
            Assert.Equal(3, listener.Changed);
            // Keeps the listener reachable until this point, so the counts checked above do not
            // depend on how Events holds it.
            GC.KeepAlive(listener);
        }

        [Fact]
        public void VariablesCompareInOrderAndShareOneDataset()
        {
            var first = new Dataset("first");
            var a = first.Add(new Variable { Quantity = new Quantity { Name = "A" } });
            var b = first.Add(new Variable { Quantity = new Quantity { Name = "B" } });
            var other = new Dataset("other").Add(new Variable { Quantity = new Quantity { Name = "C" } });

            var ab = new Variables { a, b };
            // Equality is by position and length: reordering, dropping a member or repeating one
            // each makes the lists unequal.
            Assert.True(ab.Equals(new Variables { a, b }));
            Assert.False(ab.Equals(new Variables { b, a }));
            Assert.False(ab.Equals(new Variables { a }));
            Assert.False(ab.Equals(new Variables { a, b, a }));
            // AreSame treats a null list and an empty list as the same.
            Assert.True(Variables.AreSame(null, new Variables()));

            Assert.Same(first, ab.Dataset);
            // Dataset is the one dataset that every member shares; a mix of datasets gives null,
            // and so does an empty list.
            Assert.Null(new Variables { a, other }.Dataset);
            Assert.Null(new Variables().Dataset);
            // As the common suggested minimum of several series.
            Assert.Equal(2.0, new[] { double.NaN, 2.0, 2.0 }.Where(d => !double.IsNaN(d)).SingleOrDefault(double.NaN));
            Assert.Equal(double.NaN, new[] { 1.0, 2.0 }.SingleOrDefault(double.NaN));
        }
    }

    /// <summary>An application without a host, as the add-in is before Excel connects.</summary>
    class BackgroundApplication : ApplicationBase
    {
        /// <summary>
        /// Filled in by HandleBackgroundException so that the test can check which failure reached
        /// the handler and on which thread.
        /// </summary>
        public Exception Handled;
        public Thread HandledOn;

        public BackgroundApplication() : base(false) { }

        public static bool StartupSucceeded { get { return _startupSucceeded; } }

        /// <summary>
        /// Exposes the protected static queue of ApplicationBase.
        /// </summary>
        public static BackgroundTask Queue(string name, voidmethod method)
        {
            return QueueBackgroundInitialise(name, method);
        }

        public static void CloseWhenComplete()
        {
            BackgroundInitialiseCloseWhenComplete();
        }

        protected override void HandleBackgroundException(Exception exception)
        {
            Handled = exception;
            HandledOn = Thread.CurrentThread;
        }
    }

    public class ApplicationBaseTests
    {
        [Fact]
        public void BackgroundTasksRunInOrderAndAFailureClearsStartup()
        {
            // Records the log's current length so that only text written during this test is
            // searched at the end.
            long logged = File.Exists(ApplicationBase.LogPath) ? new FileInfo(ApplicationBase.LogPath).Length : 0;
            var application = new BackgroundApplication();
            Assert.True(BackgroundApplication.StartupSucceeded);

            var ran = new List<string>();
            var failure = new InvalidOperationException("theme missing");
            // The delay in the first task would let a later task run ahead of it if the queue did
            // not keep its order.
            BackgroundApplication.Queue("Initialise", () => { Thread.Sleep(50); ran.Add("Initialise"); });
            BackgroundApplication.Queue("CustomiseUI", () => ran.Add("CustomiseUI"));
            // The handle is kept so the test can read the exception that this task recorded.
            var theme = BackgroundApplication.Queue("LoadTheme", () => { throw failure; });
            BackgroundApplication.Queue("After", () => ran.Add("After"));
            BackgroundApplication.CloseWhenComplete();

            // The failure clears the start-up flag. The assertions that follow expect every queued
            // task to have finished by the time this call returns.
            Assert.False(application.PreExecuteCommand());
            // "After" still runs even though the task before it threw.
            Assert.Equal(new[] { "Initialise", "CustomiseUI", "After" }, ran);
            Assert.Same(failure, theme.Exception);
            // The failure is handed to the UI thread.
            for (int i = 0; i < 100 && application.Handled == null; i++)
            {
                // Pumps the message queue for up to about one second so that the exception, posted
                // to this thread, can reach the handler.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Same(failure, application.Handled);
            Assert.Same(Thread.CurrentThread, application.HandledOn);
            // ... and written to the session log.
            using (var log = new FileStream(ApplicationBase.LogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(log, Encoding.Unicode))
            {
                // FileShare.ReadWrite lets the log be opened while the application may still hold
                // it for writing, and the reader skips the text written before this test.
                log.Seek(logged, SeekOrigin.Begin);
                Assert.Contains("System.InvalidOperationException: theme missing", reader.ReadToEnd());
            }
        }

        [Fact]
        public void RelativePathnameOutsideABuildFolderResolvesAlongsideTheAssembly()
        {
            // The core library runs from an installed folder, with no bin Debug or Release part.
            var installed = typeof(object).Assembly;
            // The core library's folder has no bin Debug or Release part, so the name
            // "results.txt" is placed directly beside the assembly.
            Assert.Equal(Path.Combine(Path.GetDirectoryName(installed.Location), "results.txt"), FileHelpers.MakePathname("results", ".txt", installed));
        }
    }
}
