/*
 * Extension-method forms of Type reflection members, each forwarding to the Type member of the
 * same name, so properties become calls such as type.IsEnum(). Overloads taking bindFlags accept
 * it as object and unbox it to BindingFlags before the lookup, so the argument must be a boxed
 * BindingFlags value.
 */
namespace System
{
	using System.Reflection;

	public static class TypeExtentions
	{
		public static Assembly Assembly(this Type _this)
		{
			return _this.Assembly;
		}

		public static Type BaseType(this Type _this)
		{
			return _this.BaseType;
		}

		public static bool IsEnum(this Type _this)
		{
			return _this.IsEnum;
		}

		public static bool IsInterface(this Type _this)
		{
			return _this.IsInterface;
		}

		public static bool IsAbstract(this Type _this)
		{
			return _this.IsAbstract;
		}

		public static bool IsGenericType(this Type _this)
		{
			return _this.IsGenericType;
		}

		public static bool IsValueType(this Type _this)
		{
			return _this.IsValueType;
		}

		public static bool IsSubclassOf(this Type _this, Type type)
		{
			return _this.IsSubclassOf(type);
		}

		public static bool IsPrimitive(this Type _this)
		{
			return _this.IsPrimitive;
		}

		/// <summary>
		/// Uses the static Type.GetTypeCode, which gives an enum the code of its underlying integer
		/// type and a null type TypeCode.Empty.
		/// </summary>
		public static TypeCode GetTypeCode(this Type _this)
		{
			return Type.GetTypeCode(_this);
		}

		public static bool IsAssignableFrom(this Type _this, Type checkingType)
		{
			return _this.IsAssignableFrom(checkingType);
		}

		/// <summary>
		/// The inhered flag is passed as inherit, so true also looks for the attribute on base
		/// classes.
		/// </summary>
		public static bool IsDefined(this Type _this, Type type, bool inhered)
		{
			return _this.IsDefined(type, inhered);
		}

		/// <summary>
		/// Without binding flags only public instance constructors are returned.
		/// </summary>
		public static ConstructorInfo[] GetConstructors(this Type _this)
		{
			return _this.GetConstructors();
		}

		/// <summary>
		/// Returns null when no public instance constructor has exactly these parameter types.
		/// </summary>
		public static ConstructorInfo GetConstructor(this Type _this, Type[] types)
		{
			return _this.GetConstructor(types);
		}

		/// <summary>
		/// Looks up a public member by name alone: an overloaded name makes Type.GetMethod throw
		/// AmbiguousMatchException, and no match gives null.
		/// </summary>
		public static MethodInfo GetMethod(this Type _this, string methodName)
		{
			return _this.GetMethod(methodName);
		}

		public static PropertyInfo[] GetProperties(this Type _this)
		{
			return _this.GetProperties();
		}

		/// <summary>
		/// The bindFlags object is unboxed to BindingFlags, so null throws at the cast.
		/// </summary>
		public static PropertyInfo[] GetProperties(this Type _this, object bindFlags)
		{
			return _this.GetProperties((BindingFlags)bindFlags);
		}

		public static PropertyInfo GetProperty(this Type _this, string propertyName)
		{
			return _this.GetProperty(propertyName);
		}

		/// <summary>
		/// Passing flags without Instance or Static, or without Public or NonPublic, finds nothing
		/// and returns null.
		/// </summary>
		public static PropertyInfo GetProperty(this Type _this, string propertyName, object bindFlags)
		{
			return _this.GetProperty(propertyName, (BindingFlags)bindFlags);
		}

		public static FieldInfo[] GetFields(this Type _this)
		{
			return _this.GetFields();
		}

		public static FieldInfo[] GetFields(this Type _this, object bindFlags)
		{
			return _this.GetFields((BindingFlags)bindFlags);
		}

		public static FieldInfo GetField(this Type _this, string fieldName)
		{
			return _this.GetField(fieldName);
		}

		public static Type[] GetGenericArguments(this Type _this)
		{
			return _this.GetGenericArguments();
		}

		/// <summary>
		/// Same unboxing as the other flag overloads, and overloaded method names still throw
		/// AmbiguousMatchException.
		/// </summary>
		public static MethodInfo GetMethod(this Type _this, string methodName, object bindFlags)
		{
			return _this.GetMethod(methodName, (BindingFlags)bindFlags);
		}

		public static EventInfo GetEvent(this Type _this, string eventName, object bindFlags)
		{
			return _this.GetEvent(eventName, (BindingFlags)bindFlags);
		}

		/// <summary>
		/// Returns every member kind, including fields, properties, methods, events, constructors
		/// and nested types, that matches the unboxed flags.
		/// </summary>
		public static MemberInfo[] GetMembers(this Type _this, object bindFlags)
		{
			return _this.GetMembers((BindingFlags)bindFlags);
		}
	}
}
