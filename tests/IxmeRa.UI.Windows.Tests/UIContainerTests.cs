/*
 * Tests that build a UIContainer from a definition tree over a Settings object, host it in a form
 * and check that controls and properties stay in step in both directions. xUnit builds a new
 * instance for each test, so every test gets a fresh Settings, form and container from the
 * constructor, and Dispose tears them down afterwards. Find locates the generated controls by
 * their definition Id, which becomes the control's Name. Later tests cover numeric validation
 * errors, layout order, editing and moving grid rows, a grid checkbox column and backstage key
 * handling, some on standalone controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Controls.Grids;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using Xunit;

namespace IxmeRa.UI.Windows.Tests
{
    /// <summary>
    /// A task pane built from a definition tree, shown in a form and bound to a Settings object.
    /// </summary>
    public class UIContainerTests : IDisposable
    {
        /// <summary>
        /// Values bound both by the dropdown, where item index 2 maps to Third, and by the radio
        /// options, which name members by string.
        /// </summary>
        public enum Methods { First, Second, Third }

        /// <summary>
        /// One grid row; Weight is the member the numeric column reads and writes.
        /// </summary>
        public class Row
        {
            public double Weight { get; set; }
        }

        /// <summary>
        /// Binding source for the container. PropertyChanged is raised only for Flag, Method and
        /// Level, so only those three push changes made in code back to their controls.
        /// </summary>
        public class Settings : INotifyPropertyChanged
        {
            /// <summary>
            /// BindingList raises list-change events, so the grid sees rows added later; it starts
            /// with weights 1 and 2.
            /// </summary>
            public BindingList<Row> Rows { get; } = new BindingList<Row> { new Row { Weight = 1 }, new Row { Weight = 2 } };

            bool _flag;
            Methods _method;
            /// <summary>
            /// Starts at 95, inside the setter's range, so tests can compare against 95 to show
            /// that a rejected or unvalidated edit wrote nothing.
            /// </summary>
            double _level = 95;

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Does nothing when no handler is attached, for example before the container binds.
            /// </summary>
            void Changed(string name)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
            }

            public bool Flag { get { return _flag; } set { _flag = value; Changed("Flag"); } }
            /// <summary>
            /// Offset starts at -5 and the spin's minimum is bound to Low at -10, so -5 is a legal
            /// value and stepping up gives -4.
            /// </summary>
            public decimal Offset { get; set; } = -5;
            public decimal Low { get; set; } = -10;
            public Methods Method { get { return _method; } set { _method = value; Changed("Method"); } }

            /// <summary>
            /// A confidence level: more than 0 and less than 100.
            /// </summary>
            public double Level
            {
                get { return _level; }
                set
                {
                    // Both bounds are excluded: 0 and 100 throw, as does 150, whose message the
                    // error element later shows.
                    if (value <= 0 || value >= 100)
                        throw new ArgumentOutOfRangeException("Level", "The level must be between 0 and 100.");
                    _level = value;
                    Changed("Level");
                }
            }
        }

        /// <summary>
        /// Each instance gets its own Settings, so one test's writes never reach another test.
        /// </summary>
        readonly Settings _settings = new Settings();
        readonly Form _form = new Form { ClientSize = new Size(300, 400) };
        /// <summary>
        /// Fills the form's client area and receives the controls the container creates.
        /// </summary>
        readonly PanelControl _host = new PanelControl { Dock = DockStyle.Fill };
        readonly UIContainer _ui;

        public UIContainerTests()
        {
            // The fixed panel lists its children top to bottom in this order, with a left margin
            // of 100, which the layout test checks. Two check boxes in the row share the Flag
            // binding. The vertical layout binds Method and its radio options name enum members by
            // string. The grid binds to Rows.
            var definition = new UIDefinition
            {
                Fixed = new FixedPanelDefinition
                {
                    LeftMargin = 100,
                    Controls = new ElementDefinition[]
                    {
                        new CheckBoxDefinition { Id = "flag", Label = "Flag", ValueBinding = "Flag" },
                        new DropdownDefinition
                        {
                            Id = "method",
                            Label = "Method",
                            ValueBinding = "Method",
                            Items = new[]
                            {
                                new DropdownDefinition.Item { Label = "First", _enumValue = Methods.First },
                                new DropdownDefinition.Item { Label = "Second", _enumValue = Methods.Second },
                                new DropdownDefinition.Item { Label = "Third", _enumValue = Methods.Third },
                            },
                        },
                        new EditNumericDefinition { Id = "level", Label = "Level", ValueBinding = "Level" },
                        new EditNumericSpinDefinition { Id = "offset", Label = "Offset", ValueBinding = "Offset", MinimumBinding = "Low" },
                        new HorizontalLayoutDefinition
                        {
                            Id = "row",
                            Controls = new ElementDefinition[]
                            {
                                new CheckBoxDefinition { Id = "left", Label = "Left", ValueBinding = "Flag" },
                                new CheckBoxDefinition { Id = "right", Label = "Right", ValueBinding = "Flag" },
                            },
                        },
                        new VerticalLayoutDefinition
                        {
                            Id = "methods",
                            ValueBinding = "Method",
                            Controls = new ElementDefinition[]
                            {
                                new RadioGroupDefinition.RadioButtonDefinition { Id = "first", Label = "First", Enum = "First" },
                                new RadioGroupDefinition.RadioButtonDefinition { Id = "second", Label = "Second", Enum = "Second" },
                            },
                        },
                        new GridDefinition
                        {
                            Id = "rows",
                            ValueBinding = "Rows",
                            ColumnsDefinition = new GridDefinition.GridColumnDefinition[]
                            {
                                new GridDefinition.NumericGridColumnDefinition { Title = "Weight", Value = "Weight" },
                            },
                        },
                    },
                },
            };
            // The host joins the form before the container builds into it and the form is shown.
            _form.Controls.Add(_host);
            // The settings object, wrapped in a ValueExpression, is the root that every
            // ValueBinding name is resolved against.
            _ui = new UIContainer(new ValueExpression(_settings), _host, definition, true);
            _form.Show();
            // Processes the messages queued by Show before any test reads control state.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The container is disposed before the form that holds its host.
            _ui.Dispose();
            _form.Dispose();
        }

        T Find<T>(string name) where T : Control
        {
            return (T)Find(_host, name);
        }

        /// <summary>
        /// Depth-first, pre-order search returning the first control with the given Name, or null
        /// when none matches. Find&lt;T&gt; then returns null for a missing name and throws
        /// InvalidCastException for the wrong type.
        /// </summary>
        static Control Find(Control root, string name)
        {
            foreach (Control child in root.Controls)
            {
                if (child.Name == name)
                    return child;
                Control found = Find(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void CheckBoxWritesAndShowsItsProperty()
        {
            var box = Find<CheckBoxControl>("flag");
            // Writing Checked updates Flag; setting Flag raises PropertyChanged, which unchecks
            // the box.
            box.Checked = true;
            Assert.True(_settings.Flag);
            _settings.Flag = false;
            Assert.False(box.Checked);
        }

        [Fact]
        public void DropdownWritesAndShowsItsProperty()
        {
            var dropdown = Find<DropDownControl>("method");
            Assert.Equal(3, dropdown.Items.Count);
            // Index 2 is the third item, Third; setting Second in code moves the selection to
            // index 1.
            dropdown.SelectedIndex = 2;
            Assert.Equal(Methods.Third, _settings.Method);
            _settings.Method = Methods.Second;
            Assert.Equal(1, dropdown.SelectedIndex);
        }

        [Fact]
        public void RadioOptionsShowAndWriteTheirProperty()
        {
            // Method starts at First, the enum's default, so it goes to Second and back to make
            // the radio buttons receive a change to First.
            _settings.Method = Methods.Second;
            _settings.Method = Methods.First;
            Assert.Equal(Methods.First, _settings.Method);
            Assert.True(Find<RadioButtonControl>("first").Checked);
            Find<RadioButtonControl>("second").Checked = true;
            Assert.Equal(Methods.Second, _settings.Method);
        }

        [Fact]
        public void NumericEditWritesWhenValidatedAndShowsItsProperty()
        {
            var edit = Find<EditNumericControl>("level");
            // Setting Text alone writes nothing: Level stays 95 until Validate commits the value.
            edit.Text = "90";
            Assert.Equal(95, _settings.Level);
            Assert.True(edit.Validate());
            Assert.Equal(90, _settings.Level);
            _settings.Level = 80;
            Assert.Equal(80, edit.Value);
        }

        [Fact]
        public void NumericEntryOutOfRangeShowsTheErrorUntilCorrected()
        {
            var edit = Find<EditNumericControl>("level");
            // The setter rejects 150, so Validate returns false, Level keeps 95 and an error
            // element is placed after the edit.
            edit.Text = "150";
            Assert.False(edit.Validate());
            Assert.Equal(95, _settings.Level);
            // The error stands straight after the numeric edit and shows the setter's message.
            Element level = _ui.FindById("level");
            var error = Assert.IsType<ErrorElement>(level.NextElement);
            Assert.Contains("between 0 and 100", error.Message);
            Assert.True(error.Visible);

            // A valid entry both writes Level and removes the error element.
            edit.Text = "50";
            Assert.True(edit.Validate());
            Assert.Equal(50, _settings.Level);
            Assert.IsNotType<ErrorElement>(level.NextElement);
        }

        [Fact]
        public void SpinShowsAndStepsANegativeValueItsMinimumAllows()
        {
            var spin = Find<EditNumericUpDownControl>("offset");
            Assert.Equal(-5, spin.Value);
            // One step up from -5 writes -4 to Offset.
            spin.UpButton();
            Assert.Equal(-4, _settings.Offset);
        }

        [Fact]
        public void TypingIntoAnEditRaisesTextEditedOnce()
        {
            // A standalone EditControl, not built from the definition.
            var edit = new EditControl();
            int edits = 0;
            edit.TextEdited += (sender, e) => edits++;
            edit.SetSelectedText("a");
            Assert.Equal("a", edit.Text);
            Assert.Equal(1, edits);
        }

        [Fact]
        public void LayoutsPlaceTheirChildrenInOrder()
        {
            // Under Mono a combo box loses its place when its window is made; lay out again.
            _ui.DoLayout();
            Control flag = Find<CheckBoxControl>("flag"), method = Find<DropDownControl>("method"), level = Find<EditNumericControl>("level");
            // Down the panel in definition order, without overlapping.
            Assert.True(flag.Bottom <= method.Top, "check box above the dropdown");
            Assert.True(method.Bottom <= level.Top, "dropdown above the numeric edit");
            // Labelled controls start at the left margin of the panel.
            Assert.Equal(method.Left, level.Left);
            Assert.True(method.Left >= 100);
            // Across the horizontal row, left to right.
            Control left = Find<CheckBoxControl>("left"), right = Find<CheckBoxControl>("right");
            Assert.True(left.Right <= right.Left, "left check box before the right one");
            Assert.Equal(left.Top, right.Top);
            // The row's check boxes sit inside the horizontal layout's control, whose Top is
            // compared with the numeric edit.
            Control row = left.Parent;
            Assert.True(level.Bottom <= row.Top, "row below the numeric edit");
        }

        [Fact]
        public void GridEditsItsBoundRows()
        {
            var grid = Find<DataGridControl>("rows");
            Assert.Equal(2, grid.ListCount);
            // Type 7 into the second row's cell and press Enter.
            grid.ActiveCell = grid.Cells(0, 1);
            grid.EditCell("7");
            // True means the edit was committed; only the edited row's Weight changes.
            Assert.True(grid.EditCellEnd(true));
            Assert.Equal(7, _settings.Rows[1].Weight);
            Assert.Equal(1, _settings.Rows[0].Weight);
        }

        [Fact]
        public void GridMovesTwoSelectedRowsDownTogether()
        {
            var grid = Find<DataGridControl>("rows");
            // The third row, weight 3, reaches the grid through the BindingList's change event.
            _settings.Rows.Add(new Row { Weight = 3 });
            // Select the first two rows, top first, and move them down one.
            grid.Select(_settings.Rows[0], true, true);
            grid.Select(_settings.Rows[1]);
            // Rows 0 and 1 move past the row below them together: 1, 2, 3 becomes 3, 1, 2.
            grid.MoveSelectedRowsDown();
            Assert.Equal(new double[] { 3, 1, 2 }, new[] { _settings.Rows[0].Weight, _settings.Rows[1].Weight, _settings.Rows[2].Weight });
        }

        /// <summary>
        /// Value is typed object so cells can hold a string, a number, a bool or null.
        /// </summary>
        public class Flagged
        {
            public object Value { get; set; }
        }

        /// <summary>
        /// Exposes the column's protected reading, editing and header members to the tests.
        /// </summary>
        class CheckboxColumn : Controls.Grids.Columns.CheckboxDataGridColumn
        {
            public string Text(int row)
            {
                // Reads the cell in column 0 at the given row as text at full precision.
                return GetValue(new GridControl.Cell.Reference(0, row), GridControl.Cell.GetValueTypes.FullPrecision);
            }

            public void PressSpace(int row)
            {
                // Starts an edit on one cell as if Space were pressed, which toggles the check
                // box.
                StartEdit(new GridControl.Cell.Range(new GridControl.Cell.Reference(0, row)), null, " ", GridControl.Cell.StartEditWith.Keypress, Point.Empty, Keys.Space);
            }

            public CheckState HeaderState()
            {
                return OnIsHeaderChecked();
            }
        }

        /// <summary>
        /// Exposes ProcessDialogKey so a test can send a key without a real keystroke.
        /// </summary>
        class Backstage : BackstageControl
        {
            public bool Press(Keys key)
            {
                return ProcessDialogKey(key);
            }
        }

        [Fact]
        public void CheckboxColumnReadsCellsOfOtherTypes()
        {
            var grid = new DataGridControl();
            var column = new CheckboxColumn { DataMember = "Value" };
            grid.AddColumn(column);
            grid.DataSource = new BindingList<Flagged> { new Flagged { Value = "True" }, new Flagged { Value = 0 } };
            // The string "True" reads as True and 0 reads as False; Space on row 0 then flips it
            // to False.
            Assert.Equal(new[] { "True", "False" }, new[] { column.Text(0), column.Text(1) });
            column.PressSpace(0);
            Assert.Equal("False", column.Text(0));
        }

        [Fact]
        public void CheckboxColumnReadsANullCellAsFalse()
        {
            var grid = new DataGridControl();
            var column = new CheckboxColumn { DataMember = "Value", ShowHeaderCheckbox = true };
            grid.AddColumn(column);
            grid.DataSource = new BindingList<Flagged> { new Flagged { Value = true }, new Flagged() };
            // One true cell and one null cell, read as false, leave the header Indeterminate.
            Assert.Equal(CheckState.Indeterminate, column.HeaderState());
            column.PressSpace(1);
            Assert.Equal("True", column.Text(1));
        }

        [Fact]
        public void BackstageLeavesEscapeToTheFormsCancelButton()
        {
            var cancel = new Button();
            var backstage = new Backstage();
            bool cancelled = false;
            cancel.Click += delegate { cancelled = true; };
            _form.Controls.Add(cancel);
            _form.Controls.Add(backstage);
            _form.CancelButton = cancel;
            // Escape pressed in the backstage reaches the form's CancelButton, whose Click sets
            // the flag.
            backstage.Press(Keys.Escape);
            Assert.True(cancelled);
        }
    }
}
