/*
 * Builds part of a ribbon description as a chain of object initializers. Tooltip texts become
 * FormattedStringDefinition objects, those are attached to buttons, buttons go into menus or
 * boxes, boxes into a group, and groups into a task, with each result stored in a field of the
 * builder. Part407 closes the "Diagnostic Accuracy" group and its task, and Part408 wraps that
 * task in a RibbonDefinition bound to DiagnosticPerformanceAnalysisController. The remaining
 * methods start the descriptive, transform, normality, partition and reference-limit controls. The
 * methods share those fields and must run in ascending order, because many initializers read
 * fields that an earlier method assigns.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using System;

    using IxmeRa.Analyses.DiagnosticPerformance;
    using IxmeRa.ExcelAddin.Excel.Ribbon;
    using IxmeRa.Stdlib;

    using RibbonBox = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox;
    using RibbonButton = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton;
    using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl;
    using RibbonGroup = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup;
    using RibbonMenu = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu;
    using RibbonSeparator = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator;
    using RibbonTask = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonTask;

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Completes the "Diagnostic Accuracy" group and the task that holds it. Array
            /// initializers copy the references the fields hold at that moment, so _4074 to _4080,
            /// _4024 to _4068 and _3908 must already be set. A field that is still null here leaves
            /// a null entry, and assigning that field later does not repair the array.
            /// </summary>
            internal void Part407()
            {
                // Every assignment in these methods is preceded by a RibbonTrace.At call, and its
                // argument rises by one each time, running from 2036 here to 2095 at the end.
                RibbonTrace.At(2036);
                // The tooltip is created before the menu because the menu's SuperTip reads _4084
                // when the menu is constructed.
                _4084 = new FormattedStringDefinition() { StringOnly = "Remove plots, estimators and tests from the analysis." };
                RibbonTrace.At(2037);
                _4072 = new RibbonMenu()
                {
                    Items = new RibbonControl[] { _4074, _4076, _4078, _4080 },
                    Label = "Tasks",
                    SuperTip = _4084,
                    Image = "Tasks",
                };
                RibbonTrace.At(2038);
                // The Tasks menu is not placed in the group directly; it is wrapped in the
                // horizontal stretching box _4070, which is the last entry of the group's Items.
                _4070 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Horizontal,
                    Layout = RibbonBox.Layouts.Stretch,
                    Items = new RibbonControl[] { _4072 },
                };
                RibbonTrace.At(2039);
                _4022 = new RibbonGroup()
                {
                    AutoScale = true,
                    Items = new RibbonControl[] { _4024, _4030, _4044, _4046, _4068, _4070 },
                    Label = "Diagnostic Accuracy",
                    Image = "",
                };
                RibbonTrace.At(2040);
                // The task lists _3908 before the group built just above. Part408 reads _3906, so
                // this method has to run before it.
                _3906 = new RibbonTask()
                {
                    Groups = new RibbonControl[] { _3908, _4022 },
                    Id = "Task",
                };
            }

            /// <summary>
            /// Registers the finished definition, then starts the next set of controls with the two
            /// descriptive plot buttons.
            /// </summary>
            internal void Part408()
            {
                RibbonTrace.At(2041);
                // Joins the control set _3842 with the task from Part407 and binds both to the
                // DiagnosticPerformanceAnalysisController type through ContextType.
                _3840 = new RibbonDefinition()
                {
                    ContextType = typeof(DiagnosticPerformanceAnalysisController),
                    Id = "DiagnosticPerformance",
                    Controls = _3842,
                    Task = _3906,
                };
                RibbonTrace.At(2042);
                _4088 = new RibbonBox() { Style = RibbonBox.BoxStyles.Horizontal, Layout = RibbonBox.Layouts.Stretch };
                RibbonTrace.At(2043);
                _4098 = new FormattedStringDefinition() { StringOnly = "Plot the distribution of the reference values." };
                RibbonTrace.At(2044);
                // Activate uses the dotted value "Descriptives.Histogram", while the two
                // statistics buttons built later use "Descriptives" alone.
                _4096 = new RibbonButton() { Action = "CreateHistogram", Activate = "Descriptives.Histogram", Label = "Histogram", SuperTip = _4098, Image = "Histogram1" };
                RibbonTrace.At(2045);
                // _4102 is created here but is read only by the Outlier Boxplot button in Part409.
                // If Part408 has not run first, that button gets a null SuperTip.
                _4102 = new FormattedStringDefinition() { StringOnly = "Plot the reference values and important features of the reference distribution." };
            }

            /// <summary>
            /// Pairs the Histogram and Outlier Boxplot buttons side by side in box _4094, then
            /// starts the first descriptive-statistics button.
            /// </summary>
            internal void Part409()
            {
                RibbonTrace.At(2046);
                _4100 = new RibbonButton() { Action = "CreateUnivariatePlot", Activate = "Descriptives.UnivariatePlot", Label = "Outlier Boxplot", SuperTip = _4102, Image = "UnivariatePlot" };
                RibbonTrace.At(2047);
                _4094 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Horizontal,
                    Layout = RibbonBox.Layouts.Stretch,
                    Items = new RibbonControl[] { _4096, _4100 },
                };
                RibbonTrace.At(2048);
                _4108 = new FormattedStringDefinition() { StringOnly = "Show descriptive statistics – mean, variance, standard deviation, skewness, and kurtosis." };
                RibbonTrace.At(2049);
                _4106 = new RibbonButton() { Action = "CreateMomentsTable", Activate = "Descriptives", Label = "Mean and Central Moments", SuperTip = _4108 };
                RibbonTrace.At(2050);
                // This tooltip is read by the Median and Quartiles button in Part410.
                _4112 = new FormattedStringDefinition() { StringOnly = "Show descriptive statistics – minimum, maximum, median, and quartiles." };
            }

            /// <summary>
            /// Stacks the two statistics buttons in the vertical box _4104, adds separator _4114,
            /// and opens the transform list with its "None" entry.
            /// </summary>
            internal void Part410()
            {
                RibbonTrace.At(2051);
                _4110 = new RibbonButton() { Action = "CreateMedianQuartilesTable", Activate = "Descriptives", Label = "Median and Quartiles", SuperTip = _4112 };
                RibbonTrace.At(2052);
                _4104 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonBox.Layouts.Stretch,
                    Items = new RibbonControl[] { _4106, _4110 },
                };
                RibbonTrace.At(2053);
                _4114 = new RibbonSeparator();
                RibbonTrace.At(2054);
                _4122 = new FormattedStringDefinition() { StringOnly = "No transformation." };
                RibbonTrace.At(2055);
                // The transform buttons share Action "CreateTransform" and Activate "Transform".
                // Among those three fields, only Value differs: None, Reciprocal, Log, Cubert,
                // Sqrt, Power, Exponential and ExponentialModulus. Value is therefore what tells
                // one transform apart from another.
                _4120 = new RibbonButton() { Action = "CreateTransform", Value = "None", Label = "None", SuperTip = _4122, Activate = "Transform" };
            }

            /// <summary>
            /// Builds the Reciprocal and Logarithm buttons. The cube-root tooltip is built here but
            /// is read in Part412.
            /// </summary>
            internal void Part411()
            {
                RibbonTrace.At(2056);
                // Each "\r\n\r\n" in a tooltip string puts a blank line between paragraphs of the
                // tooltip text.
                _4126 = new FormattedStringDefinition() { StringOnly = "Transform x to 1/x, a very strong transformation with a drastic effect on distribution shape. Note that the reciprocal reverses order among values of the same sign (largest becomes smallest).\r\n\r\nIt cannot be applied to zero values, and although it can be applied to negative values it is not useful unless all values are the same sign." };
                RibbonTrace.At(2057);
                _4124 = new RibbonButton() { Action = "CreateTransform", Value = "Reciprocal", Label = "Reciprocal", SuperTip = _4126, Activate = "Transform" };
                RibbonTrace.At(2058);
                _4130 = new FormattedStringDefinition() { StringOnly = "Transform x to log base of x, a strong transformation with a major effect on distribution shape used for reducing right skewness. One unit on a logarithmic scale means a multiplication by the base of logarithm being used.\r\n\r\nIt cannot be applied to zero or negative values." };
                RibbonTrace.At(2059);
                _4128 = new RibbonButton() { Action = "CreateTransform", Value = "Log", Label = "Logarithm", SuperTip = _4130, Activate = "Transform" };
                RibbonTrace.At(2060);
                _4134 = new FormattedStringDefinition() { StringOnly = "Transform x to x^(1/3), a fairly strong transformation with a substantial effect on distribution shape (although it is weaker than the logarithm) used for reducing right skewness." };
            }

            /// <summary>
            /// Builds the Cube root, Square root and Box-Cox buttons, each one after the tooltip it
            /// reads.
            /// </summary>
            internal void Part412()
            {
                RibbonTrace.At(2061);
                _4132 = new RibbonButton() { Action = "CreateTransform", Value = "Cubert", Label = "Cube root", SuperTip = _4134, Activate = "Transform" };
                RibbonTrace.At(2062);
                _4138 = new FormattedStringDefinition() { StringOnly = "Transform x to x^(1/2) = sqrt(x), a transformation with a moderate effect on distribution shape (it is weaker than the logarithm and the cube root) used for reducing right skewness.\r\n\r\nIt cannot be applied to negative values." };
                RibbonTrace.At(2063);
                _4136 = new RibbonButton() { Action = "CreateTransform", Value = "Sqrt", Label = "Square root", SuperTip = _4138, Activate = "Transform" };
                RibbonTrace.At(2064);
                _4142 = new FormattedStringDefinition() { StringOnly = "Transform x to x^lambda, a family of power transformations used for reducing left or right skewness with the effect on distribution shape dependent on the lambda parameter.\r\n\r\nIt cannot be applied to zero or negative values." };
                RibbonTrace.At(2065);
                _4140 = new RibbonButton() { Action = "CreateTransform", Value = "Power", Label = "Box-Cox power function", SuperTip = _4142, Activate = "Transform" };
            }

            /// <summary>
            /// Builds the Manly exponential button, separator _4148 and the 2-stage button. In the
            /// menu, this separator sits between the single-step transforms and the 2-stage entry.
            /// </summary>
            internal void Part413()
            {
                RibbonTrace.At(2066);
                _4146 = new FormattedStringDefinition() { StringOnly = "Transform x to exp(x * gamma), a family of exponential transformations used for reducing left or right skewness with the effect on distribution shape dependent on the gamma parameter." };
                RibbonTrace.At(2067);
                _4144 = new RibbonButton() { Action = "CreateTransform", Value = "Exponential", Label = "Manly exponential function", SuperTip = _4146, Activate = "Transform" };
                RibbonTrace.At(2068);
                _4148 = new RibbonSeparator();
                RibbonTrace.At(2069);
                _4152 = new FormattedStringDefinition() { StringOnly = "Transform to Normality using a 2-stage transformation of the exponential function to remove skewness and the modulus transform to remove kurtosis." };
                RibbonTrace.At(2070);
                _4150 = new RibbonButton() { Action = "CreateTransform", Value = "ExponentialModulus", Label = "2-stage exponential / modulus", SuperTip = _4152, Activate = "Transform" };
            }

            /// <summary>
            /// Assembles the transform menu and its box, then creates the Normality button, which
            /// Part415 boxes.
            /// </summary>
            internal void Part414()
            {
                RibbonTrace.At(2071);
                _4154 = new FormattedStringDefinition() { StringOnly = "Transform the reference distribution." };
                RibbonTrace.At(2072);
                // The Items order sets the menu order: None, Reciprocal, Logarithm, Cube root,
                // Square root, Box-Cox, Manly, separator, 2-stage. Every entry comes from Part410
                // through Part413, so all of those methods must have run before this one.
                _4118 = new RibbonMenu()
                {
                    Items = new RibbonControl[] { _4120, _4124, _4128, _4132, _4136, _4140, _4144, _4148, _4150 },
                    Label = "Transform",
                    SuperTip = _4154,
                    Image = "Transform",
                };
                RibbonTrace.At(2073);
                // As with _4070 for the Tasks menu, the menu sits inside a horizontal stretching
                // box rather than standing on its own.
                _4116 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Horizontal,
                    Layout = RibbonBox.Layouts.Stretch,
                    Items = new RibbonControl[] { _4118 },
                };
                RibbonTrace.At(2074);
                _4160 = new FormattedStringDefinition() { StringOnly = "Test if the distribution of the reference population the reference sample group represents is Normal." };
                RibbonTrace.At(2075);
                _4158 = new RibbonButton() { Action = "TestNormality", Activate = "Normality.NormalPlot", Label = "Normality", SuperTip = _4160, Image = "NormalPlot" };
            }

            /// <summary>
            /// Stacks Normality above Partition in the vertical box _4156 and adds separator _4166.
            /// It also prepares the first reference-limit tooltip for Part416.
            /// </summary>
            internal void Part415()
            {
                RibbonTrace.At(2076);
                _4164 = new FormattedStringDefinition() { StringOnly = "Partition the reference individuals into subgroups with separate reference intervals." };
                RibbonTrace.At(2077);
                // Partition has Action "SelectXs" but sets no Activate, unlike the Normality
                // button it is stacked with.
                _4162 = new RibbonButton() { Action = "SelectXs", Label = "Partition", SuperTip = _4164, Image = "Partition" };
                RibbonTrace.At(2078);
                _4156 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonBox.Layouts.Stretch,
                    Items = new RibbonControl[] { _4158, _4162 },
                };
                RibbonTrace.At(2079);
                _4166 = new RibbonSeparator();
                RibbonTrace.At(2080);
                _4174 = new FormattedStringDefinition() { StringOnly = "Compute the reference limits using a non-parametric quantile estimator." };
            }

            /// <summary>
            /// Builds the three quantile-based estimator buttons. Each shares Action
            /// "CreateIntervalEstimate" and Activate "ReferenceInterval", and Value selects the
            /// estimator.
            /// </summary>
            internal void Part416()
            {
                RibbonTrace.At(2081);
                _4172 = new RibbonButton() { Action = "CreateIntervalEstimate", Value = "Quantile", Label = "Quantile", SuperTip = _4174, Activate = "ReferenceInterval" };
                RibbonTrace.At(2082);
                // Worked example of the (N+1)p position named in this text: with N = 119 and p =
                // 0.025 it is 120 × 0.025 = 3, and with p = 0.975 it is 117.
                _4178 = new FormattedStringDefinition() { StringOnly = "Compute the reference limits using the Harrell-Davis non-parametric quantile estimator.\r\n\r\nNote that the Harrell-Davis quantile estimator is the limit of a bootstrap average of the (N+1)p quantile as the number of bootstrap samples becomes infinitely large." };
                RibbonTrace.At(2083);
                _4176 = new RibbonButton() { Action = "CreateIntervalEstimate", Value = "HarrellDavisQuantile", Label = "Harrell-Davis Quantile", SuperTip = _4178, Activate = "ReferenceInterval" };
                RibbonTrace.At(2084);
                _4182 = new FormattedStringDefinition() { StringOnly = "Compute the reference limits using a bootstrapped non-parametric quantile estimator." };
                RibbonTrace.At(2085);
                _4180 = new RibbonButton() { Action = "CreateIntervalEstimate", Value = "BootstrapQuantile", Label = "Bootstrap Quantile", SuperTip = _4182, Activate = "ReferenceInterval" };
            }

            /// <summary>
            /// Builds the Biweight and Normal Quantile buttons the same way, then separator _4192.
            /// In the menu, that separator splits the estimator entries from the transference
            /// entry.
            /// </summary>
            internal void Part417()
            {
                RibbonTrace.At(2086);
                _4186 = new FormattedStringDefinition() { StringOnly = "Compute the reference limits using Horn's biweight prediction interval estimator.\r\n\r\nAssumes the distribution is symmetric, has been transformed to symmetry, or forced to symmetry by reflection around the median." };
                RibbonTrace.At(2087);
                _4184 = new RibbonButton() { Action = "CreateIntervalEstimate", Value = "BiweightQuantile", Label = "Biweight Quantile", SuperTip = _4186, Activate = "ReferenceInterval" };
                RibbonTrace.At(2088);
                _4190 = new FormattedStringDefinition() { StringOnly = "Compute the reference limits using the Normal quantile estimator.\r\n\r\nAssumes the distribution is Normal." };
                RibbonTrace.At(2089);
                _4188 = new RibbonButton() { Action = "CreateIntervalEstimate", Value = "NormalQuantile", Label = "Normal Quantile", SuperTip = _4190, Activate = "ReferenceInterval" };
                RibbonTrace.At(2090);
                _4192 = new RibbonSeparator();
            }

            internal void Part418()
            {
                RibbonTrace.At(2091);
                _4196 = new FormattedStringDefinition() { StringOnly = "Compute the reference limits by transference from an existing measurement procedure, or another laboratory." };
                RibbonTrace.At(2092);
                // Transference uses its own Action "TestTransference" and carries no Value, so it
                // stands apart from the CreateIntervalEstimate buttons above it.
                _4194 = new RibbonButton() { Action = "TestTransference", Label = "Transference", SuperTip = _4196, Activate = "Transference" };
                RibbonTrace.At(2093);
                _4198 = new FormattedStringDefinition() { StringOnly = "Estimate the reference limits that contain a given proportion of the reference distribution." };
                RibbonTrace.At(2094);
                // Unlike the Tasks and Transform menus, this menu sets its own Action
                // "CreateDefaultIntervalEstimate" and its own Activate. Its Items order is
                // Quantile, Harrell-Davis, Bootstrap, Biweight, Normal, separator, Transference,
                // and it reads fields from Part415 through Part418.
                _4170 = new RibbonMenu()
                {
                    Items = new RibbonControl[] { _4172, _4176, _4180, _4184, _4188, _4192, _4194 },
                    Action = "CreateDefaultIntervalEstimate",
                    Label = "Estimate Limits",
                    SuperTip = _4198,
                    Image = "ReferenceInterval",
                    Activate = "ReferenceInterval"
                };
                RibbonTrace.At(2095);
                // Wraps the limits menu in a horizontal stretching box, the same pattern used for
                // the Tasks and Transform menus.
                _4168 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Horizontal,
                    Layout = RibbonBox.Layouts.Stretch,
                    Items = new RibbonControl[] { _4170 },
                };
            }
        }
    }
}
