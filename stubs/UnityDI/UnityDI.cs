// Stand-in for the UnityDI dependency-injection library: a small working container (instances registered
// by type, Resolve<T>, BuildUp filling [Dependency] fields).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityDI
{
    [AttributeUsage(AttributeTargets.Field)]
    public class DependencyAttribute : Attribute
    {
    }

    public static class ContainerHolder
    {
        public static Container Container { get; } = new Container();
    }

    public class Container
    {
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public Container RegisterInstance<T>(T instance)
        {
            _instances[typeof(T)] = instance;
            return this;
        }

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        private object Resolve(Type type)
        {
            object instance;
            if (!_instances.TryGetValue(type, out instance))
                throw new InvalidOperationException("Nothing registered for " + type.FullName);
            return instance;
        }

        public void BuildUp(object obj)
        {
            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetCustomAttribute<DependencyAttribute>() != null)
                        field.SetValue(obj, Resolve(field.FieldType));
                }
            }
        }
    }
}
