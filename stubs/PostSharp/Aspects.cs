// Stand-in for PostSharp's aspect types (the library is not served by any registry), written from
// the way IxmeRaStdlib/src/Stdlib/Attributes.cs uses them. Nothing weaves these aspects into the
// methods they mark: they are plain attributes, so OnEntry/OnExit/OnInvoke only run when code
// calls them directly.
using System;
using System.Reflection;
using PostSharp.Extensibility;

namespace PostSharp.Extensibility
{
    /// <summary>Base of every aspect attribute.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public abstract class MulticastAttribute : Attribute
    {
    }
}

namespace PostSharp.Aspects
{
    /// <summary>The method call an aspect is told about.</summary>
    public class MethodExecutionArgs
    {
        public MethodExecutionArgs(object instance, MethodBase method, object[] arguments)
        {
            Instance = instance;
            Method = method;
            Arguments = arguments;
        }

        public object Instance { get; private set; }
        public MethodBase Method { get; set; }
        public object[] Arguments { get; private set; }
        public object ReturnValue { get; set; }
    }

    /// <summary>The call an interception aspect wraps; Proceed makes the call.</summary>
    public class MethodInterceptionArgs : MethodExecutionArgs
    {
        public MethodInterceptionArgs(object instance, MethodBase method, object[] arguments)
            : base(instance, method, arguments)
        {
        }

        public void Proceed()
        {
            try
            {
                ReturnValue = Method.Invoke(Instance, Arguments);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    /// <summary>Runs code on entry to and exit from a method.</summary>
    public abstract class OnMethodBoundaryAspect : MulticastAttribute
    {
        public virtual void OnEntry(MethodExecutionArgs args)
        {
        }

        public virtual void OnExit(MethodExecutionArgs args)
        {
        }
    }

    /// <summary>Runs in place of a method; the override calls args.Proceed() to make the call.</summary>
    public abstract class MethodInterceptionAspect : MulticastAttribute
    {
        public virtual void OnInvoke(MethodInterceptionArgs args)
        {
            args.Proceed();
        }
    }
}

namespace PostSharp.Aspects.Dependencies
{
    public enum AspectDependencyAction
    {
        Order,
    }

    public enum AspectDependencyPosition
    {
        Before,
    }

    /// <summary>Orders one aspect relative to another aspect type on the same target.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class AspectTypeDependencyAttribute : Attribute
    {
        public AspectTypeDependencyAttribute(AspectDependencyAction action, AspectDependencyPosition position, Type aspectType)
        {
            Action = action;
            Position = position;
            AspectType = aspectType;
        }

        public AspectDependencyAction Action { get; private set; }
        public AspectDependencyPosition Position { get; private set; }
        public Type AspectType { get; private set; }
    }
}
