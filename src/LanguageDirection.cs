/*
 * Global enum for direction: LeftToRight (0) or RightToLeft (1).
 */
using Core;

public enum LanguageDirection
{
	LeftToRight,
	RightToLeft,
}
