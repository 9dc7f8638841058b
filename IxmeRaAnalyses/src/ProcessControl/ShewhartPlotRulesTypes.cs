namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// The run rules a Shewhart chart applies: None is the standard test alone (a point beyond the
    /// control limits; the ribbon's "Standard"), then the Western Electric, Nelson, Montgomery and
    /// custom rules (the variable chart's ribbon names them Disable, One, Two, Three, AllPlotRules),
    /// and Westgard's (Levey-Jennings). The task pane's editable rules grid shows for Custom alone.
    /// </summary>
    public enum ShewhartPlotRulesTypes
    {
        None,
        WesternElectric,
        Nelson,
        Montgomery,
        Custom,
        ShowOnlyOutOfControl,
        Westgard,
        NelsonWhole = None,
        Disable = None,
        One = WesternElectric,
        Two = Nelson,
        Three = Montgomery,
        AllPlotRules = Custom,
        WECO = WesternElectric,
    }
}
