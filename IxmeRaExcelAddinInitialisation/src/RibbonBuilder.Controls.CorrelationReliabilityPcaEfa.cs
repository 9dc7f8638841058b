/*
 * Builds one part of a ribbon as a tree of control objects, one Part method after another. Each
 * method stores its results in shared fields of RibbonBuilder. Leaf controls and the expressions
 * they use are made first, and later methods gather them into menus, boxes, galleries and groups
 * through ChildControls arrays. The Part methods must therefore run in ascending order, or a
 * parent captures a field that is still null. Every control gets a fixed Id and the shared
 * expression _8075. The menus from Part710 on take boolean expressions built from _8233, which is
 * a property read off _8075, and from _8067.
 */
using IxmeRa.Analyses.Correlation.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Builds the bottom of group 722: two buttons, a menu 750 holding them, and box 749
			/// holding the menu. Each parent is built after its children, so its ChildControls
			/// array sees assigned fields.
			/// </summary>
			internal void Part701()
			{
				// Every step is preceded by a RibbonTrace.At call, and the number rises by one per
				// step across all Part methods, from 3506 to 3585.
				RibbonTrace.At( 3506 );
				_8167 = new RibbonButtonControl( _2770, null, null, _8170, null )
				        	{
				        		Id = 751,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3507 );
				// Built before button 752 because that button's constructor takes it.
				_8177 = new MethodExpression( _8075, _8179 );
				RibbonTrace.At( 3508 );
				_8174 = new RibbonButtonControl( _2772, null, null, _8177, null )
				        	{
				        		Id = 752,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3509 );
				_8165 = new RibbonMenuControl( _2768, null, null, null )
				        	{
				        		Id = 750,
				        		ChildControls =
				        			new RibbonControl[] { _8167, _8174, },
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3510 );
				_8163 = new RibbonBoxControl( _2766, _8075, null )
				        	{
				        		Id = 749,
				        		ChildControls = new RibbonControl[]
				        		                	{ _8165, },
				        		Expression = _8075,
				        	};
			}

			/// <summary>
			/// Closes group 722 around box 749 from Part701, which must already have run. It then
			/// prepares the method expression and three gallery items that Part703 puts into
			/// gallery 755.
			/// </summary>
			internal void Part702()
			{
				RibbonTrace.At( 3511 );
				_8161 = new RibbonGroupControl( _2764, _8075, null )
				        	{
				        		Id = 722,
				        		ChildControls = new RibbonControl[]
				        		                	{ _8163, },
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3512 );
				// _8188 is shared by gallery 755 and its button 759, so both hold the same method
				// expression.
				_8188 = new MethodExpression( _8075, _8190 );
				RibbonTrace.At( 3513 );
				// Gallery items take no method expression of their own, unlike the buttons in this
				// file.
				_8192 = new RibbonGalleryItemControl( _2782, null, null )
				        	{
				        		Id = 756,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3514 );
				_8194 = new RibbonGalleryItemControl( _2786, null, null )
				        	{
				        		Id = 757,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3515 );
				_8196 = new RibbonGalleryItemControl( _2790, null, null )
				        	{
				        		Id = 758,
				        		Expression = _8075,
				        	};
			}

			/// <summary>
			/// Finishes gallery 755 with the three items from Part702 plus button 759, in that
			/// order. It wraps the gallery in box 753 and starts box 754 with button 760.
			/// </summary>
			internal void Part703()
			{
				RibbonTrace.At( 3516 );
				// The last constructor argument ties this button to the gallery's Default id. The
				// three gallery items above pass no such value.
				_8198 = new RibbonButtonControl( _2794, null, null, _8188, PrincipalComponentsTask.BiPlotTask.GalleryIds.Default )
				        	{
				        		Id = 759,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3517 );
				_8185 = new RibbonGalleryControl( _2778, null, null, _8188, null, null )
				        	{
				        		Id = 755,
				        		ChildControls =
				        			new RibbonControl[]
				        				{ _8192, _8194, _8196, _8198, },
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3518 );
				_8183 = new RibbonBoxControl( _2776, _8075, null )
				        	{
				        		Id = 753,
				        		ChildControls = new RibbonControl[]
				        		                	{ _8185, },
				        		Expression = _8075,
				        	};
				// Button 760 stays unattached until Part704 puts it into box 754.
				RibbonTrace.At( 3519 );
				_8205 = new MethodExpression( _8075, _8207 );
				RibbonTrace.At( 3520 );
				_8202 = new RibbonButtonControl( _2800, null, null, _8205, null )
				        	{
				        		Id = 760,
				        		Expression = _8075,
				        	};
			}

			/// <summary>
			/// Group 723 holds two boxes, gallery box 753 from Part703 and button box 754 built
			/// here. So Part703 must run first.
			/// </summary>
			internal void Part704()
			{
				RibbonTrace.At( 3521 );
				_8212 = new MethodExpression( _8075, _8214 );
				RibbonTrace.At( 3522 );
				_8209 = new RibbonButtonControl( _2804, null, null, _8212, null )
				        	{
				        		Id = 761,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3523 );
				_8200 = new RibbonBoxControl( _2798, _8075, null )
				        	{
				        		Id = 754,
				        		ChildControls =
				        			new RibbonControl[] { _8202, _8209, },
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3524 );
				_8181 = new RibbonGroupControl( _2774, _8075, null )
				        	{
				        		Id = 723,
				        		ChildControls = new RibbonControl[]
				        		                	{ _8183, _8200, },
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3525 );
				// Built here but consumed by button 763 in Part705.
				_8223 = new MethodExpression( _8075, _8225 );
			}

			/// <summary>
			/// Finishes group 724, which is button 763 in box 762. It then creates _8233, the base
			/// that every later property and method expression in this file reads from.
			/// </summary>
			internal void Part705()
			{
				RibbonTrace.At( 3526 );
				_8220 = new RibbonButtonControl( _2812, null, null, _8223, null )
				        	{
				        		Id = 763,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3527 );
				_8218 = new RibbonBoxControl( _2810, _8075, null )
				        	{
				        		Id = 762,
				        		ChildControls = new RibbonControl[]
				        		                	{ _8220, },
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3528 );
				_8216 = new RibbonGroupControl( _2808, _8075, null )
				        	{
				        		Id = 724,
				        		ChildControls = new RibbonControl[]
				        		                	{ _8218, },
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3529 );
				_8233 = new PropertyExpression( _8075, _8235 );
				RibbonTrace.At( 3530 );
				// A null constant, compared against _8233 in Part706.
				_8238 = new ValueExpression( null, null );
			}

			/// <summary>
			/// Builds null tests on _8233 and on one of its properties. _8252 becomes half of menu
			/// 767's condition in Part707.
			/// </summary>
			internal void Part706()
			{
				RibbonTrace.At( 3531 );
				_8230 = new BinaryOperatorExpression( _8075, Expression.Operators.NotEqual, _8233, _8238 );
				RibbonTrace.At( 3532 );
				_8244 = new RibbonSeparatorControl( _2822, null, null )
				        	{
				        		Id = 766,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3533 );
				// This reads from _8233 rather than _8075, so the test in the next steps only
				// concerns a value below _8233.
				_8255 = new PropertyExpression( _8233, _8257 );
				RibbonTrace.At( 3534 );
				_8260 = new ValueExpression( null, null );
				RibbonTrace.At( 3535 );
				_8252 = new BinaryOperatorExpression( _8075, Expression.Operators.NotEqual, _8255, _8260 );
			}

			/// <summary>
			/// _8263 negates a property of _8067. It is reused in the condition of all three menus
			/// built later (767, 768 and 769).
			/// </summary>
			internal void Part707()
			{
				RibbonTrace.At( 3536 );
				_8266 = new PropertyExpression( _8067, _8268 );
				RibbonTrace.At( 3537 );
				_8263 = new UnaryOperatorExpression( _8075, Expression.Operators.BooleanNot, _8266 );
				RibbonTrace.At( 3538 );
				// Menu 767's third constructor argument. It is true only when _8255 is not null
				// and the property of _8067 is false.
				_8249 = new BinaryOperatorExpression( _8075, Expression.Operators.BooleanAnd, _8252, _8263 );
				RibbonTrace.At( 3539 );
				_8270 = new RibbonSeparatorControl( _2826, null, null )
				        	{
				        		Id = 770,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3540 );
				// From here on, button method expressions target _8233 instead of _8075.
				_8275 = new MethodExpression( _8233, _8277 );
			}

			/// <summary>
			/// Button 771 takes no condition. The rest of this method builds the "&gt; 1"
			/// comparison used by later buttons.
			/// </summary>
			internal void Part708()
			{
				RibbonTrace.At( 3541 );
				_8272 = new RibbonButtonControl( _2828, null, null, _8275, null )
				        	{
				        		Id = 771,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3542 );
				// _8285 reads the number of score columns (Scores.Columns). Button "2" shows when
				// there are more than 1 (here) and button "3" when more than 2 (Part709).
				_8288 = new PropertyExpression( _8233, _8290 );
				RibbonTrace.At( 3543 );
				_8285 = new PropertyExpression( _8288, _8292 );
				RibbonTrace.At( 3544 );
				_8295 = new ValueExpression( null, 1 );
				RibbonTrace.At( 3545 );
				// True when there are more than 1 columns. It is passed as the condition argument
				// of buttons 772 and 778, so Part708 must run before Part709 and Part712.
				_8282 = new BinaryOperatorExpression( _8075, Expression.Operators.Greater, _8285, _8295 );
			}

			/// <summary>
			/// For example, if _8285 evaluates to 2, then _8282 (2 &gt; 1) is true and _8305 (2
			/// &gt; 2) is false. Buttons 772 and 778 would then get true and 773 and 779 false.
			/// </summary>
			internal void Part709()
			{
				RibbonTrace.At( 3546 );
				_8298 = new MethodExpression( _8233, _8300 );
				RibbonTrace.At( 3547 );
				_8279 = new RibbonButtonControl( _2830, _8282, null, _8298, null )
				        	{
				        		Id = 772,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3548 );
				// Partner of the > 1 test above. Buttons 773 and 779 use it, which means Part709
				// must run before Part710 and Part713.
				_8308 = new ValueExpression( null, 2 );
				RibbonTrace.At( 3549 );
				_8305 = new BinaryOperatorExpression( _8075, Expression.Operators.Greater, _8285, _8308 );
				RibbonTrace.At( 3550 );
				_8311 = new MethodExpression( _8233, _8313 );
			}

			/// <summary>
			/// Completes menu 767: separator 770, buttons 771 to 774, then separator 775, in that
			/// order.
			/// </summary>
			internal void Part710()
			{
				RibbonTrace.At( 3551 );
				_8302 = new RibbonButtonControl( _2832, _8305, null, _8311, null )
				        	{
				        		Id = 773,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3552 );
				_8318 = new MethodExpression( _8233, _8320 );
				RibbonTrace.At( 3553 );
				_8315 = new RibbonButtonControl( _2834, null, null, _8318, null )
				        	{
				        		Id = 774,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3554 );
				_8322 = new RibbonSeparatorControl( _2836, null, null )
				        	{
				        		Id = 775,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3555 );
				_8246 = new RibbonMenuControl( _2824, null, _8249, null )
				        	{
				        		Id = 767,
				        		ChildControls = new RibbonControl[]
				        		                	{
				        		                		_8270, _8272, _8279, _8302,
				        		                		_8315, _8322,
				        		                	},
				        		Expression = _8075,
				        	};
			}

			/// <summary>
			/// Menu 768's condition: a different property of _8233 must be non-null, combined by
			/// BooleanAnd with the shared negation _8263.
			/// </summary>
			internal void Part711()
			{
				RibbonTrace.At( 3556 );
				_8333 = new PropertyExpression( _8233, _8335 );
				RibbonTrace.At( 3557 );
				_8338 = new ValueExpression( null, null );
				RibbonTrace.At( 3558 );
				_8330 = new BinaryOperatorExpression( _8075, Expression.Operators.NotEqual, _8333, _8338 );
				RibbonTrace.At( 3559 );
				_8327 = new BinaryOperatorExpression( _8075, Expression.Operators.BooleanAnd, _8330, _8263 );
				RibbonTrace.At( 3560 );
				_8340 = new RibbonSeparatorControl( _2842, null, null )
				        	{
				        		Id = 776,
				        		Expression = _8075,
				        	};
			}

			/// <summary>
			/// Buttons 777 to 780 mirror 771 to 774 of menu 767. The second and third reuse the
			/// same count tests _8282 and _8305 rather than building new ones.
			/// </summary>
			internal void Part712()
			{
				RibbonTrace.At( 3561 );
				_8345 = new MethodExpression( _8233, _8347 );
				RibbonTrace.At( 3562 );
				_8342 = new RibbonButtonControl( _2844, null, null, _8345, null )
				        	{
				        		Id = 777,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3563 );
				_8352 = new MethodExpression( _8233, _8354 );
				RibbonTrace.At( 3564 );
				_8349 = new RibbonButtonControl( _2846, _8282, null, _8352, null )
				        	{
				        		Id = 778,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3565 );
				_8359 = new MethodExpression( _8233, _8361 );
			}

			/// <summary>
			/// Completes menu 768 with the same separator, button and separator layout as menu 767.
			/// </summary>
			internal void Part713()
			{
				RibbonTrace.At( 3566 );
				_8356 = new RibbonButtonControl( _2848, _8305, null, _8359, null )
				        	{
				        		Id = 779,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3567 );
				_8366 = new MethodExpression( _8233, _8368 );
				RibbonTrace.At( 3568 );
				_8363 = new RibbonButtonControl( _2850, null, null, _8366, null )
				        	{
				        		Id = 780,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3569 );
				_8370 = new RibbonSeparatorControl( _2852, null, null )
				        	{
				        		Id = 781,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3570 );
				_8324 = new RibbonMenuControl( _2840, null, _8327, null )
				        	{
				        		Id = 768,
				        		ChildControls = new RibbonControl[]
				        		                	{
				        		                		_8340, _8342, _8349,
				        		                		_8356, _8363, _8370,
				        		                	},
				        		Expression = _8075,
				        	};
			}

			/// <summary>
			/// Starts menu 769's condition. It tests that property _8384 of _8233 is not null and,
			/// in Part715, that a property read from _8384 itself is not null.
			/// </summary>
			internal void Part714()
			{
				RibbonTrace.At( 3571 );
				_8384 = new PropertyExpression( _8233, _8386 );
				RibbonTrace.At( 3572 );
				_8389 = new ValueExpression( null, null );
				RibbonTrace.At( 3573 );
				_8381 = new BinaryOperatorExpression( _8075, Expression.Operators.NotEqual, _8384, _8389 );
				RibbonTrace.At( 3574 );
				// This reads through _8384, so its test depends on _8384 having a value.
				_8395 = new PropertyExpression( _8384, _8397 );
				RibbonTrace.At( 3575 );
				_8400 = new ValueExpression( null, null );
			}

			/// <summary>
			/// _8375 combines both null tests with _8263, giving three terms joined by BooleanAnd.
			/// </summary>
			internal void Part715()
			{
				RibbonTrace.At( 3576 );
				_8392 = new BinaryOperatorExpression( _8075, Expression.Operators.NotEqual, _8395, _8400 );
				RibbonTrace.At( 3577 );
				_8378 = new BinaryOperatorExpression( _8075, Expression.Operators.BooleanAnd, _8381, _8392 );
				RibbonTrace.At( 3578 );
				_8375 = new BinaryOperatorExpression( _8075, Expression.Operators.BooleanAnd, _8378, _8263 );
				RibbonTrace.At( 3579 );
				_8405 = new MethodExpression( _8233, _8407 );
				RibbonTrace.At( 3580 );
				_8402 = new RibbonButtonControl( _2858, null, null, _8405, null )
				        	{
				        		Id = 782,
				        		Expression = _8075,
				        	};
			}

			/// <summary>
			/// Completes menu 769 with buttons 782 to 784 and no separators. Button 782 from
			/// Part715 is listed first.
			/// </summary>
			internal void Part716()
			{
				RibbonTrace.At( 3581 );
				_8412 = new MethodExpression( _8233, _8414 );
				RibbonTrace.At( 3582 );
				_8409 = new RibbonButtonControl( _2862, null, null, _8412, null )
				        	{
				        		Id = 783,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3583 );
				_8419 = new MethodExpression( _8233, _8421 );
				RibbonTrace.At( 3584 );
				_8416 = new RibbonButtonControl( _2866, null, null, _8419, null )
				        	{
				        		Id = 784,
				        		Expression = _8075,
				        	};
				RibbonTrace.At( 3585 );
				_8372 = new RibbonMenuControl( _2856, null, _8375, null )
				        	{
				        		Id = 769,
				        		ChildControls = new RibbonControl[]
				        		                	{
				        		                		_8402, _8409, _8416,
				        		                	},
				        		Expression = _8075,
				        	};
			}
		}
	}
}
