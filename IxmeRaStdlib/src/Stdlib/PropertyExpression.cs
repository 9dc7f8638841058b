using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib
{
  /// <summary>
  /// Expression node that reads and writes a property of its parent's value. When the parent's type
  /// implements INotifyPropertyChanged, it refreshes on PropertyChanged.
  /// </summary>
  public class PropertyExpression : MemberExpression
  {
    private static readonly Type tGenericList = typeof(List<int>).GetGenericTypeDefinition(); //Cache typeof(List<int>).GetGenericTypeDefinition to save a lot of time when dealing with generic types
    private readonly bool _isStatic;
    private INotifyPropertyChanged hook;

    public PropertyExpression(Expression expressionParent, PropertyInfo member) : base(expressionParent, member)
    {
      // A property not written yet (a null member, see Reflection.GetProperty) reads null.
      MethodInfo get = Property == null ? null : Property.GetGetMethod();
      // A missing getter counts as non-static.
      _isStatic = get != null && get.IsStatic;
    }

    protected override object ReadValue()
    {
      // An instance property on a null parent, or on a value of another type (a ribbon flag the
      // RibbonState restored in place of the object), reads as null instead of throwing.
      if ((Parent.Value == null || Property != null && !Property.DeclaringType.IsInstanceOfType(Parent.Value)) && !_isStatic)
        return null;
      if (Property != null && Property.CanRead)
        return Property.GetValue(Parent.Value, null);
      else
        return null;
    }

    public override bool IsBinding(Type type)
    {
      return (Property != null && Property.PropertyType.IsAssignableFrom(type)) || base.IsBinding(type);
    }

    protected internal override void StoreValue(object newValue)
    {
      // Storing into a null parent is silently ignored.
      if (Parent.Value != null)
      {
        //Convert on store to fix empty arrays and unbox types
        Type newValueType = (newValue == null) ? null : newValue.GetType();
        // A List<T> target gets a fresh list of the exact property type, filled item by item. This
        // lets any enumerable, such as an empty array, be assigned.
        if (Property.PropertyType.IsGenericType && Property.PropertyType.GetGenericTypeDefinition() == tGenericList)
        {
          //All generic list have the same GenericDefinitionType 
          //Convert the type to satisfy the generic list constraint
          if ((newValue != null) && (newValueType != Property.PropertyType))
          {
            var newList = (System.Collections.IList)Activator.CreateInstance(Property.PropertyType);
            foreach (object e in (System.Collections.IEnumerable)newValue)
              newList.Add(e);
            newValue = newList;
          }
        }
        else if (newValue != null && Property.PropertyType.IsClass && !Property.PropertyType.IsAssignableFrom(newValueType))
        {
          // The constructor looked up here belongs to this node's Type, not to the property type.
          // Its single parameter is the incoming value's type.
          if (newValueType != Property.PropertyType)
            newValue = Type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { newValueType }, null).Invoke(new[] { newValue });
        }
        else
          newValue = newValue.ConvertToType(Property.PropertyType);
        StoreValueDirect(newValue);
      }
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void StoreValueDirect(object newValue)
    {
      try
      {
        var parentValue = Parent.Value;
        Property.SetValue(parentValue, newValue, null);
        // A value-type parent was boxed when read. Without writing the modified copy back up the
        // chain, the change would be lost.
        if (Parent is MemberExpression && Parent.Type.IsValueType)
          Parent.StoreValue(parentValue);
      }
      catch (TargetInvocationException ex)
      {
        throw Exceptions.AddCallerStackAndPreserveStackTrace(
          Exceptions.AddContext(ex.InnerException, "Property", GetMemberSpecifierInternal()));
      }
    }

    public PropertyInfo Property
    {
      get { return (PropertyInfo)Member; }
    }

    public override Type Type
    {
      // This reports the runtime type of the current value when there is one, otherwise the
      // declared property type.
      get { return (Value == null) ? (Property == null ? typeof(object) : Property.PropertyType) : Value.GetType(); }
    }

    protected override void EnableChangeNotifications()
    {
      if (!SupportINotifyPropertyChanged)
        base.EnableChangeNotifications();
      else
      {
        // This node listens both to the object's PropertyChanged and to the parent expression.
        // When the parent switches to another object, the hook must move with it.
        HookPropertyChanged();
        Parent.Changed += ParentValue_Changed;
      }
    }

    protected override void DisableChangeNotifications()
    {
      if (!SupportINotifyPropertyChanged)
        base.DisableChangeNotifications();
      else
      {
        Parent.Changed -= ParentValue_Changed;
        UnhookPropertyChanged();
      }
    }

    public override bool SupportChangeNotification
    {
      get { return SupportINotifyPropertyChanged || base.SupportChangeNotification;}
    }

    private bool SupportINotifyPropertyChanged
    {
      get { return typeof(INotifyPropertyChanged).IsAssignableFrom(Parent.Type); }
    }

    private void ParentValue_Changed(object sender, EventArgs e)
    {
      // Unhook before rehooking. HookPropertyChanged asserts that no hook is held, and this order
      // keeps a subscription from being left on the old object.
      UnhookPropertyChanged();
      HookPropertyChanged();
      SetValueNotifyChange(ReadValue(), true);
    }

    private void HookPropertyChanged()
    {
      // A null parent value leaves the hook null until the parent changes.
      if (Parent.Value != null)
      {
        Verify.Assert(hook == null);
        Verify.Assert(Parent.Value is INotifyPropertyChanged);
        hook = (INotifyPropertyChanged)Parent.Value;
        hook.PropertyChanged += OnPropertyChanged;
      }
    }

    private void UnhookPropertyChanged()
    {
      if (hook != null)
      {
        hook.PropertyChanged -= OnPropertyChanged;
        hook = null;
      }
    }

    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Other properties on the same object are ignored. Only this member's name triggers a
      // re-read (a member not written yet never changes).
      if (Member != null && e.PropertyName == Member.Name)
        SetValueNotifyChange(ReadValue(), false);
    }
  }
}
