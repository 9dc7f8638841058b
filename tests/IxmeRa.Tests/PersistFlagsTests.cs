/*
 * Round-trips objects through XML persistent storage to check two member flags. A Locate member is
 * restored into the object the owner's constructor already built, so it keeps its back-reference
 * and its unpersisted state. A storage created on top of another one writes a Replace member in
 * full, and reading it back builds a separate object.
 */
using System.IO;
using IxmeRa.Stdlib.Persistence;
using Xunit;

namespace IxmeRa.Tests
{
    [Persist]
    public class Part
    {
        [PersistMember] public string Label;
        [PersistMember] public Whole Whole;
        /// <summary>
        /// Not persisted: after a restore it is true only if the owner's constructor made the
        /// restored Part.
        /// </summary>
        public bool MadeByWhole;
    }

    [Persist]
    public class Whole
    {
        // Made and wired up by the constructor, as a variable source makes its variable.
        [PersistMember(Flags = PersistFlags.Locate)] public readonly Part Part;
        [PersistMember(Flags = PersistFlags.Replace)] public Part Own;

        public Whole()
        {
            Part = new Part { Whole = this, MadeByWhole = true };
        }
    }

    public class PersistFlagsTests
    {
        /// <summary>
        /// The root name must match the one given to Create.
        /// </summary>
        static T RoundTrip<T>(StringWriter xml) where T : class
        {
            using (var storage = XMLPersistentStorage.Open(new StringReader(xml.ToString()), "Root"))
                return storage.Deserialize<T>();
        }

        [Fact]
        public void LocatedMemberIsRestoredIntoTheObjectTheOwnerMade()
        {
            var whole = new Whole();
            whole.Part.Label = "part";
            var xml = new StringWriter();
            using (var storage = XMLPersistentStorage.Create(xml, "Root", 1))
                storage.Serialize(whole);

            var restored = RoundTrip<Whole>(xml);
            Assert.True(restored.Part.MadeByWhole);
            Assert.Equal("part", restored.Part.Label);
            // The back-reference points at the restored Whole, not at a second copy.
            Assert.Same(restored, restored.Part.Whole);
        }

        [Fact]
        public void ReplacedMemberIsWrittenAgainByAStorageBuiltOnIt()
        {
            var whole = new Whole { Own = new Part { Label = "own" } };
            var xml = new StringWriter();
            using (var stored = XMLPersistentStorage.Create(new StringWriter(), "Root", 1))
            {
                // This first storage's output is discarded; it serves only as the base for the
                // second.
                stored.Serialize(whole);
                // A tracked object would be written as a proxy here, which Part has none of.
                using (var storage = XMLPersistentStorage.Create(xml, "Root", 1, stored))
                    storage.Serialize(whole.Own);
            }

            var copy = RoundTrip<Part>(xml);
            Assert.Equal("own", copy.Label);
            // A new object is built from the XML rather than the original being returned.
            Assert.NotSame(whole.Own, copy);
        }
    }
}
