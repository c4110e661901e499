/*
 * Decides whether two types match in shape while ignoring generic arguments. By-ref, pointer and
 * array wrappers must agree on both sides and are peeled recursively down to their element types.
 * Generic types are then compared by their definitions.
 */
using System;

internal static class TypeComparer
{

	public static bool AreTypesEquivalent(Type first, Type second)
	{
		bool result;
		if (first == second)
		{
			result = true;
		}
		else
		{
			// Two nulls already returned true above, so a single null never matches.
			if (first == null || second == null)
			{
				result = false;
			}
			else
			{
				if (first.IsByRef)
				{
					if (!second.IsByRef)
					{
						result = false;
					}
					else
					{
						result = AreTypesEquivalent(first.GetElementType(), second.GetElementType());
					}
				}
				else
				{
					if (second.IsByRef)
					{
						result = false;
					}
					else
					{
						if (first.IsPointer)
						{
							if (!second.IsPointer)
							{
								result = false;
							}
							else
							{
								result = AreTypesEquivalent(first.GetElementType(), second.GetElementType());
							}
						}
						else
						{
							if (second.IsPointer)
							{
								result = false;
							}
							else
							{
								if (first.IsArray)
								{
									if (!second.IsArray)
									{
										result = false;
									}
									else
									{
										// Rank keeps int[] apart from int[,] even when both hold
										// int.
										if (first.GetArrayRank() != second.GetArrayRank())
										{
											result = false;
										}
										else
										{
											result = AreTypesEquivalent(first.GetElementType(), second.GetElementType());
										}
									}
								}
								else
								{
									if (second.IsArray)
									{
										result = false;
									}
									else
									{
										// Reducing to definitions drops type arguments, so
										// List<int> and List<string>, or List<int> and List<>,
										// compare as equivalent.
										if (first.IsGenericType && !first.IsGenericTypeDefinition)
										{
											first = first.GetGenericTypeDefinition();
										}
										if (second.IsGenericType && !second.IsGenericTypeDefinition)
										{
											second = second.GetGenericTypeDefinition();
										}
										// Non-generic types reach this point unchanged and must be
										// the identical Type.
										if (first == second)
										{
											result = true;
										}
										else
										{
											result = false;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		return result;
	}
}
