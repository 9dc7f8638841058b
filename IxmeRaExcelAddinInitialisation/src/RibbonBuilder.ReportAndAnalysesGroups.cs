/*
 * Builds part of an add-in ribbon definition by assigning controls into numbered fields of
 * RibbonBuilder, in methods Part11 to Part24. Within each tree, leaves come first, then the boxes
 * that hold them, then the groups that hold the boxes. A container only stores the field values it
 * reads when it is created, so the methods and the steps inside them have to run in the order
 * shown. Before each assignment there is a RibbonTrace.At call, and its argument rises by one from
 * 56 in Part11 to 125 in Part24. This gives every step its own number.
 */
#pragma warning disable 109

using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using IxmeRa.Stdlib;
using RibbonBox = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox;
using RibbonButton = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton;
using RibbonGroup = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup;
using RibbonInteractiveControl = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl;
using RibbonMenu = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu;
using RibbonPlaceHolder = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPlaceHolder;
using RibbonSeparator = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator;
using RibbonSplitButton = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSplitButton;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes the "Report" group tree. _116, _120, _104, _108, _62, _76 and _78 must
            /// already be assigned. An array initializer copies whatever reference a field holds at
            /// that moment, so an unassigned field would put null into Items.
            /// </summary>
            internal void Part11()
            {
                RibbonTrace.At(56);
                // The menu has to exist before the split button below, because the button's Menu
                // property reads _114 once, when the button is created.
                this._114 = new RibbonMenu() { Items = new RibbonControl[] { this._116, this._120 } };
                RibbonTrace.At(57);
                // The tooltip text is built before _112 for the same reason. SuperTip takes the
                // current value of _124, and assigning _124 later would not update the button.
                this._124 = new FormattedStringDefinition() { StringOnly = "Print the analysis report." };
                RibbonTrace.At(58);
                // The split button pairs its own Action "Addin.PrintReport" with the menu _114.
                // ExecuteForChildActions is set explicitly to false here.
                this._112 = new RibbonSplitButton() { Menu = this._114, ExecuteForChildActions = false, Action = "Addin.PrintReport", Label = "Print", SuperTip = this._124, Image = "Print" };
                RibbonTrace.At(59);
                // _112 is the last of the three items in this horizontal box. The box therefore
                // has to follow the split button's creation.
                this._102 = new RibbonBox() { Style = RibbonBox.BoxStyles.horizontal, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._104, this._108, this._112 } };
                RibbonTrace.At(60);

                // Creates the root of this tree. _102 is the fourth of its items, so this step has
                // to come last in the method.
                this._60 = new RibbonGroup() { AutoScale = true, Items = new RibbonControl[] { this._62, this._76, this._78, this._102 }, Label = "Report", Image = "EditReport" };
            }

            /// <summary>
            /// Starts the "Statistical Analyses" group tree. It makes a vertical box holding one
            /// placeholder and a horizontal box holding two. The same pattern repeats through
            /// Part18.
            /// </summary>
            internal void Part12()
            {
                RibbonTrace.At(61);
                // Each placeholder is assigned before the box that lists it. Otherwise the box
                // would capture null in that slot.
                this._130 = new RibbonPlaceHolder();
                RibbonTrace.At(62);
                this._128 = new RibbonBox() { Style = RibbonBox.BoxStyles.vertical, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._130 } };
                RibbonTrace.At(63);
                this._134 = new RibbonPlaceHolder();
                RibbonTrace.At(64);
                this._136 = new RibbonPlaceHolder();
                RibbonTrace.At(65);
                this._132 = new RibbonBox() { Style = RibbonBox.BoxStyles.horizontal, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._134, this._136 } };
            }

            /// <summary>
            /// Repeats the Part12 layout with new fields. _138 is a vertical box holding _140, and
            /// _142 is a horizontal box holding _144 and _146.
            /// </summary>
            internal void Part13()
            {
                RibbonTrace.At(66);
                this._140 = new RibbonPlaceHolder();
                RibbonTrace.At(67);
                this._138 = new RibbonBox() { Style = RibbonBox.BoxStyles.vertical, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._140 } };
                RibbonTrace.At(68);
                this._144 = new RibbonPlaceHolder();
                RibbonTrace.At(69);
                this._146 = new RibbonPlaceHolder();
                RibbonTrace.At(70);
                this._142 = new RibbonBox() { Style = RibbonBox.BoxStyles.horizontal, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._144, this._146 } };
            }

            /// <summary>
            /// Adds the first separator, _148, and one vertical box. The placeholders _156 and _158
            /// are created here, but their box _154 is only built at the start of Part15.
            /// </summary>
            internal void Part14()
            {
                RibbonTrace.At(71);
                this._148 = new RibbonSeparator();
                RibbonTrace.At(72);
                this._152 = new RibbonPlaceHolder();
                RibbonTrace.At(73);
                this._150 = new RibbonBox() { Style = RibbonBox.BoxStyles.vertical, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._152 } };
                RibbonTrace.At(74);
                this._156 = new RibbonPlaceHolder();
                RibbonTrace.At(75);
                this._158 = new RibbonPlaceHolder();
            }

            /// <summary>
            /// Depends on Part14 having run. For example, if Part15 ran first, _154.Items would
            /// hold two nulls, because _156 and _158 would still be unassigned.
            /// </summary>
            internal void Part15()
            {
                RibbonTrace.At(76);
                this._154 = new RibbonBox() { Style = RibbonBox.BoxStyles.horizontal, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._156, this._158 } };
                RibbonTrace.At(77);
                this._160 = new RibbonSeparator();
                RibbonTrace.At(78);
                this._164 = new RibbonPlaceHolder();
                RibbonTrace.At(79);
                this._162 = new RibbonBox() { Style = RibbonBox.BoxStyles.vertical, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._164 } };
                RibbonTrace.At(80);
                // _168 is wrapped in its vertical box _166 at the start of Part16. This is another
                // dependency that crosses a method boundary.
                this._168 = new RibbonPlaceHolder();
            }

            internal void Part16()
            {
                RibbonTrace.At(81);
                this._166 = new RibbonBox() { Style = RibbonBox.BoxStyles.vertical, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._168 } };
                RibbonTrace.At(82);
                this._170 = new RibbonSeparator();
                RibbonTrace.At(83);
                this._174 = new RibbonPlaceHolder();
                RibbonTrace.At(84);
                this._172 = new RibbonBox() { Style = RibbonBox.BoxStyles.vertical, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._174 } };
                RibbonTrace.At(85);
                // _178 joins _180 and _182 in the horizontal box _176, which is created in Part17.
                this._178 = new RibbonPlaceHolder();
            }

            internal void Part17()
            {
                RibbonTrace.At(86);
                this._180 = new RibbonPlaceHolder();
                RibbonTrace.At(87);
                this._182 = new RibbonPlaceHolder();
                RibbonTrace.At(88);
                // This is the only box in this group that holds three items. The other horizontal
                // boxes hold two.
                this._176 = new RibbonBox() { Style = RibbonBox.BoxStyles.horizontal, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._178, this._180, this._182 } };
                RibbonTrace.At(89);
                this._184 = new RibbonSeparator();
                RibbonTrace.At(90);
                // _188 is placed into box _186 in Part18.
                this._188 = new RibbonPlaceHolder();
            }

            internal void Part18()
            {
                RibbonTrace.At(91);
                this._186 = new RibbonBox() { Style = RibbonBox.BoxStyles.vertical, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._188 } };
                RibbonTrace.At(92);
                this._190 = new RibbonSeparator();
                RibbonTrace.At(93);
                this._194 = new RibbonPlaceHolder();
                RibbonTrace.At(94);
                this._192 = new RibbonBox() { Style = RibbonBox.BoxStyles.vertical, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._194 } };
                RibbonTrace.At(95);
                // The group lists 17 items: 12 boxes and the 5 separators _148, _160, _170, _184
                // and _190. Placeholders reach the group only through their boxes. Every box and
                // separator from Part12 onward must be assigned before this line. PreAction is set
                // on the group as a whole.
                this._126 = new RibbonGroup() { AutoScale = true, Items = new RibbonControl[] { this._128, this._132, this._138, this._142, this._148, this._150, this._154, this._160, this._162, this._166, this._170, this._172, this._176, this._184, this._186, this._190, this._192 }, Label = "Statistical Analyses", PreAction = "Addin.ActivateDatasetDiscardEdits" };
            }

            /// <summary>
            /// Part19 to Part21 create placeholders that each carry the PreAction
            /// "Addin.ActivateEditAnalysis", unlike the plain placeholders above. None of them is
            /// put into a box or group within these methods.
            /// </summary>
            internal void Part19()
            {
                RibbonTrace.At(96);
                this._196 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
                RibbonTrace.At(97);
                this._198 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
                RibbonTrace.At(98);
                this._200 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
                RibbonTrace.At(99);
                this._202 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
                RibbonTrace.At(100);
                this._204 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
            }

            internal void Part20()
            {
                RibbonTrace.At(101);
                this._206 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
                RibbonTrace.At(102);
                this._208 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
                RibbonTrace.At(103);
                this._210 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
                RibbonTrace.At(104);
                this._212 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
                RibbonTrace.At(105);
                this._214 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
            }

            internal void Part21()
            {
                RibbonTrace.At(106);
                this._216 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
                RibbonTrace.At(107);
                this._218 = new RibbonPlaceHolder() { PreAction = "Addin.ActivateEditAnalysis" };
                RibbonTrace.At(108);
                // Tooltip text _226 has to exist before the "Sign Off" button _224, which reads it
                // into SuperTip.
                this._226 = new FormattedStringDefinition() { StringOnly = "Sign-off as complete and protect from changes." };
                RibbonTrace.At(109);
                this._224 = new RibbonButton() { Action = "Addin.SignOff", Label = "Sign Off", SuperTip = this._226, Image = "SignOff" };
                RibbonTrace.At(110);
                // _230 is created here but only used by the "Unprotect" button _228 at the start
                // of Part22. So Part22 relies on Part21 having run.
                this._230 = new FormattedStringDefinition() { StringOnly = "Unprotect to allow changes." };
            }

            internal void Part22()
            {
                RibbonTrace.At(111);
                this._228 = new RibbonButton() { Action = "Addin.RemoveSignOff", Label = "Unprotect", SuperTip = this._230, Image = "Reopen" };
                RibbonTrace.At(112);
                // The vertical box stacks "Sign Off" above "Unprotect", in that array order. Both
                // buttons must already be assigned.
                this._222 = new RibbonBox() { Style = RibbonBox.BoxStyles.vertical, Layout = RibbonBox.Layouts.aboveGroup, Items = new RibbonControl[] { this._224, this._228 } };
                RibbonTrace.At(113);
                // This group has an empty Label and a single box. It reuses the "EditReport" image
                // that the "Report" group also uses.
                this._220 = new RibbonGroup() { AutoScale = true, Items = new RibbonControl[] { this._222 }, Label = "", Image = "EditReport" };
                RibbonTrace.At(114);
                // Starts a series of buttons whose tooltips describe them as debug only. Unlike
                // the buttons above, they set no Image.
                this._240 = new FormattedStringDefinition() { StringOnly = "Sets the workbook to open with Ixmera in future (debug only)." };
                RibbonTrace.At(115);
                // Each of these buttons takes its SuperTip from the tooltip field assigned in the
                // step just before it. The same pairing is used through Part24.
                this._238 = new RibbonButton() { Action = "Addin.SetLoadOnStartupWorkbook", Label = "Load this workbook on start-up", SuperTip = this._240 };
            }

            internal void Part23()
            {
                RibbonTrace.At(116);
                this._244 = new FormattedStringDefinition() { StringOnly = "Stops loading a workbook on start-up (debug only)." };
                RibbonTrace.At(117);
                this._242 = new RibbonButton() { Action = "Addin.ClearLoadOnStartupWorkbook", Label = "Clear load workbook on start-up", SuperTip = this._244 };
                RibbonTrace.At(118);
                // The separator _246 sits between the start-up workbook buttons and the validation
                // workbook buttons. Nothing in these methods places it into a container yet.
                this._246 = new RibbonSeparator();
                RibbonTrace.At(119);
                this._250 = new FormattedStringDefinition() { StringOnly = "Sets active workbook to validaiton (debug only)." };
                RibbonTrace.At(120);
                // The Action names the flag operation. The tooltip text is the one built in the
                // step just before.
                this._248 = new RibbonButton() { Action = "Addin.SetValidationWorkbookFlag", Label = "Set as validation workbook", SuperTip = this._250 };
            }

            internal void Part24()
            {
                RibbonTrace.At(121);
                this._254 = new FormattedStringDefinition() { StringOnly = "Shows Open workbook dialog box to open a validation workbook easily (debug only)." };
                RibbonTrace.At(122);
                // The button reads _254, which is assigned two steps earlier in this same method.
                this._252 = new RibbonButton() { Action = "Addin.OpenValidationWorkbook", Label = "Open validation workbook", SuperTip = this._254 };
                RibbonTrace.At(123);
                this._260 = new FormattedStringDefinition() { StringOnly = "Runs every workbook under the Validation folder, quickly in-process (debug only)." };
                RibbonTrace.At(124);
                // The "All tests" button runs its action "Addin.RunValidationTestsInProcess". Its
                // tooltip, _260, is the text created just before it.
                this._258 = new RibbonButton() { Action = "Addin.RunValidationTestsInProcess", Label = "All tests", SuperTip = this._260 };
                RibbonTrace.At(125);
                // _264 is the last field assigned in this file, and no button in these methods
                // reads it.
                this._264 = new FormattedStringDefinition() { StringOnly = "Choose one folder under Validation and run only the workbooks in it, so a single set can be re-run without waiting for the rest (debug only)." };
            }
        }
    }
}
