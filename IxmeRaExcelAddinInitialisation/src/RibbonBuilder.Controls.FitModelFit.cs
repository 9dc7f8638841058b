/*
 * Builds part of a ribbon tree step by step. Each Part method creates expressions and controls and
 * stores each one in a field of the builder, and later steps read those fields to supply
 * conditions, actions and child lists. Buttons, gallery items and separators are made first, then
 * placed in boxes, and boxes in groups. The methods must therefore run in ascending order: _8655
 * from Part732 gates buttons in Part733 and Part735, _8720 from Part736 feeds Part737, and _8791
 * from Part742 gates every button in Part743 to Part745. Every control sets Expression to _8530,
 * and every step is preceded by a RibbonTrace.At call whose number rises by one, five per method.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.Analyses.FitModel;
    using IxmeRa.Analyses.FitModel.Tasks.Linear;
    using IxmeRa.ExcelAddin.Excel.Ribbon;
    using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
    using IxmeRa.Stdlib;

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes group 795. Button 828 runs _8644 under the condition _8559 and joins _8634
            /// in box 807, and that box becomes the last of the group's four children. The method
            /// ends by building _8655, which Part733 and Part735 give to buttons 831 and 836.
            /// </summary>
            internal void Part732()
            {
                RibbonTrace.At(3661);
                // The third argument is the condition expression and the fourth is the expression
                // the button runs; _8559 sits in the condition slot of most buttons in this file.
                this._8641 = new RibbonButtonControl(this._3078, null, this._8559, this._8644, null)
                {
                    Id = 828,
                    Expression = this._8530
                };
                RibbonTrace.At(3662);
                // The ChildControls array takes the field values as they are at this moment, so
                // _8641 must be assigned above; if these two steps were swapped, the box would
                // store a null child.
                this._8632 = new RibbonBoxControl(this._3072, this._8530, null)
                {
                    Id = 807,
                    ChildControls = new RibbonControl[]
                    {
                        this._8634,
                        this._8641
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3663);
                // Box _8632 must already exist for the same reason; the array keeps the four
                // children in the order listed, with the box last.
                this._8527 = new RibbonGroupControl(this._2986, this._8530, null)
                {
                    Id = 795,
                    ChildControls = new RibbonControl[]
                    {
                        this._8532,
                        this._8546,
                        this._8548,
                        this._8632
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3664);
                // Reads property _8660 from _8522 rather than from _8530, which is the object
                // every MethodExpression here is built on.
                this._8658 = new PropertyExpression(this._8522, _8660);
                RibbonTrace.At(3665);
                // Example: this And is true only when _8559 and the _8660 property are both true,
                // so a button given _8655 needs one more condition than a button given _8559
                // alone.
                this._8655 = new BinaryOperatorExpression(this._8530, Expression.Operators.And, this._8559, this._8658);
            }

            /// <summary>
            /// Starts group 796 and depends on Part732 having set _8655. Button 831 gets that
            /// combined condition and sits alone in box 829. Button 832 is made here, but Part734
            /// puts it into a box.
            /// </summary>
            internal void Part733()
            {
                RibbonTrace.At(3666);
                this._8663 = new MethodExpression(this._8530, _8665);
                RibbonTrace.At(3667);
                // Reuses the _8655 instance rather than building a new And, so both buttons that
                // share it read the same expression object.
                this._8652 = new RibbonButtonControl(this._3086, null, this._8655, this._8663, null)
                {
                    Id = 831,
                    Expression = this._8530
                };
                RibbonTrace.At(3668);
                this._8650 = new RibbonBoxControl(this._3084, this._8530, null)
                {
                    Id = 829,
                    ChildControls = new RibbonControl[]
                    {
                        this._8652
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3669);
                this._8672 = new MethodExpression(this._8530, _8674);
                RibbonTrace.At(3670);
                // Unlike 831, this button takes the plain _8559 condition.
                this._8669 = new RibbonButtonControl(this._3092, null, this._8559, this._8672, null)
                {
                    Id = 832,
                    Expression = this._8530
                };
            }

            /// <summary>
            /// Completes group 796. Button 833 gets its own And of _8559 with _8556, box 830 pairs
            /// it with button 832 from Part733, and the group wraps boxes 829 and 830.
            /// </summary>
            internal void Part734()
            {
                RibbonTrace.At(3671);
                // Same shape as _8655 in Part732, but the second operand is _8556 instead of the
                // _8660 property.
                this._8679 = new BinaryOperatorExpression(this._8530, Expression.Operators.And, this._8559, this._8556);
                RibbonTrace.At(3672);
                this._8682 = new MethodExpression(this._8530, _8684);
                RibbonTrace.At(3673);
                this._8676 = new RibbonButtonControl(this._3096, null, this._8679, this._8682, null)
                {
                    Id = 833,
                    Expression = this._8530
                };
                RibbonTrace.At(3674);
                this._8667 = new RibbonBoxControl(this._3090, this._8530, null)
                {
                    Id = 830,
                    ChildControls = new RibbonControl[]
                    {
                        this._8669,
                        this._8676
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3675);
                // In this group the boxes take ids 829 and 830 and the buttons 831 to 833, and
                // group 797 repeats that numbering with 834 to 838.
                this._8648 = new RibbonGroupControl(this._3082, this._8530, null)
                {
                    Id = 796,
                    ChildControls = new RibbonControl[]
                    {
                        this._8650,
                        this._8667
                    },
                    Expression = this._8530
                };
            }

            /// <summary>
            /// Starts group 797 with the same layout as group 796. Button 836 reuses _8655 from
            /// Part732 and sits alone in box 834. Button 837 is made here, but Part736 puts it into
            /// a box.
            /// </summary>
            internal void Part735()
            {
                RibbonTrace.At(3676);
                this._8693 = new MethodExpression(this._8530, _8695);
                RibbonTrace.At(3677);
                this._8690 = new RibbonButtonControl(this._3104, null, this._8655, this._8693, null)
                {
                    Id = 836,
                    Expression = this._8530
                };
                RibbonTrace.At(3678);
                this._8688 = new RibbonBoxControl(this._3102, this._8530, null)
                {
                    Id = 834,
                    ChildControls = new RibbonControl[]
                    {
                        this._8690
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3679);
                this._8702 = new MethodExpression(this._8530, _8704);
                RibbonTrace.At(3680);
                // Button 837 runs _8702 under _8559 alone, like 832 in the group before.
                this._8699 = new RibbonButtonControl(this._3110, null, this._8559, this._8702, null)
                {
                    Id = 837,
                    Expression = this._8530
                };
            }

            /// <summary>
            /// Puts button 838 beside 837 in box 835 and wraps boxes 834 and 835 in group 797. The
            /// last step prepares _8720 ahead of Part737, where the gallery and its last button
            /// both use it.
            /// </summary>
            internal void Part736()
            {
                RibbonTrace.At(3681);
                this._8709 = new MethodExpression(this._8530, _8711);
                RibbonTrace.At(3682);
                this._8706 = new RibbonButtonControl(this._3114, null, this._8559, this._8709, null)
                {
                    Id = 838,
                    Expression = this._8530
                };
                RibbonTrace.At(3683);
                this._8697 = new RibbonBoxControl(this._3108, this._8530, null)
                {
                    Id = 835,
                    ChildControls = new RibbonControl[]
                    {
                        this._8699,
                        this._8706
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3684);
                // The group's children are the two boxes, not the buttons directly; each button
                // reaches the group only through its box.
                this._8686 = new RibbonGroupControl(this._3100, this._8530, null)
                {
                    Id = 797,
                    ChildControls = new RibbonControl[]
                    {
                        this._8688,
                        this._8697
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3685);
                this._8720 = new MethodExpression(this._8530, _8722);
            }

            /// <summary>
            /// Builds gallery 842 and its four children. The gallery takes _8559 as its condition
            /// and _8720 as the expression it runs.
            /// </summary>
            internal void Part737()
            {
                RibbonTrace.At(3686);
                // Gallery items are built with only their _3xxx field and two null arguments, so
                // none of the three carries a condition or an expression of its own.
                this._8724 = new RibbonGalleryItemControl(this._3126, null, null)
                {
                    Id = 843,
                    Expression = this._8530
                };
                RibbonTrace.At(3687);
                this._8726 = new RibbonGalleryItemControl(this._3130, null, null)
                {
                    Id = 844,
                    Expression = this._8530
                };
                RibbonTrace.At(3688);
                this._8728 = new RibbonGalleryItemControl(this._3134, null, null)
                {
                    Id = 845,
                    Expression = this._8530
                };
                RibbonTrace.At(3689);
                this._8730 = new RibbonButtonControl(this._3138, null, null, this._8720, ResidualsTask.GalleryIds.Default)
                {
                    Id = 846,
                    Expression = this._8530
                };
                RibbonTrace.At(3690);
                // The gallery and its last child, button 846, both run _8720. That button adds
                // ResidualsTask.GalleryIds.Default and has no enabled condition of its own, so
                // it follows the gallery.
                this._8717 = new RibbonGalleryControl(this._3122, null, this._8559, this._8720, null, null)
                {
                    Id = 842,
                    ChildControls = new RibbonControl[]
                    {
                        this._8724,
                        this._8726,
                        this._8728,
                        this._8730
                    },
                    Expression = this._8530
                };
            }

            /// <summary>
            /// Puts the gallery alone in box 839 and makes buttons 847 and 848, each with its own
            /// method expression under _8559; Part739 puts them into a box.
            /// </summary>
            internal void Part738()
            {
                RibbonTrace.At(3691);
                // Gallery _8717 must already be assigned in Part737, otherwise this array would
                // hold null.
                this._8715 = new RibbonBoxControl(this._3120, this._8530, null)
                {
                    Id = 839,
                    ChildControls = new RibbonControl[]
                    {
                        this._8717
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3692);
                this._8737 = new MethodExpression(this._8530, _8739);
                RibbonTrace.At(3693);
                this._8734 = new RibbonButtonControl(this._3146, null, this._8559, this._8737, null)
                {
                    Id = 847,
                    Expression = this._8530
                };
                RibbonTrace.At(3694);
                this._8744 = new MethodExpression(this._8530, _8746);
                RibbonTrace.At(3695);
                this._8741 = new RibbonButtonControl(this._3150, null, this._8559, this._8744, null)
                {
                    Id = 848,
                    Expression = this._8530
                };
            }

            /// <summary>
            /// Completes group 798 with three boxes: 839 with the gallery, 840 with buttons 847 and
            /// 848, and 841 with button 849 alone.
            /// </summary>
            internal void Part739()
            {
                RibbonTrace.At(3696);
                this._8732 = new RibbonBoxControl(this._3144, this._8530, null)
                {
                    Id = 840,
                    ChildControls = new RibbonControl[]
                    {
                        this._8734,
                        this._8741
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3697);
                this._8753 = new MethodExpression(this._8530, _8755);
                RibbonTrace.At(3698);
                this._8750 = new RibbonButtonControl(this._3156, null, this._8559, this._8753, null)
                {
                    Id = 849,
                    Expression = this._8530
                };
                RibbonTrace.At(3699);
                this._8748 = new RibbonBoxControl(this._3154, this._8530, null)
                {
                    Id = 841,
                    ChildControls = new RibbonControl[]
                    {
                        this._8750
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3700);
                // Boxes 839, 840 and 841 keep this order inside group 798.
                this._8713 = new RibbonGroupControl(this._3118, this._8530, null)
                {
                    Id = 798,
                    ChildControls = new RibbonControl[]
                    {
                        this._8715,
                        this._8732,
                        this._8748
                    },
                    Expression = this._8530
                };
            }

            /// <summary>
            /// Builds the two entries of menu 851. Button 852 passes null in the condition slot.
            /// Button 853 uses the property _8775 of _8522 on its own, without the _8559 term that
            /// most buttons here include.
            /// </summary>
            internal void Part740()
            {
                RibbonTrace.At(3701);
                this._8766 = new MethodExpression(this._8530, _8768);
                RibbonTrace.At(3702);
                this._8763 = new RibbonButtonControl(this._3166, null, null, this._8766, null)
                {
                    Id = 852,
                    Expression = this._8530
                };
                RibbonTrace.At(3703);
                this._8773 = new PropertyExpression(this._8522, _8775);
                RibbonTrace.At(3704);
                this._8778 = new MethodExpression(this._8530, _8780);
                RibbonTrace.At(3705);
                this._8770 = new RibbonButtonControl(this._3170, null, this._8773, this._8778, null)
                {
                    Id = 853,
                    Expression = this._8530
                };
            }

            /// <summary>
            /// Menu 851 wraps buttons 852 and 853, and box 850 and group 799 each hold a single
            /// child. The last two steps build the operands that Part742 compares.
            /// </summary>
            internal void Part741()
            {
                RibbonTrace.At(3706);
                // The menu takes _8559 in its third argument and null in its last, where the
                // gallery took the expression it runs.
                this._8761 = new RibbonMenuControl(this._3164, null, this._8559, null)
                {
                    Id = 851,
                    ChildControls = new RibbonControl[]
                    {
                        this._8763,
                        this._8770
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3707);
                this._8759 = new RibbonBoxControl(this._3162, this._8530, null)
                {
                    Id = 850,
                    ChildControls = new RibbonControl[]
                    {
                        this._8761
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3708);
                this._8757 = new RibbonGroupControl(this._3160, this._8530, null)
                {
                    Id = 799,
                    ChildControls = new RibbonControl[]
                    {
                        this._8759
                    },
                    Expression = this._8530
                };
                RibbonTrace.At(3709);
                // Unlike the other property reads here, this one starts from _8530 rather than
                // _8522.
                this._8797 = new PropertyExpression(this._8530, _8799);
                RibbonTrace.At(3710);
                // Built from two null arguments, this is the right-hand side of the NotEqual test
                // in Part742.
                this._8802 = new ValueExpression(null, null);
            }

            /// <summary>
            /// Builds _8791, the condition that all seven buttons in Part743 to Part745 share:
            /// (_8797 NotEqual _8802) And Not(_8808).
            /// </summary>
            internal void Part742()
            {
                RibbonTrace.At(3711);
                // Depends on _8797 and _8802 from Part741.
                this._8794 = new BinaryOperatorExpression(this._8530, Expression.Operators.NotEqual, this._8797, this._8802);
                RibbonTrace.At(3712);
                this._8808 = new PropertyExpression(this._8522, _8810);
                RibbonTrace.At(3713);
                // Example: if _8797 differs from _8802 but the _8808 property is true, this Not
                // yields false and the And below yields false too.
                this._8805 = new UnaryOperatorExpression(this._8530, Expression.Operators.Not, this._8808);
                RibbonTrace.At(3714);
                this._8791 = new BinaryOperatorExpression(this._8530, Expression.Operators.And, this._8794, this._8805);
                RibbonTrace.At(3715);
                this._8813 = new MethodExpression(this._8530, _8815);
            }

            /// <summary>
            /// Creates buttons 856 and 857, each with its own method expression under _8791, and
            /// separator 858.
            /// </summary>
            internal void Part743()
            {
                RibbonTrace.At(3716);
                this._8788 = new RibbonButtonControl(this._3180, null, this._8791, this._8813, null)
                {
                    Id = 856,
                    Expression = this._8530
                };
                RibbonTrace.At(3717);
                this._8820 = new MethodExpression(this._8530, _8822);
                RibbonTrace.At(3718);
                this._8817 = new RibbonButtonControl(this._3182, null, this._8791, this._8820, null)
                {
                    Id = 857,
                    Expression = this._8530
                };
                RibbonTrace.At(3719);
                // Like the gallery items, a separator is built with only its _3xxx field and two
                // null arguments.
                this._8824 = new RibbonSeparatorControl(this._3184, null, null)
                {
                    Id = 858,
                    Expression = this._8530
                };
                RibbonTrace.At(3720);
                this._8829 = new MethodExpression(this._8530, _8831);
            }

            /// <summary>
            /// Adds buttons 859 to 861. Each pairs a new method expression with the same _8791
            /// instance, so changing _8791 in Part742 affects all of them together.
            /// </summary>
            internal void Part744()
            {
                RibbonTrace.At(3721);
                this._8826 = new RibbonButtonControl(this._3186, null, this._8791, this._8829, null)
                {
                    Id = 859,
                    Expression = this._8530
                };
                RibbonTrace.At(3722);
                this._8836 = new MethodExpression(this._8530, _8838);
                RibbonTrace.At(3723);
                this._8833 = new RibbonButtonControl(this._3188, null, this._8791, this._8836, null)
                {
                    Id = 860,
                    Expression = this._8530
                };
                RibbonTrace.At(3724);
                this._8843 = new MethodExpression(this._8530, _8845);
                RibbonTrace.At(3725);
                this._8840 = new RibbonButtonControl(this._3190, null, this._8791, this._8843, null)
                {
                    Id = 861,
                    Expression = this._8530
                };
            }

            /// <summary>
            /// Ends with button 862, separator 863 and button 864. The ids 856 to 864 run without
            /// gaps across Part743 to Part745.
            /// </summary>
            internal void Part745()
            {
                RibbonTrace.At(3726);
                this._8850 = new MethodExpression(this._8530, _8852);
                RibbonTrace.At(3727);
                this._8847 = new RibbonButtonControl(this._3192, null, this._8791, this._8850, null)
                {
                    Id = 862,
                    Expression = this._8530
                };
                RibbonTrace.At(3728);
                this._8854 = new RibbonSeparatorControl(this._3194, null, null)
                {
                    Id = 863,
                    Expression = this._8530
                };
                RibbonTrace.At(3729);
                this._8859 = new MethodExpression(this._8530, _8861);
                RibbonTrace.At(3730);
                // Last of the seven buttons gated by _8791.
                this._8856 = new RibbonButtonControl(this._3196, null, this._8791, this._8859, null)
                {
                    Id = 864,
                    Expression = this._8530
                };
            }
        }
    }
}
