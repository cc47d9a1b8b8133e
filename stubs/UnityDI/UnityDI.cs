// Stand-in for the UnityDI dependency-injection library: a small working container (instances registered
// by type and optional name, Resolve<T>, BuildUp filling [Dependency] fields).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityDI
{
    [AttributeUsage(AttributeTargets.Field)]
    public class DependencyAttribute : Attribute
    {
        public DependencyAttribute() { }

        public DependencyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public static class ContainerHolder
    {
        public static Container Container { get; } = new Container();
    }

    public class Container
    {
        private readonly Dictionary<(Type, string), object> _instances = new Dictionary<(Type, string), object>();

        public Container RegisterInstance<T>(T instance, string name = null)
        {
            _instances[(typeof(T), name)] = instance;
            return this;
        }

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T), null);
        }

        private object Resolve(Type type, string name)
        {
            object instance;
            if (!_instances.TryGetValue((type, name), out instance))
                throw new InvalidOperationException("Nothing registered for " + type.FullName + (name == null ? "" : " named '" + name + "'"));
            return instance;
        }

        public void BuildUp(object obj)
        {
            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var dependency = field.GetCustomAttribute<DependencyAttribute>();
                    if (dependency != null)
                        field.SetValue(obj, Resolve(field.FieldType, dependency.Name));
                }
            }
        }
    }
}
