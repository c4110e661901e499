/*
 * Caches commonly compared reflection types and the declaring assembly, and recognizes Nullable
 * types.
 */
using System;
using System.Reflection;

internal static class KnownTypes
{
	public static readonly Type ObjectType = typeof(object);

	public static readonly Type NullableType = typeof(Nullable<>);

	public static readonly Type EnumType = typeof(Enum);

	public static readonly Type ValueBaseType = typeof(ValueType);

	public static readonly Assembly DeclaringAssembly = typeof(KnownTypes).Assembly;

	public static bool IsNullableType(Type type)
	{
		// Matches closed forms such as Nullable<int> and also the open Nullable<> definition
		// itself.
		return type.IsGenericType && type.GetGenericTypeDefinition() == NullableType;
	}
}
