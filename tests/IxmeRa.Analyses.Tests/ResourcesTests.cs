using System.Drawing;
using System.Reflection;
using Xunit;

namespace IxmeRa.Analyses.Tests
{
    public class ResourcesTests
    {
        // The add-in finds the analyses' images by name through the assembly's Properties.Resources
        // (Stdlib.UI.Resources); each is the blank placeholder.
        [Fact]
        public void ImagesAreFoundByNameAsBlankPlaceholders()
        {
            Assembly analyses = typeof(IxmeRa.Analyses.Properties.Resources).Assembly;
            Bitmap histogram = IxmeRa.Stdlib.UI.Resources.GetImage("Histogram.L", analyses);

            Assert.Equal(new Size(32, 32), histogram.Size);
            Assert.Equal(0, histogram.GetPixel(16, 16).A);
            Assert.Null(IxmeRa.Analyses.Properties.Resources.ResourceManager.GetObject("NoSuchImage"));
        }
    }
}
