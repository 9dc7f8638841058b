#region Using Directives

using System;
using System.Collections.Generic;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls {
	/// <summary>
	/// 
	/// </summary>
	[EnableTypeLookup]
	public abstract class RibbonControl {
		///<summary>Reference to parent RibbonInstance</summary>
		public RibbonSet Set;

		/// <summary>
		/// Set through Parent, which keeps the old and new parents' child lists in step; Initialise
		/// assigns it directly because the tree is already linked.
		/// </summary>
		RibbonControl _parent;
		List<RibbonControl> _childControls;

		/// <summary>
		/// Parameter indexes give the position each field takes in the design-time constructor.
		/// </summary>
		[Parameter(0)]
		public RibbonDefinition.RibbonControl _definition;

		// visibility
		[Parameter(1)]
		public Expression VisibleExpression;

		// enabled
		[Parameter(2)]
		public Expression EnabledExpression;

		// expression instantiated from Definition.Action that is an IL compilable expression and can be used elsewhere as sort-of cached property
		[Include]
		public MethodExpression PreActionMethod;

		[Include]
		public MethodExpression PostActionMethod;

		/// <summary>
		/// flag to indicate that a redraw call is pending for this control
		/// </summary>
		public bool _invalidatePending;

		/// <summary>
		/// Construct an un-attached rbc in order to use the generator in design time.
		/// </summary>
		/// <param name="definition">The RTF object to use to build children</param>
		/// <param name="visible">An expression that gets fed into the COM visibility callback</param>
		/// <param name="enabled">An expression that gets fed into the COM enabled callback</param>
		protected RibbonControl(RibbonDefinition.RibbonControl definition, Expression visible, Expression enabled) {
			this._definition = definition;
			this.VisibleExpression = visible;
			this.EnabledExpression = enabled;
		}

		public override string ToString() {
			return string.Format("{0}: ID={1}", base.ToString(), Id);
		}

		/// <summary>
		/// Post-construction initialise when tree is already built with parent and rm not set (so parent is still null)
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="rm"></param>
		public virtual void Initialise(RibbonControl parent, RibbonSet rm) {
			// Set must be assigned before RegisterIds, which calls into it.
			Set = rm;
			_parent = parent;

			RegisterIds(rm);

			// Parents are initialised before their children, so a child always sees an initialised
			// parent and set.
			if (ChildControls != null) {
				foreach (RibbonControl rc in ChildControls) {
					rc.Initialise(this, rm);
				}
			}
		}

		/// <summary>
		/// Construct a new rbc with the specified set and attach to the parent
		/// </summary>
		/// <param name="rm"></param>
		/// <param name="parent"></param>
		/// <param name="definition"></param>
		protected RibbonControl(RibbonSet rm, RibbonControl parent, RibbonDefinition.RibbonControl definition) {
			this.Set = rm;
			this.Parent = parent;
			this._definition = definition;

			RegisterIds(rm);
			// GetMethod parses against Expression, which the Parent setter above has just copied
			// from the parent or the set.
			this.PreActionMethod = GetMethod(definition.PreAction);
			this.PostActionMethod = GetMethod(definition.PostAction);
		}
		private void RegisterIds(RibbonSet rm) {
			// The set may hand back a different Id than the one passed in, so the returned value
			// is stored.
			Id = rm.RegisterControl(this, Id);

			// Zero means no additional Id was allocated, so nothing extra is registered.
			if (AdditionalId != 0) {
				rm.RegisterControl(this, AdditionalId);
			}
		}

		public struct ControlWithCacheState {
			public RibbonControl Control;
			public bool NoCache;
		}

		/// <summary>
		/// Enumerate the children
		/// </summary>
		/// <returns>This and all child controls</returns>
		public IEnumerable<ControlWithCacheState> IterateChildControls(bool noCache = false) {
			if (_childControls != null) {
				foreach(RibbonControl controlInternal in _childControls) {
					// NoCache is inherited: once a control is marked, every descendant is reported
					// as NoCache too.
					bool controlCache = (noCache || controlInternal._definition.NoCache);

					// Depth-first pre-order: each control is yielded before its own descendants,
					// and the control itself is not yielded.
					yield return new ControlWithCacheState {
						Control = controlInternal,
						NoCache = controlCache
					};

					foreach(ControlWithCacheState ctrl in controlInternal.IterateChildControls(controlCache)) {
						yield return ctrl;
					}
				}
			}
		}

		/// <summary>
		/// The ID for this control used to uniquely associate instances with visibility in RibbonInstance
		/// </summary>
		[Include]
		public int Id {
			get; 
			set;
		}

		/// <summary>
		/// An additional ID to map ribbon calls to instances where the main ID is not mapped
		/// </summary>
		[Include(DefaultValue = 0)]
		public int AdditionalId {
			get;
			set;
		}

		/// <summary>
		/// Allows menus to filter from this action context.
		/// </summary>
		internal virtual bool ExecuteForChildActions {
			get {
				return true;
			}
		}

		/// <summary>
		/// Only allocate an Id when needed
		/// </summary>
		private void AllocateAdditionalId() {
			// Allocated lazily on first use of AdditionalFormattedId, so Set must already be
			// assigned by then.
			if (AdditionalId == 0) {
				AdditionalId = Set.RegisterControl(this, 0);
			}
		}

		/// <summary>
		/// An ID that's been prefixed for XML
		/// </summary>
		public string FormattedId {
			get {
				// The "ai" prefix keeps the XML id from being purely numeric, for example Id 12
				// becomes "ai12".
				return "ai" + Id.ToString();
			}
		}

		/// <summary>
		/// An additional ID that has been prefixed for XML
		/// </summary>
		public string AdditionalFormattedId {
			get {
				AllocateAdditionalId();
				return "ai" + AdditionalId.ToString();
			}
		}

		/// <summary>
		/// Sets the underlying parent securely, check for null prior to updating the count
		/// </summary>
		public RibbonControl Parent {
			get {
				return _parent;
			}

			set {
				// Detach from the old parent first so a control is never listed under two parents.
				if (_parent != null) {
					_parent.RemoveControl(this);
				}

				_parent = value;

				if (_parent != null) {
					_parent.AddControl(this);
				}

				// The expression context is inherited, so it must be set after Parent; a subclass
				// that parses its own Value later overrides it.
				Expression = (_parent == null ? Set.Expression : _parent.Expression);
			}
		}

		protected internal void AddControl(RibbonControl rc) {
			if (_childControls == null) {
				_childControls = new List<RibbonControl>();
			}

			_childControls.Add(rc);
		}

		protected internal void RemoveControl(RibbonControl rc) {
			if (_childControls != null) {
				_childControls.Remove(rc);
			}
		}

		/// <summary>
		/// Indicates whether there are child controls
		/// </summary>
		public bool HasChildren {
			get {
				return _childControls != null && _childControls.Count > 0;
			}
		}

		/// <summary>
		/// Array of child RBC for serialisation
		/// </summary>
		[Include]
		public RibbonControl[] ChildControls {
			get {
				// Returns null rather than an empty array when there are no children, so callers
				// check for null.
				if (_childControls == null || _childControls.Count == 0) {
					return null;
				}

				return _childControls.ToArray();
			}

			set {
				// A null value throws here, because the List constructor does not accept null.
				_childControls = new List<RibbonControl>(value);
			}
		}

		/// <summary>
		/// Currently active expression context
		/// </summary>
		[Include]
		public Expression Expression { 
			get; 
			set;
		}

		/// <summary>
		/// Resolve property or return null on error
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		internal Expression GetProperty(string property, EventHandler changeHandler) {
			if (!string.IsNullOrEmpty(property)) {
				Expression prop = Expression.Parse(property);

				Verify.Assert(prop != null, string.Format("Property {0} cannot be resolved", property));

				if (changeHandler != null) {
					// Change notifications let the control invalidate itself when a bound
					// expression's value changes.
					prop.Changed += new EventHandler(changeHandler);
				}

				return prop;
			}

			return null;
		}

		/// <summary>
		/// Resolve method or return null on error
		/// </summary>
		/// <param name="method"></param>
		/// <returns></returns>
		internal MethodExpression GetMethod(string method) {
			if (!string.IsNullOrEmpty(method)) {
				Expression actionExpression = Expression.Parse(method);

				Verify.Assert(actionExpression != null, string.Format("Method {0} cannot be resolved", method));
				Verify.Assert(actionExpression is MethodExpression, string.Format("{0} does not resolve to a method", method));

				return (MethodExpression)actionExpression;
			}

			return null;
		}

		/// <summary>
		/// Returns a boolean indicating if this button is visible through expression insepection
		/// </summary>
		public bool IsVisible {
			get {
				// Visibility is inherited: any hidden ancestor hides this control, and a missing
				// expression counts as visible.
				if ((VisibleExpression == null || VisibleExpression.ValueIsTrue()) &&
					(Parent == null || Parent.IsVisible)) {
					return true;
				}

				return false;
			}
		}

		public bool HasVisible {
			get {
				// True when this control or any ancestor has a visibility expression, so
				// getVisible is emitted wherever visibility can change.
				if (VisibleExpression != null ||
					(Parent != null && Parent.HasVisible)) {
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Event called when the expression changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void VisibleChanged(object sender, EventArgs e) {
			Invalidate();
		}

		public void VisibleChangedInvalidateAll(object sender, EventArgs e) {
			Set.InvalidateAll();
		}

		public void VisibleChangedInvalidateChildren(object sender, EventArgs e) {
			InvalidateChildren();
		}

		public virtual bool IsEnabled {
			get {
				// test visible too as it's not possible to be enabled when not visible
				if (IsVisible && 
					(EnabledExpression == null || EnabledExpression.ValueIsTrue())) {

					// Enabled is inherited from the parent; at the root the set's Enabled flag
					// decides.
					if (Parent != null) {
						return Parent.IsEnabled;
					}

					return Set.Enabled;
				}

				return false;
			}
		}

		public bool HasEnabled {
			get {
				// Always true, so every control that checks it registers the getEnabled callback.
				return true;
			}
		}

		public void EnabledChanged(object sender, EventArgs e) {
			Invalidate();
		}

		public void EnabledChangedInvalidateAll(object sender, EventArgs e) {
			Set.InvalidateAll();
		}

		/// <summary>
		/// Subclass can configure to indicate that is should be a checkbox and can toggle on function completion.
		/// </summary>
		protected internal virtual bool State {
			get {
				return false;
			}
		}

		#region Action Handling

		/// <summary>
		/// This control has been pressed, action it.
		/// </summary>
		/// <returns>true to handle further post action, false if no further action is needed</returns>
		protected internal bool OnAction(RibbonControl controlChild, RibbonControl control, ref object returnValue) {
			// if PreAction is specified and false, exit
			if (PreActionMethod == null || InvokeAction(PreActionMethod, null, control._definition)) {
				// an action was executed, execute post action or return true
				if (ExecuteAction(controlChild, ref returnValue)) {
					// PostAction runs only after a successful action, and its boolean result
					// becomes the overall result.
					return PostActionMethod == null || InvokeAction(PostActionMethod, null, control._definition);
				}
			}

			return false;
		}

		/// <summary>
		/// Subclasses can override to implement Action handling
		/// </summary>
		/// <returns>true to continue into PostAction handling, otherwise false</returns>
		protected virtual bool ExecuteAction(RibbonControl controlChild, ref object returnValue) {
			return true;
		}

		/// <summary>
		/// Invalidate this control. Signal to the container that this control has new state and needs to be re-drawn
		/// </summary>
		public void Invalidate() {
			if (Set != null) {
				Set.Invalidate(this);

				// Children are redrawn too, because their visible and enabled state depends on
				// this control's state.
				InvalidateChildren();
			}
		}

		/// <summary>
		/// Recursive child invalidation.
		/// </summary>
		protected void InvalidateChildren() {
			if (_childControls != null) {
				foreach (RibbonControl rc in _childControls) {
					rc.Invalidate();
				}
			}
		}

		/// <summary>
		/// Creates a consistent argument list based on whether a return value was returned of the child node
		/// </summary>
		/// <param name="value"></param>
		/// <param name="childReturnValue"></param>
		/// <returns></returns>
		protected static object[] GetArgumentList(object value, object childReturnValue) {
			// With no value the argument list is empty rather than one holding null.
			if (value == null && childReturnValue == null) {
				return new object[] { };
			}

			return new object[] {
				(value ?? childReturnValue)
			};
		}

		/// <summary>
		/// Performs the invocation and handling of the target method
		/// </summary>
		protected bool InvokeAction(MethodExpression methodExpression, object value, RibbonDefinition.RibbonControl ribbonControl) {
			object returnValue = null;

			return InvokeAction(methodExpression, value, ref returnValue, ribbonControl);
		}

		protected bool InvokeAction(MethodExpression methodExpression, object value, ref object returnValue, RibbonDefinition.RibbonControl ribbonControl) {
			// parameter marshalling

			System.Reflection.ParameterInfo[] methodParameters = methodExpression.Method.GetParameters();

			// iterate over parameters, resolving from Action Context Stack
			object[] args = new object[methodParameters.Length];

			for (int i = 0; i < methodParameters.Length; ++i) {
				var argType = methodParameters[i].ParameterType;
                // Each parameter is filled by type: first from the action context, then the
                // definition, then this control, and finally the value or previous return value.
                var actionContext = ApplicationBase.Instance.GetActionContext();

                var arg = CollectionHelpers.Find(actionContext, argType.IsInstanceOfType);

				if (arg == null) {
					if (argType.IsInstanceOfType(ribbonControl)) {
						arg = ribbonControl;
					}
					else if (argType.IsInstanceOfType(this)) {
						arg = this;
					}
					else {
						arg = (value ?? returnValue);
					}
				}

				args[i] = arg;
			}

            var result = methodExpression.Invoke(args);

            // Void methods are treated as success, and their result is not processed.
            if (methodExpression.Method.ReturnType == typeof(void))
                return true;

            ApplicationBase.Instance.ProcessActionResult(result);

			returnValue = result;

            // Only a boolean result can stop the chain; any other return value counts as success.
            if (result is bool)
                return (bool)result;

            return true;
		}
		#endregion

		/// <summary>
		/// Subclasses can override to implement XML logic, handling append
		/// </summary>
		/// <param name="xml"></param>
		protected internal virtual void AppendXml(RibbonSet.Builder xml) {
			if (ChildControls != null) {
				foreach (RibbonControl rc in ChildControls) {
					rc.AppendXml(xml);
				}
			}
		}

		/// <summary>
		/// Switch between large and small versions of the image based on the UI context. Menu items have a separate image set
		/// </summary>
		/// <param name="strImage">Base name of the image to use</param>
		/// <returns>The image adjusted for context</returns>
		protected internal string ImageName(string strImage) {
			if (!string.IsNullOrEmpty(strImage)) {
				// Image variants use name suffixes, for example "Print" becomes "Print.L" in a
				// large box and "Print.L.M" in a large menu.
				string Name = (Parent.UseLargeImage ? strImage + ".L" : strImage);

				// in a menu -- the .L will already have been added for large gallery items
				if (Parent._definition is RibbonDefinition.RibbonMenu) {
					Name = Name + ".M";
				}

				// record the list of images used by RBC to ensure all icons are added to the Excel ImageMso set
				if (Set != null) {
					// The base name is recorded, not the suffixed one.
					Set.Images.Add(strImage);
				}

				return Name;
			}

			return null;
		}

		/// <summary>
		/// The size of the image as a string for this context, either large or blank for not large
		/// </summary>
		protected internal string ImageSize {
			get {
				// Parent must not be null here, and the same applies to ImageName and ShowLabel.
				return (Parent.UseLargeImage ? "large" : "");
			}
		}

		/// <summary>
		/// Determines if the label should be shown for this control based on UI context and Style
		/// </summary>
		/// <returns></returns>
		protected internal bool ShowLabel {
			get {
				return Parent._definition is RibbonDefinition.RibbonBox && 
					(((RibbonDefinition.RibbonBox)Parent._definition).Style == RibbonDefinition.RibbonBox.BoxStyles.smallWithoutText || 
						((RibbonDefinition.RibbonBox)Parent._definition).Style == RibbonDefinition.RibbonBox.BoxStyles.smallWithText);
			}
		}

		/// <summary>
		/// This method can be overridden in subclasses to change the use of Parent.UseLargeImage
		/// </summary>
		protected internal virtual bool UseLargeImage {
			get {
				// Only a box styled largeWithText asks its children for large images.
				return _definition is RibbonDefinition.RibbonBox && ((RibbonDefinition.RibbonBox)_definition).Style == RibbonDefinition.RibbonBox.BoxStyles.largeWithText;
			}
		}
	}
}
