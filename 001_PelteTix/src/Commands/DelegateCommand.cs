/*
 * Implements ICommand over delegates and can re-raise CanExecuteChanged when the properties a
 * condition reads change. ObservesCanExecute compiles the expression into the condition.
 * MemberCollector records, for each instance member access in an observed expression, a function
 * that yields the member's owner, together with the member's name. Subscribe listens to every
 * owner that implements INotifyPropertyChanged, and each matching change resubscribes before
 * raising CanExecuteChanged, so owners swapped along a chain are followed. Execute does not check
 * CanExecute first; that is left to callers or bound controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace PelteTix.Commands
{
    /// <summary>
    /// An ICommand over delegates. ObservesCanExecute takes the condition as an expression and
    /// re-evaluates it whenever a property the expression reads raises PropertyChanged on its owner.
    /// </summary>
    public abstract class DelegateCommandBase : ICommand
    {
        private Func<object, bool> _canExecute;
        /// <summary>
        /// Grows with each ObserveMembers call and is never cleared, so observations from several
        /// calls add up.
        /// </summary>
        private readonly List<(Func<object> Owner, string Property)> _observed = new List<(Func<object>, string)>();
        private readonly List<INotifyPropertyChanged> _subscribed = new List<INotifyPropertyChanged>();

        protected DelegateCommandBase(Func<object, bool> canExecute) => _canExecute = canExecute;

        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Without a condition the command can always run.
        /// </summary>
        bool ICommand.CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;

        void ICommand.Execute(object parameter) => ExecuteCore(parameter);

        protected bool CanExecuteCore(object parameter) => ((ICommand)this).CanExecute(parameter);

        protected abstract void ExecuteCore(object parameter);

        /// <summary>
        /// Replaces any condition passed to the constructor.
        /// </summary>
        protected void Observe(Expression<Func<bool>> canExecute)
        {
            var condition = canExecute.Compile();
            _canExecute = _ => condition();
            ObserveMembers(canExecute);
        }

        protected void ObserveMembers(LambdaExpression expression)
        {
            new MemberCollector(_observed).Visit(expression.Body);
            Subscribe();
        }

        /// <summary>
        /// Subscribes to the current owner of every observed member; an owner that changes (a
        /// property replaced along a chain such as List.CanLoadMore) is picked up on the next change.
        /// </summary>
        private void Subscribe()
        {
            foreach (var owner in _subscribed)
                owner.PropertyChanged -= OnObservedPropertyChanged;
            _subscribed.Clear();
            foreach (var (owner, _) in _observed)
            {
                object value;
                // An owner reached through a null link in a chain, such as List being null in
                // List.CanLoadMore, throws here. It is skipped until a later change resubscribes.
                try { value = owner(); }
                catch (NullReferenceException) { continue; }
                // The Contains check keeps an owner read by several members from being subscribed
                // twice.
                if (value is INotifyPropertyChanged notify && !_subscribed.Contains(notify))
                {
                    notify.PropertyChanged += OnObservedPropertyChanged;
                    _subscribed.Add(notify);
                }
            }
        }

        private void OnObservedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty name means all properties changed, so it always passes. Otherwise
            // only the name is compared, not the sender, so a property of the same name on any
            // subscribed owner triggers.
            if (!string.IsNullOrEmpty(e.PropertyName) && !_observed.Exists(o => o.Property == e.PropertyName))
                return;
            Subscribe();
            RaiseCanExecuteChanged();
        }

        private class MemberCollector : ExpressionVisitor
        {
            private readonly List<(Func<object>, string)> _members;

            public MemberCollector(List<(Func<object>, string)> members) => _members = members;

            protected override Expression VisitMember(MemberExpression node)
            {
                // Static members have no instance expression and are not observed. For () =>
                // List.CanLoadMore two entries result: the object holding List with the name List,
                // and List itself with the name CanLoadMore.
                if (node.Expression != null)
                    _members.Add((Expression.Lambda<Func<object>>(Expression.Convert(node.Expression, typeof(object))).Compile(), node.Member.Name));
                return base.VisitMember(node);
            }
        }
    }

    public class DelegateCommand : DelegateCommandBase
    {
        private readonly Action _execute;

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
            : base(canExecute == null ? null : _ => canExecute())
        {
            _execute = execute;
        }

        public bool CanExecute() => CanExecuteCore(null);

        public void Execute() => _execute();

        protected override void ExecuteCore(object parameter) => Execute();

        public DelegateCommand ObservesCanExecute(Expression<Func<bool>> canExecute)
        {
            Observe(canExecute);
            return this;
        }

        public DelegateCommand ObservesProperty<TProperty>(Expression<Func<TProperty>> property)
        {
            ObserveMembers(property);
            return this;
        }
    }

    public class DelegateCommand<T> : DelegateCommandBase
    {
        private readonly Action<T> _execute;

        public DelegateCommand(Action<T> execute) : base(null)
        {
            _execute = execute;
        }

        public bool CanExecute(T parameter) => CanExecuteCore(parameter);

        public void Execute(T parameter) => _execute(parameter);

        /// <summary>
        /// A parameter that is null or not a T runs the action with default(T).
        /// </summary>
        protected override void ExecuteCore(object parameter) => Execute(parameter is T value ? value : default);

        public DelegateCommand<T> ObservesCanExecute(Expression<Func<bool>> canExecute)
        {
            Observe(canExecute);
            return this;
        }
    }
}
