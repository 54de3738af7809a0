/*
 * Acts as a process-wide service locator: one lazily created instance maps requested types either
 * to implementation types, built anew per request, or to registered shared instances. Callers
 * register first, then resolve with Get; Dispose empties both maps and disposes shared instances
 * that implement IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Informant
{
    public class Controller
    {
        private static Controller _instance;
        private readonly Dictionary<Type, Type> _types;
        private readonly Dictionary<Type, object> _instances;
        private bool _isDisposed;

        public static Controller Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Controller();
                }
                return _instance;
            }
        }

        private Controller()
        {
            _types = new Dictionary<Type, Type>();
            _instances = new Dictionary<Type, object>();
        }

        public T Get<T>()
        {
            var result = default(T);
            // Type mappings are checked before instances, so they win when both exist for T. An
            // unregistered T yields default(T), which is null for reference types.
            if((from key in _types.Keys where key == typeof(T) select key).Any())
            {
                // Each call builds a fresh object through U's public parameterless constructor; if
                // U does not implement T, this cast throws InvalidCastException.
                result = (T) Activator.CreateInstance(_types[typeof(T)]);
            }
            else if ((from key in _instances.Keys where key == typeof(T) select key).Any())
            {
                result = (T)_instances[typeof(T)];
            }
            return result;
        }

        public void Register<T, U>()
        {
            // Dictionary.Add throws ArgumentException when T is already registered, here and for
            // instances below.
            _types.Add(typeof(T), typeof(U));
        }

        public void Register<T>(T instance)
        {
            _instances.Add(typeof(T), instance);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if(!_isDisposed)
            {
                if(disposing)
                {
                    // The keys are copied first because removing entries while enumerating the
                    // live key collection throws. Each pass removes one key, so the counter walks
                    // the copy exactly once. Objects built from type mappings are not tracked and
                    // are not disposed.
                    var i = 0;
                    var instanceKeys = _instances.Keys.ToArray();
                    while(_instances.Keys.Count > 0)
                    {
                        var instanceKey = instanceKeys[i++];
                        var instance = _instances[instanceKey];
                        _instances.Remove(instanceKey);
                        var isDisposable = instance as IDisposable;
                        if(isDisposable != null)
                        {
                            isDisposable.Dispose();
                        }
                    }
                    
                    _types.Clear();
                }
            }
            _isDisposed = true;
        }

        ~Controller()
        {
            // Finalization skips the instance loop and only sets the disposed flag.
            Dispose(false);
        }
    }
}
