/*
 * Prints what three helpers do: copies a compiler-embedded array literal's data into a new array
 * through its field handle, checks whether int? and int are nullable, and tests two pairs of array
 * types for equivalence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

internal static class Program
{
	private static void Main()
	{
		int[] literal = { 10, 20, 30, 40 };
		// The compiler keeps the literal's data in the one field of <PrivateImplementationDetails>.
		FieldInfo field = typeof(Program).Assembly.GetType("<PrivateImplementationDetails>")
			.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Single();
		// The copy gets the literal's length so the embedded data fills it exactly; the tests
		// expect an array longer than the data to be refused.
		int[] copy = new int[literal.Length];
		ArrayInitializer.InitializeArrayFromHandle(copy, field.FieldHandle);
		Console.WriteLine("Copied: " + string.Join(", ", copy));

		Console.WriteLine("IsNullableType(int?): " + KnownTypes.IsNullableType(typeof(int?)));
		Console.WriteLine("IsNullableType(int): " + KnownTypes.IsNullableType(typeof(int)));

		Console.WriteLine("AreTypesEquivalent(List<int>[], List<string>[]): "
			+ TypeComparer.AreTypesEquivalent(typeof(List<int>[]), typeof(List<string>[])));
		Console.WriteLine("AreTypesEquivalent(int[], int[,]): "
			+ TypeComparer.AreTypesEquivalent(typeof(int[]), typeof(int[,])));
	}
}
