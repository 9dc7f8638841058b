/*
 * Builds, step by step, the ribbon definition for the Pareto analysis, then starts the controls of
 * a group-comparison ribbon. Each Part method creates ribbon objects (tooltips, gallery items,
 * buttons, labels), builds each one in a local variable, sets its properties and stores it in a
 * numbered field. Later steps read those fields to assemble containers from the bottom up: items
 * into item sets, item sets into galleries, galleries and buttons into boxes, boxes into groups,
 * and groups into a task. In Part150 the task and a control box are joined into a RibbonDefinition
 * bound to ParetoAnalysisController. The numbered fields are the only shared state, so the parts
 * must run in a fixed order: any step that reads a field must follow the step that writes it, or
 * the container arrays receive null.
 */
#pragma warning disable 1591, 1573, 0307
using System;
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        /// <summary>
        /// Defines the ribbon of the user interface.
        /// </summary>
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes the first Pareto gallery. It creates the comparative chart item, packs it
            /// with the already stored _1438 into a two-column item set, and wraps that set in a
            /// gallery with Id "Menu". The result lands in _1434, which Part144 places in box _1432
            /// and Part150 uses as the definition's Controls.
            /// </summary>
            internal void Part143()
            {
                RibbonTrace.At(716);
                // The tooltip is created and stored before the item that references it, because
                // the item reads it back through this._1444.
                this._1444 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Plot the defects by category under different conditions." };
                RibbonTrace.At(717);
                var @this = this;
                // The item is built in a local and written to _1442 only after every property is
                // set, so the field keeps its previous value (null if never assigned) until the
                // item is complete; the same pattern repeats for every object below.
                var tmp_1442 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                // The enum value is given as a raw integer cast, so this item depends on the
                // numbering of GalleryIds. The single-chart item in Part144 uses 1 and this
                // comparative one uses 3; both must be kept in step with the enum if its members
                // change.
                tmp_1442.Value = ((IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask.GalleryIds)(3));
                tmp_1442.Label = @"Comparative Pareto Chart";
                tmp_1442.SuperTip = this._1444;
                tmp_1442.Image = @"ParetoGalleryMatrix";
                @this._1442 = tmp_1442;
                RibbonTrace.At(718);
                var @this0 = this;
                var tmp_1436 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems();
                tmp_1436.Columns = 2;
                tmp_1436.Rows = 0;
                tmp_1436.ItemHeight = 128;
                tmp_1436.ItemWidth = 128;
                tmp_1436.GalleryItemStyle = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.IconAndLabel;
                tmp_1436.Activate = @"Pareto";
                // The order of this array sets the order of the items in the gallery. _1438 is not
                // assigned in this method, so it must be set before Part143 runs, or the first
                // slot holds null.
                tmp_1436.GalleryItems = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { this._1438, this._1442 };
                @this0._1436 = tmp_1436;
                RibbonTrace.At(719);
                this._1446 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Identify the most frequently occurring defects." };
                RibbonTrace.At(720);
                var @this1 = this;
                var tmp_1434 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery();
                // Items reads the _1436 set just above, so these two steps cannot swap.
                tmp_1434.Items = this._1436;
                tmp_1434.Label = @"Pareto";
                tmp_1434.SuperTip = this._1446;
                tmp_1434.Image = @"Pareto";
                // This gallery has no Commands array, unlike the _1454 gallery built in Part145,
                // which adds a "More..." button. The Id "Menu" is set only on this gallery.
                tmp_1434.Id = @"Menu";
                @this1._1434 = tmp_1434;
            }

            /// <summary>
            /// Wraps the menu gallery in a horizontal box, then starts a second, parallel Pareto
            /// gallery by creating its single-chart and comparative items, each with its own
            /// tooltip. It requires _1434 from Part143.
            /// </summary>
            internal void Part144()
            {
                RibbonTrace.At(721);
                var @this = this;
                var tmp_1432 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
                tmp_1432.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.NotSet;
                tmp_1432.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Horizontal;
                // The box holds a single control, the "Menu" gallery, and becomes the Controls of
                // the Pareto definition in Part150.
                tmp_1432.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1434 };
                @this._1432 = tmp_1432;
                RibbonTrace.At(722);
                // The second gallery's items get fresh tooltip objects (_1460, _1464) instead of
                // reusing _1444, even where the text matches Part143. Each item therefore owns a
                // separate FormattedStringDefinition instance.
                this._1460 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Plot the defects by category." };
                RibbonTrace.At(723);
                var @this0 = this;
                var tmp_1458 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                // These two items differ only in Value (1 against 3), label, tooltip text and
                // image. Both Values are raw casts into the same GalleryIds enum.
                tmp_1458.Value = ((IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask.GalleryIds)(1));
                tmp_1458.Label = @"Single Pareto Chart";
                tmp_1458.SuperTip = this._1460;
                tmp_1458.Image = @"ParetoGallery1";
                @this0._1458 = tmp_1458;
                RibbonTrace.At(724);
                this._1464 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Plot the defects by category under different conditions." };
                RibbonTrace.At(725);
                var @this1 = this;
                var tmp_1462 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                tmp_1462.Value = ((IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask.GalleryIds)(3));
                tmp_1462.Label = @"Comparative Pareto Chart";
                tmp_1462.SuperTip = this._1464;
                tmp_1462.Image = @"ParetoGalleryMatrix";
                @this1._1462 = tmp_1462;
            }

            /// <summary>
            /// Assembles the second gallery from the two items made in Part144, adds a "More..."
            /// command button, and wraps the gallery in box _1452. It needs _1458 and _1462 to be
            /// set first.
            /// </summary>
            internal void Part145()
            {
                RibbonTrace.At(726);
                var @this = this;
                var tmp_1456 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems();
                tmp_1456.Columns = 2;
                tmp_1456.Rows = 0;
                tmp_1456.ItemHeight = 128;
                tmp_1456.ItemWidth = 128;
                tmp_1456.GalleryItemStyle = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.IconAndLabel;
                tmp_1456.Activate = @"Pareto";
                // The single-chart item comes first and the comparative item second, the same
                // order as in the "Menu" gallery.
                tmp_1456.GalleryItems = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { this._1458, this._1462 };
                @this._1456 = tmp_1456;
                RibbonTrace.At(727);
                var @this0 = this;
                var tmp_1466 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                // The button's Value is the string "Default", whereas the gallery items carry
                // GalleryIds enum values. Its Activate "Pareto" matches the Activate value of the
                // item set above.
                tmp_1466.Action = @"CreateParetoPlot";
                tmp_1466.Value = @"Default";
                tmp_1466.Activate = @"Pareto";
                tmp_1466.Label = @"More...";
                @this0._1466 = tmp_1466;
                RibbonTrace.At(728);
                this._1468 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Identify the most frequently occurring defects." };
                RibbonTrace.At(729);
                var @this1 = this;
                var tmp_1454 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery();
                tmp_1454.Items = this._1456;
                // Commands is separate from Items: the tiles come from the _1456 item set, while
                // this array holds the extra button. As a result, the button is not sized by
                // ItemHeight or ItemWidth.
                tmp_1454.Commands = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1466 };
                tmp_1454.Label = @"Pareto";
                tmp_1454.SuperTip = this._1468;
                // No Id is set here, unlike the _1434 gallery, which has Id "Menu".
                tmp_1454.Image = @"Pareto";
                @this1._1454 = tmp_1454;
                RibbonTrace.At(730);
                var @this2 = this;
                // This box becomes the first item of the "Pareto" group _1450 in Part148.
                var tmp_1452 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
                tmp_1452.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.NotSet;
                tmp_1452.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Horizontal;
                tmp_1452.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1454 };
                @this2._1452 = tmp_1452;
            }

            /// <summary>
            /// Creates the "Categories:" label and the Combine and Reorder buttons, which Part147
            /// puts together in box _1470. Apart from their own tooltips, these controls read no
            /// fields.
            /// </summary>
            internal void Part146()
            {
                RibbonTrace.At(731);
                var @this = this;
                var tmp_1472 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonLabel();
                tmp_1472.Label = @"Categories:";
                @this._1472 = tmp_1472;
                RibbonTrace.At(732);
                this._1476 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Combine two or more categories into a single category." };
                RibbonTrace.At(733);
                var @this0 = this;
                // The category buttons here and the Vary Color button in Part147 share Activate
                // "Categories", while the gallery item sets and the Frequencies button use
                // "Pareto".
                var tmp_1474 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                tmp_1474.Action = @"CombineCategories";
                tmp_1474.Activate = @"Categories";
                tmp_1474.Label = @"Combine";
                tmp_1474.SuperTip = this._1476;
                tmp_1474.Image = @"ParetoCombineBar";
                @this0._1474 = tmp_1474;
                RibbonTrace.At(734);
                this._1480 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Reorder the categories." };
                RibbonTrace.At(735);
                var @this1 = this;
                var tmp_1478 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                tmp_1478.Action = @"SortCategories";
                tmp_1478.Activate = @"Categories";
                tmp_1478.Label = @"Reorder";
                tmp_1478.SuperTip = this._1480;
                tmp_1478.Image = @"ParetoReorderBar";
                @this1._1478 = tmp_1478;
            }

            /// <summary>
            /// Closes the category row in box _1470 and starts the next row. It creates an empty
            /// label, the Vary Color button, and the tooltip that the Frequencies button in Part148
            /// reads. It requires _1472, _1474 and _1478 from Part146.
            /// </summary>
            internal void Part147()
            {
                RibbonTrace.At(736);
                var @this = this;
                var tmp_1470 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
                // BoxStyle2 is used for both three-control rows (_1470 and _1482), while the boxes
                // holding a gallery or the Tasks menu use NotSet.
                tmp_1470.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.BoxStyle2;
                tmp_1470.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Horizontal;
                tmp_1470.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1472, this._1474, this._1478 };
                @this._1470 = tmp_1470;
                RibbonTrace.At(737);
                var @this0 = this;
                // This label takes the first slot of _1482, matching the position that
                // "Categories:" holds in _1470, so both BoxStyle2 rows contain a label followed by
                // two buttons.
                var tmp_1484 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonLabel();
                tmp_1484.Label = @"";
                @this0._1484 = tmp_1484;
                RibbonTrace.At(738);
                this._1488 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Vary the color the categories." };
                RibbonTrace.At(739);
                var @this1 = this;
                var tmp_1486 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                tmp_1486.Action = @"VaryCategoriesColor";
                tmp_1486.Activate = @"Categories";
                tmp_1486.Label = @"Vary Color";
                tmp_1486.SuperTip = this._1488;
                tmp_1486.Image = @"ParetoVaryBarColor";
                @this1._1486 = tmp_1486;
                RibbonTrace.At(740);
                // _1492 is created here but read only in Part148, so Part147 must run before it.
                this._1492 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Show the frequency distribution – frequency, relative frequency, cumulative frequency." };
            }

            /// <summary>
            /// Completes the second row, gathers the three boxes into the "Pareto" group _1450, and
            /// creates the two press buttons that Part149 puts into the Tasks menu. It reads _1452
            /// from Part145, _1470 from Part147 and _1484 and _1486 from Part147.
            /// </summary>
            internal void Part148()
            {
                RibbonTrace.At(741);
                var @this = this;
                var tmp_1490 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                tmp_1490.Action = @"CreateFrequenciesTable";
                // This button sits in the row with Vary Color, yet its Activate is "Pareto" rather
                // than "Categories".
                tmp_1490.Activate = @"Pareto";
                tmp_1490.Label = @"Frequencies";
                tmp_1490.SuperTip = this._1492;
                tmp_1490.Image = @"FrequencyTable";
                @this._1490 = tmp_1490;
                RibbonTrace.At(742);
                var @this0 = this;
                var tmp_1482 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
                tmp_1482.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.BoxStyle2;
                tmp_1482.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Horizontal;
                tmp_1482.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1484, this._1486, this._1490 };
                @this0._1482 = tmp_1482;
                RibbonTrace.At(743);
                var @this1 = this;
                var tmp_1450 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup();
                tmp_1450.AutoScale = true;
                // Group order is: the gallery box from Part145, the category row, then the
                // frequency row. AutoScale is set only on this group; the Tasks group _1494 leaves
                // it unset.
                tmp_1450.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1452, this._1470, this._1482 };
                tmp_1450.Label = @"Pareto";
                tmp_1450.Image = @"Pareto";
                @this1._1450 = tmp_1450;
                RibbonTrace.At(744);
                var @this2 = this;
                // These press buttons set only Action and Label: no Activate, tooltip or image.
                // Their labels "Pareto" and "Categories" reuse names that appear as Activate
                // values above.
                var tmp_1500 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
                tmp_1500.Action = @"RemoveParetoTask";
                tmp_1500.Label = @"Pareto";
                @this2._1500 = tmp_1500;
                RibbonTrace.At(745);
                var @this3 = this;
                var tmp_1502 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
                tmp_1502.Action = @"RemoveCategoriesTask";
                tmp_1502.Label = @"Categories";
                @this3._1502 = tmp_1502;
            }

            /// <summary>
            /// Builds the Tasks menu from the two press buttons, boxes the menu, and wraps that box
            /// in a second group. It then combines the "Pareto" group _1450 with the new group into
            /// the RibbonTask _1448.
            /// </summary>
            internal void Part149()
            {
                RibbonTrace.At(746);
                this._1504 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Remove plots, estimators and tests from the analysis." };
                RibbonTrace.At(747);
                var @this = this;
                var tmp_1498 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
                // The menu lists the Pareto entry before the Categories entry, in the order the
                // press buttons were created in Part148.
                tmp_1498.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1500, this._1502 };
                tmp_1498.Label = @"Tasks";
                tmp_1498.SuperTip = this._1504;
                tmp_1498.Image = @"Tasks";
                @this._1498 = tmp_1498;
                RibbonTrace.At(748);
                var @this0 = this;
                var tmp_1496 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
                tmp_1496.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.NotSet;
                tmp_1496.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Horizontal;
                tmp_1496.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1498 };
                @this0._1496 = tmp_1496;
                RibbonTrace.At(749);
                var @this1 = this;
                var tmp_1494 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup();
                // This group has an Image but no Label, unlike _1450, which sets both.
                tmp_1494.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1496 };
                tmp_1494.Image = @"Tasks";
                @this1._1494 = tmp_1494;
                RibbonTrace.At(750);
                var @this2 = this;
                var tmp_1448 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonTask();
                // Groups lists the "Pareto" group before the Tasks group. Both fields must already
                // be set, which is why Part148 and the earlier steps of this method come first.
                tmp_1448.Groups = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1450, this._1494 };
                tmp_1448.Id = @"Task";
                @this2._1448 = tmp_1448;
            }

            /// <summary>
            /// Produces the finished Pareto definition from the Controls box _1432 and the task
            /// _1448, then begins the group-comparison controls with two descriptive statistics
            /// buttons.
            /// </summary>
            internal void Part150()
            {
                RibbonTrace.At(751);
                var @this = this;
                var tmp_1430 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition();
                // ContextType holds a Type, which ties this definition to
                // ParetoAnalysisController. Its Id "Pareto" is the same string used as the
                // Activate value of the Pareto controls.
                tmp_1430.ContextType = typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController);
                tmp_1430.Id = @"Pareto";
                // Controls takes the box holding the "Menu" gallery (Part143, Part144), while Task
                // holds the group tree that contains the second gallery and its "More..." button.
                tmp_1430.Controls = this._1432;
                tmp_1430.Task = this._1448;
                @this._1430 = tmp_1430;
                RibbonTrace.At(752);
                this._1514 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Show descriptive statistics for each group – mean, variance, standard deviation, and standard error." };
                RibbonTrace.At(753);
                var @this0 = this;
                var tmp_1512 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                // From here on, Action names carry a "CompareGroups." prefix and Activate values
                // are dotted pairs, unlike the unprefixed Pareto names above. These buttons also
                // set no Image.
                tmp_1512.Action = @"CompareGroups.CreateMomentsTable";
                tmp_1512.Activate = @"Descriptives.Descriptives";
                tmp_1512.Label = @"Mean and Central Moments";
                tmp_1512.SuperTip = this._1514;
                @this0._1512 = tmp_1512;
                RibbonTrace.At(754);
                this._1518 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Show descriptive statistics for each group – minimum, maximum, median, and quartiles." };
                RibbonTrace.At(755);
                var @this1 = this;
                var tmp_1516 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                tmp_1516.Action = @"CompareGroups.CreateMedianQuartilesTable";
                tmp_1516.Activate = @"Descriptives.Descriptives";
                tmp_1516.Label = @"Median and Quartiles";
                tmp_1516.SuperTip = this._1518;
                @this1._1516 = tmp_1516;
            }

            /// <summary>
            /// Assembles the "Univariate" gallery from _1522, _1576 and _1580, which this method
            /// reads but does not set, so they must be assigned before it runs. It then creates a
            /// separator, the contingency table button, and the tooltip for the clustered bar item.
            /// </summary>
            internal void Part157()
            {
                RibbonTrace.At(786);
                var @this = this;
                var tmp_1520 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery();
                tmp_1520.Items = this._1522;
                // As with the second Pareto gallery, the extra control goes in Commands, separate
                // from the item set in Items.
                tmp_1520.Commands = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { this._1576 };
                tmp_1520.Label = @"Univariate";
                tmp_1520.SuperTip = this._1580;
                tmp_1520.Image = @"UnivariatePlotGrouped";
                @this._1520 = tmp_1520;
                RibbonTrace.At(787);
                // The separator is stored in _1582 with no properties set, and this method places
                // it in no container.
                this._1582 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(788);
                this._1586 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Show the joint and conditional frequency distributions - frequencies, and relative frequencies." };
                RibbonTrace.At(789);
                var @this0 = this;
                var tmp_1584 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                tmp_1584.Action = @"CompareGroups.CreateContingencyTable";
                // The Activate value "Frequencies.ContingencyTable" differs from the
                // "Frequencies.FrequencyPlot" value used by the item set in Part158, even though
                // both belong to the frequency controls.
                tmp_1584.Activate = @"Frequencies.ContingencyTable";
                tmp_1584.Label = @"Contingency Table";
                tmp_1584.SuperTip = this._1586;
                @this0._1584 = tmp_1584;
                RibbonTrace.At(790);
                // _1594 is read in Part158 by the clustered bar item, so this step must come
                // first.
                this._1594 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Plot the conditional frequencies as a clustered bar plot." };
            }

            /// <summary>
            /// Builds the two conditional-distribution gallery items and packs them into item set
            /// _1590 with Activate "Frequencies.FrequencyPlot". It ends by creating tooltip _1602,
            /// which no method in this file reads.
            /// </summary>
            internal void Part158()
            {
                RibbonTrace.At(791);
                var @this = this;
                var tmp_1592 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                // Unlike the Pareto items, Value here uses named members of
                // FrequenciesTask.GalleryIds rather than integer casts, so this item follows the
                // enum's names instead of its numbering.
                tmp_1592.Value = IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.GalleryIds.ClusteredBar;
                tmp_1592.Label = @"Conditional Distribution - Clustered Bar";
                tmp_1592.SuperTip = this._1594;
                tmp_1592.Image = @"FrequencyPlotClustered";
                @this._1592 = tmp_1592;
                RibbonTrace.At(792);
                this._1598 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Plot the conditional frequencies as a stacked bar plot." };
                RibbonTrace.At(793);
                var @this0 = this;
                var tmp_1596 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                tmp_1596.Value = IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.GalleryIds.StackedBar;
                // Only the label and image name mark this as the 100% variant; its Value is the
                // StackedBar member.
                tmp_1596.Label = @"Conditional Distribution - 100% Stacked Bar";
                tmp_1596.SuperTip = this._1598;
                tmp_1596.Image = @"FrequencyPlotStacked100";
                @this0._1596 = tmp_1596;
                RibbonTrace.At(794);
                var @this1 = this;
                var tmp_1590 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems();
                tmp_1590.Columns = 2;
                tmp_1590.Rows = 0;
                tmp_1590.ItemHeight = 128;
                tmp_1590.ItemWidth = 128;
                tmp_1590.GalleryItemStyle = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.IconAndLabel;
                tmp_1590.Activate = @"Frequencies.FrequencyPlot";
                // The layout matches the Pareto item sets: two columns of 128 by 128
                // icon-and-label tiles, with the clustered item first and the stacked item second.
                tmp_1590.GalleryItems = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { this._1592, this._1596 };
                @this1._1590 = tmp_1590;
                RibbonTrace.At(795);
                this._1602 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Plot the joint or conditional frequencies." };
            }
        }
    }
}
#pragma warning restore 1591, 1573
