/*
 * xUnit tests pin down three helpers: filling an array from embedded data through a field handle,
 * spotting Nullable types, and deciding type equivalence. LiteralHandle finds the handle by
 * reflection, so the assembly must hold exactly one compiler-generated data field, or Single
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

public class HelperTests
{
	private static readonly int[] Literal = { 1, 2, 3, 4, 5 };

	// The compiler keeps the literal's data in the one field of <PrivateImplementationDetails>.
	private static RuntimeFieldHandle LiteralHandle()
	{
		return typeof(HelperTests).Assembly.GetType("<PrivateImplementationDetails>")
			.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Single().FieldHandle;
	}

	[Fact]
	public void FillsArrayFromEmbeddedData()
	{
		int[] array = new int[Literal.Length];
		ArrayInitializer.InitializeArrayFromHandle(array, LiteralHandle());
		Assert.Equal(Literal, array);
	}

	[Fact]
	public void RefusesArrayLargerThanData()
	{
		// One element more than the data holds must be rejected with ArgumentException rather than
		// left partly filled.
		Assert.Throws<ArgumentException>(() => ArrayInitializer.InitializeArrayFromHandle(new int[Literal.Length + 1], LiteralHandle()));
	}

	/// <summary>
	/// The open Nullable&lt;&gt; definition counts as nullable too, not only closed forms such as
	/// int?.
	/// </summary>
	[Theory]
	[InlineData(typeof(int?), true)]
	[InlineData(typeof(Nullable<>), true)]
	[InlineData(typeof(int), false)]
	[InlineData(typeof(List<int>), false)]
	public void TellsNullableTypes(Type type, bool expected)
	{
		Assert.Equal(expected, KnownTypes.IsNullableType(type));
	}

	[Fact]
	public void NullTypeThrows()
	{
		Assert.Throws<NullReferenceException>(() => KnownTypes.IsNullableType(null));
	}

	/// <summary>
	/// Equivalence ignores generic arguments (List&lt;int&gt; matches List&lt;string&gt; and open
	/// List&lt;&gt;) but needs the same shape: by-ref, pointer, array rank and generic definition;
	/// int* and long* still differ, and two nulls match.
	/// </summary>
	public static TheoryData<Type, Type, bool> Pairs = new TheoryData<Type, Type, bool>
	{
		{ typeof(int).MakeByRefType(), typeof(int), false },
		{ typeof(int), typeof(int).MakeByRefType(), false },
		{ typeof(int).MakePointerType(), typeof(int), false },
		{ typeof(int), typeof(int).MakePointerType(), false },
		{ typeof(int[]), typeof(int), false },
		{ typeof(int), typeof(int[]), false },
		{ typeof(int[]), typeof(int[,]), false },
		{ typeof(List<int>).MakeByRefType(), typeof(List<string>).MakeByRefType(), true },
		{ typeof(int).MakePointerType(), typeof(long).MakePointerType(), false },
		{ typeof(List<int>[]), typeof(List<>).MakeArrayType(), true },
		{ typeof(List<int>), typeof(List<string>), true },
		{ typeof(List<int>), typeof(HashSet<int>), false },
		{ null, null, true },
		{ typeof(int), null, false },
	};

	/// <summary>
	/// Rows are enumerated only when the test runs, not during discovery.
	/// </summary>
	[Theory]
	[MemberData(nameof(Pairs), DisableDiscoveryEnumeration = true)]
	public void ComparesTypes(Type first, Type second, bool expected)
	{
		Assert.Equal(expected, TypeComparer.AreTypesEquivalent(first, second));
	}
}
