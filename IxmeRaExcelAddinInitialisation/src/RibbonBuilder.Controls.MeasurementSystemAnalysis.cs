/*
 * Builds a ribbon subtree of buttons, press buttons, separators, boxes, a menu, two groups and a
 * task, wraps the task in a placeholder, and starts the next section, whose controls are bound to
 * a reference interval analysis. Each PartNNN method reads builder fields set by earlier parts and
 * writes new ones, so the parts must run in ascending order: Part810 uses the action _9871 made at
 * the end of Part809, Part816 collects boxes made in Part809 to Part815, and Part824 needs _10088
 * from Part823. Leaf controls are built first; each container then gets a fresh ChildControls
 * array of fields that already hold controls, and is stored in a field of its own. Nearly every
 * control and expression in the first section is tied to _9825, while the task uses _9817 and the
 * placeholder uses _4306. Each step is preceded by a RibbonTrace.At call whose argument rises by
 * one, from 4046 to 4125.
 */
using System;

using IxmeRa.ExcelAddin.Excel.Ribbon;

using IxmeRa.Stdlib;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;


namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
	{
		private sealed partial class RibbonBuilder
		{
		    /// <summary>
		    /// Starts the first group's content with separator 999 and box 1000, which holds button
		    /// 1012. It ends by preparing the action _9871 for Part810's first button, so Part810
		    /// must run after this method.
		    /// </summary>
		    internal void Part809()
		    {
		        RibbonTrace.At(4046);
		        // The separator gets null in both expression slots. Only its Expression property
		        // ties it to _9825, and every separator here follows this shape.
		        _9855 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3750, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null)
		        { Id = 999, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4047);
		        // The action for button 1012 is a method expression on _9825 with method _9864. It
		        // has to exist before the button, which takes it as its fourth argument.
		        _9862 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9864);
		        RibbonTrace.At(4048);
		        // Button 1012 passes null in both expression slots. The trailing argument is null
		        // for every button and press button in these methods.
		        _9859 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3754, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _9862, null)
		        { Id = 1012, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4049);
		        var builder = this;
		        // Unlike the leaf controls, each box gets _9825 both in its second constructor
		        // slot and in its Expression property.
		        var box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3752, (IxmeRa.Stdlib.Expression)_9825, (IxmeRa.Stdlib.Expression)null);
		        (box).Id = 1000;
		        (box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9859 };
		        (box).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        // Stored in _9857 so that group 996 in Part816 can list it as its third child.
		        builder._9857 = box;
		        RibbonTrace.At(4050);
		        // Built here but used only in Part810, by button 1013.
		        _9871 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9873);
		    }
		    /// <summary>
		    /// Builds buttons 1013 to 1015, each paired with its own method expression on _9825.
		    /// Part811 then packs all three into box 1001.
		    /// </summary>
		    internal void Part810()
		    {
		        RibbonTrace.At(4051);
		        _9868 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3760, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _9871, null)
		        { Id = 1013, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4052);
		        _9878 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9880);
		        RibbonTrace.At(4053);
		        _9875 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3764, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _9878, null)
		        { Id = 1014, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4054);
		        _9885 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9887);
		        RibbonTrace.At(4055);
		        // Button 1015 differs from 1013 and 1014 only in passing _9839 in its third slot
		        // instead of null. Buttons 1019 and 1020 in Part813 share this same _9839
		        // instance.
		        _9882 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3768, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_9839, _9885, null)
		        { Id = 1015, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		    }
		    /// <summary>
		    /// Adds box 1001, separator 1002 and box 1003, which holds its one button, 1016. These
		    /// three fields become the fourth to sixth children of group 996.
		    /// </summary>
		    internal void Part811()
		    {
		        RibbonTrace.At(4056);
		        var firstBuilder = this;
		        // Needs the three buttons built in Part810, and keeps them in the order 1013,
		        // 1014, 1015.
		        var firstBox = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3758, (IxmeRa.Stdlib.Expression)_9825, (IxmeRa.Stdlib.Expression)null);
		        (firstBox).Id = 1001;
		        (firstBox).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9868, _9875, _9882 };
		        (firstBox).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        firstBuilder._9866 = firstBox;
		        RibbonTrace.At(4057);
		        // Separator 1002 sits between box 1001 and box 1003 in group 996's child list.
		        _9889 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3772, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null)
		        { Id = 1002, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4058);
		        _9896 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9898);
		        RibbonTrace.At(4059);
		        // Button 1016 is the only child of box 1003, built just below.
		        _9893 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3776, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _9896, null)
		        { Id = 1016, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4060);
		        var secondBuilder = this;
		        var secondBox = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3774, (IxmeRa.Stdlib.Expression)_9825, (IxmeRa.Stdlib.Expression)null);
		        (secondBox).Id = 1003;
		        (secondBox).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9893 };
		        (secondBox).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        secondBuilder._9891 = secondBox;
		    }
		    /// <summary>
		    /// Builds buttons 1017 and 1018 and wraps both in box 1004, which is stored in _9900
		    /// for group 996.
		    /// </summary>
		    internal void Part812()
		    {
		        RibbonTrace.At(4061);
		        _9905 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9907);
		        RibbonTrace.At(4062);
		        _9902 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3782, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _9905, null)
		        { Id = 1017, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4063);
		        _9912 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9914);
		        RibbonTrace.At(4064);
		        _9909 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3786, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _9912, null)
		        { Id = 1018, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4065);
		        var builder = this;
		        var box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3780, (IxmeRa.Stdlib.Expression)_9825, (IxmeRa.Stdlib.Expression)null);
		        (box).Id = 1004;
		        (box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9902, _9909 };
		        (box).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        builder._9900 = box;
		    }
		    /// <summary>
		    /// Builds button 1019 inside box 1005, then builds button 1020 and leaves it unboxed.
		    /// Part815 later puts 1020 in box 1006 together with button 1021.
		    /// </summary>
		    internal void Part813()
		    {
		        RibbonTrace.At(4066);
		        _9921 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9923);
		        RibbonTrace.At(4067);
		        // Like button 1015, this button passes _9839 in its third slot.
		        _9918 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3792, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_9839, _9921, null)
		        { Id = 1019, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4068);
		        var builder = this;
		        var box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3790, (IxmeRa.Stdlib.Expression)_9825, (IxmeRa.Stdlib.Expression)null);
		        (box).Id = 1005;
		        (box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9918 };
		        (box).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        builder._9916 = box;
		        RibbonTrace.At(4069);
		        _9930 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9932);
		        RibbonTrace.At(4070);
		        // _9927 is not placed in any container here; Part815 takes it as the first child
		        // of box 1006.
		        _9927 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3798, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_9839, _9930, null)
		        { Id = 1020, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		    }
		    /// <summary>
		    /// Builds button 1021, whose third slot carries a not-equals test rather than null or
		    /// _9839.
		    /// </summary>
		    internal void Part814()
		    {
		        RibbonTrace.At(4071);
		        // The next three steps build a not-equals test (the task is there) between the property _9942 on _9825
		        // and a value expression built with no inner expression and no type.
		        _9940 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_9825, _9942);
		        RibbonTrace.At(4072);
		        _9945 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
		        RibbonTrace.At(4073);
		        _9937 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_9825, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)_9940, (IxmeRa.Stdlib.Expression)_9945);
		        RibbonTrace.At(4074);
		        // Button 1021's action is the only method expression in the first group and the
		        // menu that is built on _9817 instead of _9825. _9817 is also the expression that
		        // task 995 uses in Part822.
		        _9948 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9817, _9950);
		        RibbonTrace.At(4075);
		        // The not-equals test _9937 goes in the third slot. Press button 1029 in Part820
		        // reuses the same _9937 instance, so both controls follow one condition.
		        _9934 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3802, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_9937, _9948, null)
		        { Id = 1021, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		    }
		    /// <summary>
		    /// Closes the first group's content with three more controls: box 1006 holding buttons
		    /// 1020 and 1021, separator 1007, and box 1008 holding button 1022.
		    /// </summary>
		    internal void Part815()
		    {
		        RibbonTrace.At(4076);
		        var firstBuilder = this;
		        // Takes _9927 from Part813 and _9934 from Part814, so both of those parts must run
		        // first.
		        var firstBox = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3796, (IxmeRa.Stdlib.Expression)_9825, (IxmeRa.Stdlib.Expression)null);
		        (firstBox).Id = 1006;
		        (firstBox).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9927, _9934 };
		        (firstBox).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        firstBuilder._9925 = firstBox;
		        RibbonTrace.At(4077);
		        // Separator 1007 divides box 1006 from box 1008 in group 996.
		        _9952 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3806, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null)
		        { Id = 1007, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4078);
		        _9959 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9961);
		        RibbonTrace.At(4079);
		        _9956 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3810, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _9959, null)
		        { Id = 1022, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4080);
		        var secondBuilder = this;
		        var secondBox = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3808, (IxmeRa.Stdlib.Expression)_9825, (IxmeRa.Stdlib.Expression)null);
		        (secondBox).Id = 1008;
		        (secondBox).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9956 };
		        (secondBox).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        secondBuilder._9954 = secondBox;
		    }
		    /// <summary>
		    /// Assembles group 996 from every box and separator built so far. It then prepares the
		    /// condition and action for the first of the menu's press buttons.
		    /// </summary>
		    internal void Part816()
		    {
		        RibbonTrace.At(4081);
		        var builder = this;
		        // The eleven children follow build order: separator 999, boxes 1000 and 1001,
		        // separator 1002, boxes 1003 to 1006, separator 1007 and box 1008. _9827 comes
		        // first, and these methods read it but never assign it.
		        var group = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_3734, (IxmeRa.Stdlib.Expression)_9825, (IxmeRa.Stdlib.Expression)null);
		        (group).Id = 996;
		        (group).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9827, _9855, _9857, _9866, _9889, _9891, _9900, _9916, _9925, _9952, _9954 };
		        (group).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        // _9822 becomes the first child of task 995 in Part822.
		        builder._9822 = group;
		        RibbonTrace.At(4082);
		        // The next steps repeat the not-equals-test pattern from Part814, each with its own
		        // property, _9977. The result, _9972, feeds press button 1025 in Part817.
		        _9975 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_9825, _9977);
		        RibbonTrace.At(4083);
		        _9980 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
		        RibbonTrace.At(4084);
		        _9972 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_9825, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)_9975, (IxmeRa.Stdlib.Expression)_9980);
		        RibbonTrace.At(4085);
		        // The action for press button 1025, which is created in Part817.
		        _9983 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _9985);
		    }
		    /// <summary>
		    /// Creates press button 1025 from the condition and action left by Part816, then
		    /// prepares the condition _9990 and action _10001 for press button 1026.
		    /// </summary>
		    internal void Part817()
		    {
		        RibbonTrace.At(4086);
		        // A press button takes one more expression slot than a button. The same not-equals
		        // test, _9972, is passed in both the third and fourth slots.
		        _9969 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3820, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_9972, (IxmeRa.Stdlib.Expression)_9972, _9983, null)
		        { Id = 1025, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4087);
		        // Property _9995 on _9825 is compared with an empty value expression, in the same
		        // four steps as in Part816, ending with the action.
		        _9993 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_9825, _9995);
		        RibbonTrace.At(4088);
		        _9998 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
		        RibbonTrace.At(4089);
		        _9990 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_9825, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)_9993, (IxmeRa.Stdlib.Expression)_9998);
		        RibbonTrace.At(4090);
		        _10001 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _10003);
		    }
		    /// <summary>
		    /// Part818 and Part819 each first use the condition and action made by the previous
		    /// part to create a press button, then build the next pair. This hand-off is why the
		    /// parts cannot be reordered.
		    /// </summary>
		    internal void Part818()
		    {
		        RibbonTrace.At(4091);
		        // Press button 1026 passes _9990 from Part817 in both slots and uses _10001 as its
		        // action.
		        _9987 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3822, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_9990, (IxmeRa.Stdlib.Expression)_9990, _10001, null)
		        { Id = 1026, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4092);
		        // The condition for press button 1027 compares property _10013 with a fresh value
		        // expression using NotEquals.
		        _10011 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_9825, _10013);
		        RibbonTrace.At(4093);
		        _10016 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
		        RibbonTrace.At(4094);
		        _10008 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_9825, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)_10011, (IxmeRa.Stdlib.Expression)_10016);
		        RibbonTrace.At(4095);
		        _10019 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _10021);
		    }
		    /// <summary>
		    /// Creates press button 1027, then prepares condition _10026 and action _10037 for
		    /// press button 1028.
		    /// </summary>
		    internal void Part819()
		    {
		        RibbonTrace.At(4096);
		        _10005 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3824, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_10008, (IxmeRa.Stdlib.Expression)_10008, _10019, null)
		        { Id = 1027, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4097);
		        _10029 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_9825, _10031);
		        RibbonTrace.At(4098);
		        _10034 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
		        RibbonTrace.At(4099);
		        _10026 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_9825, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)_10029, (IxmeRa.Stdlib.Expression)_10034);
		        RibbonTrace.At(4100);
		        _10037 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _10039);
		    }
		    /// <summary>
		    /// Creates press buttons 1028 and 1029 and starts the condition for 1030. The NotEquals
		    /// test for 1030 is completed only in Part821.
		    /// </summary>
		    internal void Part820()
		    {
		        RibbonTrace.At(4101);
		        _10023 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3826, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_10026, (IxmeRa.Stdlib.Expression)_10026, _10037, null)
		        { Id = 1028, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4102);
		        _10044 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _10046);
		        RibbonTrace.At(4103);
		        // Press button 1029 builds no condition of its own and passes the _9937 test from
		        // Part814 in both slots, so Part814 must have run first.
		        _10041 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3828, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_9937, (IxmeRa.Stdlib.Expression)_9937, _10044, null)
		        { Id = 1029, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4104);
		        // These are the operands for _10051; the BinaryOperatorExpression that combines
		        // them is built at the start of Part821.
		        _10054 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_9825, _10056);
		        RibbonTrace.At(4105);
		        _10059 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
		    }
		    /// <summary>
		    /// Finishes press button 1030, then adds separator 1031 and the action for button 1032.
		    /// </summary>
		    internal void Part821()
		    {
		        RibbonTrace.At(4106);
		        _10051 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_9825, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)_10054, (IxmeRa.Stdlib.Expression)_10059);
		        RibbonTrace.At(4107);
		        _10062 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _10064);
		        RibbonTrace.At(4108);
		        // Press button 1030 is the sixth and last press button in menu 1024.
		        _10048 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3830, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_10051, (IxmeRa.Stdlib.Expression)_10051, _10062, null)
		        { Id = 1030, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4109);
		        // Separator 1031 divides the six press buttons from button 1032 in menu 1024.
		        _10066 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3832, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null)
		        { Id = 1031, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4110);
		        _10071 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_9825, _10073);
		    }
		    /// <summary>
		    /// Builds the last leaf, button 1032, then nests upward in a fixed order: menu 1024,
		    /// box 1023, group 997 and task 995. Each container reads the field stored by the step
		    /// before it, so these steps cannot be swapped.
		    /// </summary>
		    internal void Part822()
		    {
		        RibbonTrace.At(4111);
		        _10068 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3834, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _10071, null)
		        { Id = 1032, Expression = (IxmeRa.Stdlib.Expression)_9825 };
		        RibbonTrace.At(4112);
		        var menuBuilder = this;
		        // Unlike the boxes and groups, the menu gets null in both expression slots and a
		        // null MethodExpression. Only its Expression property ties it to _9825. Its eight
		        // children are press buttons 1025 to 1030, separator 1031 and button 1032, in that
		        // order.
		        var menu = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_3818, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null);
		        (menu).Id = 1024;
		        (menu).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9969, _9987, _10005, _10023, _10041, _10048, _10066, _10068 };
		        (menu).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        menuBuilder._9967 = menu;
		        RibbonTrace.At(4113);
		        var boxBuilder = this;
		        // Box 1023 holds only the menu, and group 997 below holds only this box.
		        var box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3816, (IxmeRa.Stdlib.Expression)_9825, (IxmeRa.Stdlib.Expression)null);
		        (box).Id = 1023;
		        (box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9967 };
		        (box).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        boxBuilder._9965 = box;
		        RibbonTrace.At(4114);
		        var groupBuilder = this;
		        var group = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_3814, (IxmeRa.Stdlib.Expression)_9825, (IxmeRa.Stdlib.Expression)null);
		        (group).Id = 997;
		        (group).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9965 };
		        (group).Expression = (IxmeRa.Stdlib.Expression)_9825;
		        groupBuilder._9963 = group;
		        RibbonTrace.At(4115);
		        var taskBuilder = this;
		        // The task puts _9817 in its second slot and _6811 in its third, where groups and
		        // boxes have _9825 and null. Its Expression is also _9817 rather than _9825.
		        var task = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonTaskControl(_3732, (IxmeRa.Stdlib.Expression)_9817, (IxmeRa.Stdlib.Expression)_6811);
		        (task).Id = 995;
		        (task).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9822, _9963 };
		        (task).Expression = (IxmeRa.Stdlib.Expression)_9817;
		        // _9814 now holds the finished subtree: task 995 with groups 996 and 997.
		        taskBuilder._9814 = task;
		    }
		    /// <summary>
		    /// Wraps task 995 in placeholder 13, then starts the next section. That section's
		    /// controls are bound through an As test of _4431 against
		    /// ReferenceIntervalAnalysisController.
		    /// </summary>
		    internal void Part823()
		    {
		        RibbonTrace.At(4116);
		        var builder = this;
		        // The placeholder is the only control here given a PreActionMethod (_6798). Its
		        // Expression is _4306, the same expression passed first to the As test below.
		        var placeHolder = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl(_208, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
		        (placeHolder).PreActionMethod = _6798;
		        (placeHolder).Id = 13;
		        (placeHolder).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _9814 };
		        (placeHolder).Expression = (IxmeRa.Stdlib.Expression)_4306;
		        builder._9812 = placeHolder;
		        RibbonTrace.At(4117);
		        // This is a value expression carrying the controller type. The As below gives
		        // _4431 as that controller (null for any other).
		        _10083 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.ReferenceInterval.ReferenceIntervalAnalysisController));
		        RibbonTrace.At(4118);
		        // The As result feeds the dynamic member lookup below. The reference interval
		        // controls therefore depend on _4431 being that controller type.
		        _10080 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_4306, IxmeRa.Stdlib.Expression.Operators.As, (IxmeRa.Stdlib.Expression)_4431, (IxmeRa.Stdlib.Expression)_10083);
		        RibbonTrace.At(4119);
		        // Reads the member named "ReferenceIntervalAnalysis" from the As result, declared
		        // with type ReferenceIntervalAnalysis. From here on, _10088 takes the role _9825
		        // had above, as the target of actions and the Expression of controls.
		        _10088 = new IxmeRa.Stdlib.DynamicMemberExpression((IxmeRa.Stdlib.Expression)_10080, "ReferenceIntervalAnalysis", typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis));
		        RibbonTrace.At(4120);
		        // The action for button 1044, which is created in Part824.
		        _10095 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_10088, _10097);
		    }
		    /// <summary>
		    /// Builds buttons 1044 and 1045 with actions on _10088 and puts both in box 1035,
		    /// stored in _10090. It then prepares the action _10111.
		    /// </summary>
		    internal void Part824()
		    {
		        RibbonTrace.At(4121);
		        // Button 1044 sets its Expression to _10088 rather than _9825, tying it to the
		        // dynamic member lookup.
		        _10092 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_4096, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _10095, null)
		        { Id = 1044, Expression = (IxmeRa.Stdlib.Expression)_10088 };
		        RibbonTrace.At(4122);
		        _10102 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_10088, _10104);
		        RibbonTrace.At(4123);
		        _10099 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_4100, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _10102, null)
		        { Id = 1045, Expression = (IxmeRa.Stdlib.Expression)_10088 };
		        RibbonTrace.At(4124);
		        var builder = this;
		        // Box 1035 has the same shape as the earlier boxes, with _10088 in place of _9825
		        // in both its second slot and its Expression.
		        var box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_4094, (IxmeRa.Stdlib.Expression)_10088, (IxmeRa.Stdlib.Expression)null);
		        (box).Id = 1035;
		        (box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
		        { _10092, _10099 };
		        (box).Expression = (IxmeRa.Stdlib.Expression)_10088;
		        builder._10090 = box;
		        RibbonTrace.At(4125);
		        // Prepared here, but no control created in these methods reads _10111.
		        _10111 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_10088, _10113);
		    }
		}
	}
}
