using System;
using System.Drawing;
using IxmeRa.ExcelAddin;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using static IxmeRa.UI.Windows.XML.UIDefinition;
using IxmeRa.Services;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation {
	/// <summary>
	/// Initialisation code. This file is generated do not edit.
	/// </summary>
	public partial class Initialisation: Addin.IInitialisation {
		/// <summary>
		/// Builder instance for model analyses.
		/// </summary>
		private sealed partial class FitModelAnalysisControllerUIBuilder
		{
			internal void Part90() {
				FitModelAnalysisControllerUIBuilder _self = this;
				EditNumericDefinition _50910 = new EditNumericDefinition() { VariableId=50910, NumberType=EditNumericDefinition.NumberTypes.Decimal, Label="Prediction interval", SuperTip=_50912, Width=50, ValueBinding="IndividualConfidenceLevel" };
				_self._50910 = _50910;
				VerticalLayoutDefinition _50908 = new VerticalLayoutDefinition() { Controls=new ElementDefinition[] { _50910 }, VariableId=50908, LeftMargin=140, ShowErrorsAfter=false, AnchorToBottom=false };
				_self._50908 = _50908;
				VerticalLayoutDefinition _50872 = new VerticalLayoutDefinition() { Controls=new ElementDefinition[] { _50874, _50878, _50902, _50904, _50908 }, VariableId=50872, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false };
				_self._50872 = _50872;
				CollapsiblePanelDefinition _50854 = new CollapsiblePanelDefinition() { Caption="Predict Y", Controls=new ElementDefinition[] { _50856, _50864, _50870, _50872 }, ValueBinding="PredictY", VariableId=50854, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false };
				_self._50854 = _50854;
				GridDefinition.TextGridColumnDefinition _50920 = new GridDefinition.TextGridColumnDefinition() { VariableId=50920, Title="ID", Fixed=false, Required=false, Width=0, MinWidth=20, MaxLength=255, FillWeight=0, AllowNegative=true, Value="ID", ReadOnly=false, Type=GridDefinition.GridColumnDefinition.Types.Text };
				_self._50920 = _50920;
			}

			internal void Part91() {
				FitModelAnalysisControllerUIBuilder _self = this;
				GridDefinition.NumericOrPercentGridColumnDefinition _50922 = new GridDefinition.NumericOrPercentGridColumnDefinition() { VariableId=50922, Title="Y", Fixed=false, Required=false, Width=120, MinWidth=20, MaxLength=255, FillWeight=0, AllowNegative=true, Value="Value", ReadOnly=false, Type=GridDefinition.GridColumnDefinition.Types.Decimal };
				_self._50922 = _50922;
				_50924 = new FormattedStringDefinition() { StringOnly="Ys at which to estimate X values." };
				GridDefinition _50918 = new GridDefinition() { ColumnsDefinition=new GridDefinition.GridColumnDefinition[] { _50920, _50922 }, Height=0, MaxHeight=2147483647, HeightScale=HeightScale.None, AllowAdd=true, DeleteRemovesRow=false, AllowRemove=true, AllowRemoveAll=true, MaxItems=2147483647, Label="Predictions", SuperTip=_50924, ValueBinding="InversePredictionValues", VariableId=50918, ShowSelectionWhenFocussedOnly=false, AlwaysSelection=false };
				_self._50918 = _50918;
				VerticalLayoutDefinition _50916 = new VerticalLayoutDefinition() { Controls=new ElementDefinition[] { _50918 }, VariableId=50916, LeftMargin=0, ShowErrorsAfter=false, AnchorToBottom=false };
				_self._50916 = _50916;
				SeparatorDefinition _50926 = new SeparatorDefinition() { VariableId=50926, Size=SeparatorDefinition.Sizes.Small, Rule=false };
				_self._50926 = _50926;
			}

			internal void Part92() {
				_50934 = new FormattedStringDefinition() { StringOnly="Optional. Compute a confidence interval for the prediction mean." };
				FitModelAnalysisControllerUIBuilder _self = this;
				EditNumericDefinition _50932 = new EditNumericDefinition() { VariableId=50932, NumberType=EditNumericDefinition.NumberTypes.Decimal, Label="Mean confidence interval", SuperTip=_50934, Width=50, ValueBinding="PredictionConfidenceLevel" };
				_self._50932 = _50932;
				_50938 = new FormattedStringDefinition() { StringOnly="Confidence bounds to compute." };
				DropdownDefinition _50936 = new DropdownDefinition() { VariableId=50936, ItemLabel="Symbolic", ItemSize=0, SuperTip=_50938, ValueBinding="ConfidenceBounds" };
				_self._50936 = _50936;
				HorizontalLayoutDefinition _50930 = new HorizontalLayoutDefinition() { VariableId=50930, Controls=new ElementDefinition[] { _50932, _50936 }, Gap=2, LeftMargin=190, ShowErrorsAfter=true, AnchorToBottom=false };
				_self._50930 = _50930;
			}

			internal void Part93() {
				_50944 = new FormattedStringDefinition() { StringOnly="Compute the confidence interval to have the given coverage at each individual prediction." };
				_50942 = new DropdownDefinition.Item() { Label="Individual - Student's t", SuperTip=_50944, _enumValue=IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod.Individual };
				_50948 = new FormattedStringDefinition() { StringOnly="Compute the confidence interval to have the given coverage simultaneously over the entire possible set of intervals." };
				_50946 = new DropdownDefinition.Item() { Label="Simultaneous - Working-Hotelling", SuperTip=_50948, _enumValue=IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod.Simultaneous };
				_50950 = new FormattedStringDefinition() { StringOnly="Method to use to compute the confidence interval for the predicted X." };
			}

			internal void Part94() {
				FitModelAnalysisControllerUIBuilder _self = this;
				DropdownDefinition _50940 = new DropdownDefinition() { VariableId=50940, ItemSize=0, Items=new DropdownDefinition.Item[] { _50942, _50946 }, Label="Method", SuperTip=_50950, ValueBinding="ComputationMethod" };
				_self._50940 = _50940;
				VerticalLayoutDefinition _50928 = new VerticalLayoutDefinition() { Controls=new ElementDefinition[] { _50930, _50940 }, VariableId=50928, LeftMargin=190, ShowErrorsAfter=false, AnchorToBottom=false };
				_self._50928 = _50928;
				CollapsiblePanelDefinition _50914 = new CollapsiblePanelDefinition() { Caption="Inverse Predict X given Y", Controls=new ElementDefinition[] { _50916, _50926, _50928 }, ValueBinding="InversePrediction", VariableId=50914, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false };
				_self._50914 = _50914;
				_Tasks _50150 = new _Tasks() { CollapsiblePanels=new CollapsiblePanelDefinition[] { _50152, _50404, _50462, _50496, _50558, _50716, _50826, _50854, _50914 } };
				_self._50150 = _50150;
				_50960 = new DropdownDefinition.Item() { Label="Logit", _enumValue=IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis.FitTypes.Logit };
			}

			internal void Part95() {
				_50962 = new DropdownDefinition.Item() { Label="Probit", _enumValue=IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis.FitTypes.Probit };
				_50964 = new FormattedStringDefinition() { StringOnly="Fit function." };
				FitModelAnalysisControllerUIBuilder _self = this;
				DropdownDefinition _50958 = new DropdownDefinition() { VariableId=50958, ItemSize=0, Items=new DropdownDefinition.Item[] { _50960, _50962 }, Label="Model", SuperTip=_50964, ValueBinding="FitType" };
				_self._50958 = _50958;
				VerticalLayoutDefinition _50956 = new VerticalLayoutDefinition() { Controls=new ElementDefinition[] { _50958 }, VariableId=50956, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false };
				_self._50956 = _50956;
				SeparatorDefinition _50966 = new SeparatorDefinition() { VariableId=50966, Size=SeparatorDefinition.Sizes.Small, Rule=false };
				_self._50966 = _50966;
			}

			internal void Part96() {
				_50972 = new FormattedStringDefinition() { StringOnly="Show descriptive statistics for each variable – mean, standard deviation, minimum, median, maximum." };
				FitModelAnalysisControllerUIBuilder _self = this;
				CheckBoxDefinition _50970 = new CheckBoxDefinition() { Label="Descriptives for each variable", SuperTip=_50972, ValueBinding="ShowUnivariateDescriptives", VariableId=50970 };
				_self._50970 = _50970;
				VerticalLayoutDefinition _50968 = new VerticalLayoutDefinition() { Controls=new ElementDefinition[] { _50970 }, VariableId=50968, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false };
				_self._50968 = _50968;
				SeparatorDefinition _50976 = new SeparatorDefinition() { VariableId=50976, Size=SeparatorDefinition.Sizes.Small, Rule=false };
				_self._50976 = _50976;
				_50980 = new FormattedStringDefinition() { StringOnly="Show the model equation to predict the response given the values of the predictors." };
			}

			internal void Part97() {
				FitModelAnalysisControllerUIBuilder _self = this;
				CheckBoxDefinition _50978 = new CheckBoxDefinition() { Label="Model equation", SuperTip=_50980, ValueBinding="ShowModelEquation", VariableId=50978 };
				_self._50978 = _50978;
				SeparatorDefinition _50982 = new SeparatorDefinition() { VariableId=50982, Size=SeparatorDefinition.Sizes.Small, Rule=false };
				_self._50982 = _50982;
				_50986 = new FormattedStringDefinition() { StringOnly="Show the parameter estimates." };
				CheckBoxDefinition _50984 = new CheckBoxDefinition() { Label="Parameter estimates", SuperTip=_50986, ValueBinding="ShowParameterEstimates", VariableId=50984 };
				_self._50984 = _50984;
				_50994 = new FormattedStringDefinition() { StringOnly="Optional. Compute a confidence interval for each parameter." };
			}

			internal void Part98() {
				FitModelAnalysisControllerUIBuilder _self = this;
				EditNumericDefinition _50992 = new EditNumericDefinition() { VariableId=50992, NumberType=EditNumericDefinition.NumberTypes.Decimal, Label="Confidence interval", SuperTip=_50994, Width=50, ValueBinding="ParameterConfidenceLevel" };
				_self._50992 = _50992;
				VerticalLayoutDefinition _50990 = new VerticalLayoutDefinition() { Controls=new ElementDefinition[] { _50992 }, VariableId=50990, LeftMargin=140, ShowErrorsAfter=false, AnchorToBottom=false };
				_self._50990 = _50990;
				SeparatorDefinition _50996 = new SeparatorDefinition() { VariableId=50996, Size=SeparatorDefinition.Sizes.None, Rule=false };
				_self._50996 = _50996;
				CheckBoxDefinition _50998 = new CheckBoxDefinition() { Label="Hypothesis test", ValueBinding="HypothesisTest", VariableId=50998 };
				_self._50998 = _50998;
				_51004 = new FormattedStringDefinition() { StringOnly="Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
			}
		}
	}
}
