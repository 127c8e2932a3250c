/*
 * Cricket delivery categories: whether a ball is legal, and where it pitches.
 */
namespace UnityEngine
{

public enum BALL_TYPE
{
	GOOD_BALL,
	NO_BALL,
	WIDE_BALL,
}

public enum BALL_LENGTH_TYPES
{
	YORKER,
	FULL_PITCHED,
	GOOD_LENGTH,
	SHORT_PITCHED,
	BOUNCER,
}
}
