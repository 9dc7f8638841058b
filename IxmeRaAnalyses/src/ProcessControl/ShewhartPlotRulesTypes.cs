namespace IxmeRa.Analyses.ProcessControl
{
    public enum ShewhartPlotRulesTypes
    {
        NelsonWhole,
        Nelson,
        WesternElectric,
        Westgard,
        None,
        ShowOnlyOutOfControl,
        Disable,
        One,
        Two,
        Three,
        AllPlotRules,
    }
}
