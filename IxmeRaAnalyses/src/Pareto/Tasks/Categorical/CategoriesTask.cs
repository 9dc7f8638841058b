using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using DoubleOrPercent = IxmeRa.Stdlib.Maths.DoubleOrPercent;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Pareto.Tasks.Categorical
{
    /// <summary>
    /// Combining Y's categories into groups, each one bar of the Pareto plots and one column of
    /// the tables, and the category kept at the end of the order. The groups are made from the
    /// counts over all the data, so every plot shows the same groups.
    /// </summary>
    public class CategoriesTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// How categories are combined (the pane's radio buttons; its conditions use the second
        /// names): None; Any ("Threshold"): every category whose count is less than CombineValue,
        /// or whose share of the total is less than it when it is a percent; PercentLessThan
        /// ("Last"): the smallest categories, the last CombineValue of them in the Pareto order,
        /// or, for a percent, the smallest ones that together make up less than it; Manual
        /// ("Custom"): as merged in CombinedCategories. A criterion that picks fewer than two
        /// categories combines none.
        /// </summary>
        public enum CombineCriterias
        {
            None,
            Any,
            PercentLessThan,
            Manual,
            All = None,
            Exactly = PercentLessThan,
            AtLeast = Manual,
        }

        [PersistMember("CombineCriteria")]
        private CombineCriterias _combineCriteria;

        [PersistMember("CombineValue")]
        private DoubleOrPercent _combineValue = DoubleOrPercent.Percent(5);

        [PersistMember("CombinedLabel")]
        private string _combinedLabel = "Other";

        [PersistMember("LockLastCategory")]
        private bool _lockLastCategory = true;

        // The category (None) or the merged group (Manual) kept at the end, by name.
        [PersistMember("LastCategory")]
        private string _lastCategory;

        [PersistMember("LastCombinedCategory")]
        private string _lastCombinedCategory;

        [PersistMember("CombinedCategories")]
        private CombinedCategoriesList _combinedCategories = new CombinedCategoriesList();

        private List<_CombinedCategories> _selected = new List<_CombinedCategories>();

        public CombineCriterias CombineCriteria
        {
            get { return _combineCriteria; }
            set { SetOption(ref _combineCriteria, value); }
        }

        public DoubleOrPercent CombineValue
        {
            get { return _combineValue; }
            set { SetOption(ref _combineValue, value); }
        }

        /// <summary>
        /// The name of the category the criterion combines into.
        /// </summary>
        public string CombinedLabel
        {
            get { return _combinedLabel; }
            set { SetOption(ref _combinedLabel, value); }
        }

        /// <summary>
        /// Keep a category last whatever its count: the combined one (Any, PercentLessThan),
        /// LastCategory (None) or LastCombinedCategory (Manual).
        /// </summary>
        public bool LockLastCategory
        {
            get { return _lockLastCategory; }
            set { SetOption(ref _lockLastCategory, value); }
        }

        /// <summary>
        /// One of the model's YDimension levels.
        /// </summary>
        public object LastCategory
        {
            get
            {
                var model = Analysis == null ? null : ((ParetoAnalysisController.Analysis)Analysis).Controller.Model;
                int i = model == null ? -1 : ParetoCounts.IndexOf(model.YDimension, _lastCategory);
                return i < 0 ? null : model.YDimension.GetLevel(i);
            }
            set { SetOption(ref _lastCategory, value?.ToString()); }
        }

        /// <summary>
        /// One of the CombinedCategories.
        /// </summary>
        public object LastCombinedCategory
        {
            get { return CombinedCategories.FirstOrDefault(c => c.Label == _lastCombinedCategory); }
            set { SetOption(ref _lastCombinedCategory, (value as _CombinedCategories)?.Label); }
        }

        /// <summary>
        /// The manual groups (each of Y's categories in one), with the colours assigned to them;
        /// kept in step with the categories in the data.
        /// </summary>
        public CombinedCategoriesList CombinedCategories
        {
            get
            {
                Synchronise();
                return _combinedCategories;
            }
        }

        /// <summary>
        /// The groups selected in the pane's grid, which Merge and Split act on.
        /// </summary>
        public IList SelectedCategories
        {
            get { return _selected; }
            set
            {
                _selected = value == null ? new List<_CombinedCategories>() : value.OfType<_CombinedCategories>().ToList();
                OnPropertyChanged("CanMerge");
                OnPropertyChanged("CanSplit");
            }
        }

        public bool AnyMerged
        {
            get { return _combinedCategories.Any(c => c.HasLabel); }
        }

        public bool CanMerge
        {
            get { return _selected.Count > 1; }
        }

        public bool CanSplit
        {
            get { return _selected.Any(c => c.HasLabel); }
        }

        /// <summary>
        /// Merges the selected groups into one, where the first of them was, named after its
        /// categories (the name can be edited).
        /// </summary>
        public void Merge()
        {
            if (!CanMerge)
                return;
            var list = CombinedCategories;
            var selected = list.Where(_selected.Contains).ToList();
            var categories = selected.SelectMany(c => c.Categories).ToList();
            var merged = new _CombinedCategories(categories, string.Join(" + ", categories));
            int at = list.IndexOf(selected[0]);
            foreach (var c in selected)
                list.Remove(c);
            list.Insert(at, merged);
            _selected = new List<_CombinedCategories> { merged };
            GroupsChanged();
        }

        /// <summary>
        /// Splits the selected merged groups into their categories.
        /// </summary>
        public void Split()
        {
            var list = CombinedCategories;
            foreach (var c in _selected.Where(c => c.HasLabel && list.Contains(c)).ToList())
            {
                int at = list.IndexOf(c);
                list.Remove(c);
                foreach (string category in c.Categories.AsEnumerable().Reverse())
                    list.Insert(at, new _CombinedCategories(new[] { category }, null));
            }
            _selected = new List<_CombinedCategories>();
            GroupsChanged();
        }

        /// <summary>
        /// Every category in a group of its own again.
        /// </summary>
        public void Reset()
        {
            _combinedCategories.Clear();
            _selected = new List<_CombinedCategories>();
            GroupsChanged();
        }

        private void GroupsChanged()
        {
            Synchronise();
            OnPropertyChanged("AnyMerged");
            OnPropertyChanged("CanMerge");
            OnPropertyChanged("CanSplit");
            OptionChanged();
        }

        internal void ItemChanged()
        {
            OptionChanged();
        }

        /// <summary>
        /// Drops from the groups the categories no longer in the data and adds the new ones, each
        /// in a group of its own.
        /// </summary>
        private void Synchronise()
        {
            _combinedCategories.Owner = this;
            var controller = Analysis == null ? null : ((ParetoAnalysisController.Analysis)Analysis).Controller;
            if (controller == null || controller.Y == null)
                return;
            var names = ((CategoricalAnalysis)Owner).Counts.Categories.Select(l => l.ToString()).ToList();
            foreach (var c in _combinedCategories.ToList())
            {
                c.Owner = this;
                if (c.Categories.RemoveAll(n => !names.Contains(n)) > 0 && c.Categories.Count == 0)
                    _combinedCategories.Remove(c);
            }
            foreach (string name in names.Where(n => !_combinedCategories.Any(c => c.Categories.Contains(n))))
                _combinedCategories.Add(new _CombinedCategories(new[] { name }, null) { Owner = this });
        }

        public void Validate()
        {
            if (CombineCriteria != CombineCriterias.Any && CombineCriteria != CombineCriterias.PercentLessThan)
                return;
            if (!CombineValue.IsSpecified || CombineValue.Value <= 0 || CombineValue.IsPercentage && CombineValue.Value > 1)
                throw new PropertyException(this, "CombineValue", new Exception("Enter a count or a percent (up to 100%) greater than 0 to combine the categories by."));
        }

        /// <summary>
        /// The groups of the categories (indexes into counts.Categories): with Manual as merged,
        /// else each category on its own, with those the criterion picks combined into one group
        /// put last, named CombinedLabel. With CustomStyles a group takes the colour of the
        /// CombinedCategories entry of its name.
        /// </summary>
        internal List<CategoryGroup> Groups(ParetoCounts counts)
        {
            var names = counts.Categories.Select(l => l.ToString()).ToList();
            List<CategoryGroup> groups;
            if (CombineCriteria == CombineCriterias.Manual)
                groups = CombinedCategories.Select(c => new CategoryGroup(c.Categories.Select(name => names.IndexOf(name)), c.HasLabel ? c.Label : null)).Where(g => g.Members.Count > 0).ToList();
            else
            {
                groups = Singletons(counts);
                double[] totals = Enumerable.Range(0, names.Count).Select(j => Enumerable.Range(0, counts.Strata).Sum(s => counts.Counts[s, j])).ToArray();
                List<int> combined = Combined(totals);
                if (combined.Count > 1)
                {
                    groups.RemoveAll(g => combined.Contains(g.Members[0]));
                    groups.Add(new CategoryGroup(combined, CombinedLabel) { Combined = true });
                }
            }
            if (CombinedCategories.CustomStyles)
                foreach (CategoryGroup group in groups)
                    group.Style = CombinedCategories.FirstOrDefault(c => c.Label == (group.Label ?? names[group.Members[0]]))?.Style;
            return groups;
        }

        internal static List<CategoryGroup> Singletons(ParetoCounts counts)
        {
            return Enumerable.Range(0, counts.Categories.Count).Select(j => new CategoryGroup(new[] { j }, null)).ToList();
        }

        /// <summary>
        /// The categories the criterion (Any or PercentLessThan) combines, in their order.
        /// </summary>
        private List<int> Combined(double[] totals)
        {
            double n = totals.Sum();
            var value = CombineValue;
            var picked = new List<int>();
            if (!value.IsSpecified)
                return picked;
            if (CombineCriteria == CombineCriterias.Any)
                picked.AddRange(Enumerable.Range(0, totals.Length).Where(j => (value.IsPercentage ? totals[j] / n : totals[j]) < value.Value));
            else if (CombineCriteria == CombineCriterias.PercentLessThan)
            {
                // From the end of the Pareto order: the last ones, or while their share stays below.
                double share = 0;
                foreach (int j in ParetoOrder(totals, -1).Reverse())
                {
                    if (value.IsPercentage ? (share += totals[j] / n) >= value.Value : picked.Count >= (int)value.Value)
                        break;
                    picked.Add(j);
                }
            }
            picked.Sort();
            return picked;
        }

        /// <summary>
        /// The group kept last (-1 for none).
        /// </summary>
        internal int LastGroup(List<CategoryGroup> groups, ParetoCounts counts)
        {
            if (!LockLastCategory)
                return -1;
            switch (CombineCriteria)
            {
                case CombineCriterias.None:
                    return groups.FindIndex(g => g.Label == null && counts.Categories.GetLevel(g.Members[0]).ToString() == _lastCategory);
                case CombineCriterias.Manual:
                    return groups.FindIndex(g => (g.Label ?? counts.Categories.GetLevel(g.Members[0]).ToString()) == _lastCombinedCategory);
                default:
                    return groups.FindIndex(g => g.Combined);
            }
        }

        /// <summary>
        /// The Pareto order of counts n: by count, largest first; equal counts in their own order
        /// (Y's category order); the last one (when not -1) at the end whatever its count.
        /// </summary>
        internal static int[] ParetoOrder(IList<double> n, int last)
        {
            var order = Enumerable.Range(0, n.Count).OrderByDescending(g => n[g]).ToList();
            if (last >= 0)
            {
                order.Remove(last);
                order.Add(last);
            }
            return order.ToArray();
        }

        /// <summary>
        /// The manual groups, as the pane's grid shows them (a BindingList, so the grid follows
        /// Merge and Split), with whether the groups' colours are used.
        /// </summary>
        [Persist]
        public class CombinedCategoriesList : BindingList<_CombinedCategories>, INotifyPropertyChanged
        {
            [PersistMember("CustomStyles")]
            private bool _customStyles;

            internal CategoriesTask Owner;

            public event PropertyChangedEventHandler PropertyChanged;

            [PersistMember("Groups")]
            private List<_CombinedCategories> Persisted
            {
                get { return this.ToList(); }
                set
                {
                    Clear();
                    foreach (var c in value)
                        Add(c);
                }
            }

            public bool CustomStyles
            {
                get { return _customStyles; }
                set
                {
                    if (_customStyles == value)
                        return;
                    _customStyles = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("CustomStyles"));
                    if (Owner != null)
                        Owner.ItemChanged();
                }
            }
        }

        /// <summary>
        /// A group of Y's categories (by name): one category, or merged ones with a name of
        /// their own; and its colour.
        /// </summary>
        [Persist(Name = "Combined")]
        public class _CombinedCategories : INotifyPropertyChanged
        {
            [PersistMember("Categories")]
            private List<string> _categories = new List<string>();

            [PersistMember("Label")]
            private string _label;

            [PersistMember("Style")]
            private CodingStyle _style;

            internal CategoriesTask Owner;

            public event PropertyChangedEventHandler PropertyChanged;

            public _CombinedCategories()
            {
            }

            internal _CombinedCategories(IEnumerable<string> categories, string label)
            {
                _categories.AddRange(categories);
                _label = label;
            }

            internal List<string> Categories
            {
                get { return _categories; }
            }

            /// <summary>
            /// Merged groups have a name of their own; a single category is named by it.
            /// </summary>
            public bool HasLabel
            {
                get { return _categories.Count > 1; }
            }

            public string Label
            {
                get { return HasLabel ? _label : _categories.FirstOrDefault(); }
                set
                {
                    if (HasLabel && _label != value)
                    {
                        _label = value;
                        Changed("Label");
                    }
                }
            }

            public string DescribeCodings
            {
                get { return string.Join(", ", _categories); }
            }

            public CodingStyle Style
            {
                get { return _style; }
                set
                {
                    _style = value;
                    Changed("Style");
                }
            }

            private void Changed(string property)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(property));
                if (Owner != null)
                    Owner.ItemChanged();
            }

            public override string ToString()
            {
                return Label;
            }
        }
    }

    /// <summary>
    /// Categories (indexes into ParetoCounts.Categories) shown as one: a category, or a group
    /// named Label.
    /// </summary>
    internal class CategoryGroup
    {
        public readonly List<int> Members;
        public readonly string Label;
        /// <summary>
        /// Made by the combine criterion.
        /// </summary>
        public bool Combined;
        public CodingStyle Style;

        public CategoryGroup(IEnumerable<int> members, string label)
        {
            Members = members.Where(j => j >= 0).ToList();
            Label = label;
        }
    }
}
