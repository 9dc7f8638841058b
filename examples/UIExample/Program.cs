/*
 * Binds a task pane definition to a plain settings object and drives the resulting controls from
 * code. BuildDefinition describes two check boxes, a drop-down and a numeric edit, each bound to a
 * PlotSettings property by name. Main hosts that definition in a form through a UIContainer, and
 * finds the generated controls by Id once the form is shown. It then sets each control as a user
 * would and prints the settings after every step, so the console shows whether each change reached
 * the object. The container is built before Application.Run and disposed after Run returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace UIExample
{
    /// <summary>
    /// The plain object the pane edits.
    /// </summary>
    public class PlotSettings
    {
        public enum Layouts { Jitter, Align, Spread }

        public bool DotPlot { get; set; }
        public Layouts Layout { get; set; }
        public double ConfidenceLevel { get; set; }
        public bool LabelPoints { get; set; }

        public PlotSettings()
        {
            // The start line therefore prints 95, so the later edit to 99 is visible in the
            // output.
            ConfidenceLevel = 95;
        }

        public override string ToString()
        {
            return string.Format("DotPlot={0} Layout={1} ConfidenceLevel={2} LabelPoints={3}", DotPlot, Layout, ConfidenceLevel, LabelPoints);
        }
    }

    /// <summary>
    /// Builds a task pane definition in code, as the add-in's UI builders do, shows it bound to a
    /// PlotSettings in a form, works its controls as a user would and prints the object after each
    /// change. With --stay the form stays open afterwards.
    /// </summary>
    public static class Program
    {
        static UIDefinition BuildDefinition()
        {
            var dotPlot = new CheckBoxDefinition { Id = "dotPlot", Label = "Dot plot", ValueBinding = "DotPlot" };
            // Each item carries the enum value the bound Layout property takes, so item order
            // matters: Main picks index 2, which is Spread.
            var layout = new DropdownDefinition
            {
                Id = "layout",
                Label = "Layout",
                ItemSize = DropdownDefinition.ItemSizes.normal,
                Items = new[]
                {
                    new DropdownDefinition.Item { Label = "Jitter", _enumValue = PlotSettings.Layouts.Jitter },
                    new DropdownDefinition.Item { Label = "Align", _enumValue = PlotSettings.Layouts.Align },
                    new DropdownDefinition.Item { Label = "Spread", _enumValue = PlotSettings.Layouts.Spread },
                },
                ValueBinding = "Layout",
            };
            var confidence = new EditNumericDefinition
            {
                Id = "confidence",
                Label = "Confidence level",
                NumberType = EditNumericDefinition.NumberTypes.@double,
                Width = 60,
                ValueBinding = "ConfidenceLevel",
            };
            var labelPoints = new CheckBoxDefinition { Id = "labelPoints", Label = "Label points", ValueBinding = "LabelPoints" };

            // DotPlot, Layout and ConfidenceLevel go in the fixed panel, and LabelPoints goes in a
            // collapsible panel that Main opens before using it.
            return new UIDefinition
            {
                // The fixed panel is the vertical layout at the top of the pane.
                Fixed = new FixedPanelDefinition
                {
                    Id = "main",
                    LeftMargin = 110,
                    Controls = new ElementDefinition[] { dotPlot, layout, confidence },
                },
                CollapsiblePanels = new[]
                {
                    new CollapsiblePanelDefinition
                    {
                        // Main passes this Id to ui.Activate before it checks labelPoints.
                        Id = "labels",
                        Caption = "Labels",
                        Controls = new ElementDefinition[]
                        {
                            new VerticalLayoutDefinition { Controls = new ElementDefinition[] { labelPoints } },
                        },
                    },
                },
            };
        }

        /// <summary>
        /// Searches depth first through every nested child and returns the first control whose Name
        /// matches. It returns null when no control matches.
        /// </summary>
        static Control Find(Control root, string name)
        {
            foreach (Control child in root.Controls)
            {
                if (child.Name == name)
                    return child;
                Control found = Find(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        [STAThread]
        public static int Main(string[] args)
        {
            // The flag may appear anywhere among the arguments.
            bool stay = Array.IndexOf(args, "--stay") >= 0;
            Application.EnableVisualStyles();

            var settings = new PlotSettings();
            var form = new Form { Text = "IxmeRa UI example", ClientSize = new Size(320, 420) };
            var host = new PanelControl { Dock = DockStyle.Fill };
            form.Controls.Add(host);
            var ui = new UIContainer(new ValueExpression(settings), host, BuildDefinition(), true);
            Console.WriteLine("start:        " + settings);

            // The controls are driven from Shown, after the form is displayed, rather than
            // straight after the container is built.
            form.Shown += delegate
            {
                var dotPlot = (CheckBoxControl)Find(host, "dotPlot");
                var layout = (DropDownControl)Find(host, "layout");
                var confidence = (EditNumericControl)Find(host, "confidence");
                var labelPoints = (CheckBoxControl)Find(host, "labelPoints");

                dotPlot.Checked = true;
                Console.WriteLine("dot plot on:  " + settings);
                layout.SelectedIndex = 2;
                Console.WriteLine("layout:       " + settings);
                // The value is typed as text, as a user would enter it, and Validate is called
                // before the settings are printed.
                confidence.Text = "99";
                confidence.Validate();
                Console.WriteLine("confidence:   " + settings);
                // The labels panel is opened first, and only then is the check box inside it set.
                ui.Activate("labels");
                labelPoints.Checked = true;
                Console.WriteLine("label points: " + settings);

                // Without --stay the form closes, so Application.Run returns and the program exits
                // with code 0.
                if (!stay)
                {
                    form.Close();
                }
            };
            Application.Run(form);
            // The container is disposed only after Run returns, once the form has closed.
            ui.Dispose();
            return 0;
        }
    }
}
