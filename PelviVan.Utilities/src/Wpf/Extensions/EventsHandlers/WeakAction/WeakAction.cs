using System;
using System.Reflection;

namespace PelviVan.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action that holds its target weakly unless asked to keep it alive; once the target is
    /// collected, Execute does nothing.
    /// </summary>
    public class WeakAction<T>
    {
        private readonly Action<T> _action;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        public WeakAction(Action<T> action, bool keepTargetAlive = false)
        {
            if (keepTargetAlive || action.Target == null)
            {
                _action = action;
            }
            else
            {
                _target = new WeakReference(action.Target);
                _method = action.Method;
            }
        }

        public void Execute(T parameter)
        {
            if (_action != null)
            {
                _action(parameter);
                return;
            }

            object target = _target.Target;
            if (target != null)
            {
                _method.Invoke(target, new object[] { parameter });
            }
        }
    }
}
