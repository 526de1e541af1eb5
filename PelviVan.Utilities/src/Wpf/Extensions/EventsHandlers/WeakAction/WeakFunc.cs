using System;
using System.Reflection;

namespace PelviVan.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A function that holds its target weakly unless asked to keep it alive; once the target is
    /// collected, Execute gives the default value.
    /// </summary>
    public class WeakFunc<T>
    {
        private readonly Func<T> _func;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        public WeakFunc(Func<T> func, bool keepTargetAlive = false)
        {
            if (keepTargetAlive || func.Target == null)
            {
                _func = func;
            }
            else
            {
                _target = new WeakReference(func.Target);
                _method = func.Method;
            }
        }

        public T Execute()
        {
            if (_func != null)
            {
                return _func();
            }

            object target = _target.Target;
            return target != null ? (T)_method.Invoke(target, null) : default(T);
        }
    }
}
