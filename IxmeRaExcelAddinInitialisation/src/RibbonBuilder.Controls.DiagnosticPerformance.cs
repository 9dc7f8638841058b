/*
 * Builds, step by step, the controls of one ribbon group and the start of a second one. Each
 * control and expression is kept in a RibbonBuilder field so a later step can refer to it. The
 * Part methods must run in ascending order, because several read fields that earlier ones write.
 * Every box, menu and group takes its children as an array filled from fields at construction, so
 * it can only be built after those children. Controls up to group 1077 use _10320 as their
 * Expression, and those after it use _10562; each step is preceded by a RibbonTrace.At number,
 * rising by one from 4211 to 4290.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
  using IxmeRa.ExcelAddin.Excel;
  using IxmeRa.ExcelAddin.Excel.Ribbon;
  using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
  using IxmeRa.Stdlib;
  using IxmeRa.Analyses.DiagnosticPerformance;
  using System;

  public partial class Initialisation : Addin.IInitialisation
  {
    private sealed partial class RibbonBuilder
    {
      /// <summary>
      /// Builds separator 1081 and box 1082 around button 1093. The button comes first because the
      /// box's child array copies the field's value at that moment.
      /// </summary>
      internal void Part842()
      {
        RibbonTrace.At(4211);
        _10367 = new RibbonSeparatorControl(_3930, null, null) { Id = 1081, Expression = _10320 };
        RibbonTrace.At(4212);
        _10374 = new MethodExpression(_10320, _10376);
        RibbonTrace.At(4213);
        _10371 = new RibbonButtonControl(_3934, null, null, _10374, null) { Id = 1093, Expression = _10320 };
        RibbonTrace.At(4214);
        _10369 = new RibbonBoxControl(_3932, _10320, null) { Id = 1082, ChildControls = new RibbonControl[] { _10371 }, Expression = _10320 };
        RibbonTrace.At(4215);
        _10383 = new MethodExpression(_10320, _10385);
      }

      internal void Part843()
      {
        RibbonTrace.At(4216);
        _10380 = new RibbonButtonControl(_3940, null, null, _10383, null) { Id = 1094, Expression = _10320 };
        RibbonTrace.At(4217);
        // This one condition (more than one test) is shared by buttons 1095, 1099, 1100 and 1101. It must
        // exist before Part843 through Part845 build those buttons, and it compares the same two
        // expressions the qualitative group rebuilds in Part857.
        _10390 = new BinaryOperatorExpression(_10320, Expression.Operators.NotEquals, _10330, _10335);
        RibbonTrace.At(4218);
        _10393 = new MethodExpression(_10320, _10395);
        RibbonTrace.At(4219);
        // Unlike 1093 and 1094, this button passes the _10390 comparison as its third constructor
        // argument instead of null.
        _10387 = new RibbonButtonControl(_3944, null, _10390, _10393, null) { Id = 1095, Expression = _10320 };
        RibbonTrace.At(4220);
        _10402 = new MethodExpression(_10320, _10404);
      }

      /// <summary>
      /// Builds the first three entries of menu 1096 (button 1097, separator 1098, button 1099) and
      /// the method expression that button 1100 needs in Part845.
      /// </summary>
      internal void Part844()
      {
        RibbonTrace.At(4221);
        _10399 = new RibbonButtonControl(_3950, null, null, _10402, null) { Id = 1097, Expression = _10320 };
        RibbonTrace.At(4222);
        _10406 = new RibbonSeparatorControl(_3954, null, null) { Id = 1098, Expression = _10320 };
        RibbonTrace.At(4223);
        _10411 = new MethodExpression(_10320, _10413);
        RibbonTrace.At(4224);
        _10408 = new RibbonButtonControl(_3956, null, _10390, _10411, null) { Id = 1099, Expression = _10320 };
        RibbonTrace.At(4225);
        _10418 = new MethodExpression(_10320, _10420);
      }

      /// <summary>
      /// Finishes menu 1096 and wraps it in box 1083, so it needs Part843 for _10380, _10387 and
      /// _10390 and Part844 for the menu's first entries.
      /// </summary>
      internal void Part845()
      {
        RibbonTrace.At(4226);
        _10415 = new RibbonButtonControl(_3960, null, _10390, _10418, null) { Id = 1100, Expression = _10320 };
        RibbonTrace.At(4227);
        _10425 = new MethodExpression(_10320, _10427);
        RibbonTrace.At(4228);
        _10422 = new RibbonButtonControl(_3964, null, _10390, _10425, null) { Id = 1101, Expression = _10320 };
        RibbonTrace.At(4229);
        // The child order matches creation order: 1097, then separator 1098, then the three
        // buttons that share _10390.
        _10397 = new RibbonMenuControl(_3948, null, null, null) { Id = 1096, ChildControls = new RibbonControl[] { _10399, _10406, _10408, _10415, _10422 }, Expression = _10320 };
        RibbonTrace.At(4230);
        _10378 = new RibbonBoxControl(_3938, _10320, null) { Id = 1083, ChildControls = new RibbonControl[] { _10380, _10387, _10397 }, Expression = _10320 };
      }

      internal void Part846()
      {
        RibbonTrace.At(4231);
        _10429 = new RibbonSeparatorControl(_3970, null, null) { Id = 1084, Expression = _10320 };
        RibbonTrace.At(4232);
        _10436 = new MethodExpression(_10320, _10438);
        RibbonTrace.At(4233);
        _10433 = new RibbonButtonControl(_3974, null, null, _10436, null) { Id = 1102, Expression = _10320 };
        RibbonTrace.At(4234);
        _10431 = new RibbonBoxControl(_3972, _10320, null) { Id = 1085, ChildControls = new RibbonControl[] { _10433 }, Expression = _10320 };
        RibbonTrace.At(4235);
        _10447 = new MethodExpression(_10320, _10449);
      }

      /// <summary>
      /// Builds buttons 1105 to 1107, which Part848 places in menu 1103; each passes null as its
      /// third argument, so none depends on a comparison.
      /// </summary>
      internal void Part847()
      {
        RibbonTrace.At(4236);
        _10444 = new RibbonButtonControl(_3982, null, null, _10447, null) { Id = 1105, Expression = _10320 };
        RibbonTrace.At(4237);
        _10454 = new MethodExpression(_10320, _10456);
        RibbonTrace.At(4238);
        _10451 = new RibbonButtonControl(_3986, null, null, _10454, null) { Id = 1106, Expression = _10320 };
        RibbonTrace.At(4239);
        _10461 = new MethodExpression(_10320, _10463);
        RibbonTrace.At(4240);
        _10458 = new RibbonButtonControl(_3990, null, null, _10461, null) { Id = 1107, Expression = _10320 };
      }

      internal void Part848()
      {
        RibbonTrace.At(4241);
        _10442 = new RibbonMenuControl(_3980, null, null, null) { Id = 1103, ChildControls = new RibbonControl[] { _10444, _10451, _10458 }, Expression = _10320 };
        RibbonTrace.At(4242);
        _10468 = new MethodExpression(_10320, _10470);
        RibbonTrace.At(4243);
        _10465 = new RibbonButtonControl(_3996, null, null, _10468, null) { Id = 1104, Expression = _10320 };
        RibbonTrace.At(4244);
        // Box 1086 holds menu 1103 ahead of button 1104; separator 1087 follows this box in group
        // 1077's child list.
        _10440 = new RibbonBoxControl(_3978, _10320, null) { Id = 1086, ChildControls = new RibbonControl[] { _10442, _10465 }, Expression = _10320 };
        RibbonTrace.At(4245);
        _10472 = new RibbonSeparatorControl(_4000, null, null) { Id = 1087, Expression = _10320 };
      }

      /// <summary>
      /// Builds press button 1109, whose two condition arguments are the same expression: a
      /// property read from _10320, tested as not equal to a null constant.
      /// </summary>
      internal void Part849()
      {
        RibbonTrace.At(4246);
        _10484 = new PropertyExpression(_10320, _10486);
        RibbonTrace.At(4247);
        // The (Type) cast selects the ValueExpression overload that takes a Type, so this is a
        // null constant with no type given; Part856 uses an (object) cast to select the other
        // overload.
        _10489 = new ValueExpression(null, (Type)null);
        RibbonTrace.At(4248);
        _10481 = new BinaryOperatorExpression(_10320, Expression.Operators.NotEquals, _10484, _10489);
        RibbonTrace.At(4249);
        _10492 = new MethodExpression(_10320, _10494);
        RibbonTrace.At(4250);
        _10478 = new RibbonPressButtonControl(_4006, null, _10481, _10481, _10492, null) { Id = 1109, Expression = _10320 };
      }

      internal void Part850()
      {
        RibbonTrace.At(4251);
        _10502 = new PropertyExpression(_10320, _10504);
        RibbonTrace.At(4252);
        _10507 = new ValueExpression(null, (Type)null);
        RibbonTrace.At(4253);
        _10499 = new BinaryOperatorExpression(_10320, Expression.Operators.NotEquals, _10502, _10507);
        RibbonTrace.At(4254);
        _10510 = new MethodExpression(_10320, _10512);
        RibbonTrace.At(4255);
        _10496 = new RibbonPressButtonControl(_4008, null, _10499, _10499, _10510, null) { Id = 1110, Expression = _10320 };
      }

      internal void Part851()
      {
        RibbonTrace.At(4256);
        // This property is read from the result of _10502 rather than from _10320, so it goes one
        // level deeper than the property tested for button 1110.
        _10520 = new PropertyExpression(_10502, _10522);
        RibbonTrace.At(4257);
        _10525 = new ValueExpression(null, (Type)null);
        RibbonTrace.At(4258);
        _10517 = new BinaryOperatorExpression(_10320, Expression.Operators.NotEquals, _10520, _10525);
        RibbonTrace.At(4259);
        _10528 = new MethodExpression(_10320, _10530);
        RibbonTrace.At(4260);
        // Unlike 1109, 1110 and 1112, the two condition slots differ. The first is button 1110's
        // test that _10502 is not null; the second tests the nested property _10520 the same way.
        _10514 = new RibbonPressButtonControl(_4010, null, _10499, _10517, _10528, null) { Id = 1111, Expression = _10320 };
      }

      internal void Part852()
      {
        RibbonTrace.At(4261);
        _10538 = new PropertyExpression(_10320, _10540);
        RibbonTrace.At(4262);
        _10543 = new ValueExpression(null, (Type)null);
        RibbonTrace.At(4263);
        _10535 = new BinaryOperatorExpression(_10320, Expression.Operators.NotEquals, _10538, _10543);
        RibbonTrace.At(4264);
        _10546 = new MethodExpression(_10320, _10548);
        RibbonTrace.At(4265);
        _10532 = new RibbonPressButtonControl(_4012, null, _10535, _10535, _10546, null) { Id = 1112, Expression = _10320 };
      }

      internal void Part853()
      {
        RibbonTrace.At(4266);
        _10550 = new RibbonSeparatorControl(_4014, null, null) { Id = 1113, Expression = _10320 };
        RibbonTrace.At(4267);
        _10555 = new MethodExpression(_10320, _10557);
        RibbonTrace.At(4268);
        _10552 = new RibbonButtonControl(_4016, null, null, _10555, null) { Id = 1114, Expression = _10320 };
        RibbonTrace.At(4269);
        _10476 = new RibbonMenuControl(_4004, null, null, null) { Id = 1108, ChildControls = new RibbonControl[] { _10478, _10496, _10514, _10532, _10550, _10552 }, Expression = _10320 };
        RibbonTrace.At(4270);
        _10474 = new RibbonBoxControl(_4002, _10320, null) { Id = 1088, ChildControls = new RibbonControl[] { _10476 }, Expression = _10320 };
      }

      /// <summary>
      /// Closes the first group and begins the second. Group 1077 takes ten children, separators
      /// and boxes alike, so all of them, including _10322 and _10344, must already be assigned
      /// when this runs.
      /// </summary>
      internal void Part854()
      {
        RibbonTrace.At(4271);
        _10317 = new RibbonGroupControl(_3908, _10320, null) { Id = 1077, ChildControls = new RibbonControl[] { _10322, _10344, _10367, _10369, _10378, _10429, _10431, _10440, _10472, _10474 }, Expression = _10320 };
        RibbonTrace.At(4272);
        // Looks up the member named QualitativeAnalysis on _10312, typed as QualitativeAnalysis.
        // Every later control uses this expression as its Expression and as the target of its
        // method expressions.
        _10562 = new DynamicMemberExpression(_10312, "QualitativeAnalysis", typeof(Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis));
        RibbonTrace.At(4273);
        _10569 = new MethodExpression(_10562, _10571);
        RibbonTrace.At(4274);
        _10566 = new RibbonButtonControl(_4026, null, null, _10569, null) { Id = 1121, Expression = _10562 };
        RibbonTrace.At(4275);
        _10564 = new RibbonBoxControl(_4024, _10562, null) { Id = 1115, ChildControls = new RibbonControl[] { _10566 }, Expression = _10562 };
      }

      internal void Part855()
      {
        RibbonTrace.At(4276);
        _10578 = new MethodExpression(_10562, _10580);
        RibbonTrace.At(4277);
        _10575 = new RibbonButtonControl(_4032, null, null, _10578, null) { Id = 1122, Expression = _10562 };
        RibbonTrace.At(4278);
        _10585 = new MethodExpression(_10562, _10587);
        RibbonTrace.At(4279);
        _10582 = new RibbonButtonControl(_4036, null, null, _10585, null) { Id = 1123, Expression = _10562 };
        RibbonTrace.At(4280);
        _10592 = new MethodExpression(_10562, _10594);
      }

      internal void Part856()
      {
        RibbonTrace.At(4281);
        _10589 = new RibbonButtonControl(_4040, null, null, _10592, null) { Id = 1124, Expression = _10562 };
        RibbonTrace.At(4282);
        _10573 = new RibbonBoxControl(_4030, _10562, null) { Id = 1116, ChildControls = new RibbonControl[] { _10575, _10582, _10589 }, Expression = _10562 };
        RibbonTrace.At(4283);
        _10596 = new RibbonSeparatorControl(_4044, null, null) { Id = 1117, Expression = _10562 };
        RibbonTrace.At(4284);
        // The (object) cast selects the overload that takes a value, so the constant carries
        // ModelTypes.DoesProportionOrContProbHoldAll.
        _10606 = new ValueExpression(null, (object)DiagnosticPerformanceAnalysisController.ModelTypes.DoesProportionOrContProbHoldAll);
        RibbonTrace.At(4285);
        _10603 = new BinaryOperatorExpression(_10562, Expression.Operators.Equal, _10330, _10606);
      }

      internal void Part857()
      {
        RibbonTrace.At(4286);
        _10609 = new MethodExpression(_10562, _10611);
        RibbonTrace.At(4287);
        _10600 = new RibbonButtonControl(_4048, null, _10603, _10609, null) { Id = 1125, Expression = _10562 };
        RibbonTrace.At(4288);
        // This differs from _10390 only in taking _10562 instead of _10320 as its first argument.
        // Because it is a separate object, the two groups do not share one comparison instance.
        _10618 = new BinaryOperatorExpression(_10562, Expression.Operators.NotEquals, _10330, _10335);
        RibbonTrace.At(4289);
        _10621 = new MethodExpression(_10562, _10623);
        RibbonTrace.At(4290);
        // Button 1127 passes this test as its third argument, as buttons 1095 and 1099 to 1101 do
        // with _10390.
        _10615 = new RibbonButtonControl(_4054, null, _10618, _10621, null) { Id = 1127, Expression = _10562 };
      }
    }
  }
}
