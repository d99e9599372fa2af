/*
 * Suppresses warnings 0104 and 0108 until the end of the file, and declares a class with no
 * members.
 */
#pragma warning disable 0104
#pragma warning disable 0108

internal class CompilePadding
{
}
