/*
 * Fills an array with constant data stored behind a runtime field handle.
 */
using System;
using System.Runtime.CompilerServices;

internal static class ArrayInitializer
{

	public static void InitializeArrayFromHandle(Array array, RuntimeFieldHandle fieldHandle)
	{
		RuntimeHelpers.InitializeArray(array, fieldHandle);
	}
}
