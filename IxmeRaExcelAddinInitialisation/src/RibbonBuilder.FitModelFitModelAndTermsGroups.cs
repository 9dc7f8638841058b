/*
 * Builds part of the add-in's ribbon definition for fitting models: tooltip texts, a menu of nine
 * curve fits, buttons for fit, model and term reports, boxes, three groups labelled Fit, Model and
 * Terms, and gallery tiles for residual plots. The work is split across Part302 to Part312. Each
 * of these makes five field assignments on the shared RibbonBuilder, and each assignment follows a
 * RibbonTrace.At call with the next consecutive number, from 1511 to 1565. Controls are built
 * bottom-up: a tooltip before the button that takes it as SuperTip, buttons before the menu or box
 * that lists them, and boxes before their group. So the Part methods must run in ascending order.
 */
using System;
using Addin = IxmeRa.ExcelAddin;
using RibbonDefinition = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;

using Stdlib = IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation {
 public partial class Initialisation : Addin.IInitialisation {
 private sealed partial class RibbonBuilder 
 {
 /// <summary>
 /// Builds the first two fit buttons and prepares the cubic tooltip (_3044) that Part303 reads.
 /// Part303 therefore depends on this method having run first.
 /// </summary>
 internal void Part302() {
 // Each trace number is one higher than the previous call, so the sequence runs unbroken through
 // all the Part methods.
 RibbonTrace.At(1511);
 
 // The tooltip must be assigned before the button below, because SuperTip = _3036 reads the
 // field's value at that moment.
 this._3036 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Fit a straight line using linear least squares regression."};
 RibbonTrace.At(1512);

 // All nine fit buttons share the action CreateSimpleFit and the activation key Fit. Only Value
 // tells the handler which curve to fit, so Value must stay unique within the menu.
 this._3034 = new RibbonDefinition.RibbonButton {
 Action = "CreateSimpleFit", 
 Label = "Line", 
 Value = "Line", 
 Activate = "Fit", 
 SuperTip = _3036, 
 Image = "FitLine"};
 RibbonTrace.At(1513);
 
 this._3040 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Fit a 2nd degree polynomial using least squares regression."};
 RibbonTrace.At(1514);

 // Value Polynomial2 pairs with the label's degree. The same pattern continues up to Polynomial6.
 this._3038 = new RibbonDefinition.RibbonButton {
 Action = "CreateSimpleFit", 
 Label = "Polynomial 2 - Quadratic", 
 Value = "Polynomial2", 
 Activate = "Fit", 
 SuperTip = _3040, 
 Image = "FitPolynomial"};
 RibbonTrace.At(1515);
 
 this._3044 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Fit a 3rd degree polynomial using least squares regression."};
}

/// <summary>
/// Takes its first SuperTip from _3044, which Part302 set, and prepares _3048 and _3052 for its own
/// buttons.
/// </summary>
internal void Part303() {
 RibbonTrace.At(1516);

 // Unlike the line, quadratic, logarithmic, exponential and power buttons, the polynomial buttons
 // from degree 3 up set no Image.
 this._3042 = new RibbonDefinition.RibbonButton {
 Action = "CreateSimpleFit", 
 Label = "Polynomial 3 - Cubic", 
 Value = "Polynomial3", 
 Activate = "Fit", 
 SuperTip = _3044};
 RibbonTrace.At(1517);
 
 this._3048 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Fit a 4th degree polynomial using least squares regression."};
 RibbonTrace.At(1518);

 this._3046 = new RibbonDefinition.RibbonButton {
 Action = "CreateSimpleFit", 
 Label = "Polynomial 4 - Quartic", 
 Value = "Polynomial4", 
 Activate = "Fit", 
 SuperTip = _3048};
 RibbonTrace.At(1519);
 
 this._3052 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Fit a 5th degree polynomial using least squares regression."};
 RibbonTrace.At(1520);

 this._3050 = new RibbonDefinition.RibbonButton {
 Action = "CreateSimpleFit", 
 Label = "Polynomial 5", 
 Value = "Polynomial5", 
 Activate = "Fit", 
 SuperTip = _3052};
}

/// <summary>
/// Finishes the sixth-degree polynomial and logarithmic buttons, and leaves _3064 ready for the
/// exponential button in Part305.
/// </summary>
internal void Part304() {
 RibbonTrace.At(1521);
 
 this._3056 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Fit a 6th degree polynomial using least squares regression."};
 RibbonTrace.At(1522);

 this._3054 = new RibbonDefinition.RibbonButton {
 Action = "CreateSimpleFit", 
 Label = "Polynomial 6", 
 Value = "Polynomial6", 
 Activate = "Fit", 
 SuperTip = _3056};
 RibbonTrace.At(1523);
 
 this._3060 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Fit a logarithmic function curve using least squares regression."};
 RibbonTrace.At(1524);

 this._3058 = new RibbonDefinition.RibbonButton {
 Action = "CreateSimpleFit", 
 Label = "Logarithmic", 
 Value = "Logarithmic", 
 Activate = "Fit", 
 SuperTip = _3060, 
 Image = "FitLogarithmic"};
 RibbonTrace.At(1525);
 
 this._3064 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Fit an exponential function curve using least squares regression."};
}

/// <summary>
/// Completes the last two fit buttons and then assembles the Fit menu. The menu needs all nine
/// buttons, from Part302 to this method, to be assigned already.
/// </summary>
internal void Part305() {
 RibbonTrace.At(1526);

 this._3062 = new RibbonDefinition.RibbonButton {
 Action = "CreateSimpleFit", 
 Label = "Exponential", 
 Value = "Exponential", 
 Activate = "Fit", 
 SuperTip = _3064, 
 Image = "FitExponential"};
 RibbonTrace.At(1527);
 
 this._3068 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Fit a power function curve using least squares regression."};
 RibbonTrace.At(1528);

 this._3066 = new RibbonDefinition.RibbonButton {
 Action = "CreateSimpleFit", 
 Label = "Power", 
 Value = "Power", 
 Activate = "Fit", 
 SuperTip = _3068, 
 Image = "FitPower"};
 RibbonTrace.At(1529);
 
 this._3070 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Fit a linear model and show an overview of the fitted model."};
 RibbonTrace.At(1530);

 // The array takes the field values as they are at this point. Reassigning any of the nine fields
 // later would not change the menu. The order of the items gives the order in the menu, from Line
 // through Polynomial 6, then Logarithmic, Exponential and Power.
 this._3032 = new RibbonDefinition.RibbonMenu {
 Items = new RibbonDefinition.RibbonControl[] { 
 _3034, _3038, _3042, _3046, _3050, _3054, _3058, _3062, _3066}, 
 Label = "Fit", 
 SuperTip = _3070, 
 Image = "Beta"};
}

/// <summary>
/// Puts the Fit menu into a horizontal box and starts the two estimate buttons that Part307 stacks
/// vertically.
/// </summary>
internal void Part306() {
 RibbonTrace.At(1531);

 // _3032 comes from Part305. The other four items must also be assigned before this line, or the
 // box keeps whatever the fields held then.
 this._2996 = new RibbonDefinition.RibbonBox {
 Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal, 
 Layout = RibbonDefinition.RibbonBox.Layouts.None, 
 Items = new RibbonDefinition.RibbonControl[] { 
 _2998, _3020, _3024, _3028, _3032}};
 RibbonTrace.At(1532);
 
 this._3076 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Show measures of the proportion of the variation explained by the model - RMSE, R²."};
 RibbonTrace.At(1533);

 // Both estimate buttons share the activation key Fit.FitEstimates and carry no Value, so only
 // Action tells them apart.
 this._3074 = new RibbonDefinition.RibbonButton {
 Action = "CreateSummaryOfFitTable", 
 Label = "Summary of Fit", 
 Activate = "Fit.FitEstimates", 
 SuperTip = _3076};
 RibbonTrace.At(1534);
 
 this._3080 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Show the parameter estimates."};
 RibbonTrace.At(1535);

 this._3078 = new RibbonDefinition.RibbonButton {
 Action = "CreateParameterEstimatesTable", 
 Label = "Parameter Estimates", 
 Activate = "Fit.FitEstimates", 
 SuperTip = _3080};
}

/// <summary>
/// Closes the Fit group and begins the Model group's contents.
/// </summary>
internal void Part307() {
 RibbonTrace.At(1536);

 // A vertical box stacks the two estimate buttons one above the other.
 this._3072 = new RibbonDefinition.RibbonBox {
 Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical, 
 Layout = RibbonDefinition.RibbonBox.Layouts.None, 
 Items = new RibbonDefinition.RibbonControl[] { 
 _3074, _3078}};
 RibbonTrace.At(1537);

 // The group lists its four boxes in display order. _3072 is the vertical box just built, and
 // _2996 holds the Fit menu.
 this._2986 = new RibbonDefinition.RibbonGroup {
 AutoScale = true, 
 Label = "Fit", 
 Image = "FitModel", 
 Items = new RibbonDefinition.RibbonControl[] { 
 _2988, _2994, _2996, _3072}};
 RibbonTrace.At(1538);
 
 this._3088 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Plot the predicted response against observed response values to visualize agreement and compare the model against the null model."};
 RibbonTrace.At(1539);

 // This button has the activation key ModelEffect, the same as the Test Effect of Model button in
 // Part308.
 this._3086 = new RibbonDefinition.RibbonButton {
 Action = "CreateModelLeveragePlot", 
 Label = "Predicted against Actual", 
 Activate = "ModelEffect", 
 SuperTip = _3088, 
 Image = "ActualPredictedPlot"};
 RibbonTrace.At(1540);

 // A box holding a single item still wraps the button, so it sits beside the vertical box of the
 // Model group.
 this._3084 = new RibbonDefinition.RibbonBox {
 Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal, 
 Layout = RibbonDefinition.RibbonBox.Layouts.None, 
 Items = new RibbonDefinition.RibbonControl[] { _3086}};
}

/// <summary>
/// Builds the two model test buttons and stacks them in _3090, which Part309 places in the Model
/// group.
/// </summary>
internal void Part308() {
 RibbonTrace.At(1541);
 
 this._3094 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Estimate the effect of the model, and test if the model fits significantly better than the null model."};
 RibbonTrace.At(1542);

 this._3092 = new RibbonDefinition.RibbonButton {
 Action = "CreateModelEffectTest", 
 Label = "Test Effect of Model", 
 Activate = "ModelEffect", 
 SuperTip = _3094};
 RibbonTrace.At(1543);
 
 this._3098 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Estimate the effect of the model, and test if the model fits significantly better than the null model."};
 RibbonTrace.At(1544);

 // This button's activation key is LackOfFit, separate from the ModelEffect key of the button
 // above.
 this._3096 = new RibbonDefinition.RibbonButton {
 Action = "CreateLackOfFitTest", 
 Label = "Test Lack of Fit", 
 Activate = "LackOfFit", 
 SuperTip = _3098};
 RibbonTrace.At(1545);

 this._3090 = new RibbonDefinition.RibbonBox {
 Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical, 
 Layout = RibbonDefinition.RibbonBox.Layouts.None, 
 Items = new RibbonDefinition.RibbonControl[] { 
 _3092, 
 _3096}};
}

/// <summary>
/// Closes the Model group, then builds the leverage button and its box for the Terms group.
/// </summary>
internal void Part309() {
 RibbonTrace.At(1546);

 // The group reuses the image of the Predicted against Actual button as its own icon.
 this._3082 = new RibbonDefinition.RibbonGroup {
 AutoScale = true, 
 Label = "Model", 
 Image = "ActualPredictedPlot", 
 Items = new RibbonDefinition.RibbonControl[] { 
 _3084, 
 _3090}};
 RibbonTrace.At(1547);
 
 this._3106 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Plot the effect of adding a term to the model."};
 RibbonTrace.At(1548);

 // CreateTermLeveragePlots shares the activation key TermEffects with the Test Effect of Terms
 // button in Part310.
 this._3104 = new RibbonDefinition.RibbonButton {
 Action = "CreateTermLeveragePlots", 
 Label = "Leverage of each Term", 
 Activate = "TermEffects", 
 SuperTip = _3106, 
 Image = "LeveragePlot"};
 RibbonTrace.At(1549);

 this._3102 = new RibbonDefinition.RibbonBox {
 Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal, 
 Layout = RibbonDefinition.RibbonBox.Layouts.None, 
 Items = new RibbonDefinition.RibbonControl[] { _3104}};
 RibbonTrace.At(1550);
 
 this._3112 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Estimate the effect of adding each term to the model, and test if the term contributes to the model."};
}

/// <summary>
/// Finishes the Terms group. _3112 must already come from Part309, and _3102 from Part309 as well.
/// </summary>
internal void Part310() {
 RibbonTrace.At(1551);

 this._3110 = new RibbonDefinition.RibbonButton {
 Action = "CreateTermEffectTests", 
 Label = "Test Effect of Terms", 
 Activate = "TermEffects", 
 SuperTip = _3112};
 RibbonTrace.At(1552);
 
 this._3116 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Estimate the least-squares means for each categorical effect of the model."};
 RibbonTrace.At(1553);

 // Effect Means has its own activation key, TermEffectMeans, rather than TermEffects.
 this._3114 = new RibbonDefinition.RibbonButton {
 Action = "CreateTermEffectMeans", 
 Label = "Effect Means", 
 Activate = "TermEffectMeans", 
 SuperTip = _3116};
 RibbonTrace.At(1554);

 this._3108 = new RibbonDefinition.RibbonBox {
 Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical, 
 Layout = RibbonDefinition.RibbonBox.Layouts.None, 
 Items = new RibbonDefinition.RibbonControl[] { 
 _3110, 
 _3114}};
 RibbonTrace.At(1555);

 // The order is a horizontal box with the leverage button, then a vertical box with the two term
 // buttons. This matches the layout of the Model group.
 this._3100 = new RibbonDefinition.RibbonGroup {
 AutoScale = true, 
 Label = "Terms", 
 Image = "LeveragePlot", 
 Items = new RibbonDefinition.RibbonControl[] { 
 _3102, 
 _3108}};
}

/// <summary>
/// Starts the residual gallery. Gallery items carry values taken from ResidualsTask.GalleryIds
/// instead of string literals.
/// </summary>
internal void Part311() {
 RibbonTrace.At(1556);
 
 this._3128 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Plot the residuals against the response as a scatter plot."};
 RibbonTrace.At(1557);
 
 // The three gallery items run from a single scatter plot (Default), through the 3-up (Basic), to
 // the 5-up (Full) layout.
 this._3126 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem {
 Value = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.GalleryIds.Default, 
 Label = "Residual Plot", 
 SuperTip = _3128, 
 Image = "ResidualPlotGallery"};
 RibbonTrace.At(1558);
 
 this._3132 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Plot the residuals against the response as a scatter plot, and a histogram and normal plot."};
 RibbonTrace.At(1559);
 
 this._3130 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem {
 Value = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.GalleryIds.Basic, 
 Label = "3-up Plot", 
 SuperTip = _3132, 
 Image = "ResidualPlotGallery3Up"};
 RibbonTrace.At(1560);
 
 this._3136 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Plot the residuals against the response as a scatter plot, a histogram, normal plot, sequence plot, and lag plot."};
}

/// <summary>
/// Completes the residual gallery and the More... button that shares its activation key.
/// </summary>
internal void Part312() {
 RibbonTrace.At(1561);
 
 this._3134 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem {
 Value = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.GalleryIds.Full, 
 Label = "5-up Plot", 
 SuperTip = _3136, 
 Image = "ResidualPlotGallery5Up"};
 RibbonTrace.At(1562);

 // With three items and Columns = 3, the tiles fill one row. Each tile is 128 wide by 256 high.
 // The items array reads _3126 and _3130, so Part311 must run first.
 this._3124 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems {
 Columns = 3, 
 Rows = 0, 
 ItemHeight = 256, 
 ItemWidth = 128, 
 GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.Tiles, 
 Activate = "Residuals.ResidualPlot", 
 GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { 
 _3126, _3130, _3134}};
 RibbonTrace.At(1563);
 
 this._3140 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Plot the residuals against the response."};
 RibbonTrace.At(1564);

 // The More... button reuses the Residuals.ResidualPlot activation key of the gallery. Its Value
 // is the literal Default, not the GalleryIds constant.
 this._3138 = new RibbonDefinition.RibbonButton {
 Action = "CreateResidualPlot", 
 Label = "More...", 
 Value = "Default", 
 Activate = "Residuals.ResidualPlot", 
 SuperTip = _3140};
 RibbonTrace.At(1565);
 
 // This longer tooltip is the fifth assignment of the method. No control in this method reads it.
 this._3142 = new Stdlib.FormattedStringDefinition {
 StringOnly = "Plot the residuals to check if the fitted model and assumptions are consistent with the data. Judge normality of the residuals with the histogram and normality plot. Judge independence with the sequence and lag plots."};
}
}}}
