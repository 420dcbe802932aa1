// Stand-in for System.Workflow.ComponentModel (Windows Workflow Foundation 3.x), which Mono ships
// only as an empty assembly: activities, dependency properties, activity binds and parameter
// bindings, with only the members that this repository calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Workflow.Activities;
using System.Workflow.Runtime;

namespace System.Workflow.ComponentModel
{
    public enum ActivityExecutionStatus
    {
        Executing,
        Closed
    }

    public sealed class DependencyProperty
    {
        private DependencyProperty(string name, Type propertyType)
        {
            Name = name;
            PropertyType = propertyType;
        }

        public string Name { get; private set; }

        public Type PropertyType { get; private set; }

        internal object DefaultValue
        {
            get { return PropertyType.IsValueType ? Activator.CreateInstance(PropertyType) : null; }
        }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return new DependencyProperty(name, propertyType);
        }
    }

    /// <summary>
    /// Binds a property to the public property Path of an enclosing activity, named by its Name or,
    /// for an activity that a custom composite's constructor built, by that composite's type name.
    /// </summary>
    public sealed class ActivityBind
    {
        public ActivityBind()
        {
        }

        public ActivityBind(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public string Name { get; set; }

        public string Path { get; set; }

        internal object GetRuntimeValue(Activity from)
        {
            Activity target = Find(from, Name);
            return target.GetType().GetProperty(Path).GetValue(target, null);
        }

        internal void SetRuntimeValue(Activity from, object value)
        {
            Activity target = Find(from, Name);
            target.GetType().GetProperty(Path).SetValue(target, value, null);
        }

        /// <summary>The nearest of from and its parents that has the name, as its Name or type name.</summary>
        internal static Activity Find(Activity from, string name)
        {
            for (Activity a = from; a != null; a = a.Parent)
            {
                if (a.Name == name || a.GetType().Name == name)
                {
                    return a;
                }
            }
            throw new InvalidOperationException("No activity named " + name + " encloses " + (from == null ? "the binding" : from.Name));
        }
    }

    public class DependencyObject
    {
        private Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
        private Dictionary<DependencyProperty, ActivityBind> binds = new Dictionary<DependencyProperty, ActivityBind>();

        /// <summary>The activity from which this object's binds are resolved.</summary>
        internal virtual Activity BindScope
        {
            get { return null; }
        }

        public object GetValue(DependencyProperty dependencyProperty)
        {
            ActivityBind bind;
            if (binds.TryGetValue(dependencyProperty, out bind))
            {
                return bind.GetRuntimeValue(BindScope);
            }
            object value;
            return values.TryGetValue(dependencyProperty, out value) ? value : dependencyProperty.DefaultValue;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            ActivityBind bind;
            if (binds.TryGetValue(dependencyProperty, out bind))
            {
                bind.SetRuntimeValue(BindScope, value);
            }
            else
            {
                values[dependencyProperty] = value;
            }
        }

        public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind)
        {
            binds[dependencyProperty] = bind;
        }

        internal void CopyValues()
        {
            values = new Dictionary<DependencyProperty, object>(values);
            binds = new Dictionary<DependencyProperty, ActivityBind>(binds);
        }
    }

    public sealed class ActivityExecutionContext
    {
        internal ActivityExecutionContext()
        {
        }
    }

    public interface ICompensatableActivity
    {
        ActivityExecutionStatus Compensate(ActivityExecutionContext executionContext);
    }

    public abstract class ActivityCondition : DependencyObject
    {
        internal abstract bool Evaluate(Activity activity);
    }

    /// <summary>
    /// A step of a workflow. The instance that runs it calls Execute on its thread; an activity
    /// that returns Executing closes later, when what it waits for has come.
    /// </summary>
    public class Activity : DependencyObject
    {
        internal WorkflowInstance instance;

        public string Name { get; set; }

        public CompositeActivity Parent { get; internal set; }

        public Guid WorkflowInstanceId
        {
            get { return Instance.InstanceId; }
        }

        internal override Activity BindScope
        {
            get { return this; }
        }

        internal Activity Root
        {
            get { return Parent == null ? this : Parent.Root; }
        }

        internal WorkflowInstance Instance
        {
            get { return Root.instance; }
        }

        protected virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return ActivityExecutionStatus.Closed;
        }

        internal void Run()
        {
            if (Execute(new ActivityExecutionContext()) == ActivityExecutionStatus.Closed)
            {
                Close();
            }
        }

        /// <summary>Ends this activity and hands control back to its parent through the queue.</summary>
        internal virtual void Close()
        {
            if (this is ICompensatableActivity)
            {
                Instance.Closed(this);
            }
            if (Parent == null)
            {
                Instance.Complete();
            }
            else
            {
                CompositeActivity parent = Parent;
                Instance.Enqueue(delegate { parent.OnChildClosed(this); });
            }
        }

        internal void Compensate()
        {
            ((ICompensatableActivity)this).Compensate(new ActivityExecutionContext());
        }

        /// <summary>A fresh copy of this activity and of its children, as a While iteration needs.</summary>
        internal virtual Activity Clone()
        {
            Activity copy = (Activity)MemberwiseClone();
            copy.CopyValues();
            return copy;
        }
    }

    public sealed class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class CompositeActivity : Activity
    {
        private ActivityCollection activities;

        public CompositeActivity()
        {
            activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities
        {
            get { return activities; }
        }

        public bool CanModifyActivities { get; set; }

        internal virtual void OnChildClosed(Activity child)
        {
        }

        /// <summary>The descendant of that name.</summary>
        internal Activity Find(string name)
        {
            foreach (Activity child in activities)
            {
                Activity found = child.Name == name ? child : child is CompositeActivity ? ((CompositeActivity)child).Find(name) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal override Activity Clone()
        {
            CompositeActivity copy = (CompositeActivity)base.Clone();
            copy.activities = new ActivityCollection(copy);
            foreach (Activity child in activities)
            {
                copy.activities.Add(child.Clone());
            }
            return copy;
        }
    }

    /// <summary>
    /// Runs its children in order, but only while it holds all of its handles: a scope that shares a
    /// handle with a running one waits until that one closes.
    /// </summary>
    public class SynchronizationScopeActivity : SequenceActivity
    {
        public ICollection<string> SynchronizationHandles { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return Instance.Acquire(this) ? base.Execute(executionContext) : ActivityExecutionStatus.Executing;
        }

        internal void Resume()
        {
            if (base.Execute(null) == ActivityExecutionStatus.Closed)
            {
                Close();
            }
        }

        internal override void Close()
        {
            Instance.Release(this);
            base.Close();
        }
    }

    public sealed class ThrowActivity : Activity
    {
        public Type FaultType { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            throw (Exception)Activator.CreateInstance(FaultType);
        }
    }

    /// <summary>
    /// Hands a value to or from an operation's parameter (or "(ReturnValue)"): a plain Value or one
    /// bound to an activity's property.
    /// </summary>
    public sealed class WorkflowParameterBinding : DependencyObject
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(WorkflowParameterBinding));

        internal Activity owner;

        public WorkflowParameterBinding()
        {
        }

        public WorkflowParameterBinding(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; set; }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        internal override Activity BindScope
        {
            get { return owner; }
        }
    }

    public sealed class WorkflowParameterBindingCollection : Collection<WorkflowParameterBinding>
    {
        private readonly Activity owner;

        internal WorkflowParameterBindingCollection(Activity owner)
        {
            this.owner = owner;
        }

        internal WorkflowParameterBinding Find(string parameterName)
        {
            foreach (WorkflowParameterBinding binding in this)
            {
                if (binding.ParameterName == parameterName)
                {
                    return binding;
                }
            }
            return null;
        }

        /// <summary>The arguments of a call to the method, from the bindings named as its parameters.</summary>
        internal object[] Arguments(System.Reflection.MethodInfo method)
        {
            System.Reflection.ParameterInfo[] parameters = method.GetParameters();
            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                WorkflowParameterBinding binding = Find(parameters[i].Name);
                Type type = parameters[i].ParameterType;
                arguments[i] = binding != null ? binding.Value : type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            return arguments;
        }

        /// <summary>Hands the arguments of a call to the method to the bindings named as its parameters.</summary>
        internal void Receive(System.Reflection.MethodInfo method, object[] arguments)
        {
            System.Reflection.ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                WorkflowParameterBinding binding = Find(parameters[i].Name);
                if (binding != null)
                {
                    binding.Value = arguments[i];
                }
            }
        }

        protected override void InsertItem(int index, WorkflowParameterBinding item)
        {
            item.owner = owner;
            base.InsertItem(index, item);
        }
    }
}

namespace System.Workflow.ComponentModel.Compiler
{
    /// <summary>Placeholder: the files name this namespace, but call none of its types.</summary>
    public static class NamespacePlaceholder
    {
    }
}

namespace System.Workflow.ComponentModel.Serialization
{
    /// <summary>Placeholder: the files name this namespace, but call none of its types.</summary>
    public static class NamespacePlaceholder
    {
    }
}

namespace System.Workflow.ComponentModel.Design
{
    /// <summary>Placeholder: the files name this namespace, but call none of its types.</summary>
    public static class NamespacePlaceholder
    {
    }
}
