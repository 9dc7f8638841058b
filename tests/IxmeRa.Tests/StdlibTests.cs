/*
 * Exercises the expression parser and evaluator over a small object graph, the lookup of
 * registered types by name, the XML persistence of nested, object-typed and repeated objects, the
 * registry of tracked threads, the number formats, and the HSL and CIELAB colour conversions.
 * Sample and Inner form the graph that the expressions walk, through a field, a property and a
 * method. LookedUp registers names for the type lookup. Settings is the persisted type: it refers
 * to itself through Child and holds a member of type object.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Persistence;
using Xunit;

namespace IxmeRa.Tests
{
    public class Inner
    {
        public int Value { get; set; }

        public string Describe()
        {
            return "value " + Value;
        }
    }

    public class Sample
    {
        /// <summary>
        /// A field, unlike Flag, so the property paths must cross both fields and properties.
        /// </summary>
        public Inner Inner = new Inner { Value = 5 };
        public bool Flag { get; set; }
    }

    /// <summary>
    /// Registers the type under "LookupAlias", the name the lookup test finds it by.
    /// </summary>
    [EnableTypeLookup(Name = "LookupAlias")]
    public class LookedUp
    {
        /// <summary>
        /// Found through its outer type, as the nested-type test checks.
        /// </summary>
        [EnableTypeLookup]
        public class Nested
        {
        }
    }

    [Persist]
    public class Settings
    {
        [PersistMember("Name")] public string Name;
        [PersistMember("Count")] public int Count { get; set; }
        [PersistMember("Scale")] public double Scale;
        [PersistMember("Child")] public Settings Child;
        /// <summary>
        /// Declared as object, so the stored XML must record the value's type for the value to be
        /// read back.
        /// </summary>
        [PersistMember("Shown")] public object Shown;
    }

    public class ExpressionTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so a change to Flag in one test does
        /// not reach another.
        /// </summary>
        readonly Sample _sample = new Sample();

        Expression Root
        {
            get { return new ValueExpression(_sample); }
        }

        [Fact]
        public void PropertyPathReadsAndWritesThroughTheChain()
        {
            Expression e = Root.Parse("Inner.Value");

            Assert.Equal(5, e.Value);
            // A long is converted to the property's int on the way in.
            e.Value = 7L;
            Assert.Equal(7, _sample.Inner.Value);
        }

        [Fact]
        public void MethodNameCallsTheMethodOnItsParentsValue()
        {
            Expression e = Root.Parse("Inner.Describe");

            Assert.IsType<MethodExpression>(e);
            Assert.Equal("value 5", e.Value);
        }

        [Fact]
        public void OperatorExpressionFollowsTheObject()
        {
            Expression root = Root;

            Assert.True(root.EvaluateBool("Inner.Value > 3 and !Flag"));
            _sample.Flag = true;
            // EvaluateBool reads the object each time it is called, so setting Flag turns the same
            // text false.
            Assert.False(root.EvaluateBool("Inner.Value > 3 and !Flag"));
            Assert.True(root.EvaluateBool("Inner.Value == 5 or Flag"));
        }

        [Fact]
        public void ComparisonWithANegativeNumberParses()
        {
            Assert.True(Root.EvaluateBool("Inner.Value > -3"));
            // Without spaces, "<-3" must still parse as less-than followed by minus three.
            Assert.False(Root.EvaluateBool("Inner.Value<-3"));
        }

        [Fact]
        public void AddSumsInTheLeftOperandsTypeIsNotNullTestsForAValueAndIdentityPassesItOn()
        {
            Expression root = Root;
            Expression value = root.Parse("Inner.Value");

            // The sum 5 + 4.0 takes the left operand's int type and gives 9; a null operand, on
            // the next line, gives null.
            Assert.Equal(9, new BinaryOperatorExpression(root, Expression.Operators.Add, value, new ValueExpression(null, 4.0)).Value);
            Assert.Null(new BinaryOperatorExpression(root, Expression.Operators.Add, value, new ValueExpression(null, null)).Value);
            Assert.Equal(true, new UnaryOperatorExpression(root, Expression.Operators.IsNotNull, root.Parse("Inner")).Value);
            Assert.Equal(false, new UnaryOperatorExpression(root, Expression.Operators.IsNotNull, new ValueExpression(null, null)).Value);
            // Identity passes its operand's value through unchanged, together with its type, bool.
            var flag = new UnaryOperatorExpression(root, Expression.Operators.Identity, root.Parse("Flag"));
            Assert.Equal(false, flag.Value);
            Assert.Equal(typeof(bool), flag.Type);
        }

        [Fact]
        public void MalformedExpressionsThrowNamingTheText()
        {
            // The texts cover a trailing operator, an unclosed bracket, two operands with no
            // operator between them, and an unknown member.
            foreach (string text in new[] { "Inner.Value >", "(Inner.Value", "Inner.Value 3", "Inner.Missing" })
            {
                Exception e = Assert.ThrowsAny<Exception>(() => Root.Parse(text));
                Assert.Equal("Error parsing expression " + text, e.Message);
            }
        }
    }

    public class TypeLookupTests
    {
        [Fact]
        public void RegisteredTypeIsFoundByItsName()
        {
            Assert.Same(typeof(LookedUp), TypeLookup.Find("LookupAlias"));
            Assert.Same(typeof(Format), TypeLookup.Find("Format"));
        }

        [Fact]
        public void NestedTypeIsFoundInTheScopeOfItsOuterType()
        {
            Assert.Same(typeof(LookedUp.Nested), TypeLookup.Find(typeof(LookedUp), "Nested"));
        }

        [Fact]
        public void UnknownTypeNameFindsNothingAndFailsAnExpression()
        {
            Assert.Null(TypeLookup.Find("NoSuchType"));
            Exception e = Assert.ThrowsAny<Exception>(() => new ValueExpression(new Sample()).Parse("Flag is NoSuchType"));
            // The parse failure wraps a failure whose message names the unknown operand.
            Assert.Contains("Unknown operand NoSuchType", e.InnerException.Message);
        }
    }

    public class PersistenceTests
    {
        [Fact]
        public void XmlStorageRestoresAPersistedObject()
        {
            // The name contains quotes and angle brackets that the XML must escape, Scale checks
            // that 0.1 reads back exactly, and the inner Child is left null.
            var saved = new Settings { Name = "a \"quoted\" <name>", Count = 3, Scale = 0.1, Child = new Settings { Name = "child", Count = -1 }, Shown = Format.PercentDP1 };
            var xml = new StringWriter();
            using (XMLPersistentStorage storage = XMLPersistentStorage.Create(xml, "Settings", 1))
                storage.Serialize(saved);

            Settings restored;
            using (XMLPersistentStorage storage = XMLPersistentStorage.Open(new StringReader(xml.ToString()), "Settings"))
                restored = storage.Deserialize<Settings>();

            Assert.Equal(saved.Name, restored.Name);
            Assert.Equal(3, restored.Count);
            Assert.Equal(0.1, restored.Scale);
            Assert.Equal("child", restored.Child.Name);
            Assert.Equal(-1, restored.Child.Count);
            Assert.Null(restored.Child.Child);
            // An object member records its value's type by name, here a type of the library itself.
            Assert.Equal(Format.PercentDP1, restored.Shown);
        }

        [Fact]
        public void StringWrappedInQuotesWithDoubledQuotesReadsBackUnchanged()
        {
            // A name already wrapped in quotes with doubled quotes inside must not be unquoted or
            // collapsed when it is read back.
            var saved = new Settings { Name = "\"say \"\"hi\"\"\"" };
            var xml = new StringWriter();
            using (XMLPersistentStorage storage = XMLPersistentStorage.Create(xml, "Settings", 1))
                storage.Serialize(saved);

            Settings restored;
            using (XMLPersistentStorage storage = XMLPersistentStorage.Open(new StringReader(xml.ToString()), "Settings"))
                restored = storage.Deserialize<Settings>();

            Assert.Equal(saved.Name, restored.Name);
            // The unquoted form the user's defaults keep reads back unchanged too.
            Assert.Equal(saved.Name, XMLPersistentStorage.ParseSimpleValue(typeof(string), XMLPersistentStorage.ValueAsString(saved.Name, false), false));
        }

        [Fact]
        public void RootWrittenEarlierAsAMemberReadsBackAsThatObject()
        {
            var first = new Settings { Name = "first", Child = new Settings { Name = "child", Count = 2 } };
            var xml = new StringWriter();
            using (XMLPersistentStorage storage = XMLPersistentStorage.Create(xml, "Settings", 1))
            { storage.Serialize(first); storage.Serialize(first.Child); }

            using (XMLPersistentStorage storage = XMLPersistentStorage.Open(new StringReader(xml.ToString()), "Settings"))
            {
                var restored = storage.Deserialize<Settings>();
                var second = storage.Deserialize<Settings>();
                // The storage keeps object identity across roots, so the second root reads back as
                // the very instance restored.Child refers to.
                Assert.Same(restored.Child, second);
                Assert.Equal(2, second.Count);
            }
        }
    }

    public class TrackedThreadTests
    {
        [Fact]
        public void ThreadNotYetStartedStaysTrackedWhenAnotherIsConstructed()
        {
            var first = new TrackedThread("first", () => { });
            // Constructing and starting a second thread must not drop the first, which has not
            // been started yet.
            new TrackedThread("second", () => { }).Start();

            Assert.Contains(first.Thread, TrackedThread.IterateAll());
            // Starting the first thread at the end leaves no thread that was constructed but never
            // run.
            first.Start();
        }
    }

    public class FormatTests
    {
        [Fact]
        public void NumbersFormatByDecimalPlacesPercentAndSignificantFigures()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The invariant culture fixes the decimal point, and the finally block restores the
            // caller's culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("3.14", 3.14159.ToString(Format.DP2));
                Assert.Equal("12.3%", 0.1234.ToString(Format.PercentDP1));
                // Three significant figures round 12345.678 to 12300.
                Assert.Equal("12300", 12345.678.ToString(Format.SF3));
                // NaN formats as a dash.
                Assert.Equal("-", double.NaN.ToString(Format.DP2));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }

    public class ColorSpaceTests
    {
        static readonly Color Orange = Color.FromArgb(200, 100, 50);

        [Fact]
        public void RgbToHslAndBack()
        {
            var hsl = new HSL(Orange);

            // For 200, 100, 50: H = 60 × (G − B)/(max − min) = 60 × 50/150 = 20; L = (200 +
            // 50)/510; since L < ½, S = (200 − 50)/(200 + 50) = 0.6.
            Assert.Equal(20.0, hsl.H, 6);
            Assert.Equal(0.6, hsl.S, 6);
            Assert.Equal(250.0 / 510, hsl.L, 6);
            Assert.Equal(Orange.ToArgb(), ((Color)hsl).ToArgb());
        }

        [Fact]
        public void RgbToCielabAndBack()
        {
            var lab = new CIELAB(Color.Red);

            Assert.Equal(53.2, lab.L, 1);
            Assert.Equal(80.1, lab.a, 1);
            Assert.Equal(67.2, lab.b, 1);
            // Converting to CIELAB and back reproduces both colours' ARGB values exactly.
            Assert.Equal(Color.Red.ToArgb(), ((Color)new CIELAB(Color.Red)).ToArgb());
            Assert.Equal(Orange.ToArgb(), ((Color)new CIELAB(Orange)).ToArgb());
        }
    }
}
