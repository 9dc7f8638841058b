using System.Drawing;
using System.Linq;
using IxmeRa.Core;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    public class StyleTests
    {
        [Fact]
        public void StylesAreReadFromXmlWithNamedColours()
        {
            // The add-in's report styles are read this way: colour names resolve against the
            // style's predefined colours, which come first.
            StyleDefinitions styles = StyleDefinitions.XML.Deserialise(
                @"<styles><style name=""Default"">
                    <predefinedColors><color name=""MidBlue"" color=""#4CA7D8""/><color name=""Grey"" color=""#BBBBBB80""/></predefinedColors>
                    <signOff><writtenSignature height=""30""><separator color=""grey"" style=""Dashed"" transparency=""0.5""/></writtenSignature></signOff>
                    <chart fillNoneColor=""Grey"" transparency=""0.25"">
                      <agreementPlot><fillBox color=""MidBlue"" fill=""Solid"" transparency=""0.2""/></agreementPlot>
                    </chart>
                  </style></styles>");

            StyleDefinition style = styles["default"];
            Assert.Equal(Color.FromArgb(128, 0xBB, 0xBB, 0xBB), style.Plots.FillNoneColor);
            Assert.Equal(0.5f, style.SignOff.WrittenSignature.Separator.Transparency);
            Assert.Equal(Color.FromArgb(128, 0xBB, 0xBB, 0xBB), style.SignOff.WrittenSignature.Separator.Color);

            // A weighted agreement box: a copy at the new transparency, the shared style unchanged.
            FillStyle box = style.Chart.AgreementPlot.FillBox;
            FillStyle weighted = box.WithTransparency(0.8f);
            Assert.Equal(Color.FromArgb(0x4C, 0xA7, 0xD8), weighted.Color);
            Assert.Equal(FillStyles.Solid, weighted.Fill);
            Assert.Equal(0.8f, weighted.Transparency);
            Assert.Equal(0.2f, box.Transparency);
        }

        [Fact]
        public void FillColoursFollowTheSeriesColoursOrTheLevelsOwnStyles()
        {
            StyleDefinition.Current = new StyleDefinition
            {
                PredefinedColors = new PredefinedColorList
                {
                    Colors = new[] { Color.Green, Color.Blue, Color.Orange }.Select(c => new PredefinedColorList.NamedColorSpecification { Color = c }).ToArray()
                },
                Chart = new PlotStyle()
            };
            var codings = new Codings { new Coding { Name = "a", Value = 1 }, new Coding { Name = "b", Value = 2 } };
            var dimension = new Dimension<Coding>();
            dimension.Add(codings[1.0], codings[2.0]);
            bool usedDefault;

            // Without custom styles each level takes its series colour.
            Assert.Equal(Color.Blue, PlotStyle.GetFillColor(dimension, 1, Color.Gray, out usedDefault));
            Assert.False(usedDefault);

            // With custom styles a level keeps its own colour, and one without a colour is filled
            // with the no-fill colour.
            codings.HasCustomStyles = true;
            codings[1.0].Style = new CodingStyle { Color = Color.Red };
            Assert.Equal(Color.Red, PlotStyle.GetFillColor(dimension, 0, Color.Gray, out usedDefault));
            Assert.False(usedDefault);
            Assert.Equal(Color.Gray, PlotStyle.GetFillColor(dimension, 1, Color.Gray, out usedDefault));
            Assert.True(usedDefault);
        }
    }
}
