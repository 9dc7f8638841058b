/*
 * Builds a UI definition with a proportional horizontal distribute layout of three checkboxes,
 * hosts it in a 400 by 200 form and lays it out. It then checks that the checkboxes share a row
 * and that their column starts follow the 1 : 3 width shares.
 */
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using Xunit;

namespace IxmeRa.UI.Windows.Tests
{
    public class HorizontalDistributeLayoutTests
    {
        /// <summary>
        /// Depth-first search through nested Controls collections that returns the first control
        /// with the given Name, or null if none matches.
        /// </summary>
        static Control Find(Control root, string name)
        {
            foreach (Control child in root.Controls)
            {
                // A matching child is returned at once; otherwise its own descendants are
                // searched.
                Control found = child.Name == name ? child : Find(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void ProportionalColumnsTakeTheChildrensWidthsAsShares()
        {
            var definition = new UIDefinition
            {
                Fixed = new FixedPanelDefinition
                {
                    Controls = new ElementDefinition[]
                    {
                        new HorizontalDistributeLayoutDefinition
                        {
                            DistributionType = HorizontalDistributeLayoutDefinition.DistributionTypes.Proportional,
                            Controls = new ElementDefinition[]
                            {
                                new CheckBoxDefinition { Id = "a", Label = "A", ValueBinding = "Flag", Width = 1 },
                                new CheckBoxDefinition { Id = "b", Label = "B", ValueBinding = "Flag", Width = 3 },
                                // No width: a share of 1.
                                new CheckBoxDefinition { Id = "c", Label = "C", ValueBinding = "Flag" },
                            },
                        },
                    },
                },
            };
            using (var form = new Form { ClientSize = new Size(400, 200) })
            {
                var host = new PanelControl { Dock = DockStyle.Fill };
                form.Controls.Add(host);
                using (var ui = new UIContainer(new ValueExpression(new UIContainerTests.Settings()), host, definition, true))
                {
                    // Showing the form and pumping pending messages gives the docked host its real
                    // size before DoLayout runs.
                    form.Show();
                    Application.DoEvents();
                    ui.DoLayout();
                    Control a = Find(host, "a"), b = Find(host, "b"), c = Find(host, "c");

                    Assert.Equal(a.Top, b.Top);
                    // Column starts are 6 pixels of gap plus the shares before them (1 : 3).
                    Assert.InRange((c.Left - b.Left - 6) - 3 * (b.Left - a.Left - 6), -3, 3);
                    // Without this, a zero width for a would pass the ratio check as 0 = 3 × 0.
                    Assert.True(b.Left - a.Left > 6);
                }
            }
        }
    }
}
