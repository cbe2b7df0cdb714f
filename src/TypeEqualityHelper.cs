/*
 * Compares reflection types by shape: null equals only null, by-ref, pointer and array types match
 * only when both sides are the same kind, with equal array rank, and their element types match
 * recursively.
 */
using System;

internal static class TypeEqualityHelper {
	public static bool AreTypesEqual(Type first, Type second) {
		if ((object)first == (object)second) {
			return true;
		}

		if ((object)first == null || (object)second == null) {
			return false;
		}

		if (first.IsByRef) {
			if (!second.IsByRef) {
				return false;
			}
			return AreTypesEqual(first.GetElementType(), second.GetElementType());
		}

		if (second.IsByRef) {
			return false;
		}

		if (first.IsPointer) {
			if (!second.IsPointer) {
				return false;
			}
			return AreTypesEqual(first.GetElementType(), second.GetElementType());
		}

		if (second.IsPointer) {
			return false;
		}

		if (first.IsArray) {
			if (!second.IsArray) {
				return false;
			}
			if (first.GetArrayRank() != second.GetArrayRank()) {
				return false;
			}
			return AreTypesEqual(first.GetElementType(), second.GetElementType());
		}

		if (second.IsArray) {
			return false;
		}

		// Type arguments are dropped here, so List<int> and List<string> both become List<> and
		// compare equal.
		if (first.IsGenericType && !first.IsGenericTypeDefinition) {
			first = first.GetGenericTypeDefinition();
		}

		if (second.IsGenericType && !second.IsGenericTypeDefinition) {
			second = second.GetGenericTypeDefinition();
		}

		return (object)first == (object)second;
	}
}
